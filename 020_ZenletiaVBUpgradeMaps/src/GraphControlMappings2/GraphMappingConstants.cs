/*
 * Holds a fixed set of string and integer atoms from the Kablok s-expression parser types. Each
 * atom is created once and reached by name through a static field. The string atoms are of four
 * kinds: bare member and type names, qualified legacy enum values written as type, dot, member,
 * qualified names under NationalInstruments.UI or System.Windows.Forms, and a few upper-case keys
 * at the end. Every field is public and static but not readonly, so all readers share one object
 * per field and any reassignment is seen everywhere.
 */
namespace Zenletia.VBUpgrade.Maps.GraphControlMappings2
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using System;

	/// <summary>
	/// Instances carry no fields of their own, and static fields are not part of an object's
	/// serialized form, so serializing an instance records none of these atoms.
	/// </summary>
	[Serializable]
	public class GraphMappingConstants
	{
		/// <summary>
		/// The constructor does nothing: all data lives in static fields, so no instance is needed
		/// to reach any atom, and creating one neither copies nor resets the shared values.
		/// </summary>
		public GraphMappingConstants()
		{
		}
		/// <summary>
		/// Field initializers run once, top to bottom in declaration order, during type
		/// initialization. With no static constructor the runtime may run them at any point before
		/// the first static field access, and no initializer reads another field, so their order
		/// does not matter.
		/// </summary>
		public static StringAtom EmptyValueAtom = new StringAtom("");
		/// <summary>
		/// Each CompoundSlot field starts as null and is not assigned anywhere in this class, so
		/// any code that reads one must allow for null until some other code stores a Compound
		/// there.
		/// </summary>
		public static Compound CompoundSlot1 = null;
		/// <summary>
		/// PlotXYName and PlotYName, and PlotYAppendName and PlotXYAppendName below, hold bare
		/// method names as plain text with no type prefix, unlike the qualified enum values further
		/// down.
		/// </summary>
		public static StringAtom PlotXYName = new StringAtom("PlotXY");
		public static Compound CompoundSlot2 = null;
		public static StringAtom PlotYName = new StringAtom("PlotY");
		public static Compound CompoundSlot3 = null;
		public static Compound CompoundSlot4 = null;
		/// <summary>
		/// Holds the bare enum type name; the qualified track-mode values further down, such as
		/// AllEventsMode, start with exactly this text followed by a dot and a member name.
		/// </summary>
		public static StringAtom CWGraphTrackModesName = new StringAtom("CWGraphTrackModes");
		public static Compound CompoundSlot5 = null;
		public static StringAtom PlotYAppendName = new StringAtom("PlotYAppend");
		public static Compound CompoundSlot6 = null;
		public static StringAtom PlotXYAppendName = new StringAtom("PlotXYAppend");
		public static Compound CompoundSlot7 = null;
		/// <summary>
		/// InteractionModeName holds a bare property name; the qualified values it is grouped with
		/// appear further down as GraphInteractionModesTypeName and its members.
		/// </summary>
		public static StringAtom InteractionModeName = new StringAtom("InteractionMode");
		public static Compound CompoundSlot8 = null;
		/// <summary>
		/// StdPictureName holds a bare type name. It sits among the image and colour names
		/// (PlotAreaImage, PlotAreaColor, BackColor, ToImage) that follow it.
		/// </summary>
		public static StringAtom StdPictureName = new StringAtom("StdPicture");
		public static Compound CompoundSlot9 = null;
		public static StringAtom PlotAreaImageName = new StringAtom("PlotAreaImage");
		public static Compound CompoundSlot10 = null;
		public static StringAtom PlotAreaColorName = new StringAtom("PlotAreaColor");
		public static Compound CompoundSlot11 = null;
		public static StringAtom BackColorName = new StringAtom("BackColor");
		public static Compound CompoundSlot12 = null;
		public static StringAtom ToImageName = new StringAtom("ToImage");
		public static Compound CompoundSlot13 = null;
		/// <summary>
		/// ClearDataName and HistoryCapacityName are further bare member names, stored without any
		/// owning type.
		/// </summary>
		public static StringAtom ClearDataName = new StringAtom("ClearData");
		public static Compound CompoundSlot14 = null;
		public static StringAtom HistoryCapacityName = new StringAtom("HistoryCapacity");
		public static Compound CompoundSlot15 = null;
		public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
		public static Compound CompoundSlot16 = null;
		/// <summary>
		/// CaptionForeColorName and CaptionName differ only by a suffix; each is a separate atom
		/// holding its own text.
		/// </summary>
		public static StringAtom CaptionForeColorName = new StringAtom("CaptionForeColor");
		public static Compound CompoundSlot17 = null;
		public static StringAtom CaptionName = new StringAtom("Caption");
		public static Compound CompoundSlot18 = null;
		/// <summary>
		/// CW-prefixed collection type names (CWPlots, CWAnnotations, CWAxes, CWCursors) sit beside
		/// unprefixed member names (Plots, Annotations, YAxes); each spelling is its own atom.
		/// </summary>
		public static StringAtom CWPlotsName = new StringAtom("CWPlots");
		public static Compound CompoundSlot19 = null;
		public static StringAtom PlotsName = new StringAtom("Plots");
		public static Compound CompoundSlot20 = null;
		public static StringAtom CWAnnotationsName = new StringAtom("CWAnnotations");
		public static Compound CompoundSlot21 = null;
		public static StringAtom AnnotationsName = new StringAtom("Annotations");
		public static Compound CompoundSlot22 = null;
		public static StringAtom CWAxesName = new StringAtom("CWAxes");
		public static Compound CompoundSlot23 = null;
		public static StringAtom YAxesName = new StringAtom("YAxes");
		public static Compound CompoundSlot24 = null;
		public static StringAtom CWCursorsName = new StringAtom("CWCursors");
		public static Compound CompoundSlot25 = null;
		/// <summary>
		/// Holds a three-part dotted name ending in CWGraph under UpgradeHelpers.CWUIControls. It
		/// is a different atom from CWGraphLibraryPath, which names CWGraph under CWUIControlsLib
		/// instead.
		/// </summary>
		public static StringAtom CWGraphControlPath = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
		public static Compound CompoundSlot26 = null;
		public static StringAtom EnabledName = new StringAtom("Enabled");
		public static Compound CompoundSlot27 = null;
		/// <summary>
		/// MoveCursorName, YPositionName, XPositionName and TagName are bare member names with no
		/// owning type in their text.
		/// </summary>
		public static StringAtom MoveCursorName = new StringAtom("MoveCursor");
		public static Compound CompoundSlot28 = null;
		public static StringAtom YPositionName = new StringAtom("YPosition");
		public static Compound CompoundSlot29 = null;
		public static StringAtom XPositionName = new StringAtom("XPosition");
		public static Compound CompoundSlot30 = null;
		public static StringAtom TagName = new StringAtom("Tag");
		public static Compound CompoundSlot31 = null;
		/// <summary>
		/// CWCursorSnapModesName is the bare type name that starts the qualified values
		/// CWSnapNearestYForFixedXMode and CWSnapAnchoredToPointMode, each written as this text, a
		/// dot and a member.
		/// </summary>
		public static StringAtom CWCursorSnapModesName = new StringAtom("CWCursorSnapModes");
		public static Compound CompoundSlot32 = null;
		public static StringAtom SnapModeName = new StringAtom("SnapMode");
		public static Compound CompoundSlot33 = null;
		public static StringAtom CWPointStylesName = new StringAtom("CWPointStyles");
		public static Compound CompoundSlot34 = null;
		/// <summary>
		/// Named as a key but holds the same text, "PointStyle", as the last dotted segment of
		/// PointStyleTypeName. The two are still separate atoms.
		/// </summary>
		public static StringAtom PointStyleKey = new StringAtom("PointStyle");
		public static Compound CompoundSlot35 = null;
		/// <summary>
		/// CWPlotName and PlotName are singular forms of the collection names CWPlotsName and
		/// PlotsName held above.
		/// </summary>
		public static StringAtom CWPlotName = new StringAtom("CWPlot");
		public static Compound CompoundSlot36 = null;
		public static StringAtom PlotName = new StringAtom("Plot");
		public static Compound CompoundSlot37 = null;
		/// <summary>
		/// The integer atoms are built from long literals (8L down to 2L here, then 0L and 1L
		/// later). Each holds its number as a 64-bit value rather than an int.
		/// </summary>
		public static IntegerAtom EightValue = new IntegerAtom(8L);
		public static Compound CompoundSlot38 = null;
		public static IntegerAtom SevenValue = new IntegerAtom(7L);
		public static Compound CompoundSlot39 = null;
		public static IntegerAtom SixValue = new IntegerAtom(6L);
		public static Compound CompoundSlot40 = null;
		public static IntegerAtom FiveValue = new IntegerAtom(5L);
		public static Compound CompoundSlot41 = null;
		public static IntegerAtom FourValue = new IntegerAtom(4L);
		public static Compound CompoundSlot42 = null;
		public static IntegerAtom ThreeValue = new IntegerAtom(3L);
		public static Compound CompoundSlot43 = null;
		public static IntegerAtom TwoValue = new IntegerAtom(2L);
		public static Compound CompoundSlot44 = null;
		/// <summary>
		/// VerticalCrosshairModeName and HorizontalCrosshairModeName are bare property names; the
		/// crosshair values they are grouped with come later in the bare cw-prefixed form.
		/// </summary>
		public static StringAtom VerticalCrosshairModeName = new StringAtom("VerticalCrosshairMode");
		public static Compound CompoundSlot45 = null;
		public static StringAtom HorizontalCrosshairModeName = new StringAtom("HorizontalCrosshairMode");
		public static Compound CompoundSlot46 = null;
		/// <summary>
		/// ZeroValue is declared apart from the run of 8 down to 2, and OneValue comes later still.
		/// Declaration order has no effect on the values, since each initializer only builds its
		/// own atom.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static Compound CompoundSlot47 = null;
		/// <summary>
		/// CrosshairStyleName, ColorName and CountName are further bare member names with no owning
		/// type.
		/// </summary>
		public static StringAtom CrosshairStyleName = new StringAtom("CrosshairStyle");
		public static Compound CompoundSlot48 = null;
		public static StringAtom ColorName = new StringAtom("Color");
		public static Compound CompoundSlot49 = null;
		public static StringAtom CountName = new StringAtom("Count");
		public static Compound CompoundSlot50 = null;
		/// <summary>
		/// ClearName, RemoveAtName and RemoveName are collection method names kept as separate
		/// atoms. "RemoveAt" is not built from "Remove", so each must be changed on its own.
		/// </summary>
		public static StringAtom ClearName = new StringAtom("Clear");
		public static Compound CompoundSlot51 = null;
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		public static Compound CompoundSlot52 = null;
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static Compound CompoundSlot53 = null;
		/// <summary>
		/// CWCursorName is the singular form of CWCursorsName above.
		/// </summary>
		public static StringAtom CWCursorName = new StringAtom("CWCursor");
		public static Compound CompoundSlot54 = null;
		/// <summary>
		/// Holds the library name that is also the first dotted segment of CWGraphLibraryPath: that
		/// value is this text followed by ".CWGraph".
		/// </summary>
		public static StringAtom CWUIControlsLibName = new StringAtom("CWUIControlsLib");
		public static Compound CompoundSlot55 = null;
		public static StringAtom RemoveName = new StringAtom("Remove");
		public static Compound CompoundSlot56 = null;
		/// <summary>
		/// XYCursorTypeName and XYCursorCollectionTypeName are fully qualified under
		/// NationalInstruments.UI, unlike the bare CWCursor names above.
		/// </summary>
		public static StringAtom XYCursorTypeName = new StringAtom("NationalInstruments.UI.XYCursor");
		public static Compound CompoundSlot57 = null;
		/// <summary>
		/// AddCursorName and CursorsName are bare member names again, placed between the two
		/// qualified type names.
		/// </summary>
		public static StringAtom AddCursorName = new StringAtom("AddCursor");
		public static Compound CompoundSlot58 = null;
		public static StringAtom CursorsName = new StringAtom("Cursors");
		public static Compound CompoundSlot59 = null;
		/// <summary>
		/// Holds CWUIControlsLib.CWGraph, which is CWUIControlsLibName plus ".CWGraph". It differs
		/// from CWGraphControlPath, whose text ends in the same CWGraph segment under another
		/// prefix.
		/// </summary>
		public static StringAtom CWGraphLibraryPath = new StringAtom("CWUIControlsLib.CWGraph");
		public static Compound CompoundSlot60 = null;
		public static StringAtom XYCursorCollectionTypeName = new StringAtom("NationalInstruments.UI.XYCursorCollection");
		public static Compound CompoundSlot61 = null;
		/// <summary>
		/// From here on, legacy values (type, dot, cw-prefixed member) are interleaved with fully
		/// qualified target values. For example, ZoomRectYWithUndoMode is "CWGraphTrackModes." plus
		/// "cwGTrackZoomRectYWithUndo", and ZoomYMode is GraphInteractionModesTypeName plus
		/// ".ZoomY".
		/// </summary>
		public static StringAtom ZoomRectYWithUndoMode = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
		public static Compound CompoundSlot62 = null;
		public static StringAtom ZoomYMode = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		public static Compound CompoundSlot63 = null;
		public static StringAtom ZoomRectXYWithUndoMode = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
		public static Compound CompoundSlot64 = null;
		public static StringAtom ZoomAroundPointMode = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		public static Compound CompoundSlot65 = null;
		public static StringAtom ZoomXMode = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		public static Compound CompoundSlot66 = null;
		public static StringAtom ZoomRectPropWithUndoMode = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
		public static Compound CompoundSlot67 = null;
		public static StringAtom ZoomRectPropMode = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
		public static Compound CompoundSlot68 = null;
		public static StringAtom PlotAreaEventsMode = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		public static Compound CompoundSlot69 = null;
		/// <summary>
		/// PanYMode, PanXMode, DragCursorMode and DragAnnotationCaptionMode each repeat the full
		/// GraphInteractionModes prefix in their own text rather than joining it at run time.
		/// </summary>
		public static StringAtom PanYMode = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
		public static Compound CompoundSlot70 = null;
		public static StringAtom PanXMode = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
		public static Compound CompoundSlot71 = null;
		public static StringAtom DragCursorMode = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		public static Compound CompoundSlot72 = null;
		public static StringAtom DragAnnotationCaptionMode = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		public static Compound CompoundSlot73 = null;
		public static StringAtom AllEventsMode = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
		public static Compound CompoundSlot74 = null;
		/// <summary>
		/// Holds the shared prefix of every NationalInstruments.UI.GraphInteractionModes value
		/// above, so each of those values is this text, a dot and one member name.
		/// </summary>
		public static StringAtom GraphInteractionModesTypeName = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
		public static Compound CompoundSlot75 = null;
		/// <summary>
		/// The CWLineStyles values carry only the short type name, while the LineStyle values that
		/// follow are fully qualified under NationalInstruments.UI.
		/// </summary>
		public static StringAtom LineStepYXStyle = new StringAtom("CWLineStyles.cwLineStepYX");
		public static Compound CompoundSlot76 = null;
		public static StringAtom LineStepXYStyle = new StringAtom("CWLineStyles.cwLineStepXY");
		public static Compound CompoundSlot77 = null;
		public static StringAtom LineStepCenteredStyle = new StringAtom("CWLineStyles.cwLineStepCentered");
		public static Compound CompoundSlot78 = null;
		public static StringAtom LineSolidStyle = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
		public static Compound CompoundSlot79 = null;
		public static StringAtom LineNoneStyle = new StringAtom("NationalInstruments.UI.LineStyle.None");
		public static Compound CompoundSlot80 = null;
		public static StringAtom LineDotStyle = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
		public static Compound CompoundSlot81 = null;
		public static StringAtom LineDashDotDotStyle = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
		public static Compound CompoundSlot82 = null;
		public static StringAtom LineDashDotStyle = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		public static Compound CompoundSlot83 = null;
		public static StringAtom LineDashStyle = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
		public static Compound CompoundSlot84 = null;
		/// <summary>
		/// Worked example: LineDashStyle's text is this type name followed by ".Dash". The same
		/// holds for Solid, None, Dot, DashDotDot and DashDot above.
		/// </summary>
		public static StringAtom LineStyleTypeName = new StringAtom("NationalInstruments.UI.LineStyle");
		public static Compound CompoundSlot85 = null;
		/// <summary>
		/// The arrow styles mix NationalInstruments.UI.ArrowStyle values with CWArrowHeadStyles
		/// values (cwArrowHeadSolid, cwArrowHeadLine); ArrowStyleTypeName, the common prefix of the
		/// former, comes last.
		/// </summary>
		public static StringAtom ArrowSolidStealthStyle = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		public static Compound CompoundSlot86 = null;
		public static StringAtom ArrowHeadSolidStyle = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		public static Compound CompoundSlot87 = null;
		public static StringAtom ArrowSolidRoundStyle = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
		public static Compound CompoundSlot88 = null;
		public static StringAtom ArrowNoneStyle = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
		public static Compound CompoundSlot89 = null;
		public static StringAtom ArrowHeadLineStyle = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		public static Compound CompoundSlot90 = null;
		public static StringAtom ArrowSolidDiamondStyle = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		public static Compound CompoundSlot91 = null;
		public static StringAtom ArrowStyleTypeName = new StringAtom("NationalInstruments.UI.ArrowStyle");
		public static Compound CompoundSlot92 = null;
		/// <summary>
		/// These six crosshair atoms hold bare cw-prefixed member names with no type prefix, unlike
		/// the other legacy values. A comparison against them only succeeds for text written in
		/// that bare form.
		/// </summary>
		public static StringAtom CrosshairMinorXMajorYMode = new StringAtom("cwCrosshairMinorXMajorY");
		public static Compound CompoundSlot93 = null;
		public static StringAtom CrosshairMajorYMode = new StringAtom("cwCrosshairMajorY");
		public static Compound CompoundSlot94 = null;
		public static StringAtom CrosshairMajorXMinorYMode = new StringAtom("cwCrosshairMajorXMinorY");
		public static Compound CompoundSlot95 = null;
		public static StringAtom CrosshairMinorYMode = new StringAtom("cwCrosshairMinorY");
		public static Compound CompoundSlot96 = null;
		public static StringAtom CrosshairMajorXMode = new StringAtom("cwCrosshairMajorX");
		public static Compound CompoundSlot97 = null;
		public static StringAtom CrosshairMinorXMode = new StringAtom("cwCrosshairMinorX");
		public static Compound CompoundSlot98 = null;
		/// <summary>
		/// The CursorCrosshairMode values (None, FullLength, Custom) are fully qualified;
		/// CursorCrosshairModeTypeName after them holds their common prefix.
		/// </summary>
		public static StringAtom CursorCrosshairNoneMode = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		public static Compound CompoundSlot99 = null;
		public static StringAtom CursorCrosshairFullLengthMode = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static Compound CompoundSlot100 = null;
		public static StringAtom CursorCrosshairCustomMode = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
		public static Compound CompoundSlot101 = null;
		public static StringAtom CursorCrosshairModeTypeName = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
		public static Compound CompoundSlot102 = null;
		/// <summary>
		/// The snap modes interleave NationalInstruments.UI.CursorSnapMode values (ToPlot,
		/// NearestPoint, Fixed, Floating) with the two CWCursorSnapModes legacy values.
		/// </summary>
		public static StringAtom SnapToPlotMode = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		public static Compound CompoundSlot103 = null;
		public static StringAtom CWSnapNearestYForFixedXMode = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		public static Compound CompoundSlot104 = null;
		public static StringAtom SnapNearestPointMode = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		public static Compound CompoundSlot105 = null;
		public static StringAtom SnapFixedMode = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static Compound CompoundSlot106 = null;
		public static StringAtom SnapFloatingMode = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		public static Compound CompoundSlot107 = null;
		public static StringAtom CWSnapAnchoredToPointMode = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		public static Compound CompoundSlot108 = null;
		/// <summary>
		/// Holds the common prefix of the four CursorSnapMode values above; each of them is this
		/// text followed by a dot and a member.
		/// </summary>
		public static StringAtom CursorSnapModeTypeName = new StringAtom("NationalInstruments.UI.CursorSnapMode");
		public static Compound CompoundSlot109 = null;
		/// <summary>
		/// The point styles are the longest interleaved run: CWPointStyles legacy members next to
		/// NationalInstruments.UI.PointStyle values, with no fixed one-to-one order between the two
		/// kinds.
		/// </summary>
		public static StringAtom CWPointXStyle = new StringAtom("CWPointStyles.cwPointX");
		public static Compound CompoundSlot110 = null;
		public static StringAtom PointSolidSquareStyle = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
		public static Compound CompoundSlot111 = null;
		public static StringAtom PointSolidDiamondStyle = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
		public static Compound CompoundSlot112 = null;
		public static StringAtom PointSolidCircleStyle = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
		public static Compound CompoundSlot113 = null;
		public static StringAtom CWPointSmallXStyle = new StringAtom("CWPointStyles.cwPointSmallX");
		public static Compound CompoundSlot114 = null;
		public static StringAtom CWPointSmallSolidSquareStyle = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
		public static Compound CompoundSlot115 = null;
		public static StringAtom CWPointSmallEmptySquareStyle = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
		public static Compound CompoundSlot116 = null;
		public static StringAtom CWPointSmallCrossStyle = new StringAtom("CWPointStyles.cwPointSmallCross");
		public static Compound CompoundSlot117 = null;
		public static StringAtom CWPointSimpleDotStyle = new StringAtom("CWPointStyles.cwPointSimpleDot");
		public static Compound CompoundSlot118 = null;
		public static StringAtom PointNoneStyle = new StringAtom("NationalInstruments.UI.PointStyle.None");
		public static Compound CompoundSlot119 = null;
		public static StringAtom CWPointEmptySquareWithXStyle = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
		public static Compound CompoundSlot120 = null;
		public static StringAtom CWPointEmptySquareWithCrossStyle = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
		public static Compound CompoundSlot121 = null;
		public static StringAtom PointEmptySquareStyle = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
		public static Compound CompoundSlot122 = null;
		public static StringAtom PointEmptyDiamondStyle = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
		public static Compound CompoundSlot123 = null;
		public static StringAtom PointEmptyCircleStyle = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
		public static Compound CompoundSlot124 = null;
		public static StringAtom CWPointDottedSolidSquareStyle = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
		public static Compound CompoundSlot125 = null;
		public static StringAtom CWPointDottedSolidCircleStyle = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
		public static Compound CompoundSlot126 = null;
		public static StringAtom CWPointDottedEmptySquareStyle = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
		public static Compound CompoundSlot127 = null;
		public static StringAtom CWPointDottedEmptyCircleStyle = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
		public static Compound CompoundSlot128 = null;
		public static StringAtom PointCrossStyle = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
		public static Compound CompoundSlot129 = null;
		public static StringAtom CWPointBoldXStyle = new StringAtom("CWPointStyles.cwPointBoldX");
		public static Compound CompoundSlot130 = null;
		public static StringAtom CWPointBoldCrossStyle = new StringAtom("CWPointStyles.cwPointBoldCross");
		public static Compound CompoundSlot131 = null;
		public static StringAtom CWPointAsteriskStyle = new StringAtom("CWPointStyles.cwPointAsterisk");
		public static Compound CompoundSlot132 = null;
		/// <summary>
		/// Holds the prefix shared by every NationalInstruments.UI.PointStyle value above; for
		/// example, PointCrossStyle is this text followed by ".Cross".
		/// </summary>
		public static StringAtom PointStyleTypeName = new StringAtom("NationalInstruments.UI.PointStyle");
		public static Compound CompoundSlot133 = null;
		/// <summary>
		/// CWAlignments legacy values use the cwui member prefix rather than cw. Five of them
		/// appear here before the HorizontalAlignment values.
		/// </summary>
		public static StringAtom CWAlignTopRightValue = new StringAtom("CWAlignments.cwuiTopRight");
		public static Compound CompoundSlot134 = null;
		public static StringAtom CWAlignTopLeftValue = new StringAtom("CWAlignments.cwuiTopLeft");
		public static Compound CompoundSlot135 = null;
		public static StringAtom CWAlignTopCenterValue = new StringAtom("CWAlignments.cwuiTopCenter");
		public static Compound CompoundSlot136 = null;
		public static StringAtom CWAlignBottomRightValue = new StringAtom("CWAlignments.cwuiBottomRight");
		public static Compound CompoundSlot137 = null;
		public static StringAtom CWAlignBottomCenterValue = new StringAtom("CWAlignments.cwuiBottomCenter");
		public static Compound CompoundSlot138 = null;
		/// <summary>
		/// These atoms hold System.Windows.Forms.HorizontalAlignment members, and
		/// HorizontalAlignmentTypeName holds their common prefix, matching the pattern used for the
		/// NationalInstruments.UI types.
		/// </summary>
		public static StringAtom HorizontalAlignmentLeftValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static Compound CompoundSlot139 = null;
		public static StringAtom HorizontalAlignmentRightValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static Compound CompoundSlot140 = null;
		public static StringAtom HorizontalAlignmentCenterValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static Compound CompoundSlot141 = null;
		public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static Compound CompoundSlot142 = null;
		/// <summary>
		/// CWPositions legacy values (cwuiBottom, cwuiTop) follow the same cwui member prefix as
		/// CWAlignments.
		/// </summary>
		public static StringAtom CWPositionBottomValue = new StringAtom("CWPositions.cwuiBottom");
		public static Compound CompoundSlot143 = null;
		public static StringAtom CWPositionTopValue = new StringAtom("CWPositions.cwuiTop");
		public static Compound CompoundSlot144 = null;
		/// <summary>
		/// LeftRightAlignment values come before their type name, as with the other qualified
		/// groups. LeftRightAlignmentTypeName is the last atom followed by a CompoundSlot.
		/// </summary>
		public static StringAtom LeftRightAlignmentRightValue = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		public static Compound CompoundSlot145 = null;
		public static StringAtom LeftRightAlignmentLeftValue = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		public static Compound CompoundSlot146 = null;
		public static StringAtom LeftRightAlignmentTypeName = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		/// <summary>
		/// From here to the end there are no CompoundSlot fields between atoms. The three
		/// BorderStyle values share the prefix held in BorderStyleTypeName further down.
		/// </summary>
		public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		/// <summary>
		/// The upper-case keys (TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC) differ in letter case
		/// from every member name above, so they cannot coincide with any of them under
		/// case-sensitive comparison.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Holds an underscore-led key in mixed case, unlike the upper-case keys around it.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		/// <summary>
		/// BorderStyleTypeName is declared after the keys, apart from its three values, but still
		/// holds their exact common prefix.
		/// </summary>
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// ActiveXToIntrinsicKey is the last initializer to run in declaration order; no other
		/// field depends on it.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
	}
}
