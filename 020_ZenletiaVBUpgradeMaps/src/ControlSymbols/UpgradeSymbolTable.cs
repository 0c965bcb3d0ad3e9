/*
 * Holds a fixed table of shared atoms, each built once from a literal: most wrap text naming a
 * type, namespace, member or enum value, and nine wrap the integers 0 through 8. Every field is
 * public and static, so other code reads them through the type name without creating an instance.
 * The fields get their values when the runtime initializes the type, before any of them is first
 * read. No initializer reads another field, so the order of declarations does not change any
 * value. Related names are separate literals, so editing one text never updates its neighbours.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.ControlSymbols
{
	[System.Serializable]
	public partial class UpgradeSymbolTable
	{
		/// <summary>
		/// The constructor sets nothing, because every field below is static and is filled by type
		/// initialization rather than by creating an instance. Serializing an instance carries only
		/// instance state, so none of these static atoms travel with a serialized object; a process
		/// that deserializes one builds its own atoms when it initializes the type.
		/// </summary>
		public UpgradeSymbolTable()
		{
		}

		/// <summary>
		/// The fields are not readonly, so an assignment anywhere replaces the atom for every later
		/// reader in the process, not just for the code that assigned it.
		/// </summary>
		public static StringAtom CWShowFocusModesAtom = new StringAtom("CWUIControlsLib.CWShowFocusModes");
		/// <summary>
		/// The bitmap names keep the exact casing of their literals: bitmapImageEx and bitmapImage
		/// start lower-case, unlike most names here, and changing that case changes the text these
		/// atoms are built from.
		/// </summary>
		public static StringAtom SetResolutionAtom = new StringAtom("SetResolution");
		public static StringAtom BitmapImageExAtom = new StringAtom("bitmapImageEx");
		public static StringAtom RectangleAtom = new StringAtom("Rectangle");
		public static StringAtom DrawToBitmapAtom = new StringAtom("DrawToBitmap");
		public static StringAtom BitmapAtom = new StringAtom("Bitmap");
		public static StringAtom BitmapImageAtom = new StringAtom("bitmapImage");
		/// <summary>
		/// Focus, Refresh, Width and the other single-word names here have no type or namespace
		/// prefix. The dotted names further down are written out in full and do not reuse these
		/// atoms, so editing WidthAtom, for example, leaves the CWArrow.Width text untouched.
		/// </summary>
		public static StringAtom FocusAtom = new StringAtom("Focus");
		public static StringAtom RefreshAtom = new StringAtom("Refresh");
		public static StringAtom ContainerAtom = new StringAtom("Container");
		public static StringAtom WidthAtom = new StringAtom("Width");
		public static StringAtom ValueAtom = new StringAtom("Value");
		public static StringAtom TopAtom = new StringAtom("Top");
		public static StringAtom TabStopAtom = new StringAtom("TabStop");
		public static StringAtom TabIndexAtom = new StringAtom("TabIndex");
		public static StringAtom ParentAtom = new StringAtom("Parent");
		public static StringAtom LeftAtom = new StringAtom("Left");
		public static StringAtom ImmediateUpdatesAtom = new StringAtom("ImmediateUpdates");
		public static StringAtom HeightAtom = new StringAtom("Height");
		public static StringAtom BackgroundImageAtom = new StringAtom("BackgroundImage");
		public static StringAtom CanShowFocusAtom = new StringAtom("CanShowFocus");
		/// <summary>
		/// ToolTip and ToolTip1 are separate atoms whose texts differ only by the trailing 1, and
		/// SetToolTip and GetToolTip differ only in their first three letters.
		/// </summary>
		public static StringAtom SetToolTipAtom = new StringAtom("SetToolTip");
		public static StringAtom ToolTipAtom = new StringAtom("ToolTip");
		public static StringAtom ToolTip1Atom = new StringAtom("ToolTip1");
		public static StringAtom GetToolTipAtom = new StringAtom("GetToolTip");
		public static StringAtom FillBackColorAtom = new StringAtom("FillBackColor");
		public static StringAtom ZOrderAtom = new StringAtom("ZOrder");
		public static StringAtom ShowWhatsThisAtom = new StringAtom("ShowWhatsThis");
		public static StringAtom SetBuiltinStyleAtom = new StringAtom("SetBuiltinStyle");
		public static StringAtom ImportStyleAtom = new StringAtom("ImportStyle");
		public static StringAtom ImagesAtom = new StringAtom("Images");
		public static StringAtom ExportStyleAtom = new StringAtom("ExportStyle");
		/// <summary>
		/// Drag, DragMode and DragIcon share only a prefix; each atom holds its whole literal, so
		/// the three texts are unequal.
		/// </summary>
		public static StringAtom DragAtom = new StringAtom("Drag");
		public static StringAtom AboutBoxAtom = new StringAtom("AboutBox");
		public static StringAtom WindowlessAtom = new StringAtom("Windowless");
		public static StringAtom WhatsThisHelpIDAtom = new StringAtom("WhatsThisHelpID");
		public static StringAtom ValuePairsOnlyAtom = new StringAtom("ValuePairsOnly");
		public static StringAtom ValuepairIndexAtom = new StringAtom("ValuepairIndex");
		public static StringAtom StatisticsAtom = new StringAtom("Statistics");
		public static StringAtom ReadyStateAtom = new StringAtom("ReadyState");
		public static StringAtom PointersAtom = new StringAtom("Pointers");
		public static StringAtom ObjectAtom = new StringAtom("Object");
		public static StringAtom KeyboardModeAtom = new StringAtom("KeyboardMode");
		public static StringAtom IndexAtom = new StringAtom("Index");
		public static StringAtom IncDecValueAtom = new StringAtom("IncDecValue");
		public static StringAtom HelpContextIDAtom = new StringAtom("HelpContextID");
		public static StringAtom ForeColorAtom = new StringAtom("ForeColor");
		public static StringAtom DragModeAtom = new StringAtom("DragMode");
		public static StringAtom DragIconAtom = new StringAtom("DragIcon");
		/// <summary>
		/// DataBindings and CWBindings both end in Bindings but are independent literals of 12 and
		/// 10 characters.
		/// </summary>
		public static StringAtom DataBindingsAtom = new StringAtom("DataBindings");
		public static StringAtom CWBindingsAtom = new StringAtom("CWBindings");
		public static StringAtom ActivePointerAtom = new StringAtom("ActivePointer");
		/// <summary>
		/// The namespace texts form a chain: UINamespaceAtom's text plus ".WindowsForms" equals
		/// WindowsFormsNamespaceAtom's text, and that plus ".Slide" equals SlideTypeAtom's;
		/// Styles3DAtom is UINamespaceAtom's text plus ".Styles3D". Each is its own literal, so
		/// renaming a shared segment means editing every atom that spells it.
		/// </summary>
		public static StringAtom SlideTypeAtom = new StringAtom("NationalInstruments.UI.WindowsForms.Slide");
		public static StringAtom AnalysisEnterpriseAtom = new StringAtom("NationalInstruments.Analysis.Enterprise");
		public static StringAtom Styles3DAtom = new StringAtom("NationalInstruments.UI.Styles3D");
		public static StringAtom WindowsFormsNamespaceAtom = new StringAtom("NationalInstruments.UI.WindowsForms");
		public static StringAtom UINamespaceAtom = new StringAtom("NationalInstruments.UI");
		public static StringAtom CommonNamespaceAtom = new StringAtom("NationalInstruments.Common");
		/// <summary>
		/// The array routine names are bare identifiers. ArrayAtom holds the lower-case word array,
		/// so its text differs from the capitalised Array inside ConcatenateArray, CopyArray and
		/// the rest; Subset1D and SubsetArray differ only after their shared Subset prefix.
		/// </summary>
		public static StringAtom SearchArrayAtom = new StringAtom("SearchArray");
		public static StringAtom AbsArrayAtom = new StringAtom("AbsArray");
		public static StringAtom MinArrayAtom = new StringAtom("MinArray");
		public static StringAtom MaxArrayAtom = new StringAtom("MaxArray");
		public static StringAtom SumArrayAtom = new StringAtom("SumArray");
		public static StringAtom ConcatenateArrayAtom = new StringAtom("ConcatenateArray");
		public static StringAtom ArrayAtom = new StringAtom("array");
		public static StringAtom Reverse1DAtom = new StringAtom("Reverse1D");
		public static StringAtom ClearArrayAtom = new StringAtom("ClearArray");
		public static StringAtom Sort1DAtom = new StringAtom("Sort1D");
		public static StringAtom CopyArrayAtom = new StringAtom("CopyArray");
		public static StringAtom NegArrayAtom = new StringAtom("NegArray");
		public static StringAtom ArrayDimsAtom = new StringAtom("ArrayDims");
		public static StringAtom ArrayDimSizesAtom = new StringAtom("ArrayDimSizes");
		public static StringAtom IndexArrayAtom = new StringAtom("IndexArray");
		public static StringAtom MaxMin1DAtom = new StringAtom("MaxMin1D");
		public static StringAtom SubsetArrayAtom = new StringAtom("SubsetArray");
		public static StringAtom Subset1DAtom = new StringAtom("Subset1D");
		public static StringAtom NameAtom = new StringAtom("Name");
		public static StringAtom LocationAtom = new StringAtom("Location");
		/// <summary>
		/// This type text starts with UpgradeHelpers.CWUIControls, not with CWUIControlsLib like
		/// most CW type names below; the two roots differ, so one cannot be produced from the other
		/// by adding or removing a suffix.
		/// </summary>
		public static StringAtom CWArrayAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWArray");
		/// <summary>
		/// CWLabels.Color and MajorDivisions.LabelForeColor are dotted paths of two segments each,
		/// while LabelsAtom holds only the bare word Labels.
		/// </summary>
		public static StringAtom CWLabelsColorAtom = new StringAtom("CWLabels.Color");
		public static StringAtom LabelForeColorAtom = new StringAtom("MajorDivisions.LabelForeColor");
		public static StringAtom LabelsAtom = new StringAtom("Labels");
		/// <summary>
		/// Each of these type texts is CWUIControlsLib, a dot and the class name, e.g.
		/// CWUIControlsLib plus ".CWAxis". CWUIControlsLibAtom holds that prefix alone, but these
		/// literals repeat it rather than reuse it.
		/// </summary>
		public static StringAtom CWAxisTypeAtom = new StringAtom("CWUIControlsLib.CWAxis");
		public static StringAtom CWLabelsTypeAtom = new StringAtom("CWUIControlsLib.CWLabels");
		/// <summary>
		/// RemovePlotAt differs from the later RemoveAt only by the inner word Plot, and ClearPlots
		/// from ClearData only after Clear.
		/// </summary>
		public static StringAtom ClearPlotsAtom = new StringAtom("ClearPlots");
		public static StringAtom RemovePlotAtAtom = new StringAtom("RemovePlotAt");
		public static StringAtom AddPlotAtom = new StringAtom("AddPlot");
		/// <summary>
		/// Shape properties sit in adjacent pairs of a dotted path and a flat name. For some,
		/// removing the dot gives the neighbour: Shape.LineWidth becomes ShapeLineWidth,
		/// Shape.LineStyle becomes ShapeLineStyle and Shape.LineColor becomes ShapeLineColor.
		/// Others do not follow that rule: Shape.YCoordinates sits beside ShapeYOffset,
		/// Shape.FillVisible beside ShapeVisible and Shape.Color beside ShapeFillColor, so neither
		/// text of those pairs can be derived from the other.
		/// </summary>
		public static StringAtom ShapeLineWidthPathAtom = new StringAtom("Shape.LineWidth");
		public static StringAtom ShapeLineWidthAtom = new StringAtom("ShapeLineWidth");
		public static StringAtom ShapeYCoordinatesAtom = new StringAtom("Shape.YCoordinates");
		public static StringAtom ShapeYOffsetAtom = new StringAtom("ShapeYOffset");
		public static StringAtom ShapeXCoordinatesAtom = new StringAtom("Shape.XCoordinates");
		public static StringAtom ShapeXOffsetAtom = new StringAtom("ShapeXOffset");
		public static StringAtom ShapeLineStylePathAtom = new StringAtom("Shape.LineStyle");
		public static StringAtom ShapeLineStyleAtom = new StringAtom("ShapeLineStyle");
		public static StringAtom ShapeLineColorPathAtom = new StringAtom("Shape.LineColor");
		public static StringAtom ShapeLineColorAtom = new StringAtom("ShapeLineColor");
		public static StringAtom ShapeFillVisiblePathAtom = new StringAtom("Shape.FillVisible");
		public static StringAtom ShapeVisibleAtom = new StringAtom("ShapeVisible");
		public static StringAtom ShapeColorPathAtom = new StringAtom("Shape.Color");
		public static StringAtom ShapeFillColorAtom = new StringAtom("ShapeFillColor");
		/// <summary>
		/// ShapeAtom holds the bare word that begins every Shape path above; CWShapeAtom is the
		/// library prefix plus ".CWShape".
		/// </summary>
		public static StringAtom ShapeAtom = new StringAtom("Shape");
		public static StringAtom CWShapeAtom = new StringAtom("CWUIControlsLib.CWShape");
		/// <summary>
		/// Caption texts follow the same layout less regularly: Caption.Font, Caption.Angle and
		/// Caption.Alignment lose their dot to become CaptionFont, CaptionAngle and
		/// CaptionAlignment, while Caption.SetCoordinates sits beside SetCaptionPosition, whose
		/// words are in a different order.
		/// </summary>
		public static StringAtom CaptionSetCoordinatesAtom = new StringAtom("Caption.SetCoordinates");
		public static StringAtom SetCaptionPositionAtom = new StringAtom("SetCaptionPosition");
		public static StringAtom StdFontAtom = new StringAtom("StdFont");
		public static StringAtom CaptionFontPathAtom = new StringAtom("Caption.Font");
		public static StringAtom CaptionFontAtom = new StringAtom("CaptionFont");
		public static StringAtom CaptionColorPathAtom = new StringAtom("Caption.Color");
		public static StringAtom CaptionAnglePathAtom = new StringAtom("Caption.Angle");
		public static StringAtom CaptionAngleAtom = new StringAtom("CaptionAngle");
		public static StringAtom CaptionYCoordinateAtom = new StringAtom("Caption.YCoordinate");
		public static StringAtom AlignmentAtom = new StringAtom("Alignment");
		public static StringAtom AnnotationCaptionAlignmentAtom = new StringAtom("NationalInstruments.UI.AnnotationCaptionAlignment");
		/// <summary>
		/// Caption.XCoordinate and Caption.YCoordinate are full dotted paths, while the YOffset and
		/// XOffset beside them carry no Caption prefix.
		/// </summary>
		public static StringAtom CaptionXCoordinateAtom = new StringAtom("Caption.XCoordinate");
		public static StringAtom YOffsetAtom = new StringAtom("YOffset");
		public static StringAtom XOffsetAtom = new StringAtom("XOffset");
		public static StringAtom CaptionAlignmentPathAtom = new StringAtom("Caption.Alignment");
		public static StringAtom CaptionAlignmentAtom = new StringAtom("CaptionAlignment");
		public static StringAtom CaptionTextAtom = new StringAtom("Caption.Text");
		/// <summary>
		/// CWCaptionAtom is the library prefix plus ".CWCaption". The CWArrow paths that follow
		/// start with CWArrow and a dot but without that prefix; only CWArrowTypeAtom adds it.
		/// </summary>
		public static StringAtom CWCaptionAtom = new StringAtom("CWUIControlsLib.CWCaption");
		/// <summary>
		/// Arrow pairs do not follow dot removal: CWArrow.Width sits beside ArrowLineWidth, which
		/// drops CW and adds Line, while CWArrow.Visible sits beside ArrowVisible, which drops only
		/// CW and the dot.
		/// </summary>
		public static StringAtom CWArrowWidthAtom = new StringAtom("CWArrow.Width");
		public static StringAtom ArrowLineWidthAtom = new StringAtom("ArrowLineWidth");
		public static StringAtom CWArrowVisibleAtom = new StringAtom("CWArrow.Visible");
		public static StringAtom ArrowVisibleAtom = new StringAtom("ArrowVisible");
		public static StringAtom CWArrowTailStyleAtom = new StringAtom("CWArrow.TailStyle");
		public static StringAtom CWArrowLineStyleAtom = new StringAtom("CWArrow.LineStyle");
		public static StringAtom ArrowLineStyleAtom = new StringAtom("ArrowLineStyle");
		/// <summary>
		/// CWArrowHeadStyles is the plural enum name, while CWArrow.HeadStyle is a dotted singular
		/// path. The head style member texts further down start with this plural name and a dot,
		/// such as CWArrowHeadStyles.cwArrowHeadSolid.
		/// </summary>
		public static StringAtom CWArrowHeadStylesAtom = new StringAtom("CWArrowHeadStyles");
		public static StringAtom CWArrowHeadStyleAtom = new StringAtom("CWArrow.HeadStyle");
		public static StringAtom ArrowHeadStyleAtom = new StringAtom("ArrowHeadStyle");
		public static StringAtom CWArrowColorAtom = new StringAtom("CWArrow.Color");
		public static StringAtom ArrowColorAtom = new StringAtom("ArrowColor");
		public static StringAtom ArrowAtom = new StringAtom("Arrow");
		public static StringAtom CWAnnotationTypeAtom = new StringAtom("CWUIControlsLib.CWAnnotation");
		public static StringAtom CWArrowTypeAtom = new StringAtom("CWUIControlsLib.CWArrow");
		/// <summary>
		/// CWAnnotation appears in two forms, bare here and with the library prefix in
		/// CWAnnotationTypeAtom, giving two unequal texts.
		/// </summary>
		public static StringAtom CWAnnotationAtom = new StringAtom("CWAnnotation");
		public static StringAtom XYPointAnnotationAtom = new StringAtom("NationalInstruments.UI.XYPointAnnotation");
		public static StringAtom XYAnnotationCollectionAtom = new StringAtom("NationalInstruments.UI.XYAnnotationCollection");
		/// <summary>
		/// Tick intervals and division counts sit beside flat names: CWTicks.AutoDivisions next to
		/// AutoSpacing, CWTicks.MinorDivisions next to AutoMinorDivisionFrequency, and
		/// CWTicks.MajorDivisions next to AutoMajorDivisionFrequency.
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
		/// A single flat name sits between the minor and major tick paths: GridColor between
		/// CWTicks.MinorGridColor and CWTicks.MajorGridColor, GridVisible between CWTicks.MinorGrid
		/// and CWTicks.MajorGrid, and TickColor beside CWTicks.MinorTickColor and
		/// CWTicks.MajorTickColor.
		/// </summary>
		public static StringAtom CWTicksMinorGridColorAtom = new StringAtom("CWTicks.MinorGridColor");
		public static StringAtom GridColorAtom = new StringAtom("GridColor");
		public static StringAtom CWTicksMajorGridColorAtom = new StringAtom("CWTicks.MajorGridColor");
		public static StringAtom CWTicksMinorGridAtom = new StringAtom("CWTicks.MinorGrid");
		public static StringAtom GridVisibleAtom = new StringAtom("GridVisible");
		public static StringAtom CWTicksMajorGridAtom = new StringAtom("CWTicks.MajorGrid");
		public static StringAtom CWTicksMinorTickColorAtom = new StringAtom("CWTicks.MinorTickColor");
		/// <summary>
		/// OLE_COLOR keeps its underscore and upper case; like StdFont and StdPicture elsewhere in
		/// the table, it is a COM automation type name with no namespace.
		/// </summary>
		public static StringAtom OleColorAtom = new StringAtom("OLE_COLOR");
		public static StringAtom TickColorAtom = new StringAtom("TickColor");
		public static StringAtom CWTicksMajorTickColorAtom = new StringAtom("CWTicks.MajorTickColor");
		public static StringAtom MinorDivisionsAtom = new StringAtom("MinorDivisions");
		public static StringAtom CWTicksMinorTicksAtom = new StringAtom("CWTicks.MinorTicks");
		public static StringAtom TickVisibleAtom = new StringAtom("TickVisible");
		public static StringAtom MajorDivisionsAtom = new StringAtom("MajorDivisions");
		public static StringAtom CWTicksMajorTicksAtom = new StringAtom("CWTicks.MajorTicks");
		/// <summary>
		/// CWTicks.Right, CWTicks.Left, CWTicks.Below and CWTicks.Above are the tick side texts.
		/// Each axis position member text is its type text plus a dot and the member, e.g.
		/// YAxisPositionAtom's text plus ".LeftRight". Both lists hold a combined member, LeftRight
		/// or TopBottom, beside the two single sides.
		/// </summary>
		public static StringAtom CWTicksRightAtom = new StringAtom("CWTicks.Right");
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
		/// ItemAtom sits among the X axis position members but is the unrelated bare name Item.
		/// </summary>
		public static StringAtom ItemAtom = new StringAtom("Item");
		public static StringAtom XAxisPositionTopAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Top");
		public static StringAtom PositionAtom = new StringAtom("Position");
		public static StringAtom CWTicksAboveAtom = new StringAtom("CWTicks.Above");
		public static StringAtom CWTicksTypeAtom = new StringAtom("CWUIControlsLib.CWTicks");
		/// <summary>
		/// CLASSNOTSUPPORTED is upper case, as are DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC further down; they are one-word literals with no dots, unlike the
		/// type names around them.
		/// </summary>
		public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// Minimum, Maximum, Inverted and AutoScaleNow are bare names, while RangeTypeAtom holds
		/// the full type text and RangeAtom only its last segment, Range.
		/// </summary>
		public static StringAtom AutoScaleNowAtom = new StringAtom("AutoScaleNow");
		public static StringAtom InvertedAtom = new StringAtom("Inverted");
		public static StringAtom MinimumAtom = new StringAtom("Minimum");
		public static StringAtom RangeTypeAtom = new StringAtom("NationalInstruments.UI.Range");
		public static StringAtom MaximumAtom = new StringAtom("Maximum");
		public static StringAtom RangeAtom = new StringAtom("Range");
		public static StringAtom AxisAtom = new StringAtom("Axis");
		public static StringAtom CWSlideAtom = new StringAtom("CWUIControlsLib.CWSlide");
		/// <summary>
		/// The two axis mode texts share the same AxisMode type prefix and differ only after the
		/// last dot, Fixed or AutoScaleLoose; ModeAtom holds only the word Mode.
		/// </summary>
		public static StringAtom AxisModeFixedAtom = new StringAtom("NationalInstruments.UI.AxisMode.Fixed");
		public static StringAtom AxisModeAutoScaleLooseAtom = new StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
		public static StringAtom ModeAtom = new StringAtom("Mode");
		/// <summary>
		/// match-case! keeps its hyphen and trailing exclamation mark; it is the only literal in
		/// this table containing an exclamation mark.
		/// </summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		/// <summary>
		/// The two scale type texts share one ScaleType prefix and differ after the last dot,
		/// Linear or Logarithmic; ScaleTypeAtom holds the bare word ScaleType.
		/// </summary>
		public static StringAtom ScaleTypeLinearAtom = new StringAtom("NationalInstruments.UI.ScaleType.Linear");
		public static StringAtom ScaleTypeLogarithmicAtom = new StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
		public static StringAtom ScaleTypeAtom = new StringAtom("ScaleType");
		public static StringAtom FormatStringNumericAtom = new StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
		public static StringAtom FormatStringAtom = new StringAtom("NationalInstruments.UI.FormatString");
		/// <summary>
		/// QuotedPercentAtom's text is three characters, a single quote, a percent sign and another
		/// single quote, while PercentAtom's is the percent sign alone, so the two texts are never
		/// equal.
		/// </summary>
		public static StringAtom QuotedPercentAtom = new StringAtom("'%'");
		public static StringAtom PercentAtom = new StringAtom("%");
		public static StringAtom MajorDivisionsLabelFormatAtom = new StringAtom("MajorDivisions.LabelFormat");
		public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// XAxes, Axes and YAxes are three distinct plural names, and firstAxis starts lower-case
		/// like array and bitmapImage.
		/// </summary>
		public static StringAtom XAxesAtom = new StringAtom("XAxes");
		public static StringAtom FirstAxisAtom = new StringAtom("firstAxis");
		public static StringAtom AxesAtom = new StringAtom("Axes");
		public static StringAtom YAxisTypeAtom = new StringAtom("NationalInstruments.UI.YAxis");
		public static StringAtom AddAtom = new StringAtom("Add");
		public static StringAtom YAxisCollectionAtom = new StringAtom("NationalInstruments.UI.YAxisCollection");
		/// <summary>
		/// YData and GetYData differ only by the leading Get, as do ToolTip and GetToolTip above.
		/// </summary>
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
		/// The two LineStep member texts share one type path and differ after the last dot, XYStep
		/// or None, while LineStepAtom is just the bare word.
		/// </summary>
		public static StringAtom LineStepXYStepAtom = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
		public static StringAtom LineStepNoneAtom = new StringAtom("NationalInstruments.UI.LineStep.None");
		public static StringAtom LineStepAtom = new StringAtom("LineStep");
		public static StringAtom CWLineStylesAtom = new StringAtom("CWLineStyles");
		public static StringAtom LineStyleAtom = new StringAtom("LineStyle");
		public static StringAtom LineColorAtom = new StringAtom("LineColor");
		/// <summary>
		/// The fill base member texts share one type path and end in XValue or Plot; BaseYValue and
		/// BasePlot beside them are bare names.
		/// </summary>
		public static StringAtom FillBaseXValueAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
		public static StringAtom FillBasePlotAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
		public static StringAtom FillBaseAtom = new StringAtom("FillBase");
		public static StringAtom BaseYValueAtom = new StringAtom("BaseYValue");
		public static StringAtom BasePlotAtom = new StringAtom("BasePlot");
		public static StringAtom XYPlotTypeAtom = new StringAtom("NationalInstruments.UI.XYPlot");
		/// <summary>
		/// Each Append name is its plain neighbour plus the suffix Append, e.g. PlotXY plus Append
		/// gives PlotXYAppend.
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
		/// <summary>
		/// CW collection names sit next to plain ones. Removing CW from CWPlots and CWAnnotations
		/// gives their neighbours Plots and Annotations, but CWAxes sits beside YAxes, whose text
		/// is not CWAxes without its prefix.
		/// </summary>
		public static StringAtom CWPlotsAtom = new StringAtom("CWPlots");
		public static StringAtom PlotsAtom = new StringAtom("Plots");
		public static StringAtom CWAnnotationsAtom = new StringAtom("CWAnnotations");
		public static StringAtom AnnotationsAtom = new StringAtom("Annotations");
		public static StringAtom CWAxesAtom = new StringAtom("CWAxes");
		public static StringAtom YAxesAtom = new StringAtom("YAxes");
		public static StringAtom CWCursorsAtom = new StringAtom("CWCursors");
		/// <summary>
		/// CWGraphTypeAtom shares the UpgradeHelpers.CWUIControls root with CWArrayAtom.
		/// CWGraphAtom further down also ends in .CWGraph but starts with CWUIControlsLib, so the
		/// two graph type texts are unequal.
		/// </summary>
		public static StringAtom CWGraphTypeAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
		public static StringAtom EnabledAtom = new StringAtom("Enabled");
		public static StringAtom MoveCursorAtom = new StringAtom("MoveCursor");
		public static StringAtom YPositionAtom = new StringAtom("YPosition");
		public static StringAtom XPositionAtom = new StringAtom("XPosition");
		public static StringAtom TagAtom = new StringAtom("Tag");
		/// <summary>
		/// CWCursorSnapModes and CWPointStyles are the enum names that begin their member texts
		/// further down, each followed by a dot.
		/// </summary>
		public static StringAtom CWCursorSnapModesAtom = new StringAtom("CWCursorSnapModes");
		public static StringAtom SnapModeAtom = new StringAtom("SnapMode");
		public static StringAtom CWPointStylesAtom = new StringAtom("CWPointStyles");
		public static StringAtom PointStyleAtom = new StringAtom("PointStyle");
		public static StringAtom CWPlotAtom = new StringAtom("CWPlot");
		public static StringAtom PlotAtom = new StringAtom("Plot");
		/// <summary>
		/// The integer atoms are built from long literals, so 8L passes a 64-bit value even for
		/// these small numbers. They are declared from eight down to two, with zero and one further
		/// down; all nine values from 0 to 8 are present, and their position in the file changes
		/// nothing because none depends on another.
		/// </summary>
		public static IntegerAtom EightAtom = new IntegerAtom(8L);
		public static IntegerAtom SevenAtom = new IntegerAtom(7L);
		public static IntegerAtom SixAtom = new IntegerAtom(6L);
		public static IntegerAtom FiveAtom = new IntegerAtom(5L);
		public static IntegerAtom FourAtom = new IntegerAtom(4L);
		public static IntegerAtom ThreeAtom = new IntegerAtom(3L);
		public static IntegerAtom TwoAtom = new IntegerAtom(2L);
		/// <summary>
		/// VerticalCrosshairMode, HorizontalCrosshairMode and CrosshairStyle are bare property
		/// names, unlike the dotted crosshair mode member texts further down.
		/// </summary>
		public static StringAtom VerticalCrosshairModeAtom = new StringAtom("VerticalCrosshairMode");
		public static StringAtom HorizontalCrosshairModeAtom = new StringAtom("HorizontalCrosshairMode");
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		public static StringAtom CrosshairStyleAtom = new StringAtom("CrosshairStyle");
		public static StringAtom ColorAtom = new StringAtom("Color");
		public static StringAtom CountAtom = new StringAtom("Count");
		public static StringAtom ClearAtom = new StringAtom("Clear");
		public static IntegerAtom OneAtom = new IntegerAtom(1L);
		/// <summary>
		/// RemoveAt and Remove differ only by the trailing At.
		/// </summary>
		public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
		public static StringAtom CWCursorAtom = new StringAtom("CWCursor");
		/// <summary>
		/// CWUIControlsLibAtom holds the library prefix alone. Class texts such as
		/// CWUIControlsLib.CWGraph repeat it before a dot as separate literals, so reassigning this
		/// atom does not reach them.
		/// </summary>
		public static StringAtom CWUIControlsLibAtom = new StringAtom("CWUIControlsLib");
		public static StringAtom RemoveAtom = new StringAtom("Remove");
		/// <summary>
		/// XYCursor and XYCursorCollection share a type path and differ only by the trailing
		/// Collection; AddCursor and Cursors are bare names.
		/// </summary>
		public static StringAtom XYCursorAtom = new StringAtom("NationalInstruments.UI.XYCursor");
		public static StringAtom AddCursorAtom = new StringAtom("AddCursor");
		public static StringAtom CursorsAtom = new StringAtom("Cursors");
		public static StringAtom CWGraphAtom = new StringAtom("CWUIControlsLib.CWGraph");
		public static StringAtom XYCursorCollectionAtom = new StringAtom("NationalInstruments.UI.XYCursorCollection");
		/// <summary>
		/// Graph interaction texts come from two families. The CWGraphTrackModes ones are
		/// CWGraphTrackModesAtom's text, a dot and a cwGTrack member, e.g. CWGraphTrackModes plus
		/// ".cwGTrackZoomRectProp"; the rest are GraphInteractionModesAtom's text plus a dot and a
		/// member such as ZoomX or PanY. The families are interleaved, so file order groups
		/// neither.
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
		public static StringAtom GraphInteractionModesAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
		/// <summary>
		/// The three line step texts start with CWLineStylesAtom's text, a dot and cwLineStep. The
		/// line style member texts that follow are LineStyleTypeAtom's text plus a dot and one of
		/// six members: Solid, None, Dot, DashDotDot, DashDot or Dash.
		/// </summary>
		public static StringAtom LineStepYXAtom = new StringAtom("CWLineStyles.cwLineStepYX");
		public static StringAtom LineStepXYAtom = new StringAtom("CWLineStyles.cwLineStepXY");
		public static StringAtom LineStepCenteredAtom = new StringAtom("CWLineStyles.cwLineStepCentered");
		public static StringAtom LineStyleSolidAtom = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
		public static StringAtom LineStyleNoneAtom = new StringAtom("NationalInstruments.UI.LineStyle.None");
		public static StringAtom LineStyleDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
		public static StringAtom LineStyleDashDotDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
		public static StringAtom LineStyleDashDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		public static StringAtom LineStyleDashAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
		public static StringAtom LineStyleTypeAtom = new StringAtom("NationalInstruments.UI.LineStyle");
		/// <summary>
		/// Four arrow style texts are ArrowStyleTypeAtom's text plus .SolidStealth, .SolidRound,
		/// .None or .SolidDiamond. The two head style texts, ending in cwArrowHeadSolid and
		/// cwArrowHeadLine, are interleaved with them and start with CWArrowHeadStylesAtom's text
		/// and a dot.
		/// </summary>
		public static StringAtom ArrowStyleSolidStealthAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		public static StringAtom ArrowHeadSolidAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		public static StringAtom ArrowStyleSolidRoundAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
		public static StringAtom ArrowStyleNoneAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
		public static StringAtom ArrowHeadLineAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		public static StringAtom ArrowStyleSolidDiamondAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		public static StringAtom ArrowStyleTypeAtom = new StringAtom("NationalInstruments.UI.ArrowStyle");
		/// <summary>
		/// The six cwCrosshair texts carry only a member name, with no enum type before it, whereas
		/// the three crosshair mode texts after them are CursorCrosshairModeAtom's text plus .None,
		/// .FullLength or .Custom.
		/// </summary>
		public static StringAtom CrosshairMinorXMajorYAtom = new StringAtom("cwCrosshairMinorXMajorY");
		public static StringAtom CrosshairMajorYAtom = new StringAtom("cwCrosshairMajorY");
		public static StringAtom CrosshairMajorXMinorYAtom = new StringAtom("cwCrosshairMajorXMinorY");
		public static StringAtom CrosshairMinorYAtom = new StringAtom("cwCrosshairMinorY");
		public static StringAtom CrosshairMajorXAtom = new StringAtom("cwCrosshairMajorX");
		public static StringAtom CrosshairMinorXAtom = new StringAtom("cwCrosshairMinorX");
		public static StringAtom CrosshairNoneAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		public static StringAtom CrosshairFullLengthAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static StringAtom CrosshairCustomAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
		public static StringAtom CursorCrosshairModeAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
		/// <summary>
		/// Snap mode texts mix two prefixes: four are CursorSnapModeAtom's text plus .ToPlot,
		/// .NearestPoint, .Fixed or .Floating, and two start with CWCursorSnapModes and a dot.
		/// </summary>
		public static StringAtom SnapToPlotAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		public static StringAtom SnapNearestYForFixedXAtom = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		public static StringAtom SnapNearestPointAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		public static StringAtom SnapFixedAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static StringAtom SnapFloatingAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		public static StringAtom SnapAnchoredToPointAtom = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		public static StringAtom CursorSnapModeAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode");
		/// <summary>
		/// Point style texts mix PointStyleTypeAtom's text plus a member such as SolidSquare or
		/// Cross with texts that start CWPointStyles.cwPoint. The fields run in descending order of
		/// field name, from PointXAtom down to PointAsteriskAtom, which interleaves the two
		/// families.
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
		/// The five CWAlignments texts end in a cwui member. The Windows Forms texts after them are
		/// HorizontalAlignmentAtom's text plus .Left, .Right or .Center, the three members that
		/// enum defines.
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
		/// The two CWPositions texts end in cwuiBottom or cwuiTop. The LeftRightAlignment texts are
		/// LeftRightAlignmentAtom's text plus .Right or .Left, the two members of that Windows
		/// Forms enum.
		/// </summary>
		public static StringAtom PositionBottomAtom = new StringAtom("CWPositions.cwuiBottom");
		public static StringAtom PositionTopAtom = new StringAtom("CWPositions.cwuiTop");
		public static StringAtom LeftRightAlignmentRightAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		public static StringAtom LeftRightAlignmentLeftAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		public static StringAtom LeftRightAlignmentAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		/// <summary>
		/// These three texts are BorderStyleTypeAtom's text plus .None, .FixedSingle or .Fixed3D,
		/// the three members of the Windows Forms BorderStyle enum; the type atom itself sits a few
		/// fields further down.
		/// </summary>
		public static StringAtom BorderStyleNoneAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixedSingleAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleFixed3DAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are upper-case one-word literals, while
		/// _VbControlExtender_Intrinsic starts with an underscore and keeps mixed case.
		/// </summary>
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		public static StringAtom BorderStyleTypeAtom = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// EmptyStringAtom is the last field initialized, but no other initializer reads it, so
		/// moving its declaration would not change any value.
		/// </summary>
		public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
