/*
 * Holds a shared set of named S-expression values for graph upgrade work: numbered `Compound`
 * fields and `StringAtom` and `IntegerAtom` key fields. It has no methods. Every field is public,
 * static and not read-only, so each one is a single slot that any code can read or replace, and a
 * replacement is seen by every later reader. The atom fields are built once by static
 * initializers, which run in textual order before first use of a static field. The `Compound`
 * fields all start out null, and nothing in this class ever assigns them. Code that reads a
 * `Compound` field before something else has set it gets null.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.GraphUpgrade
{
	/// <summary>
	/// The attribute only affects instances, and instance serialization records instance fields
	/// only. All fields here are static, so a serialized instance carries no field values, and
	/// deserializing one restores none of the shared state.
	/// </summary>
	[System.Serializable()]
	public class GraphUpgradeMappings
	{
		/// <summary>
		/// Creates an instance that holds no state. Every member is static and reached through the
		/// type name, so creating instances changes nothing that readers of the fields see.
		/// </summary>
		public GraphUpgradeMappings() {}
		/// <summary>
		/// This field and every other `GraphMapping` field are declared null, either explicitly or
		/// by the default value of a static reference field. Because they are static and writable,
		/// assigning one replaces the value for all code that reads it afterward. Any reader in
		/// this class would get null until such an assignment happens.
		/// </summary>
		public static Compound GraphMapping001 = null;
		public static Compound GraphMapping002 = null;
		public static Compound GraphMapping003 = null;
		public static Compound GraphMapping004 = null;
		public static Compound GraphMapping005 = null;
		/// <summary>
		/// The atoms in this group wrap plain member names with no dots, such as `YData`,
		/// `GetYData` and `YAxis`. They differ from the dotted `Type.Member` strings further down.
		/// </summary>
		public static StringAtom YDataKey = new StringAtom("YData");
		public static Compound GraphMapping006 = null;
		public static StringAtom GetYDataKey = new StringAtom("GetYData");
		public static StringAtom YAxisKey = new StringAtom("YAxis");
		public static Compound GraphMapping007 = null;
		/// <summary>
		/// `CWAxisKey` names a source-side type, while `XAxisKey` and `YAxisKey` name plain
		/// members. The `CW` prefix marks the source-side names throughout this class.
		/// </summary>
		public static StringAtom CWAxisKey = new StringAtom("CWAxis");
		public static StringAtom XAxisKey = new StringAtom("XAxis");
		public static StringAtom VisibleKey = new StringAtom("Visible");
		public static Compound GraphMapping008 = null;
		/// <summary>
		/// The plot appearance member names below are bare names with no type qualifier: point
		/// colour, line width, line-to-base colour and line step.
		/// </summary>
		public static StringAtom PointColorKey = new StringAtom("PointColor");
		public static StringAtom LineWidthKey = new StringAtom("LineWidth");
		public static StringAtom LineToBaseColorKey = new StringAtom("LineToBaseColor");
		/// <summary>
		/// These two strings are dotted enum-member names. Splitting at the last dot gives a type
		/// part, such as `...LineStep`, and a member part, `XYStep` or `None`. The bare member name
		/// `LineStep` is held separately in `LineStepKey`.
		/// </summary>
		public static StringAtom XYStepKey = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
		public static StringAtom LineStepNoneKey = new StringAtom("NationalInstruments.UI.LineStep.None");
		public static StringAtom LineStepKey = new StringAtom("LineStep");
		public static Compound GraphMapping009 = null;
		public static Compound GraphMapping010 = null;
		public static Compound GraphMapping011 = null;
		/// <summary>
		/// Holds the source-side type name alone, with no member part. The dotted source members of
		/// this type, `CWLineStyles.cwLineStep...`, are held in their own keys further down.
		/// </summary>
		public static StringAtom CWLineStylesKey = new StringAtom("CWLineStyles");
		public static Compound GraphMapping012 = null;
		public static Compound GraphMapping013 = null;
		public static StringAtom LineStyleKey = new StringAtom("LineStyle");
		public static StringAtom LineColorKey = new StringAtom("LineColor");
		public static Compound GraphMapping014 = null;
		public static Compound GraphMapping015 = null;
		public static Compound GraphMapping016 = null;
		/// <summary>
		/// These two keys are dotted members of a fill-base type, ending in `XValue` and `Plot`.
		/// `FillBaseKey` holds the bare property name on its own.
		/// </summary>
		public static StringAtom FillBaseXValueKey = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
		public static StringAtom FillBasePlotKey = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
		public static StringAtom FillBaseKey = new StringAtom("FillBase");
		public static Compound GraphMapping017 = null;
		public static StringAtom BaseYValueKey = new StringAtom("BaseYValue");
		public static Compound GraphMapping018 = null;
		public static StringAtom BasePlotKey = new StringAtom("BasePlot");
		/// <summary>
		/// Holds a full dotted type name rather than an enum member. Here the last segment,
		/// `XYPlot`, is the type itself and not a value.
		/// </summary>
		public static StringAtom XYPlotTypeKey = new StringAtom("NationalInstruments.UI.XYPlot");
		public static Compound GraphMapping019 = null;
		public static Compound GraphMapping020 = null;
		public static Compound GraphMapping021 = null;
		public static Compound GraphMapping022 = null;
		/// <summary>
		/// The four plot method names are paired here: `PlotY` with `PlotXY`, and `PlotYAppend`
		/// with `PlotXYAppend`. Each one is a separate atom, with `Compound` fields declared
		/// between them.
		/// </summary>
		public static StringAtom PlotYKey = new StringAtom("PlotY");
		public static Compound GraphMapping023 = null;
		public static StringAtom PlotXYKey = new StringAtom("PlotXY");
		public static Compound GraphMapping024 = null;
		public static StringAtom PlotYAppendKey = new StringAtom("PlotYAppend");
		public static Compound GraphMapping025 = null;
		public static StringAtom PlotXYAppendKey = new StringAtom("PlotXYAppend");
		/// <summary>
		/// Holds the bare source enum type name. Its members appear further down as dotted strings
		/// such as `CWGraphTrackModes.cwGTrackZoomRectYWithUndo`, whose text before the dot matches
		/// this key exactly.
		/// </summary>
		public static StringAtom CWGraphTrackModesKey = new StringAtom("CWGraphTrackModes");
		public static Compound GraphMapping026 = null;
		public static StringAtom InteractionModeKey = new StringAtom("InteractionMode");
		public static Compound GraphMapping027 = null;
		/// <summary>
		/// `StdPictureKey` is a type name, and the other keys in this group are bare property names
		/// for the plot area and background.
		/// </summary>
		public static StringAtom StdPictureKey = new StringAtom("StdPicture");
		public static StringAtom PlotAreaImageKey = new StringAtom("PlotAreaImage");
		public static StringAtom PlotAreaColorKey = new StringAtom("PlotAreaColor");
		public static StringAtom BackColorKey = new StringAtom("BackColor");
		public static Compound GraphMapping028 = null;
		public static StringAtom ToImageKey = new StringAtom("ToImage");
		public static StringAtom ClearDataKey = new StringAtom("ClearData");
		public static Compound GraphMapping029 = null;
		public static Compound GraphMapping030 = null;
		public static Compound GraphMapping031 = null;
		/// <summary>
		/// These bare member names are each wrapped once: history capacity, validation, caption
		/// colour and caption.
		/// </summary>
		public static StringAtom HistoryCapacityKey = new StringAtom("HistoryCapacity");
		public static StringAtom CausesValidationKey = new StringAtom("CausesValidation");
		public static StringAtom CaptionForeColorKey = new StringAtom("CaptionForeColor");
		public static StringAtom CaptionKey = new StringAtom("Caption");
		public static Compound GraphMapping032 = null;
		/// <summary>
		/// The collection keys come in source/target pairs of bare names: `CWPlots` with `Plots`,
		/// `CWAnnotations` with `Annotations`, and `CWAxes` with `YAxes`. The pairing is by
		/// adjacent declaration only.
		/// </summary>
		public static StringAtom CWPlotsKey = new StringAtom("CWPlots");
		public static StringAtom PlotsKey = new StringAtom("Plots");
		public static Compound GraphMapping033 = null;
		public static StringAtom CWAnnotationsKey = new StringAtom("CWAnnotations");
		public static StringAtom AnnotationsKey = new StringAtom("Annotations");
		public static Compound GraphMapping034 = null;
		public static StringAtom CWAxesKey = new StringAtom("CWAxes");
		public static StringAtom YAxesKey = new StringAtom("YAxes");
		public static Compound GraphMapping035 = null;
		public static Compound GraphMapping036 = null;
		public static StringAtom CWCursorsKey = new StringAtom("CWCursors");
		public static Compound GraphMapping037 = null;
		public static Compound GraphMapping038 = null;
		public static Compound GraphMapping039 = null;
		/// <summary>
		/// Unlike the bare `CW...` keys, this string is a full dotted class path with three
		/// segments.
		/// </summary>
		public static StringAtom CWGraphControlKey = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
		public static Compound GraphMapping040 = null;
		public static Compound GraphMapping041 = null;
		public static Compound GraphMapping042 = null;
		/// <summary>
		/// The cursor-related member names here are plain and unqualified: enabled, move cursor,
		/// and the two position properties.
		/// </summary>
		public static StringAtom EnabledKey = new StringAtom("Enabled");
		public static StringAtom MoveCursorKey = new StringAtom("MoveCursor");
		public static StringAtom YPositionKey = new StringAtom("YPosition");
		public static StringAtom XPositionKey = new StringAtom("XPosition");
		public static Compound GraphMapping043 = null;
		public static StringAtom TagKey = new StringAtom("Tag");
		public static Compound GraphMapping044 = null;
		/// <summary>
		/// This pair repeats the pattern of a `CW`-prefixed source type name followed by a bare
		/// target property name. `CWPointStylesKey` and `PointStyleKey` below follow the same
		/// pattern.
		/// </summary>
		public static StringAtom CWCursorSnapModesKey = new StringAtom("CWCursorSnapModes");
		public static StringAtom SnapModeKey = new StringAtom("SnapMode");
		public static Compound GraphMapping045 = null;
		public static StringAtom CWPointStylesKey = new StringAtom("CWPointStyles");
		public static StringAtom PointStyleKey = new StringAtom("PointStyle");
		public static Compound GraphMapping046 = null;
		public static Compound GraphMapping047 = null;
		/// <summary>
		/// `CWPlotKey` and `PlotKey` are bare names. Compare `XYPlotTypeKey`, which holds a fully
		/// dotted type name instead.
		/// </summary>
		public static StringAtom CWPlotKey = new StringAtom("CWPlot");
		public static StringAtom PlotKey = new StringAtom("Plot");
		public static Compound GraphMapping048 = null;
		/// <summary>
		/// The integer atoms are spread through the class: eight down to three here, then two, zero
		/// and one further down. That makes nine atoms, covering every value from 0 through 8
		/// exactly once. Each one is built once at type initialization and shared by all readers.
		/// </summary>
		public static IntegerAtom IntegerEightKey = new IntegerAtom(8);
		public static IntegerAtom IntegerSevenKey = new IntegerAtom(7);
		public static IntegerAtom IntegerSixKey = new IntegerAtom(6);
		public static IntegerAtom IntegerFiveKey = new IntegerAtom(5);
		public static IntegerAtom IntegerFourKey = new IntegerAtom(4);
		public static IntegerAtom IntegerThreeKey = new IntegerAtom(3);
		public static Compound GraphMapping049 = null;
		public static Compound GraphMapping050 = null;
		public static Compound GraphMapping051 = null;
		public static IntegerAtom IntegerTwoKey = new IntegerAtom(2);
		/// <summary>
		/// Two bare crosshair-mode property names, followed by the crosshair style name.
		/// `IntegerZeroKey` is declared between them.
		/// </summary>
		public static StringAtom VerticalCrosshairModeKey = new StringAtom("VerticalCrosshairMode");
		public static StringAtom HorizontalCrosshairModeKey = new StringAtom("HorizontalCrosshairMode");
		public static IntegerAtom IntegerZeroKey = new IntegerAtom(0);
		public static StringAtom CrosshairStyleKey = new StringAtom("CrosshairStyle");
		/// <summary>
		/// This field has no initializer, but as a static reference field it still starts as null,
		/// the same as the fields written `= null`. The same holds for every other `Compound` field
		/// here that lacks an initializer.
		/// </summary>
		public static Compound GraphMapping052;
		public static StringAtom ColorKey = new StringAtom("Color");
		public static Compound GraphMapping053 = null;
		public static Compound GraphMapping054 = null;
		public static Compound GraphMapping055 = null;
		/// <summary>
		/// `Count`, `Clear`, `RemoveAt` and `Remove` are bare collection member names, each stored
		/// as its own atom.
		/// </summary>
		public static StringAtom CountKey = new StringAtom("Count");
		public static StringAtom ClearKey = new StringAtom("Clear");
		public static Compound GraphMapping056;
		public static Compound GraphMapping057 = null;
		public static Compound GraphMapping058 = null;
		public static IntegerAtom IntegerOneKey = new IntegerAtom(1);
		public static Compound GraphMapping059 = null;
		public static StringAtom RemoveAtKey = new StringAtom("RemoveAt");
		public static Compound GraphMapping060 = null;
		public static Compound GraphMapping061 = null;
		public static StringAtom CWCursorKey = new StringAtom("CWCursor");
		public static Compound GraphMapping062;
		/// <summary>
		/// This bare library name is also the first segment of `CWUIControlsLibCWGraphKey`, which
		/// is `CWUIControlsLib.CWGraph`. The two are separate atoms, so the shorter one is not
		/// reused as part of the longer one.
		/// </summary>
		public static StringAtom CWUIControlsLibKey = new StringAtom("CWUIControlsLib");
		public static StringAtom RemoveKey = new StringAtom("Remove");
		/// <summary>
		/// These two keys follow the `Type.Member`-versus-`Type` pattern. `XYCursorTypeKey` ends in
		/// the type name, and `XYCursorCollectionKey` below names a related collection type.
		/// </summary>
		public static StringAtom XYCursorTypeKey = new StringAtom("NationalInstruments.UI.XYCursor");
		public static Compound GraphMapping063 = null;
		public static StringAtom AddCursorKey = new StringAtom("AddCursor");
		public static Compound GraphMapping064 = null;
		public static StringAtom CursorsKey = new StringAtom("Cursors");
		/// <summary>
		/// `GraphMapping068` is declared before `GraphMapping065`, and several other numbers are
		/// also out of sequence, such as 070 before 069. Declaration order has no effect on these
		/// fields, because each starts as null regardless of position.
		/// </summary>
		public static Compound GraphMapping068 = null;
		public static StringAtom CWUIControlsLibCWGraphKey = new StringAtom("CWUIControlsLib.CWGraph");
		public static Compound GraphMapping065 = null;
		public static Compound GraphMapping066 = null;
		public static Compound GraphMapping067 = null;
		/// <summary>
		/// Source track-mode members and target interaction-mode members are interleaved from here
		/// on. Both kinds use dotted strings, but the source members carry a `cwGTrack` prefix on
		/// the member part. An example is `ZoomRectYWithUndo`, declared near the member ending in
		/// `ZoomY`.
		/// </summary>
		public static StringAtom ZoomRectYWithUndoKey = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
		public static StringAtom XYCursorCollectionKey = new StringAtom("NationalInstruments.UI.XYCursorCollection");
		public static StringAtom ZoomYInteractionKey = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		public static Compound GraphMapping070 = null;
		public static Compound GraphMapping069 = null;
		public static StringAtom ZoomRectXYWithUndoKey = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
		public static StringAtom ZoomAroundPointKey = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		public static StringAtom ZoomXKey = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		public static Compound GraphMapping073;
		public static Compound GraphMapping071 = null;
		public static Compound GraphMapping072 = null;
		public static StringAtom ZoomRectPropWithUndoKey = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
		public static StringAtom ZoomRectPropKey = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
		public static Compound GraphMapping075 = null;
		public static Compound GraphMapping074 = null;
		public static Compound GraphMapping076 = null;
		public static Compound GraphMapping077 = null;
		/// <summary>
		/// These are more of the same two kinds of string: source track modes for plot-area events,
		/// and target interaction modes for dragging cursors and panning along each axis.
		/// </summary>
		public static StringAtom PlotAreaEventsKey = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		public static StringAtom DragCursorKey = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		public static StringAtom PanYKey = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
		public static StringAtom PanXKey = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
		public static Compound GraphMapping078 = null;
		public static StringAtom DragAnnotationCaptionKey = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		public static Compound GraphMapping079 = null;
		public static StringAtom AllEventsKey = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
		public static Compound GraphMapping081 = null;
		/// <summary>
		/// Holds the type part shared by every target interaction-mode string above. Stripping the
		/// final `.Member` segment from, for example, the string ending in `.PanX` gives exactly
		/// this text.
		/// </summary>
		public static StringAtom GraphInteractionModesKey = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
		public static Compound GraphMapping080 = null;
		public static Compound GraphMapping082 = null;
		public static Compound GraphMapping083;
		/// <summary>
		/// These are dotted source members of the line-styles type, named by the bare key
		/// `CWLineStylesKey`. The member parts here are `cwLineStepYX`, `cwLineStepXY` and
		/// `cwLineStepCentered`.
		/// </summary>
		public static StringAtom LineStepYXKey = new StringAtom("CWLineStyles.cwLineStepYX");
		public static StringAtom LineStepXYKey = new StringAtom("CWLineStyles.cwLineStepXY");
		public static Compound GraphMapping084 = null;
		public static Compound GraphMapping085;
		public static StringAtom LineStepCenteredKey = new StringAtom("CWLineStyles.cwLineStepCentered");
		/// <summary>
		/// The line-style target members follow: `Solid`, `None`, `Dot`, `DashDotDot`, `DashDot`
		/// and `Dash`. Each shares the type part held in `LineStyleTypeKey`.
		/// </summary>
		public static StringAtom SolidLineStyleKey = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
		public static Compound GraphMapping086 = null;
		public static Compound GraphMapping087;
		public static StringAtom NoneLineStyleKey = new StringAtom("NationalInstruments.UI.LineStyle.None");
		public static StringAtom DotLineStyleKey = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
		public static Compound GraphMapping088 = null;
		public static Compound GraphMapping089;
		public static StringAtom DashDotDotLineStyleKey = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
		public static StringAtom DashDotLineStyleKey = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		public static Compound GraphMapping090 = null;
		public static Compound GraphMapping091;
		public static StringAtom DashLineStyleKey = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
		public static Compound GraphMapping092 = null;
		/// <summary>
		/// Holds the type name with no member segment. It equals each line-style member string
		/// above minus its final `.Member` part.
		/// </summary>
		public static StringAtom LineStyleTypeKey = new StringAtom("NationalInstruments.UI.LineStyle");
		public static Compound GraphMapping094 = null;
		public static Compound GraphMapping093 = null;
		/// <summary>
		/// Arrow styles mix two sources: `CWArrowHeadStyles.cwArrowHead...` members on the source
		/// side and `...ArrowStyle.*` members on the target side. `ArrowStyleTypeKey` below holds
		/// the target type part.
		/// </summary>
		public static StringAtom SolidStealthArrowKey = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		public static StringAtom ArrowHeadSolidKey = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		public static Compound GraphMapping096 = null;
		public static Compound GraphMapping095;
		public static StringAtom SolidRoundArrowKey = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
		public static Compound GraphMapping097;
		public static StringAtom NoneArrowKey = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
		public static Compound GraphMapping098;
		public static StringAtom ArrowHeadLineKey = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		public static Compound GraphMapping099 = null;
		public static StringAtom SolidDiamondArrowKey = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		public static Compound GraphMapping100 = null;
		public static StringAtom ArrowStyleTypeKey = new StringAtom("NationalInstruments.UI.ArrowStyle");
		public static Compound GraphMapping101;
		public static Compound GraphMapping102 = null;
		/// <summary>
		/// Unlike most source-side strings, these crosshair keys have no `Type.` prefix.
		/// `cwCrosshairMinorXMajorY` stands alone, while the point-style keys carry
		/// `CWPointStyles.` in front of their members.
		/// </summary>
		public static StringAtom MinorXMajorYCrosshairKey = new StringAtom("cwCrosshairMinorXMajorY");
		public static Compound GraphMapping103;
		public static StringAtom MajorYCrosshairKey = new StringAtom("cwCrosshairMajorY");
		public static Compound GraphMapping104 = null;
		public static StringAtom MajorXMinorYCrosshairKey = new StringAtom("cwCrosshairMajorXMinorY");
		public static Compound GraphMapping105 = null;
		public static Compound GraphMapping106 = null;
		public static StringAtom MinorYCrosshairKey = new StringAtom("cwCrosshairMinorY");
		public static StringAtom MajorXCrosshairKey = new StringAtom("cwCrosshairMajorX");
		public static Compound GraphMapping107 = null;
		public static Compound GraphMapping108 = null;
		public static StringAtom MinorXCrosshairKey = new StringAtom("cwCrosshairMinorX");
		/// <summary>
		/// The target crosshair modes are `None`, `FullLength` and `Custom`, all dotted members of
		/// the type held in `CursorCrosshairModeKey`.
		/// </summary>
		public static StringAtom NoneCursorCrosshairKey = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		public static Compound GraphMapping109 = null;
		public static StringAtom FullLengthCursorCrosshairKey = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static StringAtom CustomCursorCrosshairKey = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
		public static Compound GraphMapping110 = null;
		public static Compound GraphMapping111 = null;
		public static Compound GraphMapping112;
		public static StringAtom CursorCrosshairModeKey = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
		public static Compound GraphMapping113;
		/// <summary>
		/// Snap modes mix dotted source members, such as
		/// `CWCursorSnapModes.cwCSnapNearestYForFixedX`, with target members ending in `ToPlot`,
		/// `NearestPoint`, `Fixed` and `Floating`. `CursorSnapModeKey` holds the shared target type
		/// part.
		/// </summary>
		public static StringAtom ToPlotCursorSnapKey = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		public static StringAtom NearestYForFixedXSnapKey = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		public static Compound GraphMapping114 = null;
		public static Compound GraphMapping115 = null;
		public static StringAtom NearestPointCursorSnapKey = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		public static StringAtom FixedCursorSnapKey = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static Compound GraphMapping116 = null;
		public static Compound GraphMapping117 = null;
		public static StringAtom FloatingCursorSnapKey = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		public static StringAtom AnchoredToPointSnapKey = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		public static Compound GraphMapping118 = null;
		public static Compound GraphMapping119 = null;
		public static StringAtom CursorSnapModeKey = new StringAtom("NationalInstruments.UI.CursorSnapMode");
		public static Compound GraphMapping121 = null;
		public static Compound GraphMapping120 = null;
		/// <summary>
		/// From here the point-style keys alternate with `Compound` fields, one key per field.
		/// Source keys use the `CWPointStyles.cwPoint` prefix, and target keys end in a
		/// `PointStyle` member such as `SolidSquare`.
		/// </summary>
		public static StringAtom PointXStyleKey = new StringAtom("CWPointStyles.cwPointX");
		public static Compound GraphMapping122 = null;
		public static StringAtom SolidSquarePointStyleKey = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
		public static Compound GraphMapping123 = null;
		public static StringAtom SolidDiamondPointStyleKey = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
		public static Compound GraphMapping124 = null;
		public static StringAtom SolidCirclePointStyleKey = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
		public static Compound GraphMapping125 = null;
		public static StringAtom PointSmallXStyleKey = new StringAtom("CWPointStyles.cwPointSmallX");
		public static Compound GraphMapping126 = null;
		public static StringAtom PointSmallSolidSquareStyleKey = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
		public static Compound GraphMapping127 = null;
		public static StringAtom PointSmallEmptySquareStyleKey = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
		public static Compound GraphMapping128 = null;
		public static StringAtom PointSmallCrossStyleKey = new StringAtom("CWPointStyles.cwPointSmallCross");
		public static Compound GraphMapping129 = null;
		public static StringAtom PointSimpleDotStyleKey = new StringAtom("CWPointStyles.cwPointSimpleDot");
		public static Compound GraphMapping130 = null;
		/// <summary>
		/// The target `None` member is declared among the source styles. Its string ends in
		/// `.PointStyle.None`, which is how it differs from the `CWPointStyles.` keys around it.
		/// </summary>
		public static StringAtom NonePointStyleKey = new StringAtom("NationalInstruments.UI.PointStyle.None");
		public static Compound GraphMapping131 = null;
		public static StringAtom EmptySquareWithXStyleKey = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
		public static Compound GraphMapping132 = null;
		public static StringAtom EmptySquareWithCrossStyleKey = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
		public static Compound GraphMapping133 = null;
		public static StringAtom EmptySquarePointStyleKey = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
		public static Compound GraphMapping134 = null;
		public static StringAtom EmptyDiamondPointStyleKey = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
		public static Compound GraphMapping135 = null;
		public static StringAtom EmptyCirclePointStyleKey = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
		public static Compound GraphMapping136 = null;
		/// <summary>
		/// These four dotted source styles combine two qualities in the member name, `Dotted` plus
		/// `Solid`/`Empty` plus `Square`/`Circle`, which gives 2 × 2 = 4 keys.
		/// </summary>
		public static StringAtom DottedSolidSquareStyleKey = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
		public static Compound GraphMapping137 = null;
		public static StringAtom DottedSolidCircleStyleKey = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
		public static Compound GraphMapping138 = null;
		public static StringAtom DottedEmptySquareStyleKey = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
		public static Compound GraphMapping139 = null;
		public static StringAtom DottedEmptyCircleStyleKey = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
		public static Compound GraphMapping140 = null;
		public static StringAtom CrossPointStyleKey = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
		public static Compound GraphMapping141 = null;
		public static StringAtom BoldXStyleKey = new StringAtom("CWPointStyles.cwPointBoldX");
		public static Compound GraphMapping142 = null;
		public static StringAtom BoldCrossStyleKey = new StringAtom("CWPointStyles.cwPointBoldCross");
		public static Compound GraphMapping143 = null;
		public static StringAtom AsteriskStyleKey = new StringAtom("CWPointStyles.cwPointAsterisk");
		public static Compound GraphMapping144 = null;
		/// <summary>
		/// Holds the type part of every target point-style string. For example, the string ending
		/// in `.PointStyle.Cross` minus `.Cross` gives exactly this text.
		/// </summary>
		public static StringAtom PointStyleTypeKey = new StringAtom("NationalInstruments.UI.PointStyle");
		public static Compound GraphMapping145;
		public static Compound GraphMapping146 = null;
		/// <summary>
		/// Alignment keys pair source `CWAlignments.cwui...` members with the platform's
		/// `System.Windows.Forms.HorizontalAlignment` members `Left`, `Center` and `Right`.
		/// `HorizontalAlignmentKey` holds that type name on its own.
		/// </summary>
		public static StringAtom TopRightAlignmentKey = new StringAtom("CWAlignments.cwuiTopRight");
		public static Compound GraphMapping147;
		public static StringAtom TopLeftAlignmentKey = new StringAtom("CWAlignments.cwuiTopLeft");
		public static StringAtom TopCenterAlignmentKey = new StringAtom("CWAlignments.cwuiTopCenter");
		public static Compound GraphMapping149;
		public static Compound GraphMapping148 = null;
		public static StringAtom BottomCenterAlignmentKey = new StringAtom("CWAlignments.cwuiBottomCenter");
		public static StringAtom BottomRightAlignmentKey = new StringAtom("CWAlignments.cwuiBottomRight");
		public static Compound GraphMapping151;
		public static StringAtom RightHorizontalAlignmentKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static Compound GraphMapping150 = null;
		public static StringAtom LeftHorizontalAlignmentKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static Compound GraphMapping153;
		public static Compound GraphMapping152 = null;
		public static StringAtom CenterHorizontalAlignmentKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static Compound GraphMapping154 = null;
		public static StringAtom HorizontalAlignmentKey = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static Compound GraphMapping155;
		public static Compound GraphMapping156 = null;
		/// <summary>
		/// The two source position members are `cwuiTop` and `cwuiBottom`. The target strings that
		/// follow are members of the platform's `LeftRightAlignment` type, held whole in
		/// `LeftRightAlignmentKey`.
		/// </summary>
		public static StringAtom TopPositionKey = new StringAtom("CWPositions.cwuiTop");
		public static StringAtom BottomPositionKey = new StringAtom("CWPositions.cwuiBottom");
		public static Compound GraphMapping157;
		public static Compound GraphMapping158 = null;
		public static StringAtom LeftLeftRightAlignmentKey = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		public static Compound GraphMapping159;
		public static Compound GraphMapping160 = null;
		public static StringAtom LeftRightAlignmentKey = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		public static StringAtom RightLeftRightAlignmentKey = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		public static Compound GraphMapping161;
		public static Compound GraphMapping162 = null;
		/// <summary>
		/// Border styles follow the same split. For example,
		/// `System.Windows.Forms.BorderStyle.Fixed3D` breaks into the type part held in
		/// `BorderStyleKey` and the member `Fixed3D`, and the same applies to `FixedSingle` and
		/// `None`.
		/// </summary>
		public static StringAtom FixedSingleBorderStyleKey = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom NoneBorderStyleKey = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Compound GraphMapping163;
		public static Compound GraphMapping164 = null;
		public static Compound GraphMapping165 = null;
		public static StringAtom Fixed3DBorderStyleKey = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Compound GraphMapping166;
		public static Compound GraphMapping167;
		/// <summary>
		/// These upper-case strings follow a different naming convention from the member and type
		/// names above: `TYPEMAPS`, `INHERITANCE` and `ACTIVEXTOINTRINSIC`, declared around the
		/// underscore-prefixed name `_VbControlExtender_Intrinsic`.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom BorderStyleKey = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyKey = new StringAtom("");
	}
}
