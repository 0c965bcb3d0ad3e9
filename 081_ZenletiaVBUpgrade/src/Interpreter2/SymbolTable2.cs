/*
 * Fetches from SymbolTable.getSymbol, once at class initialisation, the symbol atoms that the type
 * constructors and accessor closures in this namespace look up and define. Many names come in
 * pairs: a type keyword such as :byte and a companion ending in -> whose binding the accessors
 * apply as that type's setter. The closures use these fields to name their methods, bind their
 * argument and recognise the callxoperator fallback. Every field is a public static, not readonly,
 * so reassigning one changes the symbol seen by all readers.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Interpreter2 {
	[Serializable]
	public partial class SymbolTable2{
		
		/// <summary>
		/// Each type constructor sets its type to this symbol and binds it to itself in its
		/// environment.
		/// </summary>
		public static SymbolAtom RTypeSymbol = SymbolTable.getSymbol("r-type");
		public static SymbolAtom ConstructorControlArraySymbol = SymbolTable.getSymbol(":constructor-control-array");
		public static SymbolAtom ConstructorControlArraySetter = SymbolTable.getSymbol(":constructor-control-array->");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		public static SymbolAtom ParamArraySymbol = SymbolTable.getSymbol(":param-array");
		public static SymbolAtom ParamArraySetter = SymbolTable.getSymbol(":param-array->");
		public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol(":obj");
		public static SymbolAtom ObjectSetter = SymbolTable.getSymbol(":obj->");
		public static SymbolAtom ObjectTypeSymbol = SymbolTable.getSymbol(":object");
		public static SymbolAtom ObjectTypeSetter = SymbolTable.getSymbol(":object->");
		public static SymbolAtom AnySymbol = SymbolTable.getSymbol(":any");
		public static SymbolAtom AnySetter = SymbolTable.getSymbol(":any->");
		public static SymbolAtom VariantSymbol = SymbolTable.getSymbol(":variant");
		public static SymbolAtom VariantSetter = SymbolTable.getSymbol(":variant->");
		public static SymbolAtom DateCheckSymbol = SymbolTable.getSymbol(":date?");
		public static SymbolAtom DateSymbol = SymbolTable.getSymbol(":date");
		public static SymbolAtom DateSetter = SymbolTable.getSymbol(":date->");
		public static SymbolAtom SingleSymbol = SymbolTable.getSymbol(":single");
		public static SymbolAtom SingleSetter = SymbolTable.getSymbol(":single->");
		public static SymbolAtom CurrencyCheckSymbol = SymbolTable.getSymbol(":currency?");
		public static SymbolAtom CurrencySymbol = SymbolTable.getSymbol(":currency");
		public static SymbolAtom CurrencySetter = SymbolTable.getSymbol(":currency->");
		public static SymbolAtom FixStringSymbol = SymbolTable.getSymbol(":fix-string");
		public static SymbolAtom EmptySegmentCheck = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom ResultSetter = SymbolTable.getSymbol("res->");
		public static SymbolAtom FixStringSetter = SymbolTable.getSymbol(":fix-string->");
		public static SymbolAtom SizeSymbol = SymbolTable.getSymbol("size");
		/// <summary>
		/// :decimal names DecimalTypeConstructor, and :decimal-&gt; names the function
		/// InvokeDecimalSetter looks up. The :short and :byte pairs below follow the same pattern.
		/// </summary>
		public static SymbolAtom DecimalSymbol = SymbolTable.getSymbol(":decimal");
		public static SymbolAtom DecimalSetter = SymbolTable.getSymbol(":decimal->");
		public static SymbolAtom ShortSymbol = SymbolTable.getSymbol(":short");
		public static SymbolAtom ShortSetter = SymbolTable.getSymbol(":short->");
		public static SymbolAtom ByteSymbol = SymbolTable.getSymbol(":byte");
		public static SymbolAtom ByteSetter = SymbolTable.getSymbol(":byte->");
		/// <summary>
		/// Name under which execbody installs accessor id 1, which forwards is-nullable? to the
		/// type's -&gt; function.
		/// </summary>
		public static SymbolAtom ResultToSymbol = SymbolTable.getSymbol("res-to");
		/// <summary>
		/// Bound to the single argument of set-is-nullable? while the store step runs.
		/// </summary>
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("val");
		/// <summary>
		/// Name for accessor id 0, which takes exactly one argument.
		/// </summary>
		public static SymbolAtom SetIsNullableSymbol = SymbolTable.getSymbol("set-is-nullable?");
		/// <summary>
		/// Flag variable defined as FALSE by execbody and overwritten by set-is-nullable?.
		/// </summary>
		public static SymbolAtom IsNullableSymbol = SymbolTable.getSymbol("is-nullable?");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		/// <summary>
		/// When a rejected call's exp equals this symbol, the accessors return the empty stream
		/// rather than the symbol itself.
		/// </summary>
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom VariableSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
