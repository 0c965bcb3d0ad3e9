/*
 * Builds a fixed catalogue of shared s-expression atoms. Most are StringAtom instances that wrap
 * property names, method names, enumeration member names and type names for a graph control and
 * its axes, ticks, plots and cursors; the rest are IntegerAtom instances for the whole numbers
 * zero through eight. The class has no behaviour of its own: other code reads these public static
 * fields wherever it needs one of the atoms, so every reader of a field sees the same instance.
 * All values come from static field initializers, and no initializer reads another field, so their
 * textual order carries no dependency. The fields are not readonly, so assigning to one replaces
 * the atom seen by every later reader.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.GraphControlMappings3
{
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using IntegerAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
    
    /// <summary>
    /// Serialization covers instance state only. Every field here is static, so a serialized
    /// ControlMaps object carries none of the atoms, and deserializing one leaves the static fields
    /// as they are.
    /// </summary>
    [Serializable()]
    public class ControlMaps
    {
    	/// <summary>
    	/// The object holds no data because every member is static, so an instance adds nothing
    	/// over reading the fields through the class name.
    	/// </summary>
    	public ControlMaps()
    	{
    	}
    	
    	/// <summary>
    	/// The CWTicks.* strings are two-part dotted names, a CWTicks prefix and a member. They sit
    	/// beside bare names such as Interval, AutoSpacing and GridColor, which have no prefix, so
    	/// the dotted and bare forms are always different strings.
    	/// </summary>
    	public static StringAtom CWTicksMinorUnitsIntervalAtom = new StringAtom("CWTicks.MinorUnitsInterval");
    	public static StringAtom CWTicksMajorUnitsIntervalAtom = new StringAtom("CWTicks.MajorUnitsInterval");
    	public static StringAtom AutoSpacingAtom = new StringAtom("AutoSpacing");
    	public static StringAtom CWTicksAutoDivisionsAtom = new StringAtom("CWTicks.AutoDivisions");
    	public static StringAtom AutoMinorDivisionFrequencyAtom = new StringAtom("AutoMinorDivisionFrequency");
    	public static StringAtom CWTicksMinorDivisionsAtom = new StringAtom("CWTicks.MinorDivisions");
    	public static StringAtom IntervalAtom = new StringAtom("Interval");
    	public static StringAtom AutoMajorDivisionFrequencyAtom = new StringAtom("AutoMajorDivisionFrequency");
    	public static StringAtom CWTicksMajorDivisionsAtom = new StringAtom("CWTicks.MajorDivisions");
    	/// <summary>
    	/// Only one bare GridColor string is declared alongside the dotted minor and major grid
    	/// colour names, and likewise one GridVisible, one TickColor and one TickVisible for each
    	/// minor and major pair.
    	/// </summary>
    	public static StringAtom CWTicksMinorGridColorAtom = new StringAtom("CWTicks.MinorGridColor");
    	public static StringAtom GridColorAtom = new StringAtom("GridColor");
    	public static StringAtom CWTicksMajorGridColorAtom = new StringAtom("CWTicks.MajorGridColor");
    	public static StringAtom CWTicksMinorGridAtom = new StringAtom("CWTicks.MinorGrid");
    	public static StringAtom GridVisibleAtom = new StringAtom("GridVisible");
    	public static StringAtom CWTicksMajorGridAtom = new StringAtom("CWTicks.MajorGrid");
    	public static StringAtom CWTicksMinorTickColorAtom = new StringAtom("CWTicks.MinorTickColor");
    	/// <summary>
    	/// Unlike its neighbours, this is a type name with an underscore rather than a property
    	/// name.
    	/// </summary>
    	public static StringAtom OleColorAtom = new StringAtom("OLE_COLOR");
    	public static StringAtom TickColorAtom = new StringAtom("TickColor");
    	public static StringAtom CWTicksMajorTickColorAtom = new StringAtom("CWTicks.MajorTickColor");
    	public static StringAtom MinorDivisionsAtom = new StringAtom("MinorDivisions");
    	public static StringAtom CWTicksMinorTicksAtom = new StringAtom("CWTicks.MinorTicks");
    	public static StringAtom TickVisibleAtom = new StringAtom("TickVisible");
    	public static StringAtom MajorDivisionsAtom = new StringAtom("MajorDivisions");
    	public static StringAtom CWTicksMajorTicksAtom = new StringAtom("CWTicks.MajorTicks");
    	public static StringAtom CWTicksRightAtom = new StringAtom("CWTicks.Right");
    	/// <summary>
    	/// The YAxisPosition type name and its three members, Left, Right and LeftRight, are
    	/// written as complete dotted paths. The CWTicks.Left and CWTicks.Right strings around them
    	/// use the short two-part form instead.
    	/// </summary>
    	public static StringAtom YAxisPositionAtom = new StringAtom("NationalInstruments.UI.YAxisPosition");
    	public static StringAtom YAxisPositionLeftRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
    	public static StringAtom YAxisPositionRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Right");
    	public static StringAtom YAxisPositionLeftAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Left");
    	public static StringAtom CWTicksLeftAtom = new StringAtom("CWTicks.Left");
    	public static StringAtom CWTicksBelowAtom = new StringAtom("CWTicks.Below");
    	/// <summary>
    	/// Same layout as the Y group: a full type name with Top, Bottom and TopBottom members,
    	/// next to the short CWTicks.Above and CWTicks.Below names. The bare Item and Position
    	/// names are interleaved with them.
    	/// </summary>
    	public static StringAtom XAxisPositionAtom = new StringAtom("NationalInstruments.UI.XAxisPosition");
    	public static StringAtom XAxisPositionTopBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
    	public static StringAtom XAxisPositionBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
    	public static StringAtom ItemAtom = new StringAtom("Item");
    	public static StringAtom XAxisPositionTopAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Top");
    	public static StringAtom PositionAtom = new StringAtom("Position");
    	public static StringAtom CWTicksAboveAtom = new StringAtom("CWTicks.Above");
    	/// <summary>
    	/// This holds the library-qualified name CWUIControlsLib.CWTicks, whereas the CWTicks.*
    	/// strings above carry only the bare CWTicks prefix. The field name alone does not show
    	/// which form a field holds.
    	/// </summary>
    	public static StringAtom CWTicksTypeAtom = new StringAtom("CWUIControlsLib.CWTicks");
    	/// <summary>
    	/// This is one of five all-capital strings here, along with DEFAULTPROPERTIES, TYPEMAPS,
    	/// INHERITANCE and ACTIVEXTOINTRINSIC. None of them contains a dot, so they differ in form
    	/// from the dotted type and member names.
    	/// </summary>
    	public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
    	public static StringAtom AutoScaleNowAtom = new StringAtom("AutoScaleNow");
    	public static StringAtom InvertedAtom = new StringAtom("Inverted");
    	public static StringAtom MinimumAtom = new StringAtom("Minimum");
    	/// <summary>
    	/// Two Range strings exist. This one is the fully qualified type name, while RangeAtom
    	/// holds the bare member name Range, so choose by whether a type or a member is meant.
    	/// </summary>
    	public static StringAtom RangeTypeAtom = new StringAtom("NationalInstruments.UI.Range");
    	public static StringAtom MaximumAtom = new StringAtom("Maximum");
    	public static StringAtom RangeAtom = new StringAtom("Range");
    	public static StringAtom AxisAtom = new StringAtom("Axis");
    	public static StringAtom CWSlideAtom = new StringAtom("CWUIControlsLib.CWSlide");
    	/// <summary>
    	/// Only the Fixed and AutoScaleLoose members of AxisMode are declared, both fully
    	/// qualified. No atom for the AxisMode type name itself appears in this class.
    	/// </summary>
    	public static StringAtom AxisModeFixedAtom = new StringAtom("NationalInstruments.UI.AxisMode.Fixed");
    	public static StringAtom AxisModeAutoScaleLooseAtom = new StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
    	public static StringAtom ModeAtom = new StringAtom("Mode");
    	/// <summary>
    	/// This is the only string here that contains a hyphen or an exclamation mark. It is
    	/// written in lower case, so anything compared against it has to use exactly this spelling.
    	/// </summary>
    	public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
    	/// <summary>
    	/// The two ScaleType members, Linear and Logarithmic, are full paths, while ScaleTypeAtom
    	/// just below holds the bare member name ScaleType.
    	/// </summary>
    	public static StringAtom ScaleTypeLinearAtom = new StringAtom("NationalInstruments.UI.ScaleType.Linear");
    	public static StringAtom ScaleTypeLogarithmicAtom = new StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
    	public static StringAtom ScaleTypeAtom = new StringAtom("ScaleType");
    	/// <summary>
    	/// FormatStringMode.Numeric belongs to a different type from FormatString, even though the
    	/// two are declared side by side.
    	/// </summary>
    	public static StringAtom FormatStringNumericAtom = new StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
    	public static StringAtom FormatStringAtom = new StringAtom("NationalInstruments.UI.FormatString");
    	/// <summary>
    	/// This string is three characters long, a percent sign between two single quotes. The
    	/// quotes are part of the text itself, not C# syntax, whereas PercentAtom holds the lone
    	/// percent sign.
    	/// </summary>
    	public static StringAtom QuotedPercentAtom = new StringAtom("'%'");
    	public static StringAtom PercentAtom = new StringAtom("%");
    	/// <summary>
    	/// This is a two-part member path, MajorDivisions then LabelFormat. MajorDivisionsAtom
    	/// holds only the first part.
    	/// </summary>
    	public static StringAtom MajorDivisionsLabelFormatAtom = new StringAtom("MajorDivisions.LabelFormat");
    	public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
    	public static StringAtom XAxesAtom = new StringAtom("XAxes");
    	/// <summary>
    	/// Besides match-case! and the cwCrosshair* strings, this is the only string that starts
    	/// with a lower-case letter.
    	/// </summary>
    	public static StringAtom FirstAxisAtom = new StringAtom("firstAxis");
    	public static StringAtom AxesAtom = new StringAtom("Axes");
    	/// <summary>
    	/// Two type names, YAxis and YAxisCollection, are declared together, with the bare Add
    	/// method name between them.
    	/// </summary>
    	public static StringAtom YAxisTypeAtom = new StringAtom("NationalInstruments.UI.YAxis");
    	public static StringAtom AddAtom = new StringAtom("Add");
    	public static StringAtom YAxisCollectionAtom = new StringAtom("NationalInstruments.UI.YAxisCollection");
    	/// <summary>
    	/// Both the bare YData name and the GetYData method name are kept, so a lookup for either
    	/// finds a separate atom.
    	/// </summary>
    	public static StringAtom YDataAtom = new StringAtom("YData");
    	public static StringAtom GetYDataAtom = new StringAtom("GetYData");
    	public static StringAtom YAxisAtom = new StringAtom("YAxis");
    	/// <summary>
    	/// CWAxis is stored without any library prefix, unlike the CWUIControlsLib-qualified type
    	/// strings.
    	/// </summary>
    	public static StringAtom CWAxisAtom = new StringAtom("CWAxis");
    	public static StringAtom XAxisAtom = new StringAtom("XAxis");
    	public static StringAtom VisibleAtom = new StringAtom("Visible");
    	public static StringAtom PointColorAtom = new StringAtom("PointColor");
    	public static StringAtom LineWidthAtom = new StringAtom("LineWidth");
    	public static StringAtom LineToBaseColorAtom = new StringAtom("LineToBaseColor");
    	/// <summary>
    	/// XYStep and None are the only two LineStep members declared with the full path. The CW
    	/// step styles appear further down as CWLineStyles.cwLineStepYX, cwLineStepXY and
    	/// cwLineStepCentered.
    	/// </summary>
    	public static StringAtom LineStepXYStepAtom = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
    	public static StringAtom LineStepNoneAtom = new StringAtom("NationalInstruments.UI.LineStep.None");
    	public static StringAtom LineStepAtom = new StringAtom("LineStep");
    	public static StringAtom CWLineStylesAtom = new StringAtom("CWLineStyles");
    	public static StringAtom LineStyleAtom = new StringAtom("LineStyle");
    	public static StringAtom LineColorAtom = new StringAtom("LineColor");
    	/// <summary>
    	/// The XYPlotFillBase members XValue and Plot are full paths. The bare FillBase, BaseYValue
    	/// and BasePlot names follow them.
    	/// </summary>
    	public static StringAtom FillBaseXValueAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
    	public static StringAtom FillBasePlotAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
    	public static StringAtom FillBaseAtom = new StringAtom("FillBase");
    	public static StringAtom BaseYValueAtom = new StringAtom("BaseYValue");
    	public static StringAtom BasePlotAtom = new StringAtom("BasePlot");
    	public static StringAtom XYPlotTypeAtom = new StringAtom("NationalInstruments.UI.XYPlot");
    	/// <summary>
    	/// Four plot method names are declared: the single-call PlotY and PlotXY, and the appending
    	/// PlotYAppend and PlotXYAppend.
    	/// </summary>
    	public static StringAtom PlotYAtom = new StringAtom("PlotY");
    	public static StringAtom PlotXYAtom = new StringAtom("PlotXY");
    	public static StringAtom PlotYAppendAtom = new StringAtom("PlotYAppend");
    	public static StringAtom PlotXYAppendAtom = new StringAtom("PlotXYAppend");
    	/// <summary>
    	/// This is the bare CWGraphTrackModes enumeration name. Its members appear further down as
    	/// dotted CWGraphTrackModes.cwGTrack* strings.
    	/// </summary>
    	public static StringAtom CWGraphTrackModesAtom = new StringAtom("CWGraphTrackModes");
    	public static StringAtom InteractionModeAtom = new StringAtom("InteractionMode");
    	/// <summary>
    	/// StdPicture is a type name placed among the plot-area and colour property names.
    	/// </summary>
    	public static StringAtom StdPictureAtom = new StringAtom("StdPicture");
    	public static StringAtom PlotAreaImageAtom = new StringAtom("PlotAreaImage");
    	public static StringAtom PlotAreaColorAtom = new StringAtom("PlotAreaColor");
    	public static StringAtom BackColorAtom = new StringAtom("BackColor");
    	public static StringAtom ToImageAtom = new StringAtom("ToImage");
    	public static StringAtom ClearDataAtom = new StringAtom("ClearData");
    	public static StringAtom HistoryCapacityAtom = new StringAtom("HistoryCapacity");
    	public static StringAtom CausesValidationAtom = new StringAtom("CausesValidation");
    	public static StringAtom CaptionForeColorAtom = new StringAtom("CaptionForeColor");
    	public static StringAtom CaptionAtom = new StringAtom("Caption");
    	/// <summary>
    	/// CW-prefixed collection names alternate with plain ones: CWPlots then Plots,
    	/// CWAnnotations then Annotations, and CWAxes then YAxes. CWCursors is followed by the
    	/// graph type name instead, and a plain Cursors string is declared further down.
    	/// </summary>
    	public static StringAtom CWPlotsAtom = new StringAtom("CWPlots");
    	public static StringAtom PlotsAtom = new StringAtom("Plots");
    	public static StringAtom CWAnnotationsAtom = new StringAtom("CWAnnotations");
    	public static StringAtom AnnotationsAtom = new StringAtom("Annotations");
    	public static StringAtom CWAxesAtom = new StringAtom("CWAxes");
    	public static StringAtom YAxesAtom = new StringAtom("YAxes");
    	public static StringAtom CWCursorsAtom = new StringAtom("CWCursors");
    	/// <summary>
    	/// Despite its field name, this holds UpgradeHelpers.CWUIControls.CWGraph. The
    	/// CWUIControlsLib.CWGraph string lives in CWGraphAtom further down, so the two fields
    	/// differ by library prefix, not by what their names suggest.
    	/// </summary>
    	public static StringAtom CWGraphTypeAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
    	public static StringAtom EnabledAtom = new StringAtom("Enabled");
    	public static StringAtom MoveCursorAtom = new StringAtom("MoveCursor");
    	public static StringAtom YPositionAtom = new StringAtom("YPosition");
    	public static StringAtom XPositionAtom = new StringAtom("XPosition");
    	public static StringAtom TagAtom = new StringAtom("Tag");
    	public static StringAtom CWCursorSnapModesAtom = new StringAtom("CWCursorSnapModes");
    	public static StringAtom SnapModeAtom = new StringAtom("SnapMode");
    	public static StringAtom CWPointStylesAtom = new StringAtom("CWPointStyles");
    	public static StringAtom PointStyleAtom = new StringAtom("PointStyle");
    	public static StringAtom CWPlotAtom = new StringAtom("CWPlot");
    	public static StringAtom PlotAtom = new StringAtom("Plot");
    	/// <summary>
    	/// The integer atoms are built from long literals. Together with ZeroAtom and OneAtom
    	/// further down, they cover every whole number from 0 through 8, declared here in
    	/// descending order from 8 to 2.
    	/// </summary>
    	public static IntegerAtom EightAtom = new IntegerAtom(8L);
    	public static IntegerAtom SevenAtom = new IntegerAtom(7L);
    	public static IntegerAtom SixAtom = new IntegerAtom(6L);
    	public static IntegerAtom FiveAtom = new IntegerAtom(5L);
    	public static IntegerAtom FourAtom = new IntegerAtom(4L);
    	public static IntegerAtom ThreeAtom = new IntegerAtom(3L);
    	public static IntegerAtom TwoAtom = new IntegerAtom(2L);
    	/// <summary>
    	/// Vertical and horizontal crosshair mode names are separate members. The CrosshairStyle
    	/// and Color names nearby are further cursor member names.
    	/// </summary>
    	public static StringAtom VerticalCrosshairModeAtom = new StringAtom("VerticalCrosshairMode");
    	public static StringAtom HorizontalCrosshairModeAtom = new StringAtom("HorizontalCrosshairMode");
    	/// <summary>
    	/// Zero is declared apart from the run of 8 down to 2, between the crosshair names.
    	/// </summary>
    	public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
    	public static StringAtom CrosshairStyleAtom = new StringAtom("CrosshairStyle");
    	public static StringAtom ColorAtom = new StringAtom("Color");
    	public static StringAtom CountAtom = new StringAtom("Count");
    	public static StringAtom ClearAtom = new StringAtom("Clear");
    	/// <summary>
    	/// One sits between the collection method names Clear and RemoveAt rather than with the
    	/// other integer atoms.
    	/// </summary>
    	public static IntegerAtom OneAtom = new IntegerAtom(1L);
    	public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
    	public static StringAtom CWCursorAtom = new StringAtom("CWCursor");
    	/// <summary>
    	/// This is the bare library name that prefixes the CWTicks, CWSlide and CWGraph type
    	/// strings in this class.
    	/// </summary>
    	public static StringAtom CWUIControlsLibAtom = new StringAtom("CWUIControlsLib");
    	public static StringAtom RemoveAtom = new StringAtom("Remove");
    	/// <summary>
    	/// The XYCursor type name and the XYCursorCollection name below it are both full paths. The
    	/// bare AddCursor and Cursors names sit between them.
    	/// </summary>
    	public static StringAtom XYCursorAtom = new StringAtom("NationalInstruments.UI.XYCursor");
    	public static StringAtom AddCursorAtom = new StringAtom("AddCursor");
    	public static StringAtom CursorsAtom = new StringAtom("Cursors");
    	public static StringAtom CWGraphAtom = new StringAtom("CWUIControlsLib.CWGraph");
    	public static StringAtom XYCursorCollectionAtom = new StringAtom("NationalInstruments.UI.XYCursorCollection");
    	/// <summary>
    	/// Track-mode and interaction-mode names are interleaved rather than grouped. The CW ones
    	/// are written as CWGraphTrackModes.cwGTrack followed by the mode, while the
    	/// GraphInteractionModes ones are complete dotted paths.
    	/// </summary>
    	public static StringAtom ZoomRectYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
    	public static StringAtom ZoomYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
    	public static StringAtom ZoomRectXYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
    	public static StringAtom ZoomAroundPointModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
    	public static StringAtom ZoomXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
    	public static StringAtom ZoomRectPropWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
    	public static StringAtom ZoomRectPropModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
    	public static StringAtom PlotAreaEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
    	public static StringAtom PanYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
    	public static StringAtom PanXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
    	public static StringAtom DragCursorModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
    	public static StringAtom DragAnnotationCaptionModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
    	public static StringAtom AllEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
    	/// <summary>
    	/// This is the fully qualified GraphInteractionModes type name, as opposed to the members
    	/// listed above it.
    	/// </summary>
    	public static StringAtom GraphInteractionModesAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
    	/// <summary>
    	/// These are the three CW step styles, YX, XY and Centered, each written as
    	/// CWLineStyles.cwLineStep followed by the style.
    	/// </summary>
    	public static StringAtom LineStepYXAtom = new StringAtom("CWLineStyles.cwLineStepYX");
    	public static StringAtom LineStepXYAtom = new StringAtom("CWLineStyles.cwLineStepXY");
    	public static StringAtom LineStepCenteredAtom = new StringAtom("CWLineStyles.cwLineStepCentered");
    	/// <summary>
    	/// There are six LineStyle members: Solid, None, Dot, DashDotDot, DashDot and Dash. They
    	/// are followed by the LineStyle type name itself.
    	/// </summary>
    	public static StringAtom LineStyleSolidAtom = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
    	public static StringAtom LineStyleNoneAtom = new StringAtom("NationalInstruments.UI.LineStyle.None");
    	public static StringAtom LineStyleDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
    	public static StringAtom LineStyleDashDotDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
    	public static StringAtom LineStyleDashDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
    	public static StringAtom LineStyleDashAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
    	public static StringAtom LineStyleTypeAtom = new StringAtom("NationalInstruments.UI.LineStyle");
    	/// <summary>
    	/// Two CW arrow head styles, Solid and Line, are interleaved with four ArrowStyle members:
    	/// SolidRound, SolidStealth, None and SolidDiamond. The ArrowStyle type name closes the
    	/// group.
    	/// </summary>
    	public static StringAtom ArrowHeadSolidAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
    	public static StringAtom ArrowStyleSolidRoundAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
    	public static StringAtom ArrowStyleSolidStealthAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
    	public static StringAtom ArrowStyleNoneAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
    	public static StringAtom ArrowHeadLineAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
    	public static StringAtom ArrowStyleSolidDiamondAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
    	public static StringAtom ArrowStyleTypeAtom = new StringAtom("NationalInstruments.UI.ArrowStyle");
    	/// <summary>
    	/// These six cwCrosshair* strings carry no CW type prefix, unlike the CW point, snap and
    	/// line-step members, which are written as a dotted TypeName.member. A lookup that expects
    	/// the dotted form will not find them.
    	/// </summary>
    	public static StringAtom CrosshairMinorXMajorYAtom = new StringAtom("cwCrosshairMinorXMajorY");
    	public static StringAtom CrosshairMajorYAtom = new StringAtom("cwCrosshairMajorY");
    	public static StringAtom CrosshairMajorXMinorYAtom = new StringAtom("cwCrosshairMajorXMinorY");
    	public static StringAtom CrosshairMinorYAtom = new StringAtom("cwCrosshairMinorY");
    	public static StringAtom CrosshairMajorXAtom = new StringAtom("cwCrosshairMajorX");
    	public static StringAtom CrosshairMinorXAtom = new StringAtom("cwCrosshairMinorX");
    	/// <summary>
    	/// None, FullLength and Custom are the CursorCrosshairMode members declared here. The type
    	/// name follows them.
    	/// </summary>
    	public static StringAtom CrosshairNoneAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
    	public static StringAtom CrosshairFullLengthAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
    	public static StringAtom CrosshairCustomAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
    	public static StringAtom CursorCrosshairModeAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
    	/// <summary>
    	/// CW snap modes and CursorSnapMode members are mixed. The two CW ones,
    	/// cwCSnapNearestYForFixedX and cwCSnapAnchoredToPoint, carry the CWCursorSnapModes prefix,
    	/// while ToPlot, NearestPoint, Fixed and Floating are full paths.
    	/// </summary>
    	public static StringAtom SnapToPlotAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
    	public static StringAtom SnapNearestYForFixedXAtom = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
    	public static StringAtom SnapNearestPointAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
    	public static StringAtom SnapFixedAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
    	public static StringAtom SnapFloatingAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
    	public static StringAtom SnapAnchoredToPointAtom = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
    	public static StringAtom CursorSnapModeAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode");
    	/// <summary>
    	/// CW point styles, each prefixed CWPointStyles.cwPoint, are interleaved with fully
    	/// qualified PointStyle members. The PointStyle type name ends the group.
    	/// </summary>
    	public static StringAtom PointXAtom = new StringAtom("CWPointStyles.cwPointX");
    	public static StringAtom PointSolidSquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
    	public static StringAtom PointSolidDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
    	public static StringAtom PointSolidCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
    	public static StringAtom PointSmallXAtom = new StringAtom("CWPointStyles.cwPointSmallX");
    	public static StringAtom PointSmallSolidSquareAtom = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
    	public static StringAtom PointSmallEmptySquareAtom = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
    	public static StringAtom PointSmallCrossAtom = new StringAtom("CWPointStyles.cwPointSmallCross");
    	public static StringAtom PointSimpleDotAtom = new StringAtom("CWPointStyles.cwPointSimpleDot");
    	public static StringAtom PointNoneAtom = new StringAtom("NationalInstruments.UI.PointStyle.None");
    	public static StringAtom PointEmptySquareWithXAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
    	public static StringAtom PointEmptySquareWithCrossAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
    	public static StringAtom PointEmptySquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
    	public static StringAtom PointEmptyDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
    	public static StringAtom PointEmptyCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
    	public static StringAtom PointDottedSolidSquareAtom = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
    	public static StringAtom PointDottedSolidCircleAtom = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
    	public static StringAtom PointDottedEmptySquareAtom = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
    	public static StringAtom PointDottedEmptyCircleAtom = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
    	public static StringAtom PointCrossAtom = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
    	public static StringAtom PointBoldXAtom = new StringAtom("CWPointStyles.cwPointBoldX");
    	public static StringAtom PointBoldCrossAtom = new StringAtom("CWPointStyles.cwPointBoldCross");
    	public static StringAtom PointAsteriskAtom = new StringAtom("CWPointStyles.cwPointAsterisk");
    	public static StringAtom PointStyleTypeAtom = new StringAtom("NationalInstruments.UI.PointStyle");
    	/// <summary>
    	/// Five CW alignments are declared: TopRight, TopLeft, TopCenter, BottomRight and
    	/// BottomCenter. There is no BottomLeft. They are followed by the three HorizontalAlignment
    	/// members and that type's name.
    	/// </summary>
    	public static StringAtom AlignTopRightAtom = new StringAtom("CWAlignments.cwuiTopRight");
    	public static StringAtom AlignTopLeftAtom = new StringAtom("CWAlignments.cwuiTopLeft");
    	public static StringAtom AlignTopCenterAtom = new StringAtom("CWAlignments.cwuiTopCenter");
    	public static StringAtom AlignBottomRightAtom = new StringAtom("CWAlignments.cwuiBottomRight");
    	public static StringAtom AlignBottomCenterAtom = new StringAtom("CWAlignments.cwuiBottomCenter");
    	public static StringAtom HorizontalAlignmentLeftAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
    	public static StringAtom HorizontalAlignmentRightAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
    	public static StringAtom HorizontalAlignmentCenterAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
    	public static StringAtom HorizontalAlignmentAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment");
    	/// <summary>
    	/// Only the Bottom and Top CW positions are declared, followed by the Right and Left
    	/// LeftRightAlignment members and that type's name.
    	/// </summary>
    	public static StringAtom PositionBottomAtom = new StringAtom("CWPositions.cwuiBottom");
    	public static StringAtom PositionTopAtom = new StringAtom("CWPositions.cwuiTop");
    	public static StringAtom LeftRightAlignmentRightAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
    	public static StringAtom LeftRightAlignmentLeftAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
    	public static StringAtom LeftRightAlignmentAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment");
    	/// <summary>
    	/// The three BorderStyle members are None, FixedSingle and Fixed3D. The BorderStyle type
    	/// name is declared a few lines later, after the TYPEMAPS, INHERITANCE and
    	/// _VbControlExtender_Intrinsic strings.
    	/// </summary>
    	public static StringAtom BorderStyleNoneAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
    	public static StringAtom BorderStyleFixedSingleAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
    	public static StringAtom BorderStyleFixed3DAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
    	public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
    	/// <summary>
    	/// This is the only string here that begins with an underscore, and it has a second
    	/// underscore inside it. It has to be matched with both.
    	/// </summary>
    	public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
    	public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
    	public static StringAtom BorderStyleTypeAtom = new StringAtom("System.Windows.Forms.BorderStyle");
    	public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
    	public static StringAtom EmptyStringAtom = new StringAtom("");
    }
}
