/*
 * Holds a set of shared symbol atoms, each obtained once by passing a fixed name string to
 * SymbolTable.getSymbol and kept in a public static field, so other code can refer to the field
 * instead of repeating the string. The fields are filled by static initializers, which run in the
 * order they are written, before the first access to any static member of the class. The class
 * keeps no instance state.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using System;
namespace Zenletia.VBUpgrade.PatternMatching2 {
	/// <summary>
	/// Serialization covers only instance fields, and this class has none, so a serialized instance
	/// carries no symbol values; the static fields are filled again by their initializers in the
	/// receiving process.
	/// </summary>
	[Serializable()]
	public class CommonSymbols {
/// <summary>
/// The fields are public static but not readonly, so any code can assign a different atom to one of
/// them, and every later reader sees that replacement. Some name strings start with a colon and
/// others do not; the colon is part of the string passed to getSymbol.
/// </summary>
public static SymbolAtom IsTypeSymbol = SymbolTable.getSymbol(":is-type");
public static SymbolAtom IfSymbol = SymbolTable.getSymbol(":if");
public static SymbolAtom IfStatSymbol = SymbolTable.getSymbol("ifstat");
/// <summary>
/// ":==" here and ":=" in AssignOperatorSymbol are different strings, so these two fields are
/// looked up separately even though one string is a prefix of the other.
/// </summary>
public static SymbolAtom EqualsOperatorSymbol = SymbolTable.getSymbol(":==");
public static SymbolAtom CondPartSymbol = SymbolTable.getSymbol("condpart");
public static SymbolAtom CondTypeSymbol = SymbolTable.getSymbol("condtype");
public static SymbolAtom ChartSeriesTypeMappingSymbol = SymbolTable.getSymbol("tchart-seriestype-mapping");
/// <summary>
/// The s0 to s3 fields are not declared in order: s3 is initialized here, ahead of s0, s1 and s2
/// further down, because initializers follow the textual order.
/// </summary>
public static SymbolAtom SymbolS3 = SymbolTable.getSymbol("s3");
public static SymbolAtom LastUseSymbol = SymbolTable.getSymbol("lastuse");
public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
public static SymbolAtom AssignSymbol = SymbolTable.getSymbol("asgn");
/// <summary>
/// "gvar-&gt;" and "gvar" on the next line are distinct names; the trailing arrow is part of this
/// string.
/// </summary>
public static SymbolAtom GlobalVarArrowSymbol = SymbolTable.getSymbol("gvar->");
public static SymbolAtom GlobalVarSymbol = SymbolTable.getSymbol("gvar");
public static SymbolAtom TypedVarSymbol = SymbolTable.getSymbol("tvar");
public static SymbolAtom ChartHandleDcMappingSymbol = SymbolTable.getSymbol("tchart-handledc-mapping");
/// <summary>
/// The asterisks around this name are part of the string passed to getSymbol, as with
/// NewEventSenderArgSymbol.
/// </summary>
public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
public static SymbolAtom AnythingSymbol = SymbolTable.getSymbol("anything");
public static SymbolAtom VarTypeSymbol = SymbolTable.getSymbol("vartype");
/// <summary>
/// ":def-list" is a separate string from ":def" in DefSymbol, and each is fetched by its own
/// lookup.
/// </summary>
public static SymbolAtom DefListSymbol = SymbolTable.getSymbol(":def-list");
public static SymbolAtom SymbolS0 = SymbolTable.getSymbol("s0");
public static SymbolAtom SymbolS1 = SymbolTable.getSymbol("s1");
public static SymbolAtom SymbolS2 = SymbolTable.getSymbol("s2");
/// <summary>
/// ":=" and "asgn" in AssignSymbol are separate strings, so the two fields are fetched
/// independently.
/// </summary>
public static SymbolAtom AssignOperatorSymbol = SymbolTable.getSymbol(":=");
public static SymbolAtom VarSymbol = SymbolTable.getSymbol("var");
public static SymbolAtom ParamAxisSymbol = SymbolTable.getSymbol("paramaxis");
public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
public static SymbolAtom ChartSymbol = SymbolTable.getSymbol("chart");
public static SymbolAtom StatsSymbol = SymbolTable.getSymbol("stats");
public static SymbolAtom ControlSymbol = SymbolTable.getSymbol("control");
public static SymbolAtom GenerateNewNameSymbol = SymbolTable.getSymbol("generate-new-name");
public static SymbolAtom CustomAxisVarNameSymbol = SymbolTable.getSymbol("customaxisvarname");
public static SymbolAtom ChartVerticalAxisCustomMappingSymbol = SymbolTable.getSymbol("tchart-verticalaxiscustom-mapping");
public static SymbolAtom NewEventSenderArgSymbol = SymbolTable.getSymbol("*new-event-sender-arg*");
public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol(":object");
/// <summary>
/// This name is a single string containing no separators between its words, unlike most other names
/// here, which use hyphens.
/// </summary>
public static SymbolAtom RubyEventTeeChartMapToMappingEntryArgsSymbol = SymbolTable.getSymbol("rubyeventteechartcorrection-maptomappingentryargs");
public static SymbolAtom StringSymbol = SymbolTable.getSymbol(":string");
public static SymbolAtom LegendTextSymbol = SymbolTable.getSymbol("legendtext");
public static SymbolAtom LegendStyleSymbol = SymbolTable.getSymbol("legendstyle");
/// <summary>
/// For the legend text, rect and pos entries, the parameter-correction string begins
/// "teechartonget..." while its partner begins "teecharteventonget...", so neither string can be
/// built by adding a suffix to the other.
/// </summary>
public static SymbolAtom TeeChartOnGetLegendTextParameterCorrectionSymbol = SymbolTable.getSymbol("teechartongetlegendtext-correction-parametercorrection");
public static SymbolAtom TeeChartEventOnGetLegendTextCorrectionSymbol = SymbolTable.getSymbol("teecharteventongetlegendtext-correction");
/// <summary>
/// The four side names are fetched in the order bottom, right, top, left.
/// </summary>
public static SymbolAtom BottomSymbol = SymbolTable.getSymbol("bottom");
public static SymbolAtom RightSymbol = SymbolTable.getSymbol("right");
public static SymbolAtom TopSymbol = SymbolTable.getSymbol("top");
public static SymbolAtom LeftSymbol = SymbolTable.getSymbol("left");
public static SymbolAtom TeeChartOnGetLegendRectParameterCorrectionSymbol = SymbolTable.getSymbol("teechartongetlegendrect-correction-parametercorrection");
public static SymbolAtom TeeChartEventOnGetLegendRectCorrectionSymbol = SymbolTable.getSymbol("teecharteventongetlegendrect-correction");
public static SymbolAtom LongSymbol = SymbolTable.getSymbol(":long");
public static SymbolAtom XColorSymbol = SymbolTable.getSymbol("xcolor");
public static SymbolAtom ItemIndexSymbol = SymbolTable.getSymbol("itemindex");
public static SymbolAtom TeeChartOnGetLegendPosParameterCorrectionSymbol = SymbolTable.getSymbol("teechartongetlegendpos-correction-parametercorrection");
public static SymbolAtom TeeChartEventOnGetLegendPosCorrectionSymbol = SymbolTable.getSymbol("teecharteventongetlegendpos-correction");
public static SymbolAtom TeeChartEventMouseDownCorrectionSymbol = SymbolTable.getSymbol("teecharteventmousedown-correction");
/// <summary>
/// For the mouse entries, unlike the legend ones, the parameter-correction string is the correction
/// string plus "-parametercorrection".
/// </summary>
public static SymbolAtom TeeChartEventMouseDownParameterCorrectionSymbol = SymbolTable.getSymbol("teecharteventmousedown-correction-parametercorrection");
public static SymbolAtom TeeChartEventMouseMoveCorrectionSymbol = SymbolTable.getSymbol("teecharteventmousemove-correction");
public static SymbolAtom TeeChartEventMouseMoveParameterCorrectionSymbol = SymbolTable.getSymbol("teecharteventmousemove-correction-parametercorrection");
public static SymbolAtom SubDeclSymbol = SymbolTable.getSymbol("sub-decl");
public static SymbolAtom TeeChartEventMouseUpCorrectionSymbol = SymbolTable.getSymbol("teecharteventmouseup-correction");
public static SymbolAtom AxisYSymbol = SymbolTable.getSymbol("axis-y");
public static SymbolAtom AxisXSymbol = SymbolTable.getSymbol("axis-x");
public static SymbolAtom GetScaleModeSymbol = SymbolTable.getSymbol("get-scalemode");
public static SymbolAtom CoordPixelSymbol = SymbolTable.getSymbol("coord-pixel");
/// <summary>
/// "&amp;id" and "&amp;dot" are distinct from ":id" and ":dot" declared further down; only the
/// first character differs.
/// </summary>
public static SymbolAtom AmpersandIdSymbol = SymbolTable.getSymbol("&id");
public static SymbolAtom AmpersandDotSymbol = SymbolTable.getSymbol("&dot");
public static SymbolAtom CoordConvSymbol = SymbolTable.getSymbol("coord-conv");
public static SymbolAtom CastSymbol = SymbolTable.getSymbol(":cast");
public static SymbolAtom EventParamNameSymbol = SymbolTable.getSymbol("eventparamname");
/// <summary>
/// This mouse-up parameter-correction field is declared here, apart from its partner
/// TeeChartEventMouseUpCorrectionSymbol higher up; the order only affects when each lookup runs.
/// </summary>
public static SymbolAtom TeeChartEventMouseUpParameterCorrectionSymbol = SymbolTable.getSymbol("teecharteventmouseup-correction-parametercorrection");
public static SymbolAtom LogmErrorBehaviorDifferentSymbol = SymbolTable.getSymbol("logm-error-behavior-different");
public static SymbolAtom LogAndGetEwiSymbol = SymbolTable.getSymbol("log-&-get-ewi");
public static SymbolAtom MouseEventParamNameSymbol = SymbolTable.getSymbol("mouseeventparamname");
public static SymbolAtom ValueIndexParamNameSymbol = SymbolTable.getSymbol("valueindexparamname");
public static SymbolAtom SeriesParamNameSymbol = SymbolTable.getSymbol("seriesparamname");
public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
public static SymbolAtom DefSymbol = SymbolTable.getSymbol(":def");
/// <summary>
/// Every name string in this class is written in lower case, including the single-letter names
/// here.
/// </summary>
public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
public static SymbolAtom ShiftSymbol = SymbolTable.getSymbol("shift");
public static SymbolAtom ButtonSymbol = SymbolTable.getSymbol("button");
public static SymbolAtom ValueIndexSymbol = SymbolTable.getSymbol("valueindex");
public static SymbolAtom SeriesIndexSymbol = SymbolTable.getSymbol("seriesindex");
public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol(":integer");
/// <summary>
/// Here the parameter-correction string starts "teechartonclickseries", while the field on the next
/// line uses "teecharteventserieschart", so the two strings share no common prefix beyond
/// "teechart".
/// </summary>
public static SymbolAtom TeeChartOnClickSeriesParameterCorrectionSymbol = SymbolTable.getSymbol("teechartonclickseries-correction-parametercorrection");
public static SymbolAtom TeeChartEventSeriesChartCorrectionSymbol = SymbolTable.getSymbol("teecharteventserieschart-correction");
public static SymbolAtom ConvCoordParamsSymbol = SymbolTable.getSymbol("conv-coord-params");
public static SymbolAtom TeeChartEventPaintChartCorrectionSymbol = SymbolTable.getSymbol("teecharteventpaintchart-correction");
public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom CompNameSymbol = SymbolTable.getSymbol("comp-name");
public static SymbolAtom EventNameSymbol = SymbolTable.getSymbol("event-name");
public static SymbolAtom HandlesNameSymbol = SymbolTable.getSymbol("handles-name");
public static SymbolAtom ImpsSymbol = SymbolTable.getSymbol("imps");
public static SymbolAtom MethodNameSymbol = SymbolTable.getSymbol("method-name");
public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("modifiers");
/// <summary>
/// ":vb-sub-decl" and "sub-decl" in SubDeclSymbol are different strings, so each is fetched by its
/// own lookup.
/// </summary>
public static SymbolAtom VbSubDeclSymbol = SymbolTable.getSymbol(":vb-sub-decl");
public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
public static SymbolAtom VbArgSymbol = SymbolTable.getSymbol(":vb-arg");
public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
public static SymbolAtom ChangeRubyEventParamsToWfcEventsSymbol = SymbolTable.getSymbol("changerubyeventparamstowfcevents");
public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
public static SymbolAtom ParameterCorrectorSymbol = SymbolTable.getSymbol("parametercorrector");
/// <summary>
/// ":seq" keeps its leading colon, while "body" and "new-body" around it have none.
/// </summary>
public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
public static SymbolAtom NewBodySymbol = SymbolTable.getSymbol("new-body");
/// <summary>
/// The ampersands here are ordinary characters in the name string, as in "log-&amp;-get-ewi" and
/// "&amp;id".
/// </summary>
public static SymbolAtom TeeChartEventMouseUpDownMoveCorrectionSymbol = SymbolTable.getSymbol("teecharteventmouseup&down&move-correction");

	}
}
