/*
 * Supplies the symbol atoms used by map closures, and three closures that each turn a one-argument
 * call into a call of the :id function. SymbolCatalog fills its static fields when the class is
 * first touched: field initializers copy atoms from other catalog classes or fetch them by name,
 * then the static constructor fetches the rest from SymbolTable. Each closure checks that it got
 * exactly one argument and binds it to x in a new frame over its captured environment. It then
 * looks up :id there and applies it to a one-element list cached in a static field of
 * UpgradeMappings. The MultiSelect and MultiSelectRange closures share that cached list.
 */
namespace Zenletia.VBUpgrade.Maps {
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
/// <summary>
/// Holds only static fields and no instance state, so serializing an instance carries none of these
/// atoms.
/// </summary>
[Serializable]
public class SymbolCatalog{
    /// <summary>
    /// Fields declared from here up to the static constructor have no initializer and stay null
    /// until that constructor runs; the runtime runs it before the first access to any static
    /// member of SymbolCatalog.
    /// </summary>
    public static SymbolAtom IntegerKeyword;
    public static SymbolAtom EventCorrectionAddStatements;
    public static SymbolAtom MouseUpDownMoveCorrection;
    public static SymbolAtom CallEventKeyUpDownCorrection;
    public static SymbolAtom CallEventKeyPressCorrection;
    public static SymbolAtom EventKeyPressCorrection;
    public static SymbolAtom EventSsdbGridAfterScrollCorrection;
    public static SymbolAtom CallEventInitColumnPropsCorrection;
    public static SymbolAtom DefaultEventMigrationFunNew;
    public static SymbolAtom CallEventDefaultCorrection;
    public static SymbolAtom EventKeyUpDownCorrection;
    public static SymbolAtom EventCorrectionLeaveSameArgs;
    public static SymbolAtom NothingKeyword;
    public static SymbolAtom CallEventChangeEventArgsCorrection;
    public static SymbolAtom DefaultCallEventFun;
    public static SymbolAtom ApplyEventCallMarker;
    public static SymbolAtom EventParamsToEventArgsPropsCorrection;
    public static SymbolAtom DefaultEventMigrationFun;
    public static SymbolAtom ListSymbol;
    public static SymbolAtom ApplyEventDeclMarker;
    public static SymbolAtom KindSymbol;
    public static SymbolAtom StatementOpt;
    public static SymbolAtom ReturnKeyword;
    public static SymbolAtom ParamKeyword;
    public static SymbolAtom ArrowKeyword;
    public static SymbolAtom CharConstantKeyword;
    public static SymbolAtom CallKeyword;
    public static SymbolAtom DefKeyword;
    public static SymbolAtom GenerateNewName;
    public static SymbolAtom TmpVarName;
    public static SymbolAtom AddImport;
    public static SymbolAtom GenerateCSharpFlag;
    public static SymbolAtom StringSymbol;
    public static SymbolAtom CsStringKeyword;
    public static SymbolAtom ParenModifier;
    public static SymbolAtom ItemSymbol;
    public static SymbolAtom AxisX;
    public static SymbolAtom IndexSymbol;
    public static SymbolAtom TheAssignment;
    public static SymbolAtom IntegerModifier;
    public static SymbolAtom QuestionKeyword;
    public static SymbolAtom ConvertBasicBoundPropertyToPixel;
    public static SymbolAtom ExprSymbol;
    public static SymbolAtom AxisY;
    public static SymbolAtom GetScaleMode;
    public static SymbolAtom CoordPixel;
    public static SymbolAtom CoordConv;
    public static SymbolAtom SeqKeyword;
    public static SymbolAtom LogmErrorBehaviorDifferent;
    public static SymbolAtom LogEwi;
    public static SymbolAtom FSymbol;
    public static SymbolAtom RowIndexExpr;
    public static SymbolAtom StringModifier;
    public static SymbolAtom AddInitializeComponentBeginInitStatements;
    public static SymbolAtom AstToString;
    public static SymbolAtom FinalComponentName;
    public static SymbolAtom ComponentRef;
    public static SymbolAtom ComponentSymbol;
    public static SymbolAtom ThisSymbol;
    public static SymbolAtom IsDesignModeFlag;
    public static SymbolAtom IdModifier;
    public static SymbolAtom CallModifier;
    public static SymbolAtom FlagSymbol;
    public static SymbolAtom ParamListModifier;
    public static SymbolAtom NopKeyword;
    public static SymbolAtom BooleanModifier;
    public static SymbolAtom LongModifier;
    public static SymbolAtom ForceType;
    public static SymbolAtom ValInArrayKeyword;
    public static SymbolAtom MapColorProp;
    public static SymbolAtom NumberPredicate;
    public static SymbolAtom DotXDock;
    public static SymbolAtom EqualPredicate;
    public static SymbolAtom FuncallKeyword;
    public static SymbolAtom LogWasNotUpgraded;
    public static SymbolAtom TheDot;
    public static SymbolAtom AssignKeyword;
    public static SymbolAtom OtherSymbol;
    public static SymbolAtom ValueSymbol;
    public static SymbolAtom AndAssignModifier;
    public static SymbolAtom ZSymbol;
    public static SymbolAtom IdKeyword;
    public static SymbolAtom ToResult;
    public static SymbolAtom DotKeyword;
    public static SymbolAtom EqualsKeyword;
    public static SymbolAtom DotModifier;
    public static SymbolAtom YSymbol;
    public static SymbolAtom ExpressionSymbol;
    public static SymbolAtom StandardFunOptions;
    public static SymbolAtom StandardFieldOptions;
    public static SymbolAtom LogWasNotUpgradedFunc;
    public static SymbolAtom ESymbol;
    public static SymbolAtom ConstructorKeyword;
    public static SymbolAtom TypeModifier;
    public static SymbolAtom EPair;
    public static SymbolAtom ExtendSymbol;
    public static SymbolAtom AddSsdbGridReferences;
    public static SymbolAtom SegmentSymbol;
    public static SymbolAtom CallXOperator;
    public static SymbolAtom OriginalStructure;
    public static SymbolAtom FunctorSymbol;
    public static SymbolAtom RestSymbol;
    public static SymbolAtom MapSegment;
    public static SymbolAtom NewRest;
    public static SymbolAtom XSymbol;
    public static SymbolAtom EvalSymbol;
    public static SymbolAtom ResultSymbol;
    public static SymbolAtom EvalDepthFirst;
    public static SymbolAtom DeffIdentationFlag;
    /// <summary>
    /// Assigns each field of the first group from SymbolTable.getSymbol, passing a Lisp-style name
    /// that differs from the field name; for example IdKeyword gets ":id" and XSymbol gets "x". A
    /// new symbol of this kind needs both a declaration above and an assignment here, or it stays
    /// null. Field initializers run before this body, so the second group below is already set when
    /// these lines execute.
    /// </summary>
    static SymbolCatalog()
    {
        IntegerKeyword = SymbolTable.getSymbol(":integer");
        EventCorrectionAddStatements = SymbolTable.getSymbol("rubyeventcorrection-addstatements");
        MouseUpDownMoveCorrection = SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
        CallEventKeyUpDownCorrection = SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
        CallEventKeyPressCorrection = SymbolTable.getSymbol("rubycalleventkeypress-correction");
        EventKeyPressCorrection = SymbolTable.getSymbol("rubyeventkeypress-correction");
        EventSsdbGridAfterScrollCorrection = SymbolTable.getSymbol("rubyeventssdbgridafterscrollevent-correction");
        CallEventInitColumnPropsCorrection = SymbolTable.getSymbol("rubycalleventinitcolumnprops-correction");
        DefaultEventMigrationFunNew = SymbolTable.getSymbol("default-rubyeventmigrationfun-new");
        CallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
        EventKeyUpDownCorrection = SymbolTable.getSymbol("rubyeventkeyup&down-correction");
        EventCorrectionLeaveSameArgs = SymbolTable.getSymbol("rubyeventcorrection-leavethesameargs");
        NothingKeyword = SymbolTable.getSymbol(":nothing");
        CallEventChangeEventArgsCorrection = SymbolTable.getSymbol("rubycalleventchangeeventargs-correction");
        DefaultCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
        ApplyEventCallMarker = SymbolTable.getSymbol(">>apply-event-call");
        EventParamsToEventArgsPropsCorrection = SymbolTable.getSymbol("rubyeventparamstoeventargsprops-correction");
        DefaultEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
        ListSymbol = SymbolTable.getSymbol("list");
        ApplyEventDeclMarker = SymbolTable.getSymbol(">>apply-event-decl");
        KindSymbol = SymbolTable.getSymbol("kind");
        StatementOpt = SymbolTable.getSymbol("statement-opt");
        ReturnKeyword = SymbolTable.getSymbol(":return");
        ParamKeyword = SymbolTable.getSymbol(":param");
        // Names containing punctuation, such as ":=>", "&paren", "->res" or "*generate-csharp*",
        // are passed to getSymbol exactly as written; the characters are part of the symbol name.
        ArrowKeyword = SymbolTable.getSymbol(":=>");
        CharConstantKeyword = SymbolTable.getSymbol(":char-constant");
        CallKeyword = SymbolTable.getSymbol(":call");
        DefKeyword = SymbolTable.getSymbol(":def");
        GenerateNewName = SymbolTable.getSymbol("generate-new-name");
        TmpVarName = SymbolTable.getSymbol("tmp-var-name");
        AddImport = SymbolTable.getSymbol("add-import");
        GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
        StringSymbol = SymbolTable.getSymbol("string");
        CsStringKeyword = SymbolTable.getSymbol(":cs-string");
        ParenModifier = SymbolTable.getSymbol("&paren");
        ItemSymbol = SymbolTable.getSymbol("item");
        AxisX = SymbolTable.getSymbol("axis-x");
        IndexSymbol = SymbolTable.getSymbol("index");
        TheAssignment = SymbolTable.getSymbol("the-assignment");
        IntegerModifier = SymbolTable.getSymbol("&integer");
        QuestionKeyword = SymbolTable.getSymbol(":?");
        ConvertBasicBoundPropertyToPixel = SymbolTable.getSymbol("convert-basic-bound-property-to-pixel");
        ExprSymbol = SymbolTable.getSymbol("expr");
        AxisY = SymbolTable.getSymbol("axis-y");
        GetScaleMode = SymbolTable.getSymbol("get-scalemode");
        CoordPixel = SymbolTable.getSymbol("coord-pixel");
        CoordConv = SymbolTable.getSymbol("coord-conv");
        SeqKeyword = SymbolTable.getSymbol(":seq");
        LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
        LogEwi = SymbolTable.getSymbol("log-ewi");
        FSymbol = SymbolTable.getSymbol("f");
        RowIndexExpr = SymbolTable.getSymbol("row-index-expr");
        StringModifier = SymbolTable.getSymbol("&string");
        AddInitializeComponentBeginInitStatements = SymbolTable.getSymbol("add-initializecomponent-begin-init-statements");
        AstToString = SymbolTable.getSymbol("ast->string");
        FinalComponentName = SymbolTable.getSymbol("final-component-name");
        ComponentRef = SymbolTable.getSymbol("component-ref");
        ComponentSymbol = SymbolTable.getSymbol("component");
        ThisSymbol = SymbolTable.getSymbol("this");
        IsDesignModeFlag = SymbolTable.getSymbol("*is-design-mode*");
        IdModifier = SymbolTable.getSymbol("&id");
        CallModifier = SymbolTable.getSymbol("&call");
        FlagSymbol = SymbolTable.getSymbol("flag");
        ParamListModifier = SymbolTable.getSymbol("&param-list");
        NopKeyword = SymbolTable.getSymbol(":nop");
        BooleanModifier = SymbolTable.getSymbol("&boolean");
        LongModifier = SymbolTable.getSymbol("&long");
        ForceType = SymbolTable.getSymbol("force-type");
        ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");
        MapColorProp = SymbolTable.getSymbol("map-color-prop");
        NumberPredicate = SymbolTable.getSymbol("number?");
        DotXDock = SymbolTable.getSymbol("dot-x-dock");
        EqualPredicate = SymbolTable.getSymbol("equal?");
        FuncallKeyword = SymbolTable.getSymbol(":funcall");
        LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        TheDot = SymbolTable.getSymbol("the-dot");
        AssignKeyword = SymbolTable.getSymbol(":=");
        OtherSymbol = SymbolTable.getSymbol("other");
        ValueSymbol = SymbolTable.getSymbol("value");
        AndAssignModifier = SymbolTable.getSymbol("&=");
        ZSymbol = SymbolTable.getSymbol("z");
        // IdKeyword is the name each closure below looks up to find the function it applies; it is
        // a different field from IdSymbol, which is copied from another catalog.
        IdKeyword = SymbolTable.getSymbol(":id");
        ToResult = SymbolTable.getSymbol("->res");
        DotKeyword = SymbolTable.getSymbol(":dot");
        EqualsKeyword = SymbolTable.getSymbol(":==");
        DotModifier = SymbolTable.getSymbol("&dot");
        YSymbol = SymbolTable.getSymbol("y");
        ExpressionSymbol = SymbolTable.getSymbol("expression");
        StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
        StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        ESymbol = SymbolTable.getSymbol("e");
        ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        TypeModifier = SymbolTable.getSymbol("&type");
        EPair = SymbolTable.getSymbol("epair");
        ExtendSymbol = SymbolTable.getSymbol("extend");
        AddSsdbGridReferences = SymbolTable.getSymbol("add-ssdbgrid-references");
        SegmentSymbol = SymbolTable.getSymbol("segment");
        CallXOperator = SymbolTable.getSymbol("callxoperator");
        OriginalStructure = SymbolTable.getSymbol("original-structure");
        FunctorSymbol = SymbolTable.getSymbol("functor");
        RestSymbol = SymbolTable.getSymbol("rest");
        MapSegment = SymbolTable.getSymbol("map-segment");
        NewRest = SymbolTable.getSymbol("new-rest");
        // XSymbol is the name under which each closure's BindArgument binds its single argument.
        XSymbol = SymbolTable.getSymbol("x");
        EvalSymbol = SymbolTable.getSymbol("eval");
        ResultSymbol = SymbolTable.getSymbol("result");
        EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        DeffIdentationFlag = SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Fields from here on use initializers, which C# runs in textual order before the static
    /// constructor body. Those that call getSymbol pass the field's own name as the text, so
    /// ResArrowSymbol gets "ResArrowSymbol"; none of these strings matches a name string of the
    /// first group.
    /// </summary>
    public static SymbolAtom ResArrowSymbol = SymbolTable.getSymbol("ResArrowSymbol");
    /// <summary>
    /// Takes the value of the same-named field of another catalog class. Reading it first runs that
    /// class's static initialization, and the value is captured once, here, so a later reassignment
    /// of the source does not reach this field.
    /// </summary>
    public static SymbolAtom IdSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.IdSymbol;
    public static SymbolAtom AssignSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.AssignSymbol;
    public static SymbolAtom DotSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotSymbol;
    public static SymbolAtom IsDesignModeSymbol = SymbolTable.getSymbol("IsDesignModeSymbol");
    public static SymbolAtom LogConstNotUpgradedFuncSymbol = SymbolTable.getSymbol("LogConstNotUpgradedFuncSymbol");
    public static SymbolAtom CompoundAssignSymbol = SymbolTable.getSymbol("CompoundAssignSymbol");
    public static SymbolAtom DotAtomSymbol = SymbolTable.getSymbol("DotAtomSymbol");
    public static SymbolAtom ComponentRefSymbol = SymbolTable.getSymbol("ComponentRefSymbol");
    public static SymbolAtom AstToStringSymbol = SymbolTable.getSymbol("AstToStringSymbol");
    public static SymbolAtom FinalComponentNameSymbol = SymbolTable.getSymbol("FinalComponentNameSymbol");
    public static SymbolAtom NumberToStringSymbol = SymbolTable.getSymbol("NumberToStringSymbol");
    public static SymbolAtom GridColumnNameSymbol = SymbolTable.getSymbol("GridColumnNameSymbol");
    public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("StringAppendSymbol");
    public static SymbolAtom CaptionAlignmentValueSymbol = SymbolTable.getSymbol("CaptionAlignmentValueSymbol");
    public static SymbolAtom CaptionAlignmentSymbol = SymbolTable.getSymbol("CaptionAlignmentSymbol");
    public static SymbolAtom CallSymbol = SymbolTable.getSymbol("CallSymbol");
    public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("ParamListSymbol");
    public static SymbolAtom IdentifierSymbol = SymbolTable.getSymbol("IdentifierSymbol");
    public static SymbolAtom LogWasNotUpgradedSymbol = SymbolTable.getSymbol("LogWasNotUpgradedSymbol");
    public static SymbolAtom NopSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.NopSymbol;
    public static SymbolAtom BookmarkExprSymbol = SymbolTable.getSymbol("BookmarkExprSymbol");
    public static SymbolAtom JSymbol = SymbolTable.getSymbol("JSymbol");
    public static SymbolAtom ColumnNameSymbol = SymbolTable.getSymbol("ColumnNameSymbol");
    public static SymbolAtom FuncallSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.FuncallSymbol;
    public static SymbolAtom LogWasNotUpgradedFuncSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.LogWasNotUpgradedFuncSymbol;
    public static SymbolAtom DataTypeValueSymbol = SymbolTable.getSymbol("DataTypeValueSymbol");
    public static SymbolAtom GenerateCsharpSymbol = SymbolTable.getSymbol("GenerateCsharpSymbol");
    public static SymbolAtom GetGridDataTypeSymbol = SymbolTable.getSymbol("GetGridDataTypeSymbol");
    public static SymbolAtom DataColumnNameSymbol = SymbolTable.getSymbol("DataColumnNameSymbol");
    public static SymbolAtom DataModeValueSymbol = SymbolTable.getSymbol("DataModeValueSymbol");
    public static SymbolAtom GetDesignPropertyValueSymbol = SymbolTable.getSymbol("GetDesignPropertyValueSymbol");
    /// <summary>
    /// SeqSymbol and IntegerSymbol come from a class named SymbolAtoms rather than a SymbolCatalog;
    /// nothing here ties them to SeqKeyword (":seq") or IntegerKeyword (":integer") of this class.
    /// </summary>
    public static SymbolAtom SeqSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.SeqSymbol;
    public static SymbolAtom DataTypeSymbol = SymbolTable.getSymbol("DataTypeSymbol");
    public static SymbolAtom ForeColorSymbol = SymbolTable.getSymbol("ForeColorSymbol");
    public static SymbolAtom FromOleColorSymbol = SymbolTable.getSymbol("FromOleColorSymbol");
    public static SymbolAtom StandardFieldOptionsSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.StandardFieldOptionsSymbol;
    public static SymbolAtom StyleSymbol = SymbolTable.getSymbol("StyleSymbol");
    public static SymbolAtom StyleValueSymbol = SymbolTable.getSymbol("StyleValueSymbol");
    public static SymbolAtom GetLiteralValueSymbol = SymbolTable.getSymbol("GetLiteralValueSymbol");
    public static SymbolAtom ColumnsAccessActiveRowCellsSymbol = SymbolTable.getSymbol("ColumnsAccessActiveRowCellsSymbol");
    public static SymbolAtom ForceTypeSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ForceTypeSymbol;
    public static SymbolAtom BooleanSymbol = SymbolTable.getSymbol("BooleanSymbol");
    public static SymbolAtom OppositiveValueSymbol = SymbolTable.getSymbol("OppositiveValueSymbol");
    public static SymbolAtom NotSymbol = SymbolTable.getSymbol("NotSymbol");
    public static SymbolAtom VisibleSymbol = SymbolTable.getSymbol("VisibleSymbol");
    public static SymbolAtom UltraGridColumnNameSymbol = SymbolTable.getSymbol("UltraGridColumnNameSymbol");
    public static SymbolAtom AdditionalDesignStatementsSymbol = SymbolTable.getSymbol("AdditionalDesignStatementsSymbol");
    public static SymbolAtom GenerateColumnDesignCodeSymbol = SymbolTable.getSymbol("GenerateColumnDesignCodeSymbol");
    public static SymbolAtom GetTwipsToPixelsSymbol = SymbolTable.getSymbol("GetTwipsToPixelsSymbol");
    public static SymbolAtom WidthSymbol = SymbolTable.getSymbol("WidthSymbol");
    public static SymbolAtom AddSsdbGridReferencesSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.AddSsdbGridReferencesSymbol;
    public static SymbolAtom EPairSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.EPairSymbol;
    public static SymbolAtom TypeMarkerSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.TypeMarkerSymbol;
    public static SymbolAtom ConstructorSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ConstructorSymbol;
    public static SymbolAtom XMarkerSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.XMarkerSymbol;
    public static SymbolAtom MapColorPropSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.MapColorPropSymbol;
    public static SymbolAtom EMarkerSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.EMarkerSymbol;
    public static SymbolAtom ZMarkerSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ZMarkerSymbol;
    public static SymbolAtom DotMarkerSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotMarkerSymbol;
    public static SymbolAtom YMarkerSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.YMarkerSymbol;
    public static SymbolAtom ValInArraySymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ValInArraySymbol;
    /// <summary>
    /// ResultArrowSymbol is taken from the catalog in the SymbolCatalogs namespace; it is a
    /// separate field from ResArrowSymbol and ToResult, and nothing here makes them equal.
    /// </summary>
    public static SymbolAtom ResultArrowSymbol = Zenletia.VBUpgrade.Maps.SymbolCatalogs.SymbolCatalog.ResultArrowSymbol;
    public static SymbolAtom AndAssignMarkerSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.AndAssignMarkerSymbol;
    public static SymbolAtom TrueSymbol = SymbolTable.getSymbol("TrueSymbol");
    public static SymbolAtom StyleSetValueSymbol = SymbolTable.getSymbol("StyleSetValueSymbol");
    public static SymbolAtom ColKeySymbol = SymbolTable.getSymbol("ColKeySymbol");
    public static SymbolAtom GridRefSymbol = SymbolTable.getSymbol("GridRefSymbol");
    public static SymbolAtom GetGridFromColumnSymbol = SymbolTable.getSymbol("GetGridFromColumnSymbol");
    public static SymbolAtom StyleTestSymbol = SymbolTable.getSymbol("StyleTestSymbol");
    public static SymbolAtom IntegerSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IntegerSymbol;
    public static SymbolAtom ForceToIntegerOrStringSymbol = SymbolTable.getSymbol("ForceToIntegerOrStringSymbol");
}
/// <summary>
/// Closure that takes one argument and answers with the result of the :id function applied to a
/// fixed one-element list; the number of arguments decides whether the call goes ahead or throws.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_SelectionType_ssSelectionTypeSingleSelect : ClosureAtom {
    /// <summary>
    /// Hands the environment to ClosureAtom; apply later reads it back as this.env, so :id is
    /// looked up through a frame placed over this environment.
    /// </summary>
    public SSDataWidgets_B_Constants_SelectionType_ssSelectionTypeSingleSelect(Environment env) : base(env) {
    }

