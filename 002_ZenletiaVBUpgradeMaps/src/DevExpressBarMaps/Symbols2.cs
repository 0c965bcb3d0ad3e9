/*
 * Holds the Kablok symbols that the bar mapping closures use as names, each fetched once from
 * SymbolTable.getSymbol by its text and kept in a public static field. Closures such as the
 * StatusBand ones read these fields to bind their argument and to look up helper functions in
 * their environment. A symbol's text must therefore match the name under which the function or
 * variable is defined there. The initializers run before any field is first read. The fields are
 * not readonly, so assigning one changes the name that every later reader uses.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.DevExpressBarMaps
{
	/// <summary>
	/// Serializable has no effect on the symbols themselves, because static fields are not part of
	/// an instance's serialized state.
	/// </summary>
	[Serializable]
	public class Symbols2
	{
		/// <summary>
		/// Instances carry no state; all members are static.
		/// </summary>
		public Symbols2() { }
		/// <summary>
		/// DisplayMoreToolsButton looks this up to receive the segment result for its rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func"); 
		/// <summary>
		/// The leading ampersand is part of the text. DockLine calls the value bound to this name
		/// with an empty argument list and places the result after DockRowName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer"); 
		/// <summary>
		/// DockLine hands the segment output to the function bound here, then applies what it
		/// returns to the argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options"); 
		/// <summary>
		/// The one-letter name under which BindFirstArgument binds a closure's single argument and
		/// under which apply reads it back. Both sides read this field, so they stay in step.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-library-name"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type"); 
		/// <summary>
		/// The text &amp;= differs from := below, so the two are separate names; a lookup of one
		/// never finds a definition under the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignAmpersand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&="); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value"); 
		/// <summary>
		/// &amp;dot, &amp;type-dot and :dot are three distinct texts and so three distinct names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression"); 
		/// <summary>
		/// Likewise, &amp;id and :id name different things.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdAmpersand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":="); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type"); 
		/// <summary>
		/// Both StatusBand closures apply the function bound to segment to their rule list before
		/// the final step.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first"); 
		/// <summary>
		/// The symbol text is spelled identation, not the way the field name reads. Anything that
		/// defines or reads this variable by name must use the text as written, asterisks included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*"); 
	}
}
