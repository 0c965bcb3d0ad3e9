/*
 * Holds a fixed vocabulary of parser atoms as public static fields. Nine fields are IntegerAtom
 * values for zero through eight, and every other field is a StringAtom wrapping one literal. The
 * strings fall into a few kinds. There are dotted property paths such as "Shape.LineWidth" and
 * run-together member names such as "ShapeLineWidth". There are fully qualified type and
 * enum-member names under the "CWUIControlsLib.", "NationalInstruments.UI." and
 * "System.Windows.Forms." prefixes, and a handful of all-capital keywords. The class has no
 * methods, so it imposes no call order; its only shared state is the fields, built once when the
 * type initializes, and because none is readonly, an assignment replaces that atom for every later
 * reader.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.GraphControl
{
	/// <summary>
	/// Marks the class for runtime serialization, but formatter-based serialization writes instance
	/// fields only and this class declares none, so a serialized instance holds none of the atoms
	/// below; they are rebuilt from their literals whenever the type initializes in an app domain.
	/// The implicit public constructor still allows instances, which carry no state of their own.
	/// </summary>
	[Serializable]
	public class ControlMaps
	{
		#region Object level map

		/// <summary>
		/// Every initializer below passes a literal to a constructor and reads no other field, so
		/// the textual order in which the language runs static initializers has no effect on the
		/// values; a new field whose initializer reads another field must be declared after it, or
		/// it will see null. These first two strings show that dotted paths here are not all rooted
		/// at a CW-prefixed object: one starts with "CWLabels", the other with "MajorDivisions".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWLabelsColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLabels.Color"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelForeColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions.LabelForeColor");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Labels"); 
		/// <summary>
		/// Both strings end in a class name after one dot, so removing everything up to and
		/// including the dot leaves "CWAxis" and "CWLabels"; CWAxisAtom further down holds exactly
		/// "CWAxis", whereas no field holds "CWLabels" on its own.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAxisTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWAxis");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWLabelsTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWLabels");
		/// <summary>
		/// These three are verb-first words with no dot and with "Plot" or "Plots" built in; the
		/// bare verbs "Clear", "RemoveAt" and "Add" live in ClearAtom, RemoveAtAtom and AddAtom, so
		/// searching for one form does not find the other.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearPlotsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearPlots"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemovePlotAtAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemovePlotAt");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddPlotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddPlot"); 
		/// <summary>
		/// From here the shape atoms sit in neighbours, a dotted "Shape." path followed by a
		/// run-together "Shape..." word; for line width the two differ only by the dot,
		/// "Shape.LineWidth" against "ShapeLineWidth".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineWidthPathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.LineWidth");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineWidthAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeLineWidth"); 
		/// <summary>
		/// Neighbours do not always share their words: "Shape.YCoordinates" sits beside
		/// "ShapeYOffset" and "Shape.XCoordinates" beside "ShapeXOffset", plural coordinates on one
		/// side meeting a single offset on the other. Compare the string values, not only the field
		/// names, before treating two fields as a pair.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeYCoordinatesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.YCoordinates");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeYOffsetAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeYOffset"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeXCoordinatesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.XCoordinates");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeXOffsetAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeXOffset"); 
		/// <summary>
		/// Line style and line colour follow the simple pattern, each dotted path beside the same
		/// words without the dot: "Shape.LineStyle" with "ShapeLineStyle", "Shape.LineColor" with
		/// "ShapeLineColor".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineStylePathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.LineStyle"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeLineStyle");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineColorPathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.LineColor"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeLineColor");
		/// <summary>
		/// The word "Fill" moves between sides here: "Shape.FillVisible" stands beside
		/// "ShapeVisible", which drops it, and in the next neighbours "Shape.Color" stands beside
		/// "ShapeFillColor", which adds it.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeFillVisiblePathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.FillVisible");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeVisibleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeVisible");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeColorPathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.Color"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeFillColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeFillColor");
		/// <summary>
		/// ShapeAtom holds the bare word, while CWShapeAtom holds the qualified
		/// "CWUIControlsLib.CWShape" although its field name has no Type suffix, unlike
		/// CWAxisTypeAtom and CWLabelsTypeAtom.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWShapeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWShape"); 
		/// <summary>
		/// The caption coordinate neighbours differ in word order and wording: in
		/// "SetCaptionPosition" the verb moves to the front and "Position" stands where the dotted
		/// path says "Coordinates".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionSetCoordinatesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.SetCoordinates");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCaptionPositionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCaptionPosition"); 
		/// <summary>
		/// "StdFont" is a type-like name with no namespace, unlike most type strings here;
		/// "StdPicture" further down is written the same way.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdFontAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdFont");
		/// <summary>
		/// "Caption.Font" and "CaptionFont" differ only by the dot, as do "Caption.Angle" with
		/// "CaptionAngle" and "Caption.Alignment" with "CaptionAlignment".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionFontPathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Font"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionFontAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionFont");
		/// <summary>
		/// "Caption.Color" has no run-together neighbour; the only run-together caption colour word
		/// in the class is "CaptionForeColor" in CaptionForeColorAtom much further down, and it
		/// adds "Fore".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionColorPathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Color");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAnglePathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Angle"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAngleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAngle");
		/// <summary>
		/// Caption coordinates are singular ("Caption.YCoordinate", "Caption.XCoordinate") while
		/// shape coordinates are plural, and the nearby "YOffset" and "XOffset" carry neither a
		/// "Caption" nor a "Shape" start; the Y coordinate is declared first, separated from the X
		/// one by the alignment atoms.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionYCoordinateAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.YCoordinate");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
		/// <summary>
		/// This is the full enum type name under "NationalInstruments.UI.", and the bare
		/// "Alignment" just before it is the final word of that type name after
		/// "AnnotationCaption".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnnotationCaptionAlignmentAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AnnotationCaptionAlignment");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionXCoordinateAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.XCoordinate");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YOffsetAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YOffset"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XOffsetAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XOffset");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentPathAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Alignment");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
		/// <summary>
		/// "Caption.Text" has no run-together neighbour; CaptionAtom further down holds the bare
		/// "Caption", and CWCaptionAtom next holds the qualified "CWUIControlsLib.CWCaption" with
		/// no Type suffix in its field name.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionTextAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Text");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCaptionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWCaption"); 
		/// <summary>
		/// Arrow paths start with "CWArrow." and keep the CW start, while their run-together
		/// neighbours start with "Arrow" and drop it; the wording can change too, as
		/// "CWArrow.Width" sits beside "ArrowLineWidth", which adds "Line".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowWidthAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Width");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowLineWidthAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowLineWidth"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowVisibleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Visible");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowVisibleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowVisible"); 
		/// <summary>
		/// "CWArrow.TailStyle" is the one arrow path with no run-together neighbour; the line style
		/// path after it is matched by "ArrowLineStyle".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowTailStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.TailStyle");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowLineStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.LineStyle"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowLineStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowLineStyle");
		/// <summary>
		/// "CWArrowHeadStyles" has no dot and is plural; it equals the text before the dot in the
		/// head-style members further down, for example removing ".cwArrowHeadSolid" from
		/// "CWArrowHeadStyles.cwArrowHeadSolid" leaves exactly this string. CWLineStylesAtom,
		/// CWPointStylesAtom, CWCursorSnapModesAtom and CWGraphTrackModesAtom relate the same way
		/// to their own members.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowHeadStylesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles");
		/// <summary>
		/// "CWArrow.HeadStyle" is singular and dotted, unlike the plural "CWArrowHeadStyles" just
		/// above, and its neighbour is "ArrowHeadStyle"; colour follows as "CWArrow.Color" with
		/// "ArrowColor".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowHeadStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.HeadStyle");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowHeadStyle"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Color");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowColor"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Arrow");
		/// <summary>
		/// CWAnnotationTypeAtom and CWArrowTypeAtom hold qualified "CWUIControlsLib." names, while
		/// CWAnnotationAtom holds only "CWAnnotation"; the Type suffix marks the qualified string
		/// here but is not a dependable marker across the class, since CWShapeAtom, CWCaptionAtom,
		/// CWSlideAtom and CWGraphAtom hold qualified names without it.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotationTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWAnnotation"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWArrow");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotationAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAnnotation");
		/// <summary>
		/// Both are full type names under "NationalInstruments.UI."; the second appends
		/// "Collection" to "XYAnnotation" rather than to "XYPointAnnotation", so neither string is
		/// a prefix of the other.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYPointAnnotationAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPointAnnotation");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYAnnotationCollectionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYAnnotationCollection");
		/// <summary>
		/// The "CWTicks." paths come in six Major and Minor twins: units interval, divisions, grid
		/// colour, grid, tick colour and ticks. Run-together words between them such as "Interval",
		/// "GridColor", "GridVisible", "TickColor" and "TickVisible" carry no Major or Minor word,
		/// so one such atom sits near two dotted paths, whereas "AutoMinorDivisionFrequency",
		/// "AutoMajorDivisionFrequency", "MinorDivisions" and "MajorDivisions" each name one side.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorUnitsIntervalAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorUnitsInterval");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorUnitsIntervalAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorUnitsInterval");
		/// <summary>
		/// "AutoSpacing" and "CWTicks.AutoDivisions" share only the "Auto" start; apart from the
		/// four side names further down, "CWTicks.AutoDivisions" is the one CWTicks path with no
		/// Major or Minor twin.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSpacingAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSpacing"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksAutoDivisionsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.AutoDivisions");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoMinorDivisionFrequencyAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoMinorDivisionFrequency");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorDivisionsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorDivisions"); 
		/// <summary>
		/// "Interval" is bare, while both unit-interval paths above spell "UnitsInterval" with a
		/// plural "Units", so neither path ends in ".Interval".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntervalAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Interval");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoMajorDivisionFrequencyAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoMajorDivisionFrequency");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorDivisionsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorDivisions"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorGridColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorGridColor");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridColor"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorGridColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorGridColor");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorGridAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorGrid"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridVisibleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridVisible");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorGridAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorGrid"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorTickColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorTickColor");
		/// <summary>
		/// "OLE_COLOR" is in capitals with an underscore and has no namespace, placed among the
		/// tick colour atoms rather than beside the other unqualified type-like names.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickColor"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorTickColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorTickColor");
		/// <summary>
		/// "MinorDivisions" and "MajorDivisions" are bare; "MajorDivisions" also opens the dotted
		/// paths "MajorDivisions.LabelForeColor" and "MajorDivisions.LabelFormat", while no dotted
		/// path here starts with "MinorDivisions.".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinorDivisionsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinorDivisions");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorTicksAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorTicks");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickVisibleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickVisible"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MajorDivisionsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorTicksAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorTicks"); 
		/// <summary>
		/// The CWTicks side names are four, "Right", "Left", "Below" and "Above", while the
		/// qualified axis position enums woven between them have three members each, one combined:
		/// "LeftRight", "Right", "Left" for Y and "TopBottom", "Bottom", "Top" for X.
		/// YAxisPositionAtom and XAxisPositionAtom hold the enum types; for example,
		/// "NationalInstruments.UI.YAxisPosition.Left" with ".Left" removed equals
		/// YAxisPositionAtom's string.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksRightAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Right");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionLeftRightAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionRightAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.Right");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionLeftAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.Left");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksLeftAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Left");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksBelowAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Below"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionTopBottomAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionBottomAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.Bottom"); 
		/// <summary>
		/// "Item" and "Position" are bare single words placed among the X axis position names;
		/// neither carries a namespace or a dot.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionTopAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.Top");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksAboveAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Above");
		/// <summary>
		/// CWTicksTypeAtom holds "CWUIControlsLib.CWTicks", the qualified form of the "CWTicks"
		/// that opens every "CWTicks." path above; no field holds "CWTicks" alone.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWTicks");
		/// <summary>
		/// "CLASSNOTSUPPORTED" is one of five all-capital keywords, with "DEFAULTPROPERTIES",
		/// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC"; they are scattered through the class
		/// rather than grouped.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// "AutoScaleNow" and "Inverted" are bare member words; "AutoScaleNow" shares only the
		/// "AutoScale" stem with the qualified "NationalInstruments.UI.AxisMode.AutoScaleLoose"
		/// below.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoScaleNowAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoScaleNow"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvertedAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inverted"); 
		/// <summary>
		/// "Minimum" and "Maximum" surround the qualified range type, and RangeAtom's bare "Range"
		/// is the final segment of RangeTypeAtom's "NationalInstruments.UI.Range".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinimumAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minimum");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.Range");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Maximum");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Range");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axis");
		/// <summary>
		/// "CWUIControlsLib.CWSlide" is the only CWUIControlsLib name in this run of axis atoms,
		/// and its field name has no Type suffix.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWSlideAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWSlide"); 
		/// <summary>
		/// Only two AxisMode members are held, "Fixed" and "AutoScaleLoose", and no field holds the
		/// bare type "NationalInstruments.UI.AxisMode"; ModeAtom holds just "Mode".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisModeFixedAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AxisMode.Fixed"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisModeAutoScaleLooseAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode"); 
		/// <summary>
		/// "match-case!" is the only string in the class with a hyphen or an exclamation mark, and
		/// it begins in lower case, following none of the naming styles of the other atoms.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!"); 
		/// <summary>
		/// The scale type members "Linear" and "Logarithmic" are qualified, while ScaleTypeAtom
		/// holds only "ScaleType" with no namespace; unlike the axis positions, the qualified enum
		/// type string is not held in any field.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeLinearAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ScaleType.Linear");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeLogarithmicAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ScaleType.Logarithmic"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleType");
		/// <summary>
		/// These two share their start, but the member sits under "FormatStringMode": removing
		/// ".Numeric" leaves "NationalInstruments.UI.FormatStringMode", which no field holds, so
		/// FormatStringAtom is not the text left by removing the member name.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatStringNumericAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatStringAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.FormatString");
		/// <summary>
		/// QuotedPercentAtom holds three characters, a percent sign between two single quotes,
		/// while PercentAtom holds the single percent sign; the strings are not equal, so a
		/// comparison against one does not match the other.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuotedPercentAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'%'"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PercentAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("%"); 
		/// <summary>
		/// "MajorDivisions.LabelFormat" shares its first segment with
		/// "MajorDivisions.LabelForeColor" near the top of the class, and both differ after
		/// "Label".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MajorDivisionsLabelFormatAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions.LabelFormat");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// "XAxes" and "Axes" are plural collection words; "firstAxis" between them is one of the
		/// few strings that begin in lower case, alongside "match-case!" and the "cwCrosshair"
		/// names.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XAxes");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstAxisAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("firstAxis");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axes"); 
		/// <summary>
		/// YAxisTypeAtom holds the qualified "NationalInstruments.UI.YAxis", and
		/// YAxisCollectionAtom holds the same text with "Collection" appended, so a prefix test on
		/// the first also matches the second; "Add" between them is the bare verb.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxis");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisCollectionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisCollection");
		/// <summary>
		/// "YData" and "GetYData" differ only by the "Get" start.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YDataAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YData"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetYDataAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetYData");
		/// <summary>
		/// "YAxis", "CWAxis" and "XAxis" are bare; "CWAxis" equals the last segment of
		/// CWAxisTypeAtom's "CWUIControlsLib.CWAxis", and "YAxis" the last segment of
		/// YAxisTypeAtom's string.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YAxis");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAxisAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAxis");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XAxis");
		/// <summary>
		/// "Visible" is the bare word that also ends "ShapeVisible", "ArrowVisible", "GridVisible"
		/// and "TickVisible".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		/// <summary>
		/// Plot appearance words, all bare: "PointColor", "LineWidth" and "LineToBaseColor";
		/// "LineWidth" also ends "ShapeLineWidth" and "ArrowLineWidth".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointColor");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineWidthAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineWidth");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineToBaseColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineToBaseColor");
		/// <summary>
		/// The qualified LineStep members are "XYStep" and "None", and LineStepAtom holds only
		/// "LineStep". The three "cwLineStep" names further down sit under "CWLineStyles." rather
		/// than a LineStep type, so a search for "LineStep" finds both families; "CWLineStyles",
		/// "LineStyle" and "LineColor" follow as bare words.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepXYStepAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStep.XYStep"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepNoneAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStep.None"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStep");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWLineStylesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStyle");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineColor");
		/// <summary>
		/// The fill base members "XValue" and "Plot" are qualified under
		/// "NationalInstruments.UI.XYPlotFillBase", a type string no field holds alone;
		/// FillBaseAtom holds just "FillBase", and the bare "BaseYValue" names Y where the member
		/// names X.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBaseXValueAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBasePlotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBaseAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillBase");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseYValueAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseYValue"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BasePlotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BasePlot");
		/// <summary>
		/// "NationalInstruments.UI.XYPlot" is a prefix of both fill base member strings above, so a
		/// prefix test on it matches them as well.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYPlotTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlot");
		/// <summary>
		/// Four plotting verbs: "PlotY", "PlotXY" and the same two with "Append" added; each Append
		/// form starts with its short form, so a prefix test for "PlotY" also matches
		/// "PlotYAppend", though not "PlotXY".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotYAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotY");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotXYAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotXY");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotYAppendAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotYAppend"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotXYAppendAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotXYAppend");
		/// <summary>
		/// "CWGraphTrackModes" is bare and plural, the text before the dot of the six track mode
		/// members below; "InteractionMode" beside it is singular, while the qualified type in
		/// GraphInteractionModesAtom is plural.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphTrackModesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteractionModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InteractionMode"); 
		/// <summary>
		/// "StdPicture" is unqualified like "StdFont"; "PlotAreaImage", "PlotAreaColor" and
		/// "BackColor" are bare property words.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPictureAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdPicture");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaImageAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotAreaImage");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotAreaColor");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		/// <summary>
		/// "ToImage", "ClearData", "HistoryCapacity" and "CausesValidation" are bare; "ClearData"
		/// is distinct from "ClearPlots" and the plain "Clear", each held by its own field.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToImageAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToImage"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearDataAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearData"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom HistoryCapacityAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HistoryCapacity");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation"); 
		/// <summary>
		/// "CaptionForeColor" and "Caption" are bare; "Caption" is the first segment of every
		/// "Caption." path near the top of the class.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionForeColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionForeColor"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		/// <summary>
		/// CW-prefixed and plain collection words do not line up one to one: "CWPlots" with "Plots"
		/// and "CWAnnotations" with "Annotations" differ only by the prefix, but "CWAxes" stands
		/// beside "YAxes", with "Axes" and "XAxes" held earlier, and the plain "Cursors" for
		/// "CWCursors" is declared much further down.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPlotsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlots"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plots"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotationsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAnnotations"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnnotationsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Annotations");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAxesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAxes"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YAxes");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursorsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursors"); 
		/// <summary>
		/// CWGraphTypeAtom holds "UpgradeHelpers.CWUIControls.CWGraph", while CWGraphAtom further
		/// down holds "CWUIControlsLib.CWGraph"; they share only the final "CWGraph", the middle
		/// segment here lacks "Lib", and so the field with the Type suffix is not the one with the
		/// "CWUIControlsLib." prefix.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
		/// <summary>
		/// "Enabled", "MoveCursor", "YPosition", "XPosition" and "Tag" are bare; Y is declared
		/// before X, the same order used for the offsets, shape coordinates and caption
		/// coordinates.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCursorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCursor"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPositionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPosition");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPositionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPosition");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag"); 
		/// <summary>
		/// "CWCursorSnapModes", "CWPointStyles" and "CWPlot" each have a plain neighbour,
		/// "SnapMode", "PointStyle" and "Plot"; the first two CW words are plural and "CWPlot" is
		/// singular, and "PointStyle" is the last segment of PointStyleTypeAtom's qualified string.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursorSnapModesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SnapMode"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPointStylesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointStyle"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPlotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlot");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plot");
		/// <summary>
		/// The nine IntegerAtom fields hold zero through eight, each built from a long literal;
		/// eight down to two are declared in one run, while zero and one sit separately among the
		/// crosshair and collection atoms, so the integers are not in numeric order. Each field has
		/// its own atom instance.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom EightAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L); 
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SevenAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L); 
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SixAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L); 
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FiveAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L); 
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FourAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L); 
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThreeAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L); 
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L); 
		/// <summary>
		/// These three are bare property words; the crosshair values themselves come later as six
		/// unqualified "cwCrosshair" names and three qualified CursorCrosshairMode members.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalCrosshairModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalCrosshairMode");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalCrosshairModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalCrosshairMode"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairStyleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrosshairStyle"); 
		/// <summary>
		/// "Color" is the last word of many strings above, such as "Caption.Color" and
		/// "ArrowColor", and "Count" beside it is the only counting word in the class.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L); 
		/// <summary>
		/// "RemoveAt" and "Remove" are held separately; "RemovePlotAt" places "Plot" between
		/// "Remove" and "At", so a search for "RemoveAt" does not find it.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursor"); 
		/// <summary>
		/// CWUIControlsLibAtom holds the prefix without its trailing dot: "CWUIControlsLib.CWGraph"
		/// with ".CWGraph" removed equals it, and joining it to "CWGraph" needs the dot added.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWUIControlsLibAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		/// <summary>
		/// XYCursorCollectionAtom's string is XYCursorAtom's string plus "Collection", so a prefix
		/// test on "NationalInstruments.UI.XYCursor" matches both; "AddCursor" and "Cursors"
		/// between them are bare.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursor"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddCursorAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCursor"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursors"); 
		/// <summary>
		/// This is the "CWUIControlsLib." form of the graph name, distinct from the
		/// "UpgradeHelpers." form in CWGraphTypeAtom.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWGraph");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorCollectionAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursorCollection");
		/// <summary>
		/// Track and interaction modes are interleaved: six "CWGraphTrackModes.cwGTrack" members
		/// and seven "NationalInstruments.UI.GraphInteractionModes." members. Three track modes end
		/// in "WithUndo", and "cwGTrackZoomRectProp" and "cwGTrackZoomRectPropWithUndo" differ only
		/// by that suffix, so the full string of the shorter is a prefix of the longer.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectYWithUndoModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomYModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectXYWithUndoModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomAroundPointModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomXModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropWithUndoModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaEventsModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		/// <summary>
		/// The qualified interaction members cover pan, drag and zoom words; none carries
		/// "WithUndo", and "ZoomAroundPoint" is the one zoom member that names neither X nor Y.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanYModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanXModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragCursorModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragAnnotationCaptionModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		/// <summary>
		/// "cwGTrackAllEvents" and "cwGTrackPlotAreaEvents" are the two track members ending in
		/// "Events"; no interaction member ends that way.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllEventsModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
		/// <summary>
		/// This is the text left when the member name is removed from any of the seven interaction
		/// members, for example "NationalInstruments.UI.GraphInteractionModes.PanX" without
		/// ".PanX".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphInteractionModesAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes");
		/// <summary>
		/// The three "CWLineStyles." members all start with "cwLineStep" and, like the six
		/// LineStyle members after them, are listed from the end of the alphabet toward the start
		/// by their final word: "YX", "XY", "Centered", then "Solid", "None", "Dot", "DashDotDot",
		/// "DashDot", "Dash"; the two families form separate runs.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepYXAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepYX");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepXYAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepXY");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepCenteredAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepCentered"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleSolidAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Solid");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleNoneAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.None");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dot"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDashDotDotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDotDot"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDashDotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDashAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dash");
		/// <summary>
		/// LineStyleTypeAtom holds the enum type of the six members above, and LineStyleAtom's bare
		/// "LineStyle" is its last segment.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle"); 
		/// <summary>
		/// Four "NationalInstruments.UI.ArrowStyle." members ("SolidStealth", "SolidRound", "None",
		/// "SolidDiamond") are interleaved with two "CWArrowHeadStyles." members
		/// ("cwArrowHeadSolid", "cwArrowHeadLine"), and the enum type string follows them; no
		/// qualified member is named plain "Solid".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidStealthAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadSolidAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidRoundAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleNoneAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.None");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadLineAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidDiamondAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle");
		/// <summary>
		/// The six crosshair words start with "cwCrosshair" but, unlike the "cwPoint" and "cwCSnap"
		/// names, have no type part before a dot, and no bare CW crosshair type string is held;
		/// they combine Major or Minor with X, Y or both, as in "cwCrosshairMajorXMinorY".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXMajorYAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorXMajorY"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorYAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorY"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXMinorYAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorXMinorY");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorYAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorY");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorX"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorX");
		/// <summary>
		/// The qualified crosshair members are "None", "FullLength" and "Custom", and
		/// CursorCrosshairModeAtom holds their enum type; removing ".Custom" from the third gives
		/// that type string.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairNoneAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairFullLengthAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairCustomAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorCrosshairModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode"); 
		/// <summary>
		/// Snap modes mix four qualified CursorSnapMode members ("ToPlot", "NearestPoint", "Fixed",
		/// "Floating") with two "CWCursorSnapModes." members, "cwCSnapNearestYForFixedX" and
		/// "cwCSnapAnchoredToPoint", and CursorSnapModeAtom holds the enum type last; the CW
		/// members start with "cwCSnap", not "cwCursorSnap".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapToPlotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapNearestYForFixedXAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapNearestPointAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapFixedAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapFloatingAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapAnchoredToPointAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSnapModeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode"); 
		/// <summary>
		/// Point styles form one run of fifteen "CWPointStyles.cwPoint" members and eight qualified
		/// PointStyle members, ordered from the end of the alphabet toward the start by the style
		/// word with "cwPoint" ignored: "X" first, then "SolidSquare", "SolidDiamond",
		/// "SolidCircle", "SmallX", down to "BoldCross" and "Asterisk" last. Following that order
		/// puts a new entry in a predictable place.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointXAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointX");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidSquareAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidDiamondAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidCircleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallXAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallX"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallSolidSquareAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallSolidSquare"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallEmptySquareAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallEmptySquare");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallCrossAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallCross"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSimpleDotAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSimpleDot");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointNoneAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.None");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareWithXAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithX");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareWithCrossAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
		/// <summary>
		/// The plain "EmptySquare" comes after "EmptySquareWithX" and "EmptySquareWithCross"
		/// because it is their prefix and so sorts last among them in descending order.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptySquare"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptyDiamondAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptyCircleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedSolidSquareAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidSquare"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedSolidCircleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidCircle"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedEmptySquareAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptySquare"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedEmptyCircleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointCrossAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.Cross");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointBoldXAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldX"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointBoldCrossAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldCross"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointAsteriskAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointAsterisk");
		/// <summary>
		/// PointStyleTypeAtom holds the enum type of the eight qualified members above, and
		/// PointStyleAtom's bare "PointStyle" is its last segment.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle");
		/// <summary>
		/// Five "CWAlignments." members follow, from "cwuiTopRight" down to "cwuiBottomCenter",
		/// also in descending order and with a "cwui" start rather than "cw"; no field holds the
		/// bare "CWAlignments".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopRightAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopRight");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopLeftAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopLeft");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopCenterAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopCenter");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignBottomRightAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomRight");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignBottomCenterAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomCenter");
		/// <summary>
		/// The three HorizontalAlignment members are listed as "Left", "Right", "Center", not
		/// alphabetically, and HorizontalAlignmentAtom after them holds their type string
		/// "System.Windows.Forms.HorizontalAlignment".
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentLeftAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentRightAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentCenterAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
		/// <summary>
		/// The two "CWPositions." members, "cwuiBottom" and "cwuiTop", share the "cwui" start of
		/// the alignment members; the LeftRightAlignment members after them list "Right" before
		/// "Left", and LeftRightAlignmentAtom holds their shared type string.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionBottomAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiBottom");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionTopAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiTop");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentRightAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentLeftAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment");
		/// <summary>
		/// The three BorderStyle members "None", "FixedSingle" and "Fixed3D" are followed by two
		/// keyword atoms and the underscore name before BorderStyleTypeAtom, so their type string
		/// is declared apart from them.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D"); 
		/// <summary>
		/// "TYPEMAPS", "INHERITANCE" and, after the border type, "ACTIVEXTOINTRINSIC" close this
		/// class's set of all-capital keywords.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS"); 
		/// <summary>
		/// "_VbControlExtender_Intrinsic" is the only string that starts with an underscore, and
		/// with "OLE_COLOR" one of just two that contain one.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC"); 
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

		#endregion
	}
}
