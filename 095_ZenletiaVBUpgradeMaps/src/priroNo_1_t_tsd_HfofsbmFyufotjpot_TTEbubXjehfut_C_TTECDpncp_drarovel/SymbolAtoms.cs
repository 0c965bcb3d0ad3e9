/*
 * Holds symbol atoms in public static fields. Each atom is fetched once by name from the Kablok
 * parser's SymbolTable, so other code can use it without repeating the lookup or the name string.
 * Static initializers fill every field, in textual order, at or before the first access to any
 * static field of the class. The class has no instance state and no methods, so callers only read
 * the static fields or reassign them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel
{
	/// <summary>
	/// Serializing an instance captures only instance fields. Every member here is static, so a
	/// serialized instance carries none of these atoms.
	/// </summary>
	[Serializable()]
	public class SymbolAtoms
	{
		/// <summary>
		/// Each initializer passes a literal name to getSymbol, and that string, not the C# field
		/// name, decides which symbol is fetched. If any getSymbol call throws, the whole static
		/// initialization fails. After that, every access to any field of this class raises
		/// TypeInitializationException, not just access to the failed field. The fields are not
		/// readonly, so an assignment anywhere replaces the atom for every reader in the process.
		/// </summary>
		public static SymbolAtom IntegerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static SymbolAtom DefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		/// <summary>
		/// Lookup names are lower case with hyphens, such as "rubyeventcorrection-addstatements",
		/// while the fields use Pascal case. Renaming a field leaves the lookup unchanged, but
		/// editing the string changes the symbol requested.
		/// </summary>
		public static SymbolAtom RubyEventCorrectionAddStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-addstatements");
		public static SymbolAtom RubyCallEventDefaultCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
		public static SymbolAtom DefaultRubyCallEventFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
		/// <summary>
		/// The leading "&gt;&gt;" is part of the name passed to getSymbol and must be kept exactly,
		/// here and in ApplyEventDecl below.
		/// </summary>
		public static SymbolAtom ApplyEventCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
		public static SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
		public static SymbolAtom DefaultRubyEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
		public static SymbolAtom ListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		public static SymbolAtom ApplyEventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
		public static SymbolAtom Kind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
		/// <summary>
		/// Prefixes are part of the lookup key. IntegerSymbol asks for ":integer" and this field
		/// asks for "&amp;integer", so they are separate requests and must not be swapped. The same
		/// holds for LongTypeRef, for StringTypeRef against StringSymbol, for DotRef against
		/// DotSymbol, and for TypeRef.
		/// </summary>
		public static SymbolAtom IntegerTypeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		public static SymbolAtom RowIndexExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row-index-expr");
		public static SymbolAtom MapColorProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
		public static SymbolAtom StatementOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
		public static SymbolAtom GridBandName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grid-band-name");
		public static SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		/// <summary>
		/// The surrounding asterisks in "*statements-control*" are part of the string, and
		/// "statements-control" without them would be a different name passed to getSymbol.
		/// </summary>
		public static SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom AddInitializeComponentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-object");
		public static SymbolAtom AppearanceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appearance-name");
		public static SymbolAtom FromOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-ole-color");
		public static SymbolAtom AstToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ast->string");
		public static SymbolAtom FinalComponentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-component-name");
		public static SymbolAtom ComponentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-ref");
		public static SymbolAtom TheAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-assignment");
		public static SymbolAtom PropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property");
		public static SymbolAtom ComponentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
		public static SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("this");
		public static SymbolAtom OtherSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		public static SymbolAtom ElseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom ForceToIntegerOrString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-integer-or-string");
		/// <summary>
		/// As with the other colon-prefixed entries (":seq", ":def", ":array", ":new" and more),
		/// the colon is included in the requested name.
		/// </summary>
		public static SymbolAtom NopSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		public static SymbolAtom LongTypeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static SymbolAtom ValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom GetTwipsToPixels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-twips-to-pixels");
		public static SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom EAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static SymbolAtom ValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-string");
		public static SymbolAtom DataModeValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-mode-value");
		/// <summary>
		/// Names ending in "?", such as "null?", "number?", "found?" and "equal?", keep the
		/// question mark as part of the lookup string.
		/// </summary>
		public static SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static SymbolAtom NameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-value");
		public static SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		public static SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		public static SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// Operator names are short punctuation strings: "+" and "&lt;" here, ":=" and "&amp;="
		/// further down. ":=" begins with a colon like the keyword-style entries, but it is looked
		/// up as the full two-character string.
		/// </summary>
		public static SymbolAtom PlusOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		public static SymbolAtom LessThanOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
		public static SymbolAtom DoWhile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-while");
		public static SymbolAtom GetDesignPropertyValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-design-property-value");
		public static SymbolAtom ColumnsCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columns-count");
		public static SymbolAtom IsFound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("found?");
		public static SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		public static SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		public static SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static SymbolAtom ComboSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combo");
		public static SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static SymbolAtom AndAssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		/// <summary>
		/// The single-letter names "z", "e", "f", "y" and "x" are each requested by that one
		/// lowercase character. The field names add a suffix such as Symbol or Atom, but the lookup
		/// does not.
		/// </summary>
		public static SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static SymbolAtom CharConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant");
		public static SymbolAtom CurlySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		public static SymbolAtom CharSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
		public static SymbolAtom DimensionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		public static SymbolAtom ArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		public static SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static SymbolAtom StringTypeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// Arrow names such as "-&gt;res", "ast-&gt;string" and "number-&gt;string" keep the hyphen
		/// and greater-than sign in the lookup string.
		/// </summary>
		public static SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static SymbolAtom FuncallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static SymbolAtom CallRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static SymbolAtom FSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static SymbolAtom ParamListRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static SymbolAtom DotRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static SymbolAtom AddSsdbGridReferences = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-ssdbgrid-references");
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer to run. Its string is passed with its letters and asterisks
		/// exactly as written, so any change to it asks SymbolTable for a different name.
		/// </summary>
		public static SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