    /// <summary>
    /// Worked path: args is the list (v), so BindArgument returns a frame binding x to v. That
    /// frame is adjoined to the captured environment, :id is looked up there, and its apply is
    /// called with the cached list (m5358). With args () or (a b), BindArgument returns the
    /// empty-stream marker and an exception is thrown instead.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment bindingEnv = null;
        // BindArgument returns either a Frame or KStream.theEmptyStream as a failure marker; the
        // test compares by reference, so only that exact instance counts as failure.
        Flowable bindings=BindArgument(args,bindingEnv,globals);
        if (ReferenceEquals(bindings, KStream.theEmptyStream)) {
        // Thrown as a plain System.Exception with a fixed message, so callers cannot tell this
        // argument-count failure apart from other errors by exception type.
        throw new Exception("Map out the language");}
        else{
        // Places the new frame in front of the captured environment; the cast expects getHead on
        // the returned value to yield a Frame and throws InvalidCastException otherwise.
        bindingEnv = this.env.adjoin((Frame)bindings.getHead());
        // The new frame binds only x, so :id is not found in it and the lookup depends on what the
        // captured environment provides.
        Flowable idFunction=bindingEnv.lookupVariable(SymbolCatalog.IdKeyword);
        // Builds the argument list on first use and stores it in a static field of
        // UpgradeMappings, so later calls, and other instances of this class, reuse the same
        // Compound instance instead of allocating a new one.
        if (UpgradeMappings.z15359 == null) {
        UpgradeMappings.z15359 = new Compound(UpgradeMappings.m5358, Compound.nil);}
        // Passes null for the expression and forwards globals unchanged; whatever the :id function
        // returns is handed back as is.
        Flowable result=idFunction.apply(UpgradeMappings.z15359, null, globals);
        return result;}
    }
    /// <summary>
    /// Accepts exactly one argument: the list must be non-empty and its tail must be Compound.nil.
    /// For (a) it returns PairFrame.nil extended with the binding x to a; for () or (a b) it
    /// returns KStream.theEmptyStream, which apply treats as failure.
    /// </summary>
    public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!ReferenceEquals(exp,Compound.nil)&&ReferenceEquals(exp.cdr,Compound.nil)){
        // The cast to Flowable throws InvalidCastException if the list's first element is not a
        // Flowable, so a malformed argument fails here rather than in apply.
        frame=frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
        return frame;}
        return KStream.theEmptyStream;
    }
    }
