/*
 * Gathers, as public static fields, the symbol atoms that other code refers to, each fetched once
 * from SymbolTable.getSymbol by its name string. The static initializer sets every field in the
 * order written, the first time any member of SymbolNames is touched, so callers read ready atoms
 * instead of repeating string lookups. The class has no methods and no instance state. A field's
 * name and the string it passes often differ, and the string alone decides which atom the field
 * holds.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Mapping
{
    /// <summary>
    /// Serialization covers instance state only, and this class declares only static fields, so
    /// none of these atoms are written when an instance is serialized.
    /// </summary>
    [Serializable]
    public class SymbolNames
    {
        /// <summary>
        /// The field initializers run top to bottom inside the type initializer. If one getSymbol
        /// call throws, the type fails to initialize, and every later access to any field here
        /// raises TypeInitializationException. The fields are not readonly, so assigning one
        /// elsewhere changes the atom that every later reader sees.
        /// </summary>
        public static SymbolAtom SymbolS1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom SymbolS2 = SymbolTable.getSymbol("s2");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        public static SymbolAtom SymbolS = SymbolTable.getSymbol("s");
        public static SymbolAtom AllElementsDefaultValue = SymbolTable.getSymbol("all-elements-default-value");
        public static SymbolAtom ComponentName = SymbolTable.getSymbol("component-name");
        public static SymbolAtom RestImageXView = SymbolTable.getSymbol("rest-imagexview");
        public static SymbolAtom RestForm = SymbolTable.getSymbol("rest-form");
        public static SymbolAtom Objects2 = SymbolTable.getSymbol("objects2");
        public static SymbolAtom OldTypeCompleteName = SymbolTable.getSymbol("old-type-complete-name");
        public static SymbolAtom OldType = SymbolTable.getSymbol("old-type");
        public static SymbolAtom ImageName = SymbolTable.getSymbol("image-name");
        public static SymbolAtom ImageObject = SymbolTable.getSymbol("image-object");
        public static SymbolAtom Objects1 = SymbolTable.getSymbol("objects1");
        public static SymbolAtom DataBindings = SymbolTable.getSymbol("data-bindings");
        public static SymbolAtom Attributes = SymbolTable.getSymbol("attributes");
        /// <summary>
        /// The leading colon is part of the string passed to getSymbol, so ":wfc-object" is looked
        /// up as a different name from "wfc-object". The same holds for the other colon-prefixed
        /// entries below, such as ":param", ":new" and ":nothing".
        /// </summary>
        public static SymbolAtom WfcObject = SymbolTable.getSymbol(":wfc-object");
        public static SymbolAtom SwFeatureAccusoft = SymbolTable.getSymbol("sw-feature+accusoft");
        public static SymbolAtom SwFeatureListPro = SymbolTable.getSymbol("sw-feature+listpro");
        /// <summary>
        /// The asterisks are passed as part of the name. "*switchable-feature-manager*" is looked
        /// up exactly as written, like the other names wrapped in asterisks, such as "*helpers*"
        /// and "*current-statement*".
        /// </summary>
        public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
        public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");
        public static SymbolAtom NotSupportedClasses = SymbolTable.getSymbol("*not-supported-classes*");
        public static SymbolAtom Param = SymbolTable.getSymbol(":param");
        public static SymbolAtom New = SymbolTable.getSymbol(":new");
        /// <summary>
        /// The field is named Assign but holds the operator name ":=". This is a separate lookup
        /// from AndAssign, which passes "&amp;=".
        /// </summary>
        public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
        public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
        public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
        public static SymbolAtom Nothing = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom GetNewVarDeclCached = SymbolTable.getSymbol("get-new-var-decl-cached");
        public static SymbolAtom NewVarName = SymbolTable.getSymbol("new-var-name");
        public static SymbolAtom CreateScriptingStream = SymbolTable.getSymbol("create-scripting-stream");
        /// <summary>
        /// The question mark belongs to the name string. IsEqual looks up "equal?", just as
        /// IsFeatureOn and SegmentIncludes pass names that end in "?".
        /// </summary>
        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
        public static SymbolAtom SuggestedName = SymbolTable.getSymbol("suggested-name");
        public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("type");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom StreamType = SymbolTable.getSymbol("stream-type");
        public static SymbolAtom GetScriptingStreamIfExists = SymbolTable.getSymbol("get-scripting-stream-if-exists");
        public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
        public static SymbolAtom ScFieldRef = SymbolTable.getSymbol("sc+field-ref");
        public static SymbolAtom AddProjectReference = SymbolTable.getSymbol("add-project-reference");
        public static SymbolAtom GetPowerPackPrinterHelperInstance = SymbolTable.getSymbol("get-power-pack-printer-helper-instance");
        public static SymbolAtom RestParams = SymbolTable.getSymbol("rest-params");
        public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
        public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
        public static SymbolAtom N = SymbolTable.getSymbol("n");
        public static SymbolAtom Minus = SymbolTable.getSymbol("-");
        /// <summary>
        /// The ampersand prefix makes this a separate name from AllElementsDefaultValue's
        /// "all-elements-default-value". Code that needs "&amp;default-value" must use this field.
        /// </summary>
        public static SymbolAtom DefaultValue = SymbolTable.getSymbol("&default-value");
        public static SymbolAtom Anything = SymbolTable.getSymbol("anything");
        public static SymbolAtom RefillParamsWithDefaults = SymbolTable.getSymbol("refill-params-with-defaults");
        public static SymbolAtom GetGraphicsHdcFromImage = SymbolTable.getSymbol("get-graphics-hdc-from-image");
        public static SymbolAtom WithJoker = SymbolTable.getSymbol("&with-joker");
        public static SymbolAtom WithRef = SymbolTable.getSymbol("with-ref");
        public static SymbolAtom AndAssign = SymbolTable.getSymbol("&=");
        public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        public static SymbolAtom LogmPictureBoxHdc = SymbolTable.getSymbol("logm-pictureboxhdc");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom GetGraphicsExpr = SymbolTable.getSymbol("get-graphics-expr");
        public static SymbolAtom NewRef = SymbolTable.getSymbol("new-ref");
        public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
        public static SymbolAtom UseRule = SymbolTable.getSymbol("use-rule");
        public static SymbolAtom GetGraphicsHdc = SymbolTable.getSymbol("get-graphics-hdc");
        /// <summary>
        /// This field passes ":dot-with", and AmpersandDotWith passes "&amp;dot-with". The two
        /// differ only in their prefix, so each caller must choose the field whose prefix it needs.
        /// </summary>
        public static SymbolAtom DotWith = SymbolTable.getSymbol(":dot-with");
        public static SymbolAtom Funcall = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom ItemRef = SymbolTable.getSymbol("item-ref");
        public static SymbolAtom FieldsRef = SymbolTable.getSymbol("fields-ref");
        public static SymbolAtom ConvertFieldsItem = SymbolTable.getSymbol("convert-fields-item");
        public static SymbolAtom AmpersandDotWith = SymbolTable.getSymbol("&dot-with");
        public static SymbolAtom Item = SymbolTable.getSymbol("item");
        public static SymbolAtom PushInWithExpressionStack = SymbolTable.getSymbol("push-in-with-expression-stack");
        public static SymbolAtom ReturnValue = SymbolTable.getSymbol("return-value");
        public static SymbolAtom PopFromWithExpressionStack = SymbolTable.getSymbol("pop-from-with-expression-stack");
        public static SymbolAtom StackWithValue = SymbolTable.getSymbol("stack-with-value");
        public static SymbolAtom GetRecordsetRefFromFields = SymbolTable.getSymbol("get-recordset-ref-from-fields");
        public static SymbolAtom Bang = SymbolTable.getSymbol("&bang");
        /// <summary>
        /// The ampersand forms here ("&amp;bang", "&amp;dot", "&amp;id", "&amp;call",
        /// "&amp;param-list") have colon-prefixed counterparts for some words further down. For
        /// example, Dot passes "&amp;dot" while DotKeyword passes ":dot", and Id passes "&amp;id"
        /// while IdKeyword passes ":id".
        /// </summary>
        public static SymbolAtom Dot = SymbolTable.getSymbol("&dot");
        public static SymbolAtom Id = SymbolTable.getSymbol("&id");
        public static SymbolAtom Call = SymbolTable.getSymbol("&call");
        public static SymbolAtom ParamList = SymbolTable.getSymbol("&param-list");
        /// <summary>
        /// ValinArrayAmp passes "&amp;valinarray", and ValinArray passes ":valinarray". They share
        /// a word but are separate getSymbol lookups.
        /// </summary>
        public static SymbolAtom ValinArrayAmp = SymbolTable.getSymbol("&valinarray");
        public static SymbolAtom RecordsetRef = SymbolTable.getSymbol("recordset-ref");
        public static SymbolAtom ColumnReference = SymbolTable.getSymbol("column-reference");
        public static SymbolAtom Rs = SymbolTable.getSymbol("rs");
        public static SymbolAtom ValinArray = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom FieldRef = SymbolTable.getSymbol("field-ref");
        /// <summary>
        /// The name string is "-&gt;res", with the arrow included, even though the field is called
        /// ToRes.
        /// </summary>
        public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom ConvertFieldValue = SymbolTable.getSymbol("convert-field-value");
        /// <summary>
        /// The new modifier declares that this static field hides the inherited object.GetType
        /// method, which avoids the compiler's hiding warning. Inside this class, and through the
        /// SymbolNames.GetType qualifier, the bare name GetType now means this atom for "get-type".
        /// </summary>
        public static new SymbolAtom GetType = SymbolTable.getSymbol("get-type");
        /// <summary>
        /// The field is called SymbolTableRef, so its name does not clash with the SymbolTable type
        /// used in every initializer. The string it passes is "*symbol-table*".
        /// </summary>
        public static SymbolAtom SymbolTableRef = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        /// <summary>
        /// The string is "callxoperator", all lowercase with no separators.
        /// </summary>
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Single-letter or short names such as "x", "n", "s", "rs" and "p1" are fetched the same
        /// way as the longer ones. Each is its own getSymbol lookup.
        /// </summary>
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The string "*deff-identation*" is passed exactly as written. Changing any character,
        /// including its spelling, makes getSymbol receive a different name.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
