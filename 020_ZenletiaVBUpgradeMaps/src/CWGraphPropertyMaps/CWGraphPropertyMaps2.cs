/*
 * Declares a fixed vocabulary of parser atoms as public static fields: one StringAtom per
 * qualified type name, member name, enum member or upper-case keyword, plus IntegerAtoms for zero
 * through eight. The class has no methods and no instance state. The runtime builds every field
 * once, in declaration order, when the type is first initialized, and every reader then shares
 * that one object. The names come in two spellings: CW-prefixed ones such as CWTicks.MajorGrid or
 * CWPointStyles.cwPointAsterisk, and fully qualified .NET names, including System.Windows.Forms
 * members.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.CWGraphPropertyMaps
{

	/// <summary>
	/// Runtime serialization writes only instance fields, and this class declares none. A
	/// serialized instance therefore carries none of these atoms; each process rebuilds them from
	/// the static initializers below.
	/// </summary>
	[System.Serializable]
	public class CWGraphPropertyMaps2
	{
		
		/// <summary>
		/// Each field is public static but not readonly, so one assignment anywhere replaces the
		/// atom for every later reader in the process. Each initializer creates its own StringAtom
		/// from a literal, so no two fields start out as the same object.
		/// </summary>
		public static StringAtom AnnotationTypeName = new StringAtom("CWAnnotation");
		/// <summary>
		/// The element type name and the collection type name on the next line differ only in their
		/// last segment: XYPointAnnotation against XYAnnotationCollection.
		/// </summary>
		public static StringAtom XYPointAnnotationTypeName = new StringAtom("NationalInstruments.UI.XYPointAnnotation");
		public static StringAtom XYAnnotationCollectionTypeName = new StringAtom("NationalInstruments.UI.XYAnnotationCollection");
		/// <summary>
		/// The minor and major interval names keep the CWTicks. prefix, while the related names
		/// that follow, such as AutoSpacing and Interval, have no prefix.
		/// </summary>
		public static StringAtom MinorUnitsIntervalName = new StringAtom("CWTicks.MinorUnitsInterval");
		public static StringAtom MajorUnitsIntervalName = new StringAtom("CWTicks.MajorUnitsInterval");
		public static StringAtom AutoSpacingName = new StringAtom("AutoSpacing");
		public static StringAtom CWTicksAutoDivisionsName = new StringAtom("CWTicks.AutoDivisions");
		public static StringAtom AutoMinorDivisionFrequencyName = new StringAtom("AutoMinorDivisionFrequency");
		public static StringAtom CWTicksMinorDivisionsName = new StringAtom("CWTicks.MinorDivisions");
		public static StringAtom IntervalName = new StringAtom("Interval");
		public static StringAtom AutoMajorDivisionFrequencyName = new StringAtom("AutoMajorDivisionFrequency");
		public static StringAtom CWTicksMajorDivisionsName = new StringAtom("CWTicks.MajorDivisions");
		/// <summary>
		/// The grid group comes in minor/major pairs, CWTicks.MinorGridColor with
		/// CWTicks.MajorGridColor and CWTicks.MinorGrid with CWTicks.MajorGrid. Each pair shares
		/// one unprefixed counterpart spelling, GridColor or GridVisible.
		/// </summary>
		public static StringAtom CWTicksMinorGridColorName = new StringAtom("CWTicks.MinorGridColor");
		public static StringAtom GridColorName = new StringAtom("GridColor");
		public static StringAtom CWTicksMajorGridColorName = new StringAtom("CWTicks.MajorGridColor");
		public static StringAtom CWTicksMinorGridName = new StringAtom("CWTicks.MinorGrid");
		public static StringAtom GridVisibleName = new StringAtom("GridVisible");
		public static StringAtom CWTicksMajorGridName = new StringAtom("CWTicks.MajorGrid");
		public static StringAtom CWTicksMinorTickColorName = new StringAtom("CWTicks.MinorTickColor");
		/// <summary>
		/// OLE_COLOR is spelled as a type name, unlike the property names around it. It is kept as
		/// its own atom because it sits apart from the TickColor and GridColor property names.
		/// </summary>
		public static StringAtom OleColorName = new StringAtom("OLE_COLOR");
		public static StringAtom TickColorName = new StringAtom("TickColor");
		public static StringAtom CWTicksMajorTickColorName = new StringAtom("CWTicks.MajorTickColor");
		public static StringAtom MinorDivisionsName = new StringAtom("MinorDivisions");
		public static StringAtom CWTicksMinorTicksName = new StringAtom("CWTicks.MinorTicks");
		public static StringAtom TickVisibleName = new StringAtom("TickVisible");
		public static StringAtom MajorDivisionsName = new StringAtom("MajorDivisions");
		public static StringAtom CWTicksMajorTicksName = new StringAtom("CWTicks.MajorTicks");
		/// <summary>
		/// Each qualified position member is the type name plus a dot and a member. For example,
		/// NationalInstruments.UI.YAxisPosition with ".Right" appended gives
		/// YAxisPositionRightName. The CWTicks. side uses four sides, Right, Left, Below and Above,
		/// while each axis type also has a combined member, LeftRight or TopBottom.
		/// </summary>
		public static StringAtom CWTicksRightName = new StringAtom("CWTicks.Right");
		public static StringAtom YAxisPositionName = new StringAtom("NationalInstruments.UI.YAxisPosition");
		public static StringAtom YAxisPositionLeftRightName = new StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
		public static StringAtom YAxisPositionRightName = new StringAtom("NationalInstruments.UI.YAxisPosition.Right");
		public static StringAtom YAxisPositionLeftName = new StringAtom("NationalInstruments.UI.YAxisPosition.Left");
		public static StringAtom CWTicksLeftName = new StringAtom("CWTicks.Left");
		public static StringAtom CWTicksBelowName = new StringAtom("CWTicks.Below");
		public static StringAtom XAxisPositionName = new StringAtom("NationalInstruments.UI.XAxisPosition");
		public static StringAtom XAxisPositionTopBottomName = new StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
		public static StringAtom XAxisPositionBottomName = new StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
		/// <summary>
		/// ItemName and PositionName are plain member names placed among the axis-position atoms;
		/// neither carries a namespace or a CWTicks. prefix.
		/// </summary>
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom XAxisPositionTopName = new StringAtom("NationalInstruments.UI.XAxisPosition.Top");
		public static StringAtom PositionName = new StringAtom("Position");
		public static StringAtom CWTicksAboveName = new StringAtom("CWTicks.Above");
		/// <summary>
		/// ClassNotSupportedName is the first of several all-capital atoms with no dots, alongside
		/// DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC further down. Their
		/// spelling keeps them distinct from every mixed-case property name here.
		/// </summary>
		public static StringAtom CWTicksTypeName = new StringAtom("CWUIControlsLib.CWTicks");
		public static StringAtom ClassNotSupportedName = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// The range and axis group mixes a method-style name (AutoScaleNow), boolean and numeric
		/// property names (Inverted, Minimum, Maximum) and a qualified Range type name. Two
		/// qualified AxisMode members, Fixed and AutoScaleLoose, follow.
		/// </summary>
		public static StringAtom AutoScaleNowName = new StringAtom("AutoScaleNow");
		public static StringAtom InvertedName = new StringAtom("Inverted");
		public static StringAtom MinimumName = new StringAtom("Minimum");
		public static StringAtom RangeTypeName = new StringAtom("NationalInstruments.UI.Range");
		public static StringAtom MaximumName = new StringAtom("Maximum");
		public static StringAtom RangeName = new StringAtom("Range");
		public static StringAtom AxisName = new StringAtom("Axis");
		public static StringAtom CWSlideName = new StringAtom("CWUIControlsLib.CWSlide");
		public static StringAtom AxisModeFixedName = new StringAtom("NationalInstruments.UI.AxisMode.Fixed");
		public static StringAtom AxisModeAutoScaleLooseName = new StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
		public static StringAtom ModeName = new StringAtom("Mode");
		/// <summary>
		/// The exclamation mark is part of the text, so this atom's characters differ from a plain
		/// "match-case". It is also the only lower-case, hyphenated name in the class.
		/// </summary>
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		public static StringAtom ScaleTypeLinearName = new StringAtom("NationalInstruments.UI.ScaleType.Linear");
		public static StringAtom ScaleTypeLogarithmicName = new StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
		public static StringAtom ScaleTypeName = new StringAtom("ScaleType");
		public static StringAtom FormatStringNumericName = new StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
		public static StringAtom FormatStringName = new StringAtom("NationalInstruments.UI.FormatString");
		/// <summary>
		/// The two percent atoms hold different text: QuotedPercentName wraps the percent sign in
		/// single quotes, three characters, while PercentName is the single character. The two are
		/// separate fields, so they must not be treated as interchangeable.
		/// </summary>
		public static StringAtom QuotedPercentName = new StringAtom("'%'");
		public static StringAtom PercentName = new StringAtom("%");
		/// <summary>
		/// MajorDivisions.LabelFormat is a dotted property path rather than a type-qualified name.
		/// It is the only such path here that begins with a property name instead of a CW or
		/// namespace prefix.
		/// </summary>
		public static StringAtom MajorDivisionsLabelFormatName = new StringAtom("MajorDivisions.LabelFormat");
		public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom XAxesName = new StringAtom("XAxes");
		/// <summary>
		/// firstAxis starts lower-case, unlike the surrounding names, and stands among the axis
		/// names Axes, XAxes and YAxes.
		/// </summary>
		public static StringAtom FirstAxisName = new StringAtom("firstAxis");
		public static StringAtom AxesName = new StringAtom("Axes");
		public static StringAtom YAxisTypeName = new StringAtom("NationalInstruments.UI.YAxis");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom YAxisCollectionName = new StringAtom("NationalInstruments.UI.YAxisCollection");
		/// <summary>
		/// YData and GetYData differ only by the Get prefix. Like the later PlotY and PlotXY pairs,
		/// the two names are kept as separate atoms.
		/// </summary>
		public static StringAtom YDataName = new StringAtom("YData");
		public static StringAtom GetYDataName = new StringAtom("GetYData");
		public static StringAtom YAxisName = new StringAtom("YAxis");
		public static StringAtom CWAxisName = new StringAtom("CWAxis");
		public static StringAtom XAxisName = new StringAtom("XAxis");
		public static StringAtom VisibleName = new StringAtom("Visible");
		public static StringAtom PointColorName = new StringAtom("PointColor");
		public static StringAtom LineWidthName = new StringAtom("LineWidth");
		public static StringAtom LineToBaseColorName = new StringAtom("LineToBaseColor");
		public static StringAtom LineStepXYStepName = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
		public static StringAtom LineStepNoneName = new StringAtom("NationalInstruments.UI.LineStep.None");
		public static StringAtom LineStepName = new StringAtom("LineStep");
		public static StringAtom CWLineStylesName = new StringAtom("CWLineStyles");
		public static StringAtom LineStyleName = new StringAtom("LineStyle");
		public static StringAtom LineColorName = new StringAtom("LineColor");
		/// <summary>
		/// The fill-base members XValue and Plot qualify XYPlotFillBase. BaseYValue and BasePlot on
		/// the following lines are the unqualified property names with a similar suffix.
		/// </summary>
		public static StringAtom FillBaseXValueName = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
		public static StringAtom FillBasePlotName = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
		public static StringAtom FillBaseName = new StringAtom("FillBase");
		public static StringAtom BaseYValueName = new StringAtom("BaseYValue");
		public static StringAtom BasePlotName = new StringAtom("BasePlot");
		public static StringAtom XYPlotTypeName = new StringAtom("NationalInstruments.UI.XYPlot");
		/// <summary>
		/// The four plotting names form two base/append pairs: PlotY with PlotYAppend and PlotXY
		/// with PlotXYAppend. Each Append name is its base name with Append added.
		/// </summary>
		public static StringAtom PlotYName = new StringAtom("PlotY");
		public static StringAtom PlotXYName = new StringAtom("PlotXY");
		public static StringAtom PlotYAppendName = new StringAtom("PlotYAppend");
		public static StringAtom PlotXYAppendName = new StringAtom("PlotXYAppend");
		public static StringAtom CWGraphTrackModesName = new StringAtom("CWGraphTrackModes");
		public static StringAtom InteractionModeName = new StringAtom("InteractionMode");
		/// <summary>
		/// StdPicture is a type name placed with PlotAreaImage, PlotAreaColor, BackColor and
		/// ToImage. It keeps image-related type and member names together.
		/// </summary>
		public static StringAtom StdPictureName = new StringAtom("StdPicture");
		public static StringAtom PlotAreaImageName = new StringAtom("PlotAreaImage");
		public static StringAtom PlotAreaColorName = new StringAtom("PlotAreaColor");
		public static StringAtom BackColorName = new StringAtom("BackColor");
		public static StringAtom ToImageName = new StringAtom("ToImage");
		public static StringAtom ClearDataName = new StringAtom("ClearData");
		public static StringAtom HistoryCapacityName = new StringAtom("HistoryCapacity");
		public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
		public static StringAtom CaptionForeColorName = new StringAtom("CaptionForeColor");
		public static StringAtom CaptionName = new StringAtom("Caption");
		public static StringAtom CWPlotsName = new StringAtom("CWPlots");
		public static StringAtom PlotsName = new StringAtom("Plots");
		public static StringAtom CWAnnotationsName = new StringAtom("CWAnnotations");
		public static StringAtom AnnotationsName = new StringAtom("Annotations");
		public static StringAtom CWAxesName = new StringAtom("CWAxes");
		public static StringAtom YAxesName = new StringAtom("YAxes");
		public static StringAtom CWCursorsName = new StringAtom("CWCursors");
		public static StringAtom CWGraphTypeName = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
		public static StringAtom EnabledName = new StringAtom("Enabled");
		public static StringAtom MoveCursorName = new StringAtom("MoveCursor");
		public static StringAtom YPositionName = new StringAtom("YPosition");
		public static StringAtom XPositionName = new StringAtom("XPosition");
		public static StringAtom TagName = new StringAtom("Tag");
		public static StringAtom CWCursorSnapModesName = new StringAtom("CWCursorSnapModes");
		public static StringAtom SnapModeName = new StringAtom("SnapMode");
		public static StringAtom CWPointStylesName = new StringAtom("CWPointStyles");
		public static StringAtom PointStyleName = new StringAtom("PointStyle");
		public static StringAtom CWPlotName = new StringAtom("CWPlot");
		public static StringAtom PlotName = new StringAtom("Plot");
		public static IntegerAtom EightValue = new IntegerAtom(8L);
		public static IntegerAtom SevenValue = new IntegerAtom(7L);
		public static IntegerAtom SixValue = new IntegerAtom(6L);
		public static IntegerAtom FiveValue = new IntegerAtom(5L);
		public static IntegerAtom FourValue = new IntegerAtom(4L);
		public static IntegerAtom ThreeValue = new IntegerAtom(3L);
		public static IntegerAtom TwoValue = new IntegerAtom(2L);
		public static StringAtom VerticalCrosshairModeName = new StringAtom("VerticalCrosshairMode");
		public static StringAtom HorizontalCrosshairModeName = new StringAtom("HorizontalCrosshairMode");
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom CrosshairStyleName = new StringAtom("CrosshairStyle");
		public static StringAtom ColorName = new StringAtom("Color");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		/// <summary>
		/// Remove, RemoveAt, Clear, Count, Add and AddCursor are method or property names kept
		/// without qualification. The cursor types and collection type around them are fully
		/// qualified.
		/// </summary>
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static StringAtom CWCursorName = new StringAtom("CWCursor");
		public static StringAtom CWUIControlsLibName = new StringAtom("CWUIControlsLib");
		public static StringAtom RemoveName = new StringAtom("Remove");
		public static StringAtom XYCursorName = new StringAtom("NationalInstruments.UI.XYCursor");
		public static StringAtom AddCursorName = new StringAtom("AddCursor");
		public static StringAtom CursorsName = new StringAtom("Cursors");
		public static StringAtom CWGraphName = new StringAtom("CWUIControlsLib.CWGraph");
		public static StringAtom XYCursorCollectionName = new StringAtom("NationalInstruments.UI.XYCursorCollection");
		/// <summary>
		/// Names from CWGraphTrackModes. keep the cwGTrack prefix inside the member, for example
		/// cwGTrackZoomRectXYWithUndo. The GraphInteractionModes members, such as ZoomX, PanY or
		/// DragCursor, are qualified by their full namespace path instead.
		/// </summary>
		public static StringAtom ZoomRectYWithUndoModeName = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
		public static StringAtom ZoomYModeName = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		public static StringAtom ZoomRectXYWithUndoModeName = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
		public static StringAtom ZoomAroundPointModeName = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		public static StringAtom ZoomXModeName = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		public static StringAtom ZoomRectPropWithUndoModeName = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
		public static StringAtom ZoomRectPropModeName = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
		public static StringAtom PlotAreaEventsModeName = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		public static StringAtom PanYModeName = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
		public static StringAtom PanXModeName = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
		public static StringAtom DragCursorModeName = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		public static StringAtom DragAnnotationCaptionModeName = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		public static StringAtom AllEventsModeName = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
		public static StringAtom GraphInteractionModesName = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
		public static StringAtom LineStepYXName = new StringAtom("CWLineStyles.cwLineStepYX");
		public static StringAtom LineStepXYName = new StringAtom("CWLineStyles.cwLineStepXY");
		public static StringAtom LineStepCenteredName = new StringAtom("CWLineStyles.cwLineStepCentered");
		public static StringAtom LineStyleSolidName = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
		public static StringAtom LineStyleNoneName = new StringAtom("NationalInstruments.UI.LineStyle.None");
		public static StringAtom LineStyleDotName = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
		public static StringAtom LineStyleDashDotDotName = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
		public static StringAtom LineStyleDashDotName = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		public static StringAtom LineStyleDashName = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
		public static StringAtom LineStyleTypeName = new StringAtom("NationalInstruments.UI.LineStyle");
		/// <summary>
		/// The arrow group uses two spellings: CWArrowHeadStyles. members with a cwArrowHead prefix
		/// (Solid, Line) and qualified ArrowStyle members (SolidStealth, SolidRound, None,
		/// SolidDiamond).
		/// </summary>
		public static StringAtom ArrowStyleSolidStealthName = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		public static StringAtom ArrowHeadSolidName = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		public static StringAtom ArrowStyleSolidRoundName = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
		public static StringAtom ArrowStyleNoneName = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
		public static StringAtom ArrowHeadLineName = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		public static StringAtom ArrowStyleSolidDiamondName = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		public static StringAtom ArrowStyleTypeName = new StringAtom("NationalInstruments.UI.ArrowStyle");
		/// <summary>
		/// The six cwCrosshair names carry no type prefix at all, unlike the CWLineStyles. or
		/// CWPointStyles. names. Text matched against them must therefore hold the bare member
		/// name.
		/// </summary>
		public static StringAtom CrosshairMinorXMajorYName = new StringAtom("cwCrosshairMinorXMajorY");
		public static StringAtom CrosshairMajorYName = new StringAtom("cwCrosshairMajorY");
		public static StringAtom CrosshairMajorXMinorYName = new StringAtom("cwCrosshairMajorXMinorY");
		public static StringAtom CrosshairMinorYName = new StringAtom("cwCrosshairMinorY");
		public static StringAtom CrosshairMajorXName = new StringAtom("cwCrosshairMajorX");
		public static StringAtom CrosshairMinorXName = new StringAtom("cwCrosshairMinorX");
		public static StringAtom CrosshairNoneName = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		public static StringAtom CrosshairFullLengthName = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static StringAtom CrosshairCustomName = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
		public static StringAtom CursorCrosshairModeName = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
		/// <summary>
		/// The snap-mode group mixes CWCursorSnapModes. members, NearestYForFixedX and
		/// AnchoredToPoint, with qualified CursorSnapMode members: ToPlot, NearestPoint, Fixed and
		/// Floating.
		/// </summary>
		public static StringAtom SnapToPlotName = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		public static StringAtom SnapNearestYForFixedXName = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		public static StringAtom SnapNearestPointName = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		public static StringAtom SnapFixedName = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static StringAtom SnapFloatingName = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		public static StringAtom SnapAnchoredToPointName = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		public static StringAtom CursorSnapModeName = new StringAtom("NationalInstruments.UI.CursorSnapMode");
		/// <summary>
		/// The point-style group interleaves CWPointStyles. names, which carry a cwPoint prefix,
		/// with qualified PointStyle members. Both spellings include a Cross and an EmptySquare
		/// variant, so the prefix alone tells the two spellings apart.
		/// </summary>
		public static StringAtom PointXName = new StringAtom("CWPointStyles.cwPointX");
		public static StringAtom PointSolidSquareName = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
		public static StringAtom PointSolidDiamondName = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
		public static StringAtom PointSolidCircleName = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
		public static StringAtom PointSmallXName = new StringAtom("CWPointStyles.cwPointSmallX");
		public static StringAtom PointSmallSolidSquareName = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
		public static StringAtom PointSmallEmptySquareName = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
		public static StringAtom PointSmallCrossName = new StringAtom("CWPointStyles.cwPointSmallCross");
		public static StringAtom PointSimpleDotName = new StringAtom("CWPointStyles.cwPointSimpleDot");
		public static StringAtom PointNoneName = new StringAtom("NationalInstruments.UI.PointStyle.None");
		public static StringAtom PointEmptySquareWithXName = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
		public static StringAtom PointEmptySquareWithCrossName = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
		public static StringAtom PointEmptySquareName = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
		public static StringAtom PointEmptyDiamondName = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
		public static StringAtom PointEmptyCircleName = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
		public static StringAtom PointDottedSolidSquareName = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
		public static StringAtom PointDottedSolidCircleName = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
		public static StringAtom PointDottedEmptySquareName = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
		public static StringAtom PointDottedEmptyCircleName = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
		public static StringAtom PointCrossName = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
		public static StringAtom PointBoldXName = new StringAtom("CWPointStyles.cwPointBoldX");
		public static StringAtom PointBoldCrossName = new StringAtom("CWPointStyles.cwPointBoldCross");
		public static StringAtom PointAsteriskName = new StringAtom("CWPointStyles.cwPointAsterisk");
		public static StringAtom PointStyleTypeName = new StringAtom("NationalInstruments.UI.PointStyle");
		/// <summary>
		/// The alignment group holds CWAlignments. members with a cwui prefix. These sit beside the
		/// System.Windows.Forms.HorizontalAlignment members Left, Right and Center and that enum's
		/// own type name.
		/// </summary>
		public static StringAtom AlignTopRightName = new StringAtom("CWAlignments.cwuiTopRight");
		public static StringAtom AlignTopLeftName = new StringAtom("CWAlignments.cwuiTopLeft");
		public static StringAtom AlignTopCenterName = new StringAtom("CWAlignments.cwuiTopCenter");
		public static StringAtom AlignBottomRightName = new StringAtom("CWAlignments.cwuiBottomRight");
		public static StringAtom AlignBottomCenterName = new StringAtom("CWAlignments.cwuiBottomCenter");
		public static StringAtom HorizontalAlignmentLeftName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static StringAtom HorizontalAlignmentRightName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom HorizontalAlignmentCenterName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		/// <summary>
		/// CWPositions. members cwuiBottom and cwuiTop sit beside the
		/// System.Windows.Forms.LeftRightAlignment members Right and Left and its type name.
		/// </summary>
		public static StringAtom PositionBottomName = new StringAtom("CWPositions.cwuiBottom");
		public static StringAtom PositionTopName = new StringAtom("CWPositions.cwuiTop");
		public static StringAtom LeftRightAlignmentRightName = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		public static StringAtom LeftRightAlignmentLeftName = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		public static StringAtom LeftRightAlignmentName = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixedSingleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleFixed3DName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		/// <summary>
		/// _VbControlExtender_Intrinsic begins with an underscore and is grouped with the
		/// upper-case TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC atoms, not with the property
		/// names.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyStringName = new StringAtom("");
	}
	
}