/// <summary>
/// Same shape as the SingleSelect closure; only the cached argument list differs, built from
/// UpgradeMappings.m6248 and stored in UpgradeMappings.z16249.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_SelectionType_ssSelectionTypeMultiSelect : ClosureAtom {
    public SSDataWidgets_B_Constants_SelectionType_ssSelectionTypeMultiSelect(Environment env) : base(env) {
    }

    /// <summary>
    /// Follows the same steps as SingleSelect.apply: one argument is bound to x, :id is looked up
    /// and then called with the cached list; zero arguments or several arguments throw.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment bindingEnv = null;
        Flowable bindings=BindArgument(args,bindingEnv,globals);
        if (ReferenceEquals(bindings, KStream.theEmptyStream)) {
        throw new Exception("Map out the language");}
        else{
        bindingEnv = this.env.adjoin((Frame)bindings.getHead());
        Flowable idFunction=bindingEnv.lookupVariable(SymbolCatalog.IdKeyword);
        // This cached list is shared with the MultiSelectRange closure: whichever of the two runs
        // first creates it, and the other then reuses that same instance.
        if (UpgradeMappings.z16249 == null) {
        UpgradeMappings.z16249 = new Compound(UpgradeMappings.m6248, Compound.nil);}
        // Any exception raised by the :id function passes straight through to the caller; nothing
        // here catches it.
        Flowable result=idFunction.apply(UpgradeMappings.z16249, null, globals);
        return result;}
    }
    /// <summary>
    /// Same one-argument check as in SingleSelect: (a) yields a frame with x bound to a, and a list
    /// of any other length yields KStream.theEmptyStream.
    /// </summary>
    public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!ReferenceEquals(exp,Compound.nil)&&ReferenceEquals(exp.cdr,Compound.nil)){
        frame=frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
        return frame;}
        return KStream.theEmptyStream;
    }
    }
