/*
 * Holds symbol atoms fetched once from SymbolTable.getSymbol by their text, so callers can use a
 * ready atom instead of looking up a name each time. Each public static field is filled in
 * declaration order when the Keywords type is first initialized. If any lookup throws, the type
 * fails to initialize, and every later access to Keywords throws TypeInitializationException.
 * There are no methods and no instance fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
	[Serializable]
	public partial class Keywords
	{
		/// <summary>
		/// The string passed to getSymbol is what counts, not the field name. Here the trailing "?"
		/// is dropped from the name, while "equal?" becomes IsEqual, so a field name does not
		/// reliably give back its text.
		/// </summary>
		public static SymbolAtom CurrentMigrationToNewNetPlatform = SymbolTable.getSymbol("current-migration-to-new-net-platform?");
		public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
		/// <summary>
		/// The ampersand symbols "&amp;integer", "&amp;default-value", "&amp;type", "&amp;string"
		/// and "&amp;boolean" are written with an Amp prefix in their field names.
		/// </summary>
		public static SymbolAtom AmpInteger = SymbolTable.getSymbol("&integer");
		public static SymbolAtom ForceArgTypes = SymbolTable.getSymbol("force-arg-types");
		public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
		public static SymbolAtom FuncName = SymbolTable.getSymbol("func-name");
		public static SymbolAtom IsRefTo = SymbolTable.getSymbol("is-ref-to?");
		public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
		public static SymbolAtom AmpDefaultValue = SymbolTable.getSymbol("&default-value");
		public static SymbolAtom AxisY = SymbolTable.getSymbol("axis-y");
		public static SymbolAtom IsMigratingAForm = SymbolTable.getSymbol("*is-migrating-a-form?*");
		public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
		public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
		/// <summary>
		/// ":dot-with" and "&amp;dot-with" are two different texts passed to getSymbol. The same
		/// colon and ampersand pattern repeats for ":dot"/"&amp;dot", ":id"/"&amp;id",
		/// ":call"/"&amp;call" and ":="/"&amp;=".
		/// </summary>
		public static SymbolAtom ColonDotWith = SymbolTable.getSymbol(":dot-with");
		public static SymbolAtom AmpDotWith = SymbolTable.getSymbol("&dot-with");
		public static SymbolAtom AmpString = SymbolTable.getSymbol("&string");
		public static SymbolAtom Ctrl = SymbolTable.getSymbol("ctrl");
		public static SymbolAtom AmpWithJoker = SymbolTable.getSymbol("&with-joker");
		/// <summary>
		/// The text is plain "get-type". Only the field name adds the Function suffix.
		/// </summary>
		public static SymbolAtom GetTypeFunction = SymbolTable.getSymbol("get-type");
		/// <summary>
		/// The text is "*symbol-table*". The field name drops the asterisks and adds Global.
		/// </summary>
		public static SymbolAtom GlobalSymbolTable = SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom IsAncestor = SymbolTable.getSymbol("is-ancestor?");
		public static SymbolAtom Form = SymbolTable.getSymbol("form");
		public static SymbolAtom MapTagProperty = SymbolTable.getSymbol("map-tag-property");
		public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
		public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom ColonFuncall = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom FormatExpression = SymbolTable.getSymbol("*format-expression*");
		public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
		public static SymbolAtom IdsProperty = SymbolTable.getSymbol("ids-property");
		public static SymbolAtom GetStringRes = SymbolTable.getSymbol("get-string-res");
		public static SymbolAtom LogmPmeUpgradedDiffnameNewBehavior = SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
		public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
		public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom ConvertBasicBoundPropertyToPixel = SymbolTable.getSymbol("convert-basic-bound-property-to-pixel");
		public static SymbolAtom AxisX = SymbolTable.getSymbol("axis-x");
		public static SymbolAtom GetScalemode = SymbolTable.getSymbol("get-scalemode");
		public static SymbolAtom CoordPixel = SymbolTable.getSymbol("coord-pixel");
		public static SymbolAtom CoordConv = SymbolTable.getSymbol("coord-conv");
		public static SymbolAtom CurrentProjectUsesHelp = SymbolTable.getSymbol("*current-project-uses-help*");
		public static SymbolAtom ColonCall = SymbolTable.getSymbol(":call");
		public static SymbolAtom AddHelpSupport = SymbolTable.getSymbol("add-help-support");
		public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
		public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
		public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom AmpBoolean = SymbolTable.getSymbol("&boolean");
		public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
		public static SymbolAtom Z = SymbolTable.getSymbol("z");
		public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
		public static SymbolAtom GetAlign = SymbolTable.getSymbol("get-align");
		/// <summary>
		/// The field names ColonAssign and AmpAssign spell out ":=" and "&amp;=", so neither name
		/// contains "equals".
		/// </summary>
		public static SymbolAtom ColonAssign = SymbolTable.getSymbol(":=");
		public static SymbolAtom AmpAssign = SymbolTable.getSymbol("&=");
		public static SymbolAtom Mode = SymbolTable.getSymbol("mode");
		public static SymbolAtom ColonId = SymbolTable.getSymbol(":id");
		/// <summary>
		/// "-&gt;res" is spelled as ToRes, with the arrow read as "To".
		/// </summary>
		public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
		public static SymbolAtom ColonDot = SymbolTable.getSymbol(":dot");
		public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
		public static SymbolAtom Y = SymbolTable.getSymbol("y");
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		/// <summary>
		/// In "list*" the asterisk is part of the name and is kept as Star. In "*maps-table*" and
		/// the other names wrapped in asterisks, the asterisks are dropped.
		/// </summary>
		public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
		public static SymbolAtom MapsTable = SymbolTable.getSymbol("*maps-table*");
		public static SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		/// <summary>
		/// The text is all lower case, "callxoperator", although the field is named CallXOperator.
		/// </summary>
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom X = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The text is "*deff-identation*", spelled as it stands. Any lookup of this symbol by text
		/// must use the same spelling.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
