/*
 * Holds, as public static fields, the symbol atoms that this mapping code refers to by name, so
 * that each symbol is fetched from SymbolTable once rather than looked up by string at every use.
 * Every field is filled by a call to SymbolTable.getSymbol with a fixed name when the class is
 * initialized. Field names follow the spelling of the symbol: names ending in Keyword hold symbols
 * that start with a colon, names ending in PatternSymbol hold symbols that start with an
 * ampersand, and the rest hold plain names. Callers only read these fields, and there is no
 * instance state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Array=System.Array;
using System.Collections;
using HashTable=System.Collections.Hashtable;

namespace Zenletia.VBUpgrade.Maps.BarMappings
{
	/// <summary>
	/// The class has only static members, so marking it serializable does not change anything:
	/// serializing an instance writes no field values, because static fields are not part of an
	/// instance's serialized state.
	/// </summary>
	[Serializable()]
	 public class ParserSymbols
	{
		
		/// <summary>
		/// Static initializers run once, in the order they are written, before the first of these
		/// fields is read, so every field already holds its atom when any caller sees it.
		/// </summary>
		public static SymbolAtom ImageSymbol = SymbolTable.getSymbol("image");
		/// <summary>
		/// The question mark is part of the symbol's name, so a caller must use this field or the
		/// exact string "color?" to refer to the same symbol as ColorSymbol's "color" plus the
		/// mark.
		/// </summary>
		public static SymbolAtom IsColorSymbol = SymbolTable.getSymbol("color?");
		public static SymbolAtom ColorSymbol = SymbolTable.getSymbol("color");
		/// <summary>
		/// The leading ampersand belongs to the symbol's name; the PatternSymbol suffix on the
		/// field only mirrors that spelling, and "&amp;call" is a different string from ":call" in
		/// CallKeyword.
		/// </summary>
		public static SymbolAtom CallPatternSymbol = SymbolTable.getSymbol("&call");
		public static SymbolAtom StatementOptSymbol = SymbolTable.getSymbol("statement-opt");
		public static SymbolAtom ParamListPatternSymbol = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom ImageTypeSymbol = SymbolTable.getSymbol("image-type");
		public static SymbolAtom LogWasNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func");
		/// <summary>
		/// The whole name ":?" is a colon followed by a question mark and nothing else, in keeping
		/// with the Keyword naming rule used for the other colon-prefixed symbols.
		/// </summary>
		public static SymbolAtom QuestionKeyword = SymbolTable.getSymbol(":?");
		public static SymbolAtom NewValueSymbol = SymbolTable.getSymbol("new-value");
		public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
		public static SymbolAtom AddInitializeComponentObjectSymbol = SymbolTable.getSymbol("add-initializecomponent-object");
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		public static SymbolAtom GenerateNewNameSymbol = SymbolTable.getSymbol("generate-new-name");
		public static SymbolAtom NewSuperTooltipNameSymbol = SymbolTable.getSymbol("new-supertooltip-name");
		public static SymbolAtom ObjectPatternSymbol = SymbolTable.getSymbol("&object");
		public static SymbolAtom GetIntLiteralValueSymbol = SymbolTable.getSymbol("get-int-literal-value");
		public static SymbolAtom ResValueSymbol = SymbolTable.getSymbol("res-value");
		public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
		public static SymbolAtom AddImportSymbol = SymbolTable.getSymbol("add-import");
		/// <summary>
		/// The characters "-&gt;" are part of the symbol's name, just like the plain "-&gt;res"
		/// held in ToResSymbol, so no separate arrow symbol is involved.
		/// </summary>
		public static SymbolAtom ShortcutStringToResSymbol = SymbolTable.getSymbol("shortcut-string->res");
		public static SymbolAtom RStringSymbol = SymbolTable.getSymbol("r-string");
		public static SymbolAtom CurlyKeyword = SymbolTable.getSymbol(":curly");
		public static SymbolAtom DimensionsKeyword = SymbolTable.getSymbol(":dimensions");
		public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
		public static SymbolAtom ValInArrayPatternSymbol = SymbolTable.getSymbol("&valinarray");
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
		public static SymbolAtom LongPatternSymbol = SymbolTable.getSymbol("&long");
		public static SymbolAtom IntegerPatternSymbol = SymbolTable.getSymbol("&integer");
		public static SymbolAtom BooleanPatternSymbol = SymbolTable.getSymbol("&boolean");
		public static SymbolAtom IsEqualSymbol = SymbolTable.getSymbol("equal?");
		public static SymbolAtom LogWasNotUpgradedSymbol = SymbolTable.getSymbol("log-was-not-upgraded");
		public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
		public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
		public static SymbolAtom GetActiveBarToolCategoryGuidSymbol = SymbolTable.getSymbol("get-activebar-tool-category-guid");
		public static SymbolAtom CategoryGuidSymbol = SymbolTable.getSymbol("category-guid");
		/// <summary>
		/// This is the colon-prefixed form of the name; the ampersand form "&amp;valinarray" is
		/// held separately in ValInArrayPatternSymbol.
		/// </summary>
		public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom ResInstanceSymbol = SymbolTable.getSymbol("res-instance");
		public static SymbolAtom CategoryValueSymbol = SymbolTable.getSymbol("category-value");
		public static SymbolAtom StringPatternSymbol = SymbolTable.getSymbol("&string");
		public static SymbolAtom StandardFieldOptionsSymbol = SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
		public static SymbolAtom GetLibraryNameSymbol = SymbolTable.getSymbol("get-library-name");
		public static SymbolAtom IdPatternSymbol = SymbolTable.getSymbol("&id");
		public static SymbolAtom TypeDotPatternSymbol = SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static SymbolAtom MemberNameSymbol = SymbolTable.getSymbol("member-name");
		public static SymbolAtom InstanceSymbol = SymbolTable.getSymbol("instance");
		/// <summary>
		/// The asterisks are part of the name string, so any lookup by string has to include them
		/// exactly as written here.
		/// </summary>
		public static SymbolAtom IsDesignModeSymbol = SymbolTable.getSymbol("*is-design-mode*");
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// AssignKeyword holds ":=" and AssignPatternSymbol holds "&amp;=", two distinct strings
		/// that differ only in their first character.
		/// </summary>
		public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
		public static SymbolAtom AssignPatternSymbol = SymbolTable.getSymbol("&=");
		public static SymbolAtom PictureSymbol = SymbolTable.getSymbol("picture");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ToResSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom DotPatternSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
		public static SymbolAtom GetRescueInstanceNameSymbol = SymbolTable.getSymbol("get-rescue-instance-name");
		/// <summary>
		/// The name is wrapped in asterisks in the same way as IsDesignModeSymbol, and those
		/// characters have to be spelled the same way in every use.
		/// </summary>
		public static SymbolAtom CurrentActiveBarToolNamesSymbol = SymbolTable.getSymbol("*current-activebar-tool-names*");
		public static SymbolAtom ItemSymbol = SymbolTable.getSymbol("item");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypePatternSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The spelling "identation" in the name string is the name this field resolves; any other
		/// spelling passed to getSymbol is a different string and does not give this field's
		/// symbol.
		/// </summary>
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
