/*
 * Holds a fixed vocabulary of s-expression atoms as public static fields: StringAtom and
 * IntegerAtom values from the Kablok runtime parser's atom namespace. The class has no logic
 * beyond an empty constructor. Each field is built once when the type initializes, and every read
 * returns whatever object the field holds at that moment; the fields are not readonly. The strings
 * fall into several families: dotted member paths such as "Shape.LineWidth", joined names such as
 * "ShapeLineWidth", enum members with a "CW…" prefix, fully qualified "NationalInstruments.UI" and
 * "System.Windows.Forms" names, a few all-capital keywords, and the integers 0 through 8.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.SExpressionMaps
{
    /// <summary>
    /// Serialization of an instance covers instance fields only. This class has none, so a
    /// serialized instance carries no atoms, and static fields are never part of the serialized
    /// state.
    /// </summary>
    [System.Serializable]
    public class SExpressionConstants
    {
        /// <summary>
        /// An instance holds no data, because every member is static. Callers read the atoms
        /// through the type name, so building an object is never needed to reach them.
        /// </summary>
        public SExpressionConstants()
        {
        }

        /// <summary>
        /// Static field initializers run in the order they are written, when the type initializes.
        /// If any StringAtom or IntegerAtom constructor threw, the runtime would raise
        /// TypeInitializationException, and every later read of any field in this class would fail
        /// too. This first group holds plain method-style names with no dot.
        /// </summary>
        public static StringAtom ClearPlotsAtom = new StringAtom("ClearPlots");
        public static StringAtom RemovePlotAtAtom = new StringAtom("RemovePlotAt");
        public static StringAtom AddPlotAtom = new StringAtom("AddPlot");
        /// <summary>
        /// Fields ending in "PathAtom" hold the dotted form, and their neighbours hold the joined
        /// form. For line width the two texts differ only by the dot: "Shape.LineWidth" versus
        /// "ShapeLineWidth".
        /// </summary>
        public static StringAtom ShapeLineWidthPathAtom = new StringAtom("Shape.LineWidth");
        public static StringAtom ShapeLineWidthAtom = new StringAtom("ShapeLineWidth");
        /// <summary>
        /// The naming is not uniform here. This field holds a dotted path but has no "Path" in its
        /// name, and its neighbour changes the word itself: "Shape.YCoordinates" sits beside
        /// "ShapeYOffset", not "ShapeYCoordinates". The X pair below follows the same shape.
        /// </summary>
        public static StringAtom ShapeYCoordinatesAtom = new StringAtom("Shape.YCoordinates");
        public static StringAtom ShapeYOffsetAtom = new StringAtom("ShapeYOffset");
        public static StringAtom ShapeXCoordinatesAtom = new StringAtom("Shape.XCoordinates");
        public static StringAtom ShapeXOffsetAtom = new StringAtom("ShapeXOffset");
        public static StringAtom ShapeLineStylePathAtom = new StringAtom("Shape.LineStyle");
        public static StringAtom ShapeLineStyleAtom = new StringAtom("ShapeLineStyle");
        public static StringAtom ShapeLineColorPathAtom = new StringAtom("Shape.LineColor");
        public static StringAtom ShapeLineColorAtom = new StringAtom("ShapeLineColor");
        /// <summary>
        /// The words shift between neighbours. "Shape.FillVisible" is followed by "ShapeVisible",
        /// which drops "Fill", and "Shape.Color" is followed by "ShapeFillColor", which adds it.
        /// Check the literal text rather than assuming two adjacent fields share words.
        /// </summary>
        public static StringAtom ShapeFillVisiblePathAtom = new StringAtom("Shape.FillVisible");
        public static StringAtom ShapeVisibleAtom = new StringAtom("ShapeVisible");
        public static StringAtom ShapeColorPathAtom = new StringAtom("Shape.Color");
        public static StringAtom ShapeFillColorAtom = new StringAtom("ShapeFillColor");
        /// <summary>
        /// "Shape" is a bare word, while the next field holds the library-qualified class name
        /// "CWUIControlsLib.CWShape". The CW-prefixed field name marks the qualified text.
        /// </summary>
        public static StringAtom ShapeAtom = new StringAtom("Shape");
        public static StringAtom CWShapeAtom = new StringAtom("CWUIControlsLib.CWShape");
        /// <summary>
        /// The first string is a dotted path with a method-like last part, and the second a joined
        /// verb phrase. Like the others, this pairing rests only on their text and their position
        /// in the list.
        /// </summary>
        public static StringAtom CaptionSetCoordinatesAtom = new StringAtom("Caption.SetCoordinates");
        public static StringAtom SetCaptionPositionAtom = new StringAtom("SetCaptionPosition");
        public static StringAtom StdFontAtom = new StringAtom("StdFont");
        public static StringAtom CaptionFontPathAtom = new StringAtom("Caption.Font");
        public static StringAtom CaptionFontAtom = new StringAtom("CaptionFont");
        /// <summary>
        /// No joined "CaptionColor" field follows this one. The only other caption colour string in
        /// the class is CaptionForeColorAtom, "CaptionForeColor", declared much further down.
        /// </summary>
        public static StringAtom CaptionColorPathAtom = new StringAtom("Caption.Color");
        public static StringAtom CaptionAnglePathAtom = new StringAtom("Caption.Angle");
        public static StringAtom CaptionAngleAtom = new StringAtom("CaptionAngle");
        public static StringAtom CaptionYCoordinateAtom = new StringAtom("Caption.YCoordinate");
        public static StringAtom AlignmentAtom = new StringAtom("Alignment");
        /// <summary>
        /// This holds a fully qualified enum type name and stands next to the bare word
        /// "Alignment". The two differ in length and in form, not just by a prefix.
        /// </summary>
        public static StringAtom AnnotationCaptionAlignmentAtom = new StringAtom("NationalInstruments.UI.AnnotationCaptionAlignment");
        public static StringAtom CaptionXCoordinateAtom = new StringAtom("Caption.XCoordinate");
        public static StringAtom YOffsetAtom = new StringAtom("YOffset");
        public static StringAtom XOffsetAtom = new StringAtom("XOffset");
        public static StringAtom CaptionAlignmentPathAtom = new StringAtom("Caption.Alignment");
        public static StringAtom CaptionAlignmentAtom = new StringAtom("CaptionAlignment");
        /// <summary>
        /// This field holds a dotted path ("Caption.Text") but, unlike the caption font, colour and
        /// angle fields above, its name has no "Path" suffix. The suffix is not a reliable marker
        /// of a dot in the text.
        /// </summary>
        public static StringAtom CaptionTextAtom = new StringAtom("Caption.Text");
        public static StringAtom CWCaptionAtom = new StringAtom("CWUIControlsLib.CWCaption");
        /// <summary>
        /// Fields named "CWArrow…Atom" hold "CWArrow."-prefixed dotted paths, while fields named
        /// "Arrow…Atom" hold joined names such as "ArrowLineWidth". The tail style has a dotted
        /// entry with no joined partner in this class.
        /// </summary>
        public static StringAtom CWArrowWidthAtom = new StringAtom("CWArrow.Width");
        public static StringAtom ArrowLineWidthAtom = new StringAtom("ArrowLineWidth");
        public static StringAtom CWArrowVisibleAtom = new StringAtom("CWArrow.Visible");
        public static StringAtom ArrowVisibleAtom = new StringAtom("ArrowVisible");
        public static StringAtom CWArrowTailStyleAtom = new StringAtom("CWArrow.TailStyle");
        public static StringAtom CWArrowLineStyleAtom = new StringAtom("CWArrow.LineStyle");
        public static StringAtom ArrowLineStyleAtom = new StringAtom("ArrowLineStyle");
        /// <summary>
        /// The next two field names differ by one letter. CWArrowHeadStylesAtom holds the enum type
        /// name "CWArrowHeadStyles", and CWArrowHeadStyleAtom holds the dotted path
        /// "CWArrow.HeadStyle". Mixing them up still compiles.
        /// </summary>
        public static StringAtom CWArrowHeadStylesAtom = new StringAtom("CWArrowHeadStyles");
        public static StringAtom CWArrowHeadStyleAtom = new StringAtom("CWArrow.HeadStyle");
        public static StringAtom ArrowHeadStyleAtom = new StringAtom("ArrowHeadStyle");
        public static StringAtom CWArrowColorAtom = new StringAtom("CWArrow.Color");
        public static StringAtom ArrowColorAtom = new StringAtom("ArrowColor");
        public static StringAtom ArrowAtom = new StringAtom("Arrow");
        /// <summary>
        /// The "Type" suffix here marks the library-qualified text, "CWUIControlsLib.CWAnnotation",
        /// as against the bare "CWAnnotation" two lines below.
        /// </summary>
        public static StringAtom CWAnnotationTypeAtom = new StringAtom("CWUIControlsLib.CWAnnotation");
        public static StringAtom CWArrowTypeAtom = new StringAtom("CWUIControlsLib.CWArrow");
        public static StringAtom CWAnnotationAtom = new StringAtom("CWAnnotation");
        public static StringAtom XYPointAnnotationAtom = new StringAtom("NationalInstruments.UI.XYPointAnnotation");
        public static StringAtom XYAnnotationCollectionAtom = new StringAtom("NationalInstruments.UI.XYAnnotationCollection");
        /// <summary>
        /// Every "CWTicks…" field holds a "CWTicks."-prefixed dotted path. The joined names placed
        /// between them, such as "AutoSpacing", "Interval" and "GridColor", carry no prefix at all.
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
        public static StringAtom CWTicksMinorGridColorAtom = new StringAtom("CWTicks.MinorGridColor");
        public static StringAtom GridColorAtom = new StringAtom("GridColor");
        public static StringAtom CWTicksMajorGridColorAtom = new StringAtom("CWTicks.MajorGridColor");
        public static StringAtom CWTicksMinorGridAtom = new StringAtom("CWTicks.MinorGrid");
        public static StringAtom GridVisibleAtom = new StringAtom("GridVisible");
        public static StringAtom CWTicksMajorGridAtom = new StringAtom("CWTicks.MajorGrid");
        public static StringAtom CWTicksMinorTickColorAtom = new StringAtom("CWTicks.MinorTickColor");
        /// <summary>
        /// This holds the all-capital text "OLE_COLOR", with an underscore, unlike the mixed-case
        /// names around it.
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
        /// The Y axis position family is the type name plus three members: "Left", "Right" and
        /// "LeftRight". The X family below mirrors it with "Top", "Bottom" and "TopBottom".
        /// </summary>
        public static StringAtom YAxisPositionAtom = new StringAtom("NationalInstruments.UI.YAxisPosition");
        public static StringAtom YAxisPositionLeftRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
        public static StringAtom YAxisPositionRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Right");
        public static StringAtom YAxisPositionLeftAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Left");
        public static StringAtom CWTicksLeftAtom = new StringAtom("CWTicks.Left");
        public static StringAtom CWTicksBelowAtom = new StringAtom("CWTicks.Below");
        public static StringAtom XAxisPositionAtom = new StringAtom("NationalInstruments.UI.XAxisPosition");
        public static StringAtom XAxisPositionTopBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
        public static StringAtom XAxisPositionBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
        /// <summary>
        /// ItemAtom is placed among the X axis position members. The order of declarations groups
        /// nothing; it only fixes the order in which the initializers run.
        /// </summary>
        public static StringAtom ItemAtom = new StringAtom("Item");
        public static StringAtom XAxisPositionTopAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Top");
        public static StringAtom PositionAtom = new StringAtom("Position");
        public static StringAtom CWTicksAboveAtom = new StringAtom("CWTicks.Above");
        public static StringAtom CWTicksTypeAtom = new StringAtom("CWUIControlsLib.CWTicks");
        /// <summary>
        /// This is one of the all-capital keyword strings, along with "DEFAULTPROPERTIES",
        /// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC". Their case is part of the text held.
        /// </summary>
        public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
        public static StringAtom AutoScaleNowAtom = new StringAtom("AutoScaleNow");
        public static StringAtom InvertedAtom = new StringAtom("Inverted");
        public static StringAtom MinimumAtom = new StringAtom("Minimum");
        /// <summary>
        /// RangeTypeAtom holds the qualified "NationalInstruments.UI.Range", and RangeAtom two
        /// lines below holds the bare "Range". Both wrap a word ending in "Range", so the field
        /// name is what tells them apart.
        /// </summary>
        public static StringAtom RangeTypeAtom = new StringAtom("NationalInstruments.UI.Range");
        public static StringAtom MaximumAtom = new StringAtom("Maximum");
        public static StringAtom RangeAtom = new StringAtom("Range");
        public static StringAtom AxisAtom = new StringAtom("Axis");
        public static StringAtom CWSlideAtom = new StringAtom("CWUIControlsLib.CWSlide");
        /// <summary>
        /// Only two axis modes appear, "Fixed" and "AutoScaleLoose", both fully qualified. The bare
        /// property word "Mode" follows them.
        /// </summary>
        public static StringAtom AxisModeFixedAtom = new StringAtom("NationalInstruments.UI.AxisMode.Fixed");
        public static StringAtom AxisModeAutoScaleLooseAtom = new StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
        public static StringAtom ModeAtom = new StringAtom("Mode");
        /// <summary>
        /// "match-case!" differs in form from every other string here: it is lower case, has a
        /// hyphen and ends in an exclamation mark. It is stored exactly as written.
        /// </summary>
        public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
        public static StringAtom ScaleTypeLinearAtom = new StringAtom("NationalInstruments.UI.ScaleType.Linear");
        public static StringAtom ScaleTypeLogarithmicAtom = new StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
        public static StringAtom ScaleTypeAtom = new StringAtom("ScaleType");
        public static StringAtom FormatStringNumericAtom = new StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
        public static StringAtom FormatStringAtom = new StringAtom("NationalInstruments.UI.FormatString");
        /// <summary>
        /// QuotedPercentAtom wraps three characters, a percent sign between single quotes, while
        /// PercentAtom below wraps the one character "%".
        /// </summary>
        public static StringAtom QuotedPercentAtom = new StringAtom("'%'");
        public static StringAtom PercentAtom = new StringAtom("%");
        /// <summary>
        /// This dotted path starts with "MajorDivisions." and not "CWTicks.", even though
        /// "MajorDivisions" itself also appears as a bare name above.
        /// </summary>
        public static StringAtom MajorDivisionsLabelFormatAtom = new StringAtom("MajorDivisions.LabelFormat");
        public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
        public static StringAtom XAxesAtom = new StringAtom("XAxes");
        /// <summary>
        /// "firstAxis" starts with a lower-case letter, unlike the other member-style names in this
        /// class.
        /// </summary>
        public static StringAtom FirstAxisAtom = new StringAtom("firstAxis");
        public static StringAtom AxesAtom = new StringAtom("Axes");
        public static StringAtom YAxisTypeAtom = new StringAtom("NationalInstruments.UI.YAxis");
        public static StringAtom AddAtom = new StringAtom("Add");
        public static StringAtom YAxisCollectionAtom = new StringAtom("NationalInstruments.UI.YAxisCollection");
        public static StringAtom YDataAtom = new StringAtom("YData");
        public static StringAtom GetYDataAtom = new StringAtom("GetYData");
        public static StringAtom YAxisAtom = new StringAtom("YAxis");
        public static StringAtom CWAxisAtom = new StringAtom("CWAxis");
        public static StringAtom XAxisAtom = new StringAtom("XAxis");
        public static StringAtom VisibleAtom = new StringAtom("Visible");
        public static StringAtom PointColorAtom = new StringAtom("PointColor");
        public static StringAtom LineWidthAtom = new StringAtom("LineWidth");
        public static StringAtom LineToBaseColorAtom = new StringAtom("LineToBaseColor");
        /// <summary>
        /// The "NationalInstruments.UI.LineStep" members are "XYStep" and "None". The CW step
        /// entries further down sit under the "CWLineStyles." prefix, not under a separate step
        /// enum.
        /// </summary>
        public static StringAtom LineStepXYStepAtom = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
        public static StringAtom LineStepNoneAtom = new StringAtom("NationalInstruments.UI.LineStep.None");
        public static StringAtom LineStepAtom = new StringAtom("LineStep");
        public static StringAtom CWLineStylesAtom = new StringAtom("CWLineStyles");
        public static StringAtom LineStyleAtom = new StringAtom("LineStyle");
        public static StringAtom LineColorAtom = new StringAtom("LineColor");
        /// <summary>
        /// Fill base values are qualified enum members ending in "XValue" and "Plot", while the
        /// joined words that follow are "BaseYValue" and "BasePlot". X and Y do not line up between
        /// the two.
        /// </summary>
        public static StringAtom FillBaseXValueAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
        public static StringAtom FillBasePlotAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
        public static StringAtom FillBaseAtom = new StringAtom("FillBase");
        public static StringAtom BaseYValueAtom = new StringAtom("BaseYValue");
        public static StringAtom BasePlotAtom = new StringAtom("BasePlot");
        public static StringAtom XYPlotTypeAtom = new StringAtom("NationalInstruments.UI.XYPlot");
        /// <summary>
        /// There are four plotting names: single-axis and two-axis, each with an "Append" variant,
        /// all plain words with no dot.
        /// </summary>
        public static StringAtom PlotYAtom = new StringAtom("PlotY");
        public static StringAtom PlotXYAtom = new StringAtom("PlotXY");
        public static StringAtom PlotYAppendAtom = new StringAtom("PlotYAppend");
        public static StringAtom PlotXYAppendAtom = new StringAtom("PlotXYAppend");
        public static StringAtom CWGraphTrackModesAtom = new StringAtom("CWGraphTrackModes");
        public static StringAtom InteractionModeAtom = new StringAtom("InteractionMode");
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
        public static StringAtom CWPlotsAtom = new StringAtom("CWPlots");
        public static StringAtom PlotsAtom = new StringAtom("Plots");
        public static StringAtom CWAnnotationsAtom = new StringAtom("CWAnnotations");
        public static StringAtom AnnotationsAtom = new StringAtom("Annotations");
        public static StringAtom CWAxesAtom = new StringAtom("CWAxes");
        public static StringAtom YAxesAtom = new StringAtom("YAxes");
        public static StringAtom CWCursorsAtom = new StringAtom("CWCursors");
        /// <summary>
        /// Here the "Type" suffix points at "UpgradeHelpers.CWUIControls.CWGraph", while
        /// CWGraphAtom further down holds "CWUIControlsLib.CWGraph". The suffix does not mean the
        /// same prefix in every field.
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
        /// The integer atoms take long literals and cover 0 through 8, with exactly one field for
        /// each value. 8 down to 2 are declared here, while 0 and 1 sit further down, and their
        /// position has no effect.
        /// </summary>
        public static IntegerAtom IntegerEightAtom = new IntegerAtom(8L);
        public static IntegerAtom IntegerSevenAtom = new IntegerAtom(7L);
        public static IntegerAtom IntegerSixAtom = new IntegerAtom(6L);
        public static IntegerAtom IntegerFiveAtom = new IntegerAtom(5L);
        public static IntegerAtom IntegerFourAtom = new IntegerAtom(4L);
        public static IntegerAtom IntegerThreeAtom = new IntegerAtom(3L);
        public static IntegerAtom IntegerTwoAtom = new IntegerAtom(2L);
        /// <summary>
        /// The two crosshair mode property names are plain words. Their possible values appear
        /// later, in both the "cw…" and the qualified "CursorCrosshairMode" forms.
        /// </summary>
        public static StringAtom VerticalCrosshairModeAtom = new StringAtom("VerticalCrosshairMode");
        public static StringAtom HorizontalCrosshairModeAtom = new StringAtom("HorizontalCrosshairMode");
        public static IntegerAtom IntegerZeroAtom = new IntegerAtom(0L);
        public static StringAtom CrosshairStyleAtom = new StringAtom("CrosshairStyle");
        public static StringAtom ColorAtom = new StringAtom("Color");
        public static StringAtom CountAtom = new StringAtom("Count");
        public static StringAtom ClearAtom = new StringAtom("Clear");
        public static IntegerAtom IntegerOneAtom = new IntegerAtom(1L);
        /// <summary>
        /// "RemoveAt" and "Remove" are separate entries, as are "Clear" and the
        /// "ClearPlots"/"ClearData" names elsewhere. Each field wraps only its exact word.
        /// </summary>
        public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
        public static StringAtom CWCursorAtom = new StringAtom("CWCursor");
        public static StringAtom CWUIControlsLibAtom = new StringAtom("CWUIControlsLib");
        public static StringAtom RemoveAtom = new StringAtom("Remove");
        /// <summary>
        /// The cursor group mixes the qualified types "XYCursor" and "XYCursorCollection" with
        /// plain words and the library-qualified "CWUIControlsLib.CWGraph". Every field name here
        /// ends in "Atom" whatever its form.
        /// </summary>
        public static StringAtom XYCursorAtom = new StringAtom("NationalInstruments.UI.XYCursor");
        public static StringAtom AddCursorAtom = new StringAtom("AddCursor");
        public static StringAtom CursorsAtom = new StringAtom("Cursors");
        public static StringAtom CWGraphAtom = new StringAtom("CWUIControlsLib.CWGraph");
        public static StringAtom XYCursorCollectionAtom = new StringAtom("NationalInstruments.UI.XYCursorCollection");
        /// <summary>
        /// Both interaction mode families use field names ending in "ModeAtom". Only the text tells
        /// them apart: "CWGraphTrackModes.cwGTrack…" on one side and
        /// "NationalInstruments.UI.GraphInteractionModes.…" on the other.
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
        /// This holds the enum type name alone, with no member after it.
        /// </summary>
        public static StringAtom GraphInteractionModesAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
        /// <summary>
        /// These CW step values carry the "CWLineStyles." prefix and the "cwLineStep" stem, so
        /// step-style names live under the line style enum in this form.
        /// </summary>
        public static StringAtom LineStepYXAtom = new StringAtom("CWLineStyles.cwLineStepYX");
        public static StringAtom LineStepXYAtom = new StringAtom("CWLineStyles.cwLineStepXY");
        public static StringAtom LineStepCenteredAtom = new StringAtom("CWLineStyles.cwLineStepCentered");
        /// <summary>
        /// There are six qualified line style members, Solid, None, Dot, DashDotDot, DashDot and
        /// Dash, followed by the type name on its own.
        /// </summary>
        public static StringAtom LineStyleSolidAtom = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
        public static StringAtom LineStyleNoneAtom = new StringAtom("NationalInstruments.UI.LineStyle.None");
        public static StringAtom LineStyleDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
        public static StringAtom LineStyleDashDotDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
        public static StringAtom LineStyleDashDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
        public static StringAtom LineStyleDashAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
        public static StringAtom LineStyleTypeAtom = new StringAtom("NationalInstruments.UI.LineStyle");
        /// <summary>
        /// The qualified arrow styles, SolidStealth, SolidRound, None and SolidDiamond, are
        /// interleaved with the two CW head styles "cwArrowHeadSolid" and "cwArrowHeadLine". The
        /// qualified type name comes last.
        /// </summary>
        public static StringAtom ArrowStyleSolidStealthAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
        public static StringAtom ArrowHeadSolidAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
        public static StringAtom ArrowStyleSolidRoundAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
        public static StringAtom ArrowStyleNoneAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
        public static StringAtom ArrowHeadLineAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
        public static StringAtom ArrowStyleSolidDiamondAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
        public static StringAtom ArrowStyleTypeAtom = new StringAtom("NationalInstruments.UI.ArrowStyle");
        /// <summary>
        /// The CW crosshair strings have no enum type prefix: they read "cwCrosshairMajorX" rather
        /// than "CWSomething.cwCrosshairMajorX", unlike the point, snap and line entries.
        /// </summary>
        public static StringAtom CrosshairMinorXMajorYAtom = new StringAtom("cwCrosshairMinorXMajorY");
        public static StringAtom CrosshairMajorYAtom = new StringAtom("cwCrosshairMajorY");
        public static StringAtom CrosshairMajorXMinorYAtom = new StringAtom("cwCrosshairMajorXMinorY");
        public static StringAtom CrosshairMinorYAtom = new StringAtom("cwCrosshairMinorY");
        public static StringAtom CrosshairMajorXAtom = new StringAtom("cwCrosshairMajorX");
        public static StringAtom CrosshairMinorXAtom = new StringAtom("cwCrosshairMinorX");
        /// <summary>
        /// The qualified crosshair family is None, FullLength and Custom, plus the type name
        /// "NationalInstruments.UI.CursorCrosshairMode".
        /// </summary>
        public static StringAtom CrosshairNoneAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
        public static StringAtom CrosshairFullLengthAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
        public static StringAtom CrosshairCustomAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
        public static StringAtom CursorCrosshairModeAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
        /// <summary>
        /// Snap modes mix the two prefixes. "cwCSnapNearestYForFixedX" and "cwCSnapAnchoredToPoint"
        /// are CW-prefixed, and ToPlot, NearestPoint, Fixed and Floating are qualified.
        /// </summary>
        public static StringAtom SnapToPlotAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
        public static StringAtom SnapNearestYForFixedXAtom = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
        public static StringAtom SnapNearestPointAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
        public static StringAtom SnapFixedAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
        public static StringAtom SnapFloatingAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
        public static StringAtom SnapAnchoredToPointAtom = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
        public static StringAtom CursorSnapModeAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode");
        /// <summary>
        /// A "Point" prefix on the field name does not tell which family the text belongs to.
        /// PointXAtom holds "CWPointStyles.cwPointX", while PointCrossAtom holds
        /// "NationalInstruments.UI.PointStyle.Cross". Check the literal before reusing a field.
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
        /// <summary>
        /// This holds the point style type name itself, with no member, much like the other bare
        /// "…TypeAtom" and enum-name fields.
        /// </summary>
        public static StringAtom PointStyleTypeAtom = new StringAtom("NationalInstruments.UI.PointStyle");
        /// <summary>
        /// There are five CW alignment values, all prefixed "CWAlignments.cwui": TopRight, TopLeft,
        /// TopCenter, BottomRight and BottomCenter. The HorizontalAlignment group after them uses
        /// full System.Windows.Forms names.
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
        /// The CW position values use the "CWPositions.cwui" prefix. The LeftRightAlignment entries
        /// that follow are System.Windows.Forms enum members, with the type name last.
        /// </summary>
        public static StringAtom PositionBottomAtom = new StringAtom("CWPositions.cwuiBottom");
        public static StringAtom PositionTopAtom = new StringAtom("CWPositions.cwuiTop");
        public static StringAtom LeftRightAlignmentRightAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
        public static StringAtom LeftRightAlignmentLeftAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
        public static StringAtom LeftRightAlignmentAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment");
        /// <summary>
        /// These are the three System.Windows.Forms BorderStyle members; the type name itself is
        /// declared a few lines below.
        /// </summary>
        public static StringAtom BorderStyleNoneAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleFixedSingleAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom BorderStyleFixed3DAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The text begins with an underscore and joins its words with underscores. It is stored
        /// exactly as written.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
        public static StringAtom BorderStyleTypeAtom = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This field wraps a zero-length string. It is declared last, so it is the last
        /// initializer to run.
        /// </summary>
        public static StringAtom EmptyStringAtom = new StringAtom("");
    }
}
