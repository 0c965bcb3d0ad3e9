/*
 * Holds a registry of symbol atoms, each fetched by name from SymbolTable.getSymbol and kept in a
 * public static field, so other code can compare against or pass a ready atom instead of looking
 * up the string again. The fields are plain static initializers with no logic between them, so
 * they run in text order when the type is initialized, before any of them is first read. The class
 * is partial, so other parts may add members to the same type. The Serializable attribute marks
 * the type for runtime serialization, which writes instance fields only, so these static atoms are
 * never stored with an instance.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
    [Serializable]
public partial class SymbolRegistry
{
    /// <summary>
    /// The fields are public and not readonly, so any code can assign a new atom to one, and every
    /// later reader sees that replacement instead of the atom that was looked up. Only the string
    /// passed to getSymbol picks the atom, so renaming a field leaves the symbol it holds
    /// unchanged.
    /// </summary>
    public static SymbolAtom GetTextScroll = SymbolTable.getSymbol("get-text-scroll");
    public static SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");
    /// <summary>
    /// A leading ampersand, as in "&amp;char" here, becomes the Amp prefix in the field name. The
    /// ampersand stays in the string, so "&amp;char" and a plain "char" are different names passed
    /// to getSymbol.
    /// </summary>
    public static SymbolAtom AmpChar = SymbolTable.getSymbol("&char");
    public static SymbolAtom AmpTypeDot = SymbolTable.getSymbol("&type-dot");
    public static SymbolAtom Cursor = SymbolTable.getSymbol("cursor");
    public static SymbolAtom AmpString = SymbolTable.getSymbol("&string");
    public static SymbolAtom LogFunNotSupportedInWfcFunc = SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
    public static SymbolAtom GetGraphicsHdcFromImage = SymbolTable.getSymbol("get-graphics-hdc-from-image");
    public static SymbolAtom E = SymbolTable.getSymbol("e");
    public static SymbolAtom OtherExpression = SymbolTable.getSymbol("other-expression");
    /// <summary>
    /// A leading colon becomes the Keyword prefix, followed by a word for the rest. So ":-" is
    /// KeywordMinus, ":==" below is KeywordEqualEqual and ":=" is KeywordAssign.
    /// </summary>
    public static SymbolAtom KeywordMinus = SymbolTable.getSymbol(":-");
    public static SymbolAtom SimplifyArithmeticExpression = SymbolTable.getSymbol("simplify-arithmetic-expression");
    /// <summary>
    /// A trailing question mark in the symbol text becomes a P suffix in the field name, so
    /// "ends-with?" is EndsWithP. BoxP, DrawStyleP, ColorP, NumberP and EqualP follow the same
    /// rule.
    /// </summary>
    public static SymbolAtom EndsWithP = SymbolTable.getSymbol("ends-with?");
    public static SymbolAtom AmpDefaultValue = SymbolTable.getSymbol("&default-value");
    /// <summary>
    /// Some strings have no hyphens even where the field name splits words. FillingInstrument reads
    /// "fillinginstrument" and GetCheckState below reads "getcheckstate", while GetCheckStyle reads
    /// "get-check-style". When reusing one of these names, copy the string exactly rather than
    /// rebuilding it from the field name.
    /// </summary>
    public static SymbolAtom FillingInstrument = SymbolTable.getSymbol("fillinginstrument");
    public static SymbolAtom DrawStyleValue = SymbolTable.getSymbol("drawstylevalue");
    public static SymbolAtom SolidBrushVar = SymbolTable.getSymbol("solidbrushvar");
    public static SymbolAtom PenVar = SymbolTable.getSymbol("penvar");
    public static SymbolAtom DrawMethod = SymbolTable.getSymbol("drawmethod");
    public static SymbolAtom BoxP = SymbolTable.getSymbol("box?");
    public static SymbolAtom DrawStyleP = SymbolTable.getSymbol("drawstyle?");
    public static SymbolAtom DrawStyle = SymbolTable.getSymbol("drawstyle");
    public static SymbolAtom Box = SymbolTable.getSymbol("box");
    public static SymbolAtom AmpToGs = SymbolTable.getSymbol("&to-gs");
    public static SymbolAtom Y2 = SymbolTable.getSymbol("y2");
    public static SymbolAtom X2 = SymbolTable.getSymbol("x2");
    public static SymbolAtom Params = SymbolTable.getSymbol("params");
    public static SymbolAtom MapScale = SymbolTable.getSymbol("map-scale");
    public static SymbolAtom AmpLong = SymbolTable.getSymbol("&long");
    public static SymbolAtom AllElementsDefaultValue = SymbolTable.getSymbol("all-elements-default-value");
    public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
    public static SymbolAtom Others = SymbolTable.getSymbol("others");
    public static SymbolAtom AmpSingle = SymbolTable.getSymbol("&single");
    /// <summary>
    /// "sc+method-call" keeps its plus sign in the string, while the field name drops it and uses
    /// the Sc prefix instead. ScExtensionMethodCall and ScClassRefStr are named the same way.
    /// </summary>
    public static SymbolAtom ScMethodCall = SymbolTable.getSymbol("sc+method-call");
    public static SymbolAtom T = SymbolTable.getSymbol("t");
    public static SymbolAtom Radio = SymbolTable.getSymbol("radio");
    public static SymbolAtom AmpPointGs = SymbolTable.getSymbol("&point-gs");
    public static SymbolAtom Point2 = SymbolTable.getSymbol("point2");
    public static SymbolAtom Point1 = SymbolTable.getSymbol("point1");
    /// <summary>
    /// Names wrapped in asterisks, such as "*generate-csharp*", get the Global prefix. The
    /// asterisks are dropped from the field name but kept in the string.
    /// </summary>
    public static SymbolAtom GlobalGenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
    public static SymbolAtom KeywordInteger = SymbolTable.getSymbol(":integer");
    public static SymbolAtom AmpInteger = SymbolTable.getSymbol("&integer");
    public static SymbolAtom KeywordDef = SymbolTable.getSymbol(":def");
    public static SymbolAtom KeywordUsing = SymbolTable.getSymbol(":using");
    public static SymbolAtom KeywordParam = SymbolTable.getSymbol(":param");
    public static SymbolAtom KeywordNew = SymbolTable.getSymbol(":new");
    public static SymbolAtom DrawingInstrument = SymbolTable.getSymbol("drawinginstrument");
    public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
    public static SymbolAtom GraphicsVar = SymbolTable.getSymbol("graphicsvar");
    public static SymbolAtom Flags = SymbolTable.getSymbol("flags");
    public static SymbolAtom ColorP = SymbolTable.getSymbol("color?");
    public static SymbolAtom Color = SymbolTable.getSymbol("color");
    public static SymbolAtom AmpPoint = SymbolTable.getSymbol("&point");
    public static SymbolAtom Y1 = SymbolTable.getSymbol("y1");
    public static SymbolAtom X1 = SymbolTable.getSymbol("x1");
    public static SymbolAtom GetGraphicsHdc = SymbolTable.getSymbol("get-graphics-hdc");
    public static SymbolAtom GetAlign = SymbolTable.getSymbol("get-align");
    public static SymbolAtom GetAutosize = SymbolTable.getSymbol("get-autosize");
    public static SymbolAtom Mode = SymbolTable.getSymbol("mode");
    /// <summary>
    /// ":==" and ":=" (KeywordAssign) differ by one character yet are separate names. Equal holds
    /// "=" and AmpAssign holds "&amp;=", so four fields here deal with equals signs and must not be
    /// swapped.
    /// </summary>
    public static SymbolAtom KeywordEqualEqual = SymbolTable.getSymbol(":==");
    public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
    public static SymbolAtom AmpMe = SymbolTable.getSymbol("&me");
    public static SymbolAtom Name = SymbolTable.getSymbol("name");
    /// <summary>
    /// "id", "&amp;id" (AmpId) and ":id" (KeywordId) are three distinct strings handed to
    /// getSymbol. The prefix is part of the name, so each field holds whatever atom getSymbol
    /// returns for its own string.
    /// </summary>
    public static SymbolAtom Id = SymbolTable.getSymbol("id");
    public static SymbolAtom GlobalFormatExpression = SymbolTable.getSymbol("*format-expression*");
    public static SymbolAtom GetExpr = SymbolTable.getSymbol("get-expr");
    public static SymbolAtom LogmPictureboxMigratedToSystemWinformsPanel = SymbolTable.getSymbol("logm-picturebox-migrated-to-system-winforms-panel");
    public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
    public static SymbolAtom KeywordValInArray = SymbolTable.getSymbol(":valinarray");
    public static SymbolAtom Num = SymbolTable.getSymbol("num");
    public static SymbolAtom ScExtensionMethodCall = SymbolTable.getSymbol("sc+extension-method-call");
    public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
    public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
    public static SymbolAtom GetComboStyle = SymbolTable.getSymbol("get-combostyle");
    public static SymbolAtom GlobalComboboxStyles = SymbolTable.getSymbol("*combobox-styles*");
    public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");
    public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
    public static SymbolAtom GetCheckState = SymbolTable.getSymbol("getcheckstate");
    public static SymbolAtom Value = SymbolTable.getSymbol("value");
    public static SymbolAtom GetCheckStyle = SymbolTable.getSymbol("get-check-style");
    public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
    public static SymbolAtom Style = SymbolTable.getSymbol("style");
    /// <summary>
    /// Equal is named for the symbol text "=", not for an equality test; the test-style name
    /// "equal?" is held by EqualP.
    /// </summary>
    public static SymbolAtom Equal = SymbolTable.getSymbol("=");
    public static SymbolAtom AssignContentAlignmentMiddle = SymbolTable.getSymbol("assign-content-alignment-middle");
    public static SymbolAtom ReturnFromContentAlignmentMiddle = SymbolTable.getSymbol("return-from-content-alignment-middle");
    public static SymbolAtom KeywordConstructor = SymbolTable.getSymbol(":constructor");
    public static SymbolAtom KeywordCast = SymbolTable.getSymbol(":cast");
    public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
    public static SymbolAtom MapControlPicture = SymbolTable.getSymbol("map-control-picture");
    public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
    public static SymbolAtom ControlName = SymbolTable.getSymbol("control-name");
    public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
    public static SymbolAtom Z = SymbolTable.getSymbol("z");
    public static SymbolAtom GlobalHelpers = SymbolTable.getSymbol("*helpers*");
    public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
    public static SymbolAtom GlobalExtenderManager = SymbolTable.getSymbol("*extender-manager*");
    public static SymbolAtom UpgradeExtenderProp = SymbolTable.getSymbol("upgrade-extender-prop");
    public static SymbolAtom KeywordNop = SymbolTable.getSymbol(":nop");
    public static SymbolAtom NumberP = SymbolTable.getSymbol("number?");
    public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
    public static SymbolAtom KeywordIf = SymbolTable.getSymbol(":if");
    public static SymbolAtom LogDifferentBehaviorEwi = SymbolTable.getSymbol("log-different-behavior-ewi");
    public static SymbolAtom KeywordNothing = SymbolTable.getSymbol(":nothing");
    public static SymbolAtom KeywordSeq = SymbolTable.getSymbol(":seq");
    public static SymbolAtom ResBody = SymbolTable.getSymbol("res-body");
    public static SymbolAtom ResConditional = SymbolTable.getSymbol("res-conditional");
    public static SymbolAtom AmpBoolean = SymbolTable.getSymbol("&boolean");
    public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
    public static SymbolAtom ResState = SymbolTable.getSymbol("res-state");
    public static SymbolAtom OwnerForm = SymbolTable.getSymbol("owner-form");
    public static SymbolAtom ResX = SymbolTable.getSymbol("res-x");
    public static SymbolAtom GetLiteralValue = SymbolTable.getSymbol("get-literal-value");
    public static SymbolAtom ConstValue = SymbolTable.getSymbol("const-value");
    /// <summary>
    /// Both naming rules apply here: the asterisk wrapping gives the Global prefix and the question
    /// mark inside it gives the P suffix, so "*is-migrating-usercontrol?*" becomes
    /// GlobalIsMigratingUserControlP.
    /// </summary>
    public static SymbolAtom GlobalIsMigratingUserControlP = SymbolTable.getSymbol("*is-migrating-usercontrol?*");
    public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
    public static SymbolAtom KeywordFuncall = SymbolTable.getSymbol(":funcall");
    public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
    public static SymbolAtom GlobalIsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
    public static SymbolAtom State = SymbolTable.getSymbol("state");
    public static SymbolAtom KeywordAssign = SymbolTable.getSymbol(":=");
    public static SymbolAtom AmpAssign = SymbolTable.getSymbol("&=");
    public static SymbolAtom Relation = SymbolTable.getSymbol("relation");
    public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
    /// <summary>
    /// "list*" has a single trailing asterisk, so it is not star-wrapped. It takes Star as a suffix
    /// instead of the Global prefix.
    /// </summary>
    public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
    public static SymbolAtom GlobalMapsTable = SymbolTable.getSymbol("*maps-table*");
    public static SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");
    /// <summary>
    /// The Sym suffix keeps this field apart from the inherited object.GetType method, which a
    /// member named GetType would hide. The symbol text is still "get-type".
    /// </summary>
    public static SymbolAtom GetTypeSym = SymbolTable.getSymbol("get-type");
    public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
    public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
    public static SymbolAtom Y = SymbolTable.getSymbol("y");
    public static SymbolAtom EqualP = SymbolTable.getSymbol("equal?");
    public static SymbolAtom GlobalCurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
    public static SymbolAtom IsAFormP = SymbolTable.getSymbol("is-a-form?");
    public static SymbolAtom KeywordThis = SymbolTable.getSymbol(":this");
    public static SymbolAtom KeywordId = SymbolTable.getSymbol(":id");
    /// <summary>
    /// "-&gt;res" starts with an arrow, written as Arrow in the field name. ResBody,
    /// ResConditional, ResState and ResX hold separate hyphenated names such as "res-body", not
    /// anything built on this one.
    /// </summary>
    public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
    public static SymbolAtom KeywordDot = SymbolTable.getSymbol(":dot");
    public static SymbolAtom KeywordCall = SymbolTable.getSymbol(":call");
    public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
    public static SymbolAtom OwnerName = SymbolTable.getSymbol("owner-name");
    public static SymbolAtom Btn = SymbolTable.getSymbol("btn");
    /// <summary>
    /// GlobalSymbolTable holds the atom for the name "*symbol-table*". It is a symbol like every
    /// other field here, not the SymbolTable class whose getSymbol fills each field.
    /// </summary>
    public static SymbolAtom GlobalSymbolTable = SymbolTable.getSymbol("*symbol-table*");
    public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
    public static SymbolAtom BtnCompleteName = SymbolTable.getSymbol("btn-complete-name");
    public static SymbolAtom GetOwnerForm = SymbolTable.getSymbol("get-owner-form");
    public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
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
    /// This is the last initializer, so it runs last during type initialization. None of the
    /// initializers reads another field, so no entry depends on the ones above it, and new entries
    /// can be added anywhere in the list.
    /// </summary>
    public static SymbolAtom GlobalDeffIdentation = SymbolTable.getSymbol("*deff-identation*");
}
}
