/*
 * Exposes a fixed vocabulary of S-expression atoms as public static fields, one StringAtom or
 * IntegerAtom object per text or number, shared by every reader. The string atoms fall into a few
 * groups: upper-case keys such as ACTIVEXTOINTRINSIC, TYPEMAPS, INHERITANCE, DEFAULTPROPERTIES and
 * CLASSNOTSUPPORTED; fully qualified type and enum-member names for Windows Forms and other target
 * namespaces; CW-prefixed enum values and dotted property paths; and bare member names such as
 * Cursors, Plot or XAxis. The integer atoms cover every value from zero through eight. The class
 * holds data only and performs no mapping itself.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.GraphControlMappings {
	/**********************************/
	/* compound mapping declaration   */
	/**********************************/
	[System.Serializable]
	public class ControlMaps {
		/// <summary>
		/// Each initializer below calls an atom constructor with a literal and reads no other
		/// field, so no field depends on the initialization order of the others, and each field
		/// holds exactly one atom object from type initialization onward.
		/// </summary>
		public static StringAtom EmptyStringAtom = new StringAtom("");
		/// <summary>
		/// This text and the other all-upper-case texts (TYPEMAPS, INHERITANCE, DEFAULTPROPERTIES,
		/// CLASSNOTSUPPORTED) are single words with no dots, which sets them apart from the dotted
		/// type names and the mixed-case member names around them.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Enum groups follow one layout: a type atom holding the qualified enum name, then member
		/// atoms whose text is that name plus a dot and a member, e.g.
		/// 'System.Windows.Forms.BorderStyle' plus '.Fixed3D' gives the text of
		/// BorderStyleFixed3DAtom; if the type name changes, its member texts must change with it.
		/// </summary>
		public static StringAtom BorderStyleTypeAtom = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		public static StringAtom BorderStyleFixed3DAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleFixedSingleAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleNoneAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// Same layout as the BorderStyle group: the LeftRightAlignment type followed by its Left
		/// and Right members, each carrying the full type text as its prefix.
		/// </summary>
		public static StringAtom LeftRightAlignmentAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		public static StringAtom LeftRightAlignmentLeftAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		public static StringAtom LeftRightAlignmentRightAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		/// <summary>
		/// Unlike the Windows Forms values above, these two use the short CWPositions enum name
		/// with no namespace, and no CWPositions type atom is declared here, so they stand alone.
		/// </summary>
		public static StringAtom PositionTopAtom = new StringAtom("CWPositions.cwuiTop");
		public static StringAtom PositionBottomAtom = new StringAtom("CWPositions.cwuiBottom");
		/// <summary>
		/// The three HorizontalAlignment members below are declared in the order Center, Right,
		/// Left; nothing depends on that order because every field is independent of the others.
		/// </summary>
		public static StringAtom HorizontalAlignmentAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static StringAtom HorizontalAlignmentCenterAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentRightAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom HorizontalAlignmentLeftAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		/// <summary>
		/// These five CWAlignments values share one short prefix and cover bottom center, bottom
		/// right and three top positions, with no CWAlignments type atom of their own.
		/// </summary>
		public static StringAtom AlignBottomCenterAtom = new StringAtom("CWAlignments.cwuiBottomCenter");
		public static StringAtom AlignBottomRightAtom = new StringAtom("CWAlignments.cwuiBottomRight");
		public static StringAtom AlignTopCenterAtom = new StringAtom("CWAlignments.cwuiTopCenter");
		public static StringAtom AlignTopLeftAtom = new StringAtom("CWAlignments.cwuiTopLeft");
		public static StringAtom AlignTopRightAtom = new StringAtom("CWAlignments.cwuiTopRight");
		/// <summary>
		/// The point-style list mixes two spellings: some fields hold a member of the qualified
		/// PointStyle type (Cross, EmptyCircle, None, SolidSquare and others), while others hold a
		/// CWPointStyles.cwPoint value; for example PointCrossAtom is the qualified form but
		/// PointBoldCrossAtom is the CW form, so a field's name does not show which spelling its
		/// text uses.
		/// </summary>
		public static StringAtom PointStyleTypeAtom = new StringAtom("NationalInstruments.UI.PointStyle");
		public static StringAtom PointAsteriskAtom = new StringAtom("CWPointStyles.cwPointAsterisk");
		public static StringAtom PointBoldCrossAtom = new StringAtom("CWPointStyles.cwPointBoldCross");
		public static StringAtom PointBoldXAtom = new StringAtom("CWPointStyles.cwPointBoldX");
		public static StringAtom PointCrossAtom = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
		public static StringAtom PointDottedEmptyCircleAtom = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
		public static StringAtom PointDottedEmptySquareAtom = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
		public static StringAtom PointDottedSolidCircleAtom = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
		public static StringAtom PointDottedSolidSquareAtom = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
		public static StringAtom PointEmptyCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
		public static StringAtom PointEmptyDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
		public static StringAtom PointEmptySquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
		public static StringAtom PointEmptySquareWithCrossAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
		public static StringAtom PointEmptySquareWithXAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
		/// <summary>
		/// PointNoneAtom holds the qualified None member of PointStyle and is a different object
		/// and text from LineStyleNoneAtom, ArrowStyleNoneAtom and the other None atoms, each of
		/// which carries its own type prefix.
		/// </summary>
		public static StringAtom PointNoneAtom = new StringAtom("NationalInstruments.UI.PointStyle.None");
		public static StringAtom PointSimpleDotAtom = new StringAtom("CWPointStyles.cwPointSimpleDot");
		public static StringAtom PointSmallCrossAtom = new StringAtom("CWPointStyles.cwPointSmallCross");
		public static StringAtom PointSmallEmptySquareAtom = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
		public static StringAtom PointSmallSolidSquareAtom = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
		public static StringAtom PointSmallXAtom = new StringAtom("CWPointStyles.cwPointSmallX");
		public static StringAtom PointSolidCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
		public static StringAtom PointSolidDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
		public static StringAtom PointSolidSquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
		public static StringAtom PointXAtom = new StringAtom("CWPointStyles.cwPointX");
		/// <summary>
		/// The snap-mode group follows the same mix: Floating, Fixed, NearestPoint and ToPlot are
		/// qualified CursorSnapMode members, while AnchoredToPoint and NearestYForFixedX keep the
		/// CWCursorSnapModes spelling.
		/// </summary>
		public static StringAtom CursorSnapModeAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode");
		public static StringAtom SnapAnchoredToPointAtom = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		public static StringAtom SnapFloatingAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		public static StringAtom SnapFixedAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static StringAtom SnapNearestPointAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		public static StringAtom SnapNearestYForFixedXAtom = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		public static StringAtom SnapToPlotAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		/// <summary>
		/// Three crosshair members (Custom, FullLength, None) are qualified under
		/// CursorCrosshairMode; the six after them cover minor and major combinations of X and Y.
		/// </summary>
		public static StringAtom CursorCrosshairModeAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
		public static StringAtom CrosshairCustomAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
		public static StringAtom CrosshairFullLengthAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static StringAtom CrosshairNoneAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		/// <summary>
		/// These six texts carry neither a namespace nor an enum type name, unlike the three
		/// crosshair atoms above them.
		/// </summary>
		public static StringAtom CrosshairMinorXAtom = new StringAtom("cwCrosshairMinorX");
		public static StringAtom CrosshairMajorXAtom = new StringAtom("cwCrosshairMajorX");
		public static StringAtom CrosshairMinorYAtom = new StringAtom("cwCrosshairMinorY");
		public static StringAtom CrosshairMajorXMinorYAtom = new StringAtom("cwCrosshairMajorXMinorY");
		public static StringAtom CrosshairMajorYAtom = new StringAtom("cwCrosshairMajorY");
		public static StringAtom CrosshairMinorXMajorYAtom = new StringAtom("cwCrosshairMinorXMajorY");
		/// <summary>
		/// Arrow styles: four fields hold qualified ArrowStyle members (SolidDiamond, None,
		/// SolidRound, SolidStealth) and two hold CWArrowHeadStyles values (Line, Solid),
		/// interleaved rather than grouped by spelling.
		/// </summary>
		public static StringAtom ArrowStyleTypeAtom = new StringAtom("NationalInstruments.UI.ArrowStyle");
		public static StringAtom ArrowStyleSolidDiamondAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		public static StringAtom ArrowHeadLineAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		public static StringAtom ArrowStyleNoneAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
		public static StringAtom ArrowStyleSolidRoundAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
		public static StringAtom ArrowHeadSolidAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		public static StringAtom ArrowStyleSolidStealthAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		/// <summary>
		/// LineStyle comes first as a type atom, then six qualified members from Dash to Solid,
		/// then three CWLineStyles step values; those step values differ from LineStepNoneAtom and
		/// LineStepXYStepAtom further down, which belong to a separate LineStep type.
		/// </summary>
		public static StringAtom LineStyleTypeAtom = new StringAtom("NationalInstruments.UI.LineStyle");
		public static StringAtom LineStyleDashAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
		public static StringAtom LineStyleDashDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		public static StringAtom LineStyleDashDotDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
		public static StringAtom LineStyleDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
		public static StringAtom LineStyleNoneAtom = new StringAtom("NationalInstruments.UI.LineStyle.None");
		public static StringAtom LineStyleSolidAtom = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
		public static StringAtom LineStepCenteredAtom = new StringAtom("CWLineStyles.cwLineStepCentered");
		public static StringAtom LineStepXYAtom = new StringAtom("CWLineStyles.cwLineStepXY");
		public static StringAtom LineStepYXAtom = new StringAtom("CWLineStyles.cwLineStepYX");
		/// <summary>
		/// Interaction modes again interleave qualified GraphInteractionModes members
		/// (DragAnnotationCaption, DragCursor, PanX, PanY, ZoomX, ZoomAroundPoint, ZoomY) with
		/// CWGraphTrackModes values such as AllEvents and the ZoomRect variants, so look a value up
		/// by its text rather than by its position in the list.
		/// </summary>
		public static StringAtom GraphInteractionModesAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
		public static StringAtom AllEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
		public static StringAtom DragAnnotationCaptionModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		public static StringAtom DragCursorModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		public static StringAtom PanXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
		public static StringAtom PanYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
		public static StringAtom PlotAreaEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		public static StringAtom ZoomRectPropModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
		public static StringAtom ZoomRectPropWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
		public static StringAtom ZoomXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		public static StringAtom ZoomAroundPointModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		public static StringAtom ZoomRectXYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
		public static StringAtom ZoomYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		public static StringAtom ZoomRectYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
		/// <summary>
		/// From here the texts turn to collections, control types and member names around cursors;
		/// AddCursor, Remove, RemoveAt and Clear are plain method names with no type prefix.
		/// </summary>
		public static StringAtom XYCursorCollectionAtom = new StringAtom("NationalInstruments.UI.XYCursorCollection");
		/// <summary>
		/// CWGraphAtom is qualified under CWUIControlsLib, while CWGraphTypeAtom further down holds
		/// the same class name under UpgradeHelpers.CWUIControls; the two texts differ and are not
		/// interchangeable.
		/// </summary>
		public static StringAtom CWGraphAtom = new StringAtom("CWUIControlsLib.CWGraph");
		public static StringAtom CursorsAtom = new StringAtom("Cursors");
		public static StringAtom AddCursorAtom = new StringAtom("AddCursor");
		public static StringAtom XYCursorAtom = new StringAtom("NationalInstruments.UI.XYCursor");
		public static StringAtom RemoveAtom = new StringAtom("Remove");
		/// <summary>
		/// CWUIControlsLib appears alone here and also as the prefix of CWGraphAtom, CWSlideAtom
		/// and the other qualified CW class names, each of which is a separate atom with its own
		/// full text.
		/// </summary>
		public static StringAtom CWUIControlsLibAtom = new StringAtom("CWUIControlsLib");
		public static StringAtom CWCursorAtom = new StringAtom("CWCursor");
		public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
		/// <summary>
		/// OneAtom is declared before ZeroAtom; the IntegerAtom constructor receives a long literal
		/// here (1L), and every integer atom in the class is built the same way.
		/// </summary>
		public static IntegerAtom OneAtom = new IntegerAtom(1L);
		public static StringAtom ClearAtom = new StringAtom("Clear");
		public static StringAtom CountAtom = new StringAtom("Count");
		public static StringAtom ColorAtom = new StringAtom("Color");
		public static StringAtom CrosshairStyleAtom = new StringAtom("CrosshairStyle");
		/// <summary>
		/// ZeroAtom sits between string atoms rather than next to OneAtom; its position has no
		/// effect on its value, which comes only from the literal 0L.
		/// </summary>
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		public static StringAtom HorizontalCrosshairModeAtom = new StringAtom("HorizontalCrosshairMode");
		public static StringAtom VerticalCrosshairModeAtom = new StringAtom("VerticalCrosshairMode");
		/// <summary>
		/// TwoAtom through EightAtom complete the consecutive run; with ZeroAtom and OneAtom there
		/// are nine integer atoms, one for each value from 0 to 8, and none for any larger number.
		/// </summary>
		public static IntegerAtom TwoAtom = new IntegerAtom(2L);
		public static IntegerAtom ThreeAtom = new IntegerAtom(3L);
		public static IntegerAtom FourAtom = new IntegerAtom(4L);
		public static IntegerAtom FiveAtom = new IntegerAtom(5L);
		public static IntegerAtom SixAtom = new IntegerAtom(6L);
		public static IntegerAtom SevenAtom = new IntegerAtom(7L);
		public static IntegerAtom EightAtom = new IntegerAtom(8L);
		/// <summary>
		/// Plot and CWPlot, PointStyle and CWPointStyles, SnapMode and CWCursorSnapModes are
		/// declared in pairs of a plain member name followed by a CW-prefixed type name.
		/// </summary>
		public static StringAtom PlotAtom = new StringAtom("Plot");
		public static StringAtom CWPlotAtom = new StringAtom("CWPlot");
		public static StringAtom PointStyleAtom = new StringAtom("PointStyle");
		public static StringAtom CWPointStylesAtom = new StringAtom("CWPointStyles");
		public static StringAtom SnapModeAtom = new StringAtom("SnapMode");
		public static StringAtom CWCursorSnapModesAtom = new StringAtom("CWCursorSnapModes");
		/// <summary>
		/// Tag, XPosition, YPosition, MoveCursor and Enabled are bare member names with no type
		/// prefix, so the text alone does not say which type owns the member.
		/// </summary>
		public static StringAtom TagAtom = new StringAtom("Tag");
		public static StringAtom XPositionAtom = new StringAtom("XPosition");
		public static StringAtom YPositionAtom = new StringAtom("YPosition");
		public static StringAtom MoveCursorAtom = new StringAtom("MoveCursor");
		public static StringAtom EnabledAtom = new StringAtom("Enabled");
		public static StringAtom CWGraphTypeAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
		/// <summary>
		/// Each plain collection name has a CW-prefixed counterpart: Cursors with CWCursors, YAxes
		/// with CWAxes, Annotations with CWAnnotations and Plots with CWPlots.
		/// </summary>
		public static StringAtom CWCursorsAtom = new StringAtom("CWCursors");
		public static StringAtom YAxesAtom = new StringAtom("YAxes");
		public static StringAtom CWAxesAtom = new StringAtom("CWAxes");
		public static StringAtom AnnotationsAtom = new StringAtom("Annotations");
		public static StringAtom CWAnnotationsAtom = new StringAtom("CWAnnotations");
		public static StringAtom PlotsAtom = new StringAtom("Plots");
		public static StringAtom CWPlotsAtom = new StringAtom("CWPlots");
		/// <summary>
		/// Caption, CaptionForeColor, CausesValidation, HistoryCapacity, ClearData and ToImage are
		/// bare member names; none carries a dot or a type prefix.
		/// </summary>
		public static StringAtom CaptionAtom = new StringAtom("Caption");
		public static StringAtom CaptionForeColorAtom = new StringAtom("CaptionForeColor");
		public static StringAtom CausesValidationAtom = new StringAtom("CausesValidation");
		public static StringAtom HistoryCapacityAtom = new StringAtom("HistoryCapacity");
		public static StringAtom ClearDataAtom = new StringAtom("ClearData");
		public static StringAtom ToImageAtom = new StringAtom("ToImage");
		/// <summary>
		/// BackColor, PlotAreaColor and PlotAreaImage are followed by StdPicture, one of three
		/// type-like names here, with StdFont and OLE_COLOR, that have neither a namespace nor a CW
		/// prefix.
		/// </summary>
		public static StringAtom BackColorAtom = new StringAtom("BackColor");
		public static StringAtom PlotAreaColorAtom = new StringAtom("PlotAreaColor");
		public static StringAtom PlotAreaImageAtom = new StringAtom("PlotAreaImage");
		public static StringAtom StdPictureAtom = new StringAtom("StdPicture");
		public static StringAtom InteractionModeAtom = new StringAtom("InteractionMode");
		public static StringAtom CWGraphTrackModesAtom = new StringAtom("CWGraphTrackModes");
		/// <summary>
		/// PlotXYAppend and PlotYAppend differ from PlotXY and PlotY only by the Append suffix, so
		/// each of the four method names is its own atom text.
		/// </summary>
		public static StringAtom PlotXYAppendAtom = new StringAtom("PlotXYAppend");
		public static StringAtom PlotYAppendAtom = new StringAtom("PlotYAppend");
		public static StringAtom PlotXYAtom = new StringAtom("PlotXY");
		public static StringAtom PlotYAtom = new StringAtom("PlotY");
		/// <summary>
		/// XYPlotTypeAtom is the qualified XYPlot type; BasePlot, BaseYValue and FillBase that
		/// follow are plain members, while FillBasePlotAtom and FillBaseXValueAtom hold qualified
		/// members of the XYPlotFillBase type.
		/// </summary>
		public static StringAtom XYPlotTypeAtom = new StringAtom("NationalInstruments.UI.XYPlot");
		public static StringAtom BasePlotAtom = new StringAtom("BasePlot");
		public static StringAtom BaseYValueAtom = new StringAtom("BaseYValue");
		public static StringAtom FillBaseAtom = new StringAtom("FillBase");
		public static StringAtom FillBasePlotAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
		public static StringAtom FillBaseXValueAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
		/// <summary>
		/// LineColor, LineStyle, LineStep, LineToBaseColor and LineWidth are plain names, while
		/// CWLineStylesAtom holds the CW type name and LineStepNoneAtom and LineStepXYStepAtom hold
		/// qualified LineStep members.
		/// </summary>
		public static StringAtom LineColorAtom = new StringAtom("LineColor");
		public static StringAtom LineStyleAtom = new StringAtom("LineStyle");
		public static StringAtom CWLineStylesAtom = new StringAtom("CWLineStyles");
		public static StringAtom LineStepAtom = new StringAtom("LineStep");
		/// <summary>
		/// These two LineStep members, None and XYStep, are distinct texts from the CWLineStyles
		/// step values declared with the line styles above.
		/// </summary>
		public static StringAtom LineStepNoneAtom = new StringAtom("NationalInstruments.UI.LineStep.None");
		public static StringAtom LineStepXYStepAtom = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
		public static StringAtom LineToBaseColorAtom = new StringAtom("LineToBaseColor");
		public static StringAtom LineWidthAtom = new StringAtom("LineWidth");
		/// <summary>
		/// XAxis and YAxis are single member names, separate from the XAxes and YAxes collection
		/// names, and CWAxis is the matching CW-prefixed type name.
		/// </summary>
		public static StringAtom PointColorAtom = new StringAtom("PointColor");
		public static StringAtom VisibleAtom = new StringAtom("Visible");
		public static StringAtom XAxisAtom = new StringAtom("XAxis");
		public static StringAtom CWAxisAtom = new StringAtom("CWAxis");
		public static StringAtom YAxisAtom = new StringAtom("YAxis");
		/// <summary>
		/// GetYData is a method name and YData a property name; they are two atoms although both
		/// texts end in YData.
		/// </summary>
		public static StringAtom GetYDataAtom = new StringAtom("GetYData");
		public static StringAtom YDataAtom = new StringAtom("YData");
		/// <summary>
		/// YAxisCollectionAtom and YAxisTypeAtom hold qualified type names, with the plain Add
		/// method name declared between them.
		/// </summary>
		public static StringAtom YAxisCollectionAtom = new StringAtom("NationalInstruments.UI.YAxisCollection");
		public static StringAtom AddAtom = new StringAtom("Add");
		public static StringAtom YAxisTypeAtom = new StringAtom("NationalInstruments.UI.YAxis");
		public static StringAtom AxesAtom = new StringAtom("Axes");
		/// <summary>
		/// firstAxis is the only member-style text here that starts with a lower-case letter; it is
		/// stored exactly as written.
		/// </summary>
		public static StringAtom FirstAxisAtom = new StringAtom("firstAxis");
		public static StringAtom XAxesAtom = new StringAtom("XAxes");
		public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// MajorDivisions.LabelFormat is a two-segment property path rather than a single name;
		/// MajorDivisionsAtom further down holds only the first segment.
		/// </summary>
		public static StringAtom MajorDivisionsLabelFormatAtom = new StringAtom("MajorDivisions.LabelFormat");
		/// <summary>
		/// PercentAtom holds one character, the percent sign, while QuotedPercentAtom holds three,
		/// the percent sign wrapped in single quotes; the quotes are part of the text, so the two
		/// atoms never hold equal strings.
		/// </summary>
		public static StringAtom PercentAtom = new StringAtom("%");
		public static StringAtom QuotedPercentAtom = new StringAtom("'%'");
		/// <summary>
		/// FormatString is a qualified type name, and FormatStringNumericAtom is a qualified member
		/// of the separate FormatStringMode type; the two prefixes differ by the Mode suffix.
		/// </summary>
		public static StringAtom FormatStringAtom = new StringAtom("NationalInstruments.UI.FormatString");
		public static StringAtom FormatStringNumericAtom = new StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
		/// <summary>
		/// ScaleType is a bare property name, and its two values, Logarithmic and Linear, are
		/// qualified members of the ScaleType enum.
		/// </summary>
		public static StringAtom ScaleTypeAtom = new StringAtom("ScaleType");
		public static StringAtom ScaleTypeLogarithmicAtom = new StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
		public static StringAtom ScaleTypeLinearAtom = new StringAtom("NationalInstruments.UI.ScaleType.Linear");
		/// <summary>
		/// match-case! is the only text with a hyphen and a trailing exclamation mark, and it is in
		/// lower case, setting it apart from both the upper-case keys and the type names.
		/// </summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		public static StringAtom ModeAtom = new StringAtom("Mode");
		/// <summary>
		/// Mode is a bare property name; its two values here, AutoScaleLoose and Fixed, are
		/// qualified AxisMode members, and no AxisMode type atom is declared.
		/// </summary>
		public static StringAtom AxisModeAutoScaleLooseAtom = new StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
		public static StringAtom AxisModeFixedAtom = new StringAtom("NationalInstruments.UI.AxisMode.Fixed");
		/// <summary>
		/// CWSlide is a second qualified control name under CWUIControlsLib, alongside CWGraph.
		/// </summary>
		public static StringAtom CWSlideAtom = new StringAtom("CWUIControlsLib.CWSlide");
		/// <summary>
		/// Axis, Range, Maximum, Minimum, Inverted and AutoScaleNow are bare names, with
		/// RangeTypeAtom as the qualified Range type among them, so RangeAtom and RangeTypeAtom
		/// hold different texts.
		/// </summary>
		public static StringAtom AxisAtom = new StringAtom("Axis");
		public static StringAtom RangeAtom = new StringAtom("Range");
		public static StringAtom MaximumAtom = new StringAtom("Maximum");
		public static StringAtom RangeTypeAtom = new StringAtom("NationalInstruments.UI.Range");
		public static StringAtom MinimumAtom = new StringAtom("Minimum");
		public static StringAtom InvertedAtom = new StringAtom("Inverted");
		public static StringAtom AutoScaleNowAtom = new StringAtom("AutoScaleNow");
		public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// CWTicksTypeAtom is the qualified CWTicks class name; the CWTicks atoms that follow are
		/// dotted paths of the short class name plus a property, e.g. 'CWTicks' plus '.Above' gives
		/// the text of CWTicksAboveAtom.
		/// </summary>
		public static StringAtom CWTicksTypeAtom = new StringAtom("CWUIControlsLib.CWTicks");
		public static StringAtom CWTicksAboveAtom = new StringAtom("CWTicks.Above");
		public static StringAtom PositionAtom = new StringAtom("Position");
		/// <summary>
		/// Top, Bottom and TopBottom are qualified XAxisPosition members, and the XAxisPosition
		/// type atom is declared after them; Item sits in the middle as a bare member name.
		/// </summary>
		public static StringAtom XAxisPositionTopAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Top");
		public static StringAtom ItemAtom = new StringAtom("Item");
		public static StringAtom XAxisPositionBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
		public static StringAtom XAxisPositionTopBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
		public static StringAtom XAxisPositionAtom = new StringAtom("NationalInstruments.UI.XAxisPosition");
		public static StringAtom CWTicksBelowAtom = new StringAtom("CWTicks.Below");
		public static StringAtom CWTicksLeftAtom = new StringAtom("CWTicks.Left");
		/// <summary>
		/// Y axis positions mirror the X group with Left, Right and LeftRight, again followed by
		/// their type atom.
		/// </summary>
		public static StringAtom YAxisPositionLeftAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Left");
		public static StringAtom YAxisPositionRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Right");
		public static StringAtom YAxisPositionLeftRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
		public static StringAtom YAxisPositionAtom = new StringAtom("NationalInstruments.UI.YAxisPosition");
		public static StringAtom CWTicksRightAtom = new StringAtom("CWTicks.Right");
		/// <summary>
		/// Tick and grid settings come as CWTicks paths declared next to plain names: MajorTicks
		/// and MinorTicks beside MajorDivisions, MinorDivisions and TickVisible, and the tick and
		/// grid colour paths beside TickColor and GridColor.
		/// </summary>
		public static StringAtom CWTicksMajorTicksAtom = new StringAtom("CWTicks.MajorTicks");
		public static StringAtom MajorDivisionsAtom = new StringAtom("MajorDivisions");
		public static StringAtom TickVisibleAtom = new StringAtom("TickVisible");
		public static StringAtom CWTicksMinorTicksAtom = new StringAtom("CWTicks.MinorTicks");
		public static StringAtom MinorDivisionsAtom = new StringAtom("MinorDivisions");
		public static StringAtom CWTicksMajorTickColorAtom = new StringAtom("CWTicks.MajorTickColor");
		public static StringAtom TickColorAtom = new StringAtom("TickColor");
		/// <summary>
		/// OLE_COLOR keeps its underscore and upper case and has no namespace, like StdPicture and
		/// StdFont.
		/// </summary>
		public static StringAtom OleColorAtom = new StringAtom("OLE_COLOR");
		public static StringAtom CWTicksMinorTickColorAtom = new StringAtom("CWTicks.MinorTickColor");
		public static StringAtom CWTicksMajorGridAtom = new StringAtom("CWTicks.MajorGrid");
		public static StringAtom GridVisibleAtom = new StringAtom("GridVisible");
		public static StringAtom CWTicksMinorGridAtom = new StringAtom("CWTicks.MinorGrid");
		public static StringAtom CWTicksMajorGridColorAtom = new StringAtom("CWTicks.MajorGridColor");
		public static StringAtom GridColorAtom = new StringAtom("GridColor");
		public static StringAtom CWTicksMinorGridColorAtom = new StringAtom("CWTicks.MinorGridColor");
		/// <summary>
		/// The CWTicks division paths (MajorDivisions, MinorDivisions, AutoDivisions and the two
		/// UnitsInterval paths) sit beside AutoMajorDivisionFrequency, AutoMinorDivisionFrequency,
		/// AutoSpacing and Interval.
		/// </summary>
		public static StringAtom CWTicksMajorDivisionsAtom = new StringAtom("CWTicks.MajorDivisions");
		public static StringAtom AutoMajorDivisionFrequencyAtom = new StringAtom("AutoMajorDivisionFrequency");
		public static StringAtom IntervalAtom = new StringAtom("Interval");
		public static StringAtom CWTicksMinorDivisionsAtom = new StringAtom("CWTicks.MinorDivisions");
		public static StringAtom AutoMinorDivisionFrequencyAtom = new StringAtom("AutoMinorDivisionFrequency");
		public static StringAtom CWTicksAutoDivisionsAtom = new StringAtom("CWTicks.AutoDivisions");
		public static StringAtom AutoSpacingAtom = new StringAtom("AutoSpacing");
		public static StringAtom CWTicksMajorUnitsIntervalAtom = new StringAtom("CWTicks.MajorUnitsInterval");
		public static StringAtom CWTicksMinorUnitsIntervalAtom = new StringAtom("CWTicks.MinorUnitsInterval");
		/// <summary>
		/// XYAnnotationCollection and XYPointAnnotation are qualified types, CWAnnotation a short
		/// name, and CWArrowTypeAtom and CWAnnotationTypeAtom the qualified CWUIControlsLib class
		/// names.
		/// </summary>
		public static StringAtom XYAnnotationCollectionAtom = new StringAtom("NationalInstruments.UI.XYAnnotationCollection");
		public static StringAtom XYPointAnnotationAtom = new StringAtom("NationalInstruments.UI.XYPointAnnotation");
		public static StringAtom CWAnnotationAtom = new StringAtom("CWAnnotation");
		public static StringAtom CWArrowTypeAtom = new StringAtom("CWUIControlsLib.CWArrow");
		public static StringAtom CWAnnotationTypeAtom = new StringAtom("CWUIControlsLib.CWAnnotation");
		/// <summary>
		/// Each plain arrow name sits next to a CWArrow path: ArrowColor by CWArrow.Color,
		/// ArrowHeadStyle by CWArrow.HeadStyle, ArrowLineStyle by CWArrow.LineStyle, ArrowVisible
		/// by CWArrow.Visible and ArrowLineWidth by CWArrow.Width; CWArrow.TailStyle has no plain
		/// name beside it.
		/// </summary>
		public static StringAtom ArrowAtom = new StringAtom("Arrow");
		public static StringAtom ArrowColorAtom = new StringAtom("ArrowColor");
		public static StringAtom CWArrowColorAtom = new StringAtom("CWArrow.Color");
		public static StringAtom ArrowHeadStyleAtom = new StringAtom("ArrowHeadStyle");
		public static StringAtom CWArrowHeadStyleAtom = new StringAtom("CWArrow.HeadStyle");
		public static StringAtom CWArrowHeadStylesAtom = new StringAtom("CWArrowHeadStyles");
		public static StringAtom ArrowLineStyleAtom = new StringAtom("ArrowLineStyle");
		public static StringAtom CWArrowLineStyleAtom = new StringAtom("CWArrow.LineStyle");
		public static StringAtom CWArrowTailStyleAtom = new StringAtom("CWArrow.TailStyle");
		public static StringAtom ArrowVisibleAtom = new StringAtom("ArrowVisible");
		public static StringAtom CWArrowVisibleAtom = new StringAtom("CWArrow.Visible");
		public static StringAtom ArrowLineWidthAtom = new StringAtom("ArrowLineWidth");
		public static StringAtom CWArrowWidthAtom = new StringAtom("CWArrow.Width");
		/// <summary>
		/// CWCaption is the qualified class name; the Caption paths that follow (Text, Alignment,
		/// XCoordinate, YCoordinate, Angle, Color, Font, SetCoordinates) sit beside plain names
		/// such as CaptionAlignment, XOffset, YOffset, CaptionAngle and CaptionFont.
		/// </summary>
		public static StringAtom CWCaptionAtom = new StringAtom("CWUIControlsLib.CWCaption");
		public static StringAtom CaptionTextAtom = new StringAtom("Caption.Text");
		public static StringAtom CaptionAlignmentAtom = new StringAtom("CaptionAlignment");
		public static StringAtom CaptionAlignmentPathAtom = new StringAtom("Caption.Alignment");
		public static StringAtom XOffsetAtom = new StringAtom("XOffset");
		public static StringAtom YOffsetAtom = new StringAtom("YOffset");
		public static StringAtom CaptionXCoordinateAtom = new StringAtom("Caption.XCoordinate");
		/// <summary>
		/// AnnotationCaptionAlignment is a qualified type name, while AlignmentAtom holds only the
		/// bare word Alignment.
		/// </summary>
		public static StringAtom AnnotationCaptionAlignmentAtom = new StringAtom("NationalInstruments.UI.AnnotationCaptionAlignment");
		public static StringAtom AlignmentAtom = new StringAtom("Alignment");
		public static StringAtom CaptionYCoordinateAtom = new StringAtom("Caption.YCoordinate");
		public static StringAtom CaptionAngleAtom = new StringAtom("CaptionAngle");
		public static StringAtom CaptionAnglePathAtom = new StringAtom("Caption.Angle");
		public static StringAtom CaptionColorPathAtom = new StringAtom("Caption.Color");
		public static StringAtom CaptionFontAtom = new StringAtom("CaptionFont");
		public static StringAtom CaptionFontPathAtom = new StringAtom("Caption.Font");
		/// <summary>
		/// StdFont, like StdPicture, has no namespace prefix.
		/// </summary>
		public static StringAtom StdFontAtom = new StringAtom("StdFont");
		/// <summary>
		/// SetCaptionPosition is a single method name, while CaptionSetCoordinatesAtom holds the
		/// dotted path Caption.SetCoordinates; the two texts differ in both wording and the dot.
		/// </summary>
		public static StringAtom SetCaptionPositionAtom = new StringAtom("SetCaptionPosition");
		public static StringAtom CaptionSetCoordinatesAtom = new StringAtom("Caption.SetCoordinates");
	}
}