/// <summary>
/// Its code matches the MultiSelect closure step for step, including the cached list in
/// UpgradeMappings.z16249, so given the same captured environment both closures make the same :id
/// call.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_SelectionType_ssSelectionTypeMultiSelectRange : ClosureAtom {
    public SSDataWidgets_B_Constants_SelectionType_ssSelectionTypeMultiSelectRange(Environment env) : base(env) {
    }

    /// <summary>
    /// With args (v), this applies :id to the list held in z16249; with () or two or more arguments
    /// it throws before any lookup.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment bindingEnv = null;
        Flowable bindings=BindArgument(args,bindingEnv,globals);
        if (ReferenceEquals(bindings, KStream.theEmptyStream)) {
        throw new Exception("Map out the language");}
        else{
        bindingEnv = this.env.adjoin((Frame)bindings.getHead());
        Flowable idFunction=bindingEnv.lookupVariable(SymbolCatalog.IdKeyword);
        // Checks and fills the same static field as MultiSelect; if that closure ran first, the
        // list already exists and is reused here.
        if (UpgradeMappings.z16249 == null) {
        UpgradeMappings.z16249 = new Compound(UpgradeMappings.m6248, Compound.nil);}
        Flowable result=idFunction.apply(UpgradeMappings.z16249, null, globals);
        return result;}
    }
    /// <summary>
    /// Binds the single argument to x, the same name the other two closures use; a list of any
    /// other length yields the failure marker.
    /// </summary>
    public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        // exp.cdr equal to Compound.nil means the list ends after its first element; a non-empty
        // tail makes the call fail.
        if (!ReferenceEquals(exp,Compound.nil)&&ReferenceEquals(exp.cdr,Compound.nil)){
        frame=frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
        return frame;}
        return KStream.theEmptyStream;
    }
    }}
