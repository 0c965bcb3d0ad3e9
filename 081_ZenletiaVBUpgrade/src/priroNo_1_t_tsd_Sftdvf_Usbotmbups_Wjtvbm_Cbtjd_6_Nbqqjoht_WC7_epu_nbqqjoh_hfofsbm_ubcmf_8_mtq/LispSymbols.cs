/*
 * Creates a fixed set of Lisp symbol atoms once and exposes them as public static fields, so C#
 * code can pass a ready atom instead of looking up its text each time. Each field is set by
 * handing its text to getSymbol on the runtime symbol table. The class has no methods and no
 * instance state, and callers only read the fields. Most field names are the symbol text in Pascal
 * case, with a leading colon turned into a Keyword suffix, a leading ampersand into an Amp suffix,
 * and earmuff asterisks dropped.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	using Symbols = Zenletia.Kablok.Runtime.parser.SymbolTable;
	/// <summary>
	/// Serialization covers instance fields only, and the class declares none, so the atoms below
	/// are never part of a serialized instance of this type.
	/// </summary>
	[Serializable]
	public class LispSymbols
	{
		/// <summary>
		/// Each initializer makes exactly one getSymbol call when the type is initialized. Reading
		/// the field afterwards returns the stored atom without calling the table again.
		/// </summary>
		public static SymbolAtom Str = Symbols.getSymbol("str");
		public static SymbolAtom MapTagProperty = Symbols.getSymbol("map-tag-property");
		public static SymbolAtom H = Symbols.getSymbol("h");
		public static SymbolAtom W = Symbols.getSymbol("w");
		public static SymbolAtom Height = Symbols.getSymbol("height");
		public static SymbolAtom Width = Symbols.getSymbol("width");
		/// <summary>
		/// Every field built from text with a leading colon carries a Keyword suffix, for example
		/// ":call" gives CallKeyword and ":-" gives MinusKeyword.
		/// </summary>
		public static SymbolAtom CallKeyword = Symbols.getSymbol(":call");
		public static SymbolAtom MapScale = Symbols.getSymbol("map-scale");
		public static SymbolAtom AxisX = Symbols.getSymbol("axis-x");
		public static SymbolAtom CallNoParenKeyword = Symbols.getSymbol(":call-noparen");
		public static SymbolAtom GetRightToLeft = Symbols.getSymbol("get-righttoleft");
		public static SymbolAtom StandardSubOptions = Symbols.getSymbol("standard-sub-options");
		public static SymbolAtom MapPropertyChanged = Symbols.getSymbol("map-propertychanged");
		public static SymbolAtom GetCompleteNameSafe = Symbols.getSymbol("get-complete-name-safe");
		public static SymbolAtom MigratePopup = Symbols.getSymbol("migratepopup");
		/// <summary>
		/// The text passed here is spelled with three s characters, and the field holds the atom
		/// for exactly that text.
		/// </summary>
		public static SymbolAtom TheExpression = Symbols.getSymbol("the-expresssion");
		public static SymbolAtom Menu = Symbols.getSymbol("menu");
		public static SymbolAtom RestParams = Symbols.getSymbol("rest-params");
		/// <summary>
		/// For names wrapped in asterisks, the field name drops them: "*current-module-name*" gives
		/// CurrentModuleName.
		/// </summary>
		public static SymbolAtom CurrentModuleName = Symbols.getSymbol("*current-module-name*");
		/// <summary>
		/// Every field built from text with a leading ampersand carries an Amp suffix, as "&amp;me"
		/// gives MeAmp.
		/// </summary>
		public static SymbolAtom MeAmp = Symbols.getSymbol("&me");
		public static SymbolAtom StringAppend = Symbols.getSymbol("string-append");
		public static SymbolAtom ValInArrayKeyword = Symbols.getSymbol(":valinarray");
		/// <summary>
		/// Single- and two-letter fields such as H, W, S, E, T, X, Y, Z, S1, S2, X1 and Y2 each
		/// hold the atom for their own name in lower case.
		/// </summary>
		public static SymbolAtom S = Symbols.getSymbol("s");
		public static SymbolAtom Index = Symbols.getSymbol("index");
		public static SymbolAtom FormatExpression = Symbols.getSymbol("*format-expression*");
		public static SymbolAtom GetExpr = Symbols.getSymbol("get-expr");
		public static SymbolAtom IdsProperty = Symbols.getSymbol("ids-property");
		public static SymbolAtom GetStringRes = Symbols.getSymbol("get-string-res");
		public static SymbolAtom LogmPmeUpgradedDiffnameNewBehavior = Symbols.getSymbol("logm-pme-upgraded-diffname-new-behavior");
		public static SymbolAtom IsDesignMode = Symbols.getSymbol("*is-design-mode*");
		public static SymbolAtom LogFieldNotSupportedInWfcFunc = Symbols.getSymbol("log-field-not-supported-in-wfc-func");
		public static SymbolAtom E = Symbols.getSymbol("e");
		public static SymbolAtom OtherExpression = Symbols.getSymbol("other-expression");
		/// <summary>
		/// The field name spells out the operator character, so the text ":-" becomes MinusKeyword.
		/// </summary>
		public static SymbolAtom MinusKeyword = Symbols.getSymbol(":-");
		public static SymbolAtom SimplifyArithmeticExpression = Symbols.getSymbol("simplify-arithmetic-expression");
		public static SymbolAtom IntegerKeyword = Symbols.getSymbol(":integer");
		public static SymbolAtom IntegerAmp = Symbols.getSymbol("&integer");
		public static SymbolAtom CastKeyword = Symbols.getSymbol(":cast");
		public static SymbolAtom SeqKeyword = Symbols.getSymbol(":seq");
		public static SymbolAtom DefKeyword = Symbols.getSymbol(":def");
		public static SymbolAtom UsingKeyword = Symbols.getSymbol(":using");
		public static SymbolAtom LogDifferentBehaviorEwi = Symbols.getSymbol("log-different-behavior-ewi");
		public static SymbolAtom GetCompleteName = Symbols.getSymbol("get-complete-name");
		/// <summary>
		/// Unlike the other texts ending in a question mark, this field takes no Is prefix.
		/// "ends-with?" maps to EndsWith.
		/// </summary>
		public static SymbolAtom EndsWith = Symbols.getSymbol("ends-with?");
		public static SymbolAtom ParamKeyword = Symbols.getSymbol(":param");
		public static SymbolAtom ConstructorKeyword = Symbols.getSymbol(":constructor");
		public static SymbolAtom NewKeyword = Symbols.getSymbol(":new");
		public static SymbolAtom DrawingInstrument = Symbols.getSymbol("drawinginstrument");
		public static SymbolAtom DefaultValueAmp = Symbols.getSymbol("&default-value");
		public static SymbolAtom FillingInstrument = Symbols.getSymbol("fillinginstrument");
		public static SymbolAtom DrawStyleValue = Symbols.getSymbol("drawstylevalue");
		public static SymbolAtom SolidBrushVar = Symbols.getSymbol("solidbrushvar");
		public static SymbolAtom PenVar = Symbols.getSymbol("penvar");
		public static SymbolAtom GetNewVarName = Symbols.getSymbol("get-new-var-name");
		public static SymbolAtom GraphicsVar = Symbols.getSymbol("graphicsvar");
		public static SymbolAtom DrawMethod = Symbols.getSymbol("drawmethod");
		/// <summary>
		/// Texts ending in a question mark otherwise map to an Is prefix, for example "color?"
		/// gives IsColor.
		/// </summary>
		public static SymbolAtom IsColor = Symbols.getSymbol("color?");
		public static SymbolAtom IsBox = Symbols.getSymbol("box?");
		public static SymbolAtom IsDrawStyle = Symbols.getSymbol("drawstyle?");
		public static SymbolAtom DrawStyle = Symbols.getSymbol("drawstyle");
		public static SymbolAtom Box = Symbols.getSymbol("box");
		public static SymbolAtom ToGsAmp = Symbols.getSymbol("&to-gs");
		public static SymbolAtom Y2 = Symbols.getSymbol("y2");
		public static SymbolAtom X2 = Symbols.getSymbol("x2");
		public static SymbolAtom PointAmp = Symbols.getSymbol("&point");
		public static SymbolAtom Y1 = Symbols.getSymbol("y1");
		public static SymbolAtom X1 = Symbols.getSymbol("x1");
		public static SymbolAtom TypeAmp = Symbols.getSymbol("&type");
		public static SymbolAtom Bag = Symbols.getSymbol("bag");
		public static SymbolAtom IsFlag = Symbols.getSymbol("flag?");
		public static SymbolAtom S2 = Symbols.getSymbol("s2");
		public static SymbolAtom ContextTool = Symbols.getSymbol("*context-tool*");
		public static SymbolAtom GetCurrentContext = Symbols.getSymbol("get-current-context");
		public static SymbolAtom ConvertBasicBoundPropertyToPixel = Symbols.getSymbol("convert-basic-bound-property-to-pixel");
		public static SymbolAtom AxisY = Symbols.getSymbol("axis-y");
		public static SymbolAtom GetScaleMode = Symbols.getSymbol("get-scalemode");
		public static SymbolAtom CoordPixel = Symbols.getSymbol("coord-pixel");
		public static SymbolAtom CoordConv = Symbols.getSymbol("coord-conv");
		public static SymbolAtom GetGraphicsHdc = Symbols.getSymbol("get-graphics-hdc");
		public static SymbolAtom SelectiveRulesManager = Symbols.getSymbol("*selective-rules-manager*");
		public static SymbolAtom UseRule = Symbols.getSymbol("use-rule");
		public static SymbolAtom Resx = Symbols.getSymbol("resx");
		public static SymbolAtom Name = Symbols.getSymbol("name");
		public static SymbolAtom FunTypeAmp = Symbols.getSymbol("&fun-type");
		public static SymbolAtom S1 = Symbols.getSymbol("s1");
		/// <summary>
		/// This field shares its name with the runtime's table type. That name clash is why the
		/// initializers call through the Symbols alias.
		/// </summary>
		public static SymbolAtom SymbolTable = Symbols.getSymbol("*symbol-table*");
		/// <summary>
		/// The field name differs from its text: FetchType holds the atom for "get-type".
		/// </summary>
		public static SymbolAtom FetchType = Symbols.getSymbol("get-type");
		public static SymbolAtom StringAmp = Symbols.getSymbol("&string");
		public static SymbolAtom ForceTypeDynamic = Symbols.getSymbol("force-type-dynamic");
		public static SymbolAtom NamedParameterKeyword = Symbols.getSymbol(":named-parameter");
		public static SymbolAtom GetClassRef = Symbols.getSymbol("get-class-ref");
		public static SymbolAtom IsString = Symbols.getSymbol("string?");
		/// <summary>
		/// The Is prefix here comes from the text "istruetypefont" itself, which has no trailing
		/// question mark.
		/// </summary>
		public static SymbolAtom IsTrueTypeFont = Symbols.getSymbol("istruetypefont");
		public static SymbolAtom IsEqual = Symbols.getSymbol("equal?");
		public static SymbolAtom LogmNotSupportedNonTrueType = Symbols.getSymbol("logm-notsupported-nontruetype");
		public static SymbolAtom TypeDotAmp = Symbols.getSymbol("&type-dot");
		public static SymbolAtom BooleanAmp = Symbols.getSymbol("&boolean");
		public static SymbolAtom StandardFieldOptions = Symbols.getSymbol("standard-field-options");
		public static SymbolAtom Else = Symbols.getSymbol("else");
		public static SymbolAtom SpecStmt = Symbols.getSymbol("*spec-stmt*");
		public static SymbolAtom NopKeyword = Symbols.getSymbol(":nop");
		public static SymbolAtom Flags = Symbols.getSymbol("flags");
		public static SymbolAtom Params = Symbols.getSymbol("params");
		public static SymbolAtom LongAmp = Symbols.getSymbol("&long");
		public static SymbolAtom AllElementsDefaultValue = Symbols.getSymbol("all-elements-default-value");
		public static SymbolAtom LogmErrorBehaviorDifferent = Symbols.getSymbol("logm-error-behavior-different");
		public static SymbolAtom LogEwi = Symbols.getSymbol("log-ewi");
		public static SymbolAtom Color = Symbols.getSymbol("color");
		public static SymbolAtom Others = Symbols.getSymbol("others");
		public static SymbolAtom SingleAmp = Symbols.getSymbol("&single");
		public static SymbolAtom ForceType = Symbols.getSymbol("force-type");
		public static SymbolAtom FuncallKeyword = Symbols.getSymbol(":funcall");
		/// <summary>
		/// The plus sign in "sc+method-call" is dropped from the field name, giving ScMethodCall.
		/// </summary>
		public static SymbolAtom ScMethodCall = Symbols.getSymbol("sc+method-call");
		public static SymbolAtom CallAmp = Symbols.getSymbol("&call");
		public static SymbolAtom T = Symbols.getSymbol("t");
		public static SymbolAtom ParamListAmp = Symbols.getSymbol("&param-list");
		public static SymbolAtom Radio = Symbols.getSymbol("radio");
		public static SymbolAtom PointGsAmp = Symbols.getSymbol("&point-gs");
		public static SymbolAtom Point2 = Symbols.getSymbol("point2");
		public static SymbolAtom Point1 = Symbols.getSymbol("point1");
		public static SymbolAtom Id = Symbols.getSymbol("id");
		public static SymbolAtom RsSetPmeType = Symbols.getSymbol("rs-setpmetype");
		public static SymbolAtom GetIntLiteralValue = Symbols.getSymbol("get-int-literal-value");
		public static SymbolAtom Expr = Symbols.getSymbol("expr");
		public static SymbolAtom Y = Symbols.getSymbol("y");
		public static SymbolAtom ReturnColorValue = Symbols.getSymbol("return-color-value");
		public static SymbolAtom Z = Symbols.getSymbol("z");
		public static SymbolAtom LogWasNotUpgraded = Symbols.getSymbol("log-was-not-upgraded");
		public static SymbolAtom Value = Symbols.getSymbol("value");
		public static SymbolAtom GenerateCSharp = Symbols.getSymbol("*generate-csharp*");
		public static SymbolAtom ThisKeyword = Symbols.getSymbol(":this");
		public static SymbolAtom Helpers = Symbols.getSymbol("*helpers*");
		public static SymbolAtom ScExtensionMethodCall = Symbols.getSymbol("sc+extension-method-call");
		public static SymbolAtom MemberName = Symbols.getSymbol("member-name");
		public static SymbolAtom Instance = Symbols.getSymbol("instance");
		/// <summary>
		/// The two assignment texts differ only in their first character: ":=" follows the Keyword
		/// rule and "&amp;=" follows the Amp rule.
		/// </summary>
		public static SymbolAtom AssignKeyword = Symbols.getSymbol(":=");
		public static SymbolAtom AssignAmp = Symbols.getSymbol("&=");
		public static SymbolAtom Control = Symbols.getSymbol("control");
		public static SymbolAtom IdKeyword = Symbols.getSymbol(":id");
		/// <summary>
		/// The arrow prefix moves to the end of the name, so "-&gt;res" becomes ResArrow. The plain
		/// "res" has its own field further down.
		/// </summary>
		public static SymbolAtom ResArrow = Symbols.getSymbol("->res");
		public static SymbolAtom DotKeyword = Symbols.getSymbol(":dot");
		public static SymbolAtom DotAmp = Symbols.getSymbol("&dot");
		public static SymbolAtom IdAmp = Symbols.getSymbol("&id");
		public static SymbolAtom Expression = Symbols.getSymbol("expression");
		public static SymbolAtom Exp = Symbols.getSymbol("exp");
		public static SymbolAtom LogWasNotUpgradedFunc = Symbols.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom Res = Symbols.getSymbol("res");
		public static SymbolAtom RsSetObjectName = Symbols.getSymbol("rs-setobjectname");
		/// <summary>
		/// The asterisk in "list*" is written out as Star, so it is not dropped like earmuff
		/// asterisks.
		/// </summary>
		public static SymbolAtom ListStar = Symbols.getSymbol("list*");
		public static SymbolAtom MapsTable = Symbols.getSymbol("*maps-table*");
		public static SymbolAtom IncludeValuesInTable = Symbols.getSymbol("include-values-in-table");
		public static SymbolAtom Segment = Symbols.getSymbol("segment");
		public static SymbolAtom CallXOperator = Symbols.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = Symbols.getSymbol("original-structure");
		public static SymbolAtom Functor = Symbols.getSymbol("functor");
		public static SymbolAtom Rest = Symbols.getSymbol("rest");
		public static SymbolAtom MapSegment = Symbols.getSymbol("map-segment");
		public static SymbolAtom NewRest = Symbols.getSymbol("new-rest");
		public static SymbolAtom X = Symbols.getSymbol("x");
		public static SymbolAtom Eval = Symbols.getSymbol("eval");
		public static SymbolAtom Result = Symbols.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = Symbols.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer. It runs only after all the fields above it have been
		/// assigned, and its text keeps the spelling "*deff-identation*" exactly as written.
		/// </summary>
		public static SymbolAtom DeffIdentation = Symbols.getSymbol("*deff-identation*");
	}
}
