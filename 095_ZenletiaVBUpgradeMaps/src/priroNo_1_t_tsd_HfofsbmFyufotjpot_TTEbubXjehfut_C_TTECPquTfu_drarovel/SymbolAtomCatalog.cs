/*
 * Holds a fixed set of Kablok runtime symbols as public static fields, so other upgrade-map code
 * can refer to each symbol through a named field. Each field is filled by calling
 * SymbolTable.getSymbol with one string literal. All 78 initializers run in textual order during
 * type initialization, which happens no later than the first access to any of these fields. The
 * class has no methods and no instance state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel
{

	#region -- classes and methods --
	
	/// <summary>
	/// Serializable applies to instance fields only, and this class has none, so serializing an
	/// instance carries none of these symbols; each static field is set by its initializer in the
	/// process that loads the type, not by deserialization.
	/// </summary>
	[Serializable]
	public class SymbolAtomCatalog
	{
		/// <summary>
		/// The string literal decides which symbol a field holds, not the field name. Renaming a
		/// field changes no lookup, while editing a literal changes the symbol seen by every user
		/// of that field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallKeyUpDownCorrection = SymbolTable.getSymbol("rubycalleventkeyup&down-correctio");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyKeyUpDownCorrection = SymbolTable.getSymbol("rubyeventkeyup&down-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
		/// <summary>
		/// Each literal is passed exactly as written. Characters such as '&gt;', '&amp;', '?', ':'
		/// and '*' need no escaping in a regular C# string and stay part of the looked-up name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventCall = SymbolTable.getSymbol(">>apply-event-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventCorrectionChangeToDefault = SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigration = SymbolTable.getSymbol("default-rubyeventmigrationfun");
		/// <summary>
		/// Short names such as list, kind, index, z, y, x and e are fetched the same way as the
		/// longer ones; the field only pins down the spelling passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventDecl = SymbolTable.getSymbol(">>apply-event-decl");
		/// <summary>
		/// Kind and Index are plain lowercase names with no prefix, so they are separate lookups
		/// from any prefixed names below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kind = SymbolTable.getSymbol("kind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuery = SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueListName = SymbolTable.getSymbol("value-list-name");
		/// <summary>
		/// Operator spellings like :=, + and - are treated here as ordinary symbol names and
		/// fetched like any other literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOp = SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueListNameSet = SymbolTable.getSymbol("value-list-name-set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusOp = SymbolTable.getSymbol("+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueListNameGet = SymbolTable.getSymbol("value-list-name-get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionValue = SymbolTable.getSymbol("option-value");
		/// <summary>
		/// Names starting with an ampersand keep the ampersand in the literal, so &amp;call and
		/// call would be two different strings passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = SymbolTable.getSymbol("index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
		/// <summary>
		/// The colon-prefixed names in this run, from :curly through :seq, are looked up with the
		/// colon included, so :array and array are distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword = SymbolTable.getSymbol(":curly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = SymbolTable.getSymbol(":dimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
		/// <summary>
		/// Names wrapped in asterisks keep both asterisks in the looked-up string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeFlag = SymbolTable.getSymbol("*is-design-mode*");
		/// <summary>
		/// res-&gt; here and -&gt;res in ArrowRes differ only in where the arrow sits, so each
		/// field must keep its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = SymbolTable.getSymbol("res->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreInitializeComponentDeclaration = SymbolTable.getSymbol("*pre-initializecomponent-declaration*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Defs = SymbolTable.getSymbol("defs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOp = SymbolTable.getSymbol("-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildDefs = SymbolTable.getSymbol("build-defs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
		/// <summary>
		/// number-&gt;string, string-append and ast-&gt;string keep their arrows and hyphens
		/// exactly, because the lookup uses the full string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = SymbolTable.getSymbol("number->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueListItemName = SymbolTable.getSymbol("value-list-item-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildStructure = SymbolTable.getSymbol("build-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefNames = SymbolTable.getSymbol("def-names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AstToString = SymbolTable.getSymbol("ast->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalComponentName = SymbolTable.getSymbol("final-component-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentRef = SymbolTable.getSymbol("component-ref");
		/// <summary>
		/// &amp;= is a separate literal from the := held by AssignOp, so the two fields come from
		/// two separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEquals = SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertySymbol = SymbolTable.getSymbol("property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentSymbol = SymbolTable.getSymbol("component");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisSymbol = SymbolTable.getSymbol("this");
		/// <summary>
		/// :id here and &amp;id in AmpId are different strings and so give two separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapColorProp = SymbolTable.getSymbol("map-color-prop");
        /// <summary>
        /// These fields follow the same pattern as the rest; only the source indentation differs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol = SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		/// <summary>
		/// &amp;type follows the ampersand pattern of &amp;call, &amp;param-list, &amp;id and
		/// &amp;dot above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = SymbolTable.getSymbol("segment");
		/// <summary>
		/// callxoperator has no separators, and the literal is the whole name passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		/// <summary>
		/// Eval and EvalDepthFirst come from separate literals, so neither value is derived from
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Last initializer to run. If getSymbol throws for any name, the first access to the class
		/// fails with a TypeInitializationException, and the type stays unusable in that
		/// application domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationFlag = SymbolTable.getSymbol("*deff-identation*");
	}
	#endregion
}
