/*
 * Holds a fixed table of string atoms, one public static field per text value, built once by the
 * static initializers and then read by whatever code needs that atom. Nothing in the class reads,
 * compares or combines the fields. Instances carry no state of their own. The values fall into
 * families by prefix: dotted names under CWUIControlsLib or another CW-prefixed enum name, full
 * names under NationalInstruments.UI, full names under System.Windows.Forms, bare member names
 * such as Add or Visible, and a few all-caps words. Fields are grouped by topic: arrows, ticks,
 * axes, plots, cursors, interaction modes, styles, alignments and borders. Neighbouring fields
 * often pair a CW-prefixed text with a differently spelled counterpart.
 */
namespace Zenletia.VBUpgrade.Maps.GraphControls {
    /// <summary>
    /// The class declares no instance fields, and serialization that honours this attribute writes
    /// instance fields only. A serialized ControlMaps therefore carries no atom text. After
    /// deserializing, a reader sees the atoms built by its own process's static initializers.
    /// </summary>
    [System.Serializable()]
    public class ControlMaps {
        /// <summary>
        /// Has an empty body, and no field depends on an instance. Creating or skipping instances
        /// changes nothing about the atoms, which exist as soon as the type's statics are
        /// initialized. Code that needs a public parameterless constructor, such as
        /// reflection-based creation, can still call it.
        /// </summary>
        public ControlMaps() {
        }
        /// <summary>
        /// Static initializers run once per application domain, in the order they are written. They
        /// finish before the first read of any field, though the runtime may run them earlier
        /// because the class has no static constructor. Each field gets its own object from its own
        /// new expression, so no two fields share an instance. The fields are not readonly: an
        /// assignment anywhere replaces the atom for every later reader in the process, while code
        /// that already copied the old reference keeps the old object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowWidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Width");
        /// <summary>
        /// The arrow group alternates dotted CWArrow member paths with single-word names made of
        /// Arrow plus a property. CWArrow.Width sits beside ArrowLineWidth, CWArrow.Visible beside
        /// ArrowVisible, CWArrow.LineStyle beside ArrowLineStyle, CWArrow.HeadStyle beside
        /// ArrowHeadStyle and CWArrow.Color beside ArrowColor. CWArrow.TailStyle has no single-word
        /// neighbour, and no atom with the text ArrowTailStyle appears in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowLineWidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowLineWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowVisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowVisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowVisible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowTailStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.TailStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowLineStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.LineStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowLineStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowLineStyle");
        /// <summary>
        /// This field name differs from the next one only by the trailing s, but the texts differ
        /// more. This one is the undotted word CWArrowHeadStyles, while the next is the member path
        /// CWArrow.HeadStyle. The same text CWArrowHeadStyles is the prefix before the dot in
        /// ArrowHeadSolidAtom and ArrowHeadLineAtom further down. For example, CWArrowHeadStyles
        /// plus .cwArrowHeadSolid gives that atom's full text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowHeadStylesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowHeadStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.HeadStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowHeadStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Arrow");
        /// <summary>
        /// The field names here do not follow one rule. CWAnnotationTypeAtom holds the qualified
        /// CWUIControlsLib.CWAnnotation, and CWAnnotationAtom two fields later holds only the bare
        /// CWAnnotation. CWArrowTypeAtom uses the same Type suffix for CWUIControlsLib.CWArrow.
        /// Check a field's value rather than its name before reusing it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotationTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWAnnotation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWArrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAnnotation");
        /// <summary>
        /// Both texts are full names under NationalInstruments.UI, following the CW-prefixed
        /// annotation entries. Like YAxisCollectionAtom and XYCursorCollectionAtom further down,
        /// XYAnnotationCollectionAtom holds a name ending in Collection. Searching the values for
        /// that suffix finds every collection-type atom in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYPointAnnotationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPointAnnotation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYAnnotationCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYAnnotationCollection");
        /// <summary>
        /// The tick group interleaves CWTicks member paths with bare names: AutoSpacing,
        /// AutoMinorDivisionFrequency, Interval, AutoMajorDivisionFrequency, GridColor,
        /// GridVisible, TickColor, MinorDivisions, TickVisible and MajorDivisions. Minor and major
        /// entries come in pairs, minor first. Some bare names equal the text after the dot of a
        /// path. For example, CWTicks plus .MinorDivisions is CWTicksMinorDivisionsAtom's text, and
        /// MinorDivisionsAtom holds MinorDivisions on its own. That bare atom is declared next to
        /// CWTicks.MinorTicks, not next to CWTicks.MinorDivisions.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorUnitsIntervalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorUnitsInterval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorUnitsIntervalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorUnitsInterval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSpacingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSpacing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksAutoDivisionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.AutoDivisions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoMinorDivisionFrequencyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoMinorDivisionFrequency");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorDivisionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorDivisions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntervalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Interval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoMajorDivisionFrequencyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoMajorDivisionFrequency");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorDivisionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorDivisions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorGridColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorGridColor");
        /// <summary>
        /// Only one GridColor atom exists, placed between the minor and major grid colour paths.
        /// GridVisible likewise sits alone between CWTicks.MinorGrid and CWTicks.MajorGrid. Unlike
        /// the CWTicks paths, these bare names come without minor and major forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorGridColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorGridColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorGridAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorGrid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridVisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridVisible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorGridAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorGrid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorTickColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorTickColor");
        /// <summary>
        /// The text is written in capitals with an underscore. That matches the OLE automation
        /// colour type name OLE_COLOR rather than the spelling of the other atoms. It sits among
        /// the tick colour entries, between CWTicks.MinorTickColor and TickColor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorTickColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorTickColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinorDivisionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinorDivisions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorTicksAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorTicks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickVisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickVisible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MajorDivisionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorTicksAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorTicks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Right");
        /// <summary>
        /// The type atom's text is the exact prefix of each member atom that follows it. For
        /// example, NationalInstruments.UI.YAxisPosition plus .Right gives YAxisPositionRightAtom's
        /// text. The Y side lists LeftRight, Right and Left, and the X side further down lists
        /// TopBottom, Bottom and Top. The CWTicks side positions use Right, Left, Below and Above:
        /// horizontal words for Y and vertical words for X.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionLeftRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksBelowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Below");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionTopBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
        /// <summary>
        /// Holds the bare word Item. It is declared between two X axis position atoms, but its text
        /// has no position prefix and shares nothing with its neighbours.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionTopAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksAboveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Above");
        /// <summary>
        /// Holds the qualified CWUIControlsLib.CWTicks, which has the same prefix scheme as
        /// CWAnnotationTypeAtom and CWArrowTypeAtom. The CWTicks paths in the tick group start with
        /// CWTicks only, without the CWUIControlsLib segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWTicks");
        /// <summary>
        /// One of the all-caps atoms. The others are DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC, and OLE_COLOR is also capitalised. Their text matches no member-name
        /// style used by the mixed-case atoms, so renaming any of them changes text that shares no
        /// pattern with its neighbours.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoScaleNowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoScaleNow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvertedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inverted");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinimumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minimum");
        /// <summary>
        /// RangeTypeAtom holds the full NationalInstruments.UI.Range, while RangeAtom two fields
        /// later holds just Range. The last segment of the first equals the whole second. Minimum
        /// and Maximum sit on either side of the type atom as bare names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.Range");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Maximum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Range");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axis");
        /// <summary>
        /// The field name has no Type suffix, yet the value is the qualified
        /// CWUIControlsLib.CWSlide. It has the same form as CWTicksTypeAtom and CWArrowTypeAtom, so
        /// the suffix on a field name does not show whether its text is qualified.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWSlideAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWSlide");
        /// <summary>
        /// Two members of NationalInstruments.UI.AxisMode are given, Fixed and AutoScaleLoose,
        /// followed by the bare property name Mode. No atom holds the AxisMode type name alone,
        /// unlike the position, scale-type and style groups, which each have one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisModeFixedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AxisMode.Fixed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisModeAutoScaleLooseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
        /// <summary>
        /// The only atom whose text contains a hyphen or an exclamation mark. All other values are
        /// identifiers, dotted names, all-caps words or the percent forms. Keep the exact spelling,
        /// including the lowercase letters and the trailing mark, when editing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeLinearAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ScaleType.Linear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeLogarithmicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatStringNumericAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.FormatString");
        /// <summary>
        /// In a regular C# string literal, \' is the same character as a plain single quote. The
        /// text is therefore three characters: a quote, a percent sign and a quote. PercentAtom on
        /// the next line holds the single percent sign, so the two atoms differ in length, 3
        /// against 1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuotedPercentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'%\'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PercentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("%");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MajorDivisionsLabelFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions.LabelFormat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XAxes");
        /// <summary>
        /// Begins with a lowercase f, unlike the capitalised Axis, Axes, XAxes and YAxes atoms
        /// around it. Text that compares by exact characters will treat firstAxis and FirstAxis as
        /// different.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstAxisAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("firstAxis");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axes");
        /// <summary>
        /// YAxisTypeAtom holds the full NationalInstruments.UI.YAxis, while YAxisAtom further down
        /// holds the bare YAxis, and XAxisAtom the bare XAxis. Add is the only method-like name in
        /// this axis cluster. YAxisCollectionAtom follows with the collection type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxis");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisCollection");
        /// <summary>
        /// YData and GetYData differ only by the Get prefix. The same bare-name style continues
        /// with YAxis, CWAxis and XAxis after them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetYDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetYData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YAxis");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAxisAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAxis");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XAxis");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineWidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineToBaseColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineToBaseColor");
        /// <summary>
        /// Two members of NationalInstruments.UI.LineStep, XYStep and None, come before the bare
        /// property name LineStep. The field name LineStepXYStepAtom resembles LineStepXYAtom
        /// further down, but that one holds the CW text CWLineStyles.cwLineStepXY. The two belong
        /// to different prefix families.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepXYStepAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStep.XYStep");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStep.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStep");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWLineStylesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineColor");
        /// <summary>
        /// These two hold members of NationalInstruments.UI.XYPlotFillBase written out in full,
        /// XValue and Plot. FillBase, BaseYValue and BasePlot are bare names. XYPlotTypeAtom then
        /// names the plot type itself in full.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBaseXValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBasePlotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillBase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseYValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseYValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BasePlotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BasePlot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYPlotTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlot");
        /// <summary>
        /// PlotY is the first five characters of PlotYAppend, and PlotXY is the first six of
        /// PlotXYAppend. Code that matches by prefix rather than by whole text would find both
        /// atoms of each pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotXYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotXY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotYAppendAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotYAppend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotXYAppendAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotXYAppend");
        /// <summary>
        /// The text CWGraphTrackModes is the part before the dot in every
        /// CWGraphTrackModes.cwGTrack atom in the interaction-mode group. InteractionMode, on the
        /// next line, is the bare property name found alongside it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphTrackModesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteractionModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InteractionMode");
        /// <summary>
        /// StdPicture is a bare type-like name placed among plot-area properties: PlotAreaImage,
        /// PlotAreaColor and BackColor. ToImage, a method-like name, follows them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPictureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaImageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotAreaImage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotAreaColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToImageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToImage");
        /// <summary>
        /// This run holds bare member names only: ClearData, HistoryCapacity, CausesValidation,
        /// CaptionForeColor and Caption. None carries a namespace or enum prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HistoryCapacityAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HistoryCapacity");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        /// <summary>
        /// The collections come in pairs of a CW-prefixed name and a bare name: CWPlots with Plots,
        /// CWAnnotations with Annotations, and CWAxes with YAxes. CWCursors has no bare partner
        /// next to it. A Cursors atom is declared later in the cursor group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPlotsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlots");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plots");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotationsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAnnotations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnnotationsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Annotations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAxesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAxes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YAxes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursors");
        /// <summary>
        /// This is the only value starting with UpgradeHelpers. It differs from CWGraphAtom's
        /// CWUIControlsLib.CWGraph in two ways: it has an extra leading UpgradeHelpers segment, and
        /// its middle segment is CWUIControls without the Lib ending. Despite the similar field
        /// names, the two atoms hold different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        /// <summary>
        /// Cursor member names follow as bare words: MoveCursor, YPosition, XPosition, Tag and
        /// SnapMode. The CWCursorSnapModes atom between them is the prefix of the CW snap-mode
        /// atoms declared further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCursorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursorSnapModesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SnapMode");
        /// <summary>
        /// CWPointStyles is the text before the dot in every CW point-style atom further down. For
        /// example, CWPointStyles plus .cwPointX gives PointXAtom's text. PointStyle, next, is the
        /// bare property name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPointStylesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPlotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalCrosshairModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalCrosshairMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalCrosshairModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalCrosshairMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrosshairStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWUIControlsLibAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        /// <summary>
        /// XYCursor and XYCursorCollection are full NationalInstruments.UI names, and AddCursor and
        /// Cursors are bare. Between them sits CWGraphAtom with a CWUIControlsLib name, so this
        /// cluster mixes three naming styles.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddCursorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWGraph");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursorCollection");
        /// <summary>
        /// The interaction-mode fields all end in ModeAtom but hold two families. Six hold
        /// CWGraphTrackModes.cwGTrack members: ZoomRectYWithUndo, ZoomRectXYWithUndo,
        /// ZoomRectPropWithUndo, ZoomRectProp, PlotAreaEvents and AllEvents. Seven hold
        /// NationalInstruments.UI.GraphInteractionModes members: ZoomY, ZoomAroundPoint, ZoomX,
        /// PanY, PanX, DragCursor and DragAnnotationCaption. GraphInteractionModesAtom closes the
        /// group with the type name alone. Check each value before picking a field by name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectYWithUndoModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomYModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectXYWithUndoModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomAroundPointModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomXModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropWithUndoModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaEventsModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanYModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanXModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragCursorModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragAnnotationCaptionModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllEventsModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphInteractionModesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes");
        /// <summary>
        /// These three hold CWLineStyles.cwLineStep members: YX, XY and Centered. Their field names
        /// start with LineStep, like LineStepXYStepAtom and LineStepNoneAtom above, yet those two
        /// hold NationalInstruments.UI.LineStep members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepYXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepYX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepXYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepXY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepCenteredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepCentered");
        /// <summary>
        /// The line-step, line-style and point-style runs are each declared in descending
        /// alphabetical order of field name. For example, Solid, None, Dot, DashDotDot, DashDot,
        /// Dash, with DashDotDot before DashDot because the shorter name is a prefix of the longer.
        /// The line-style and point-style runs each end with their type-name atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleSolidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Solid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDashDotDotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDashDotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDashAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle");
        /// <summary>
        /// Arrow styles mix two families. SolidStealth, SolidRound, None and SolidDiamond are
        /// NationalInstruments.UI.ArrowStyle members, while cwArrowHeadSolid and cwArrowHeadLine
        /// carry the CWArrowHeadStyles prefix. ArrowStyleTypeAtom closes the group with the type
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidStealthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadSolidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidRoundAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidDiamondAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle");
        /// <summary>
        /// These six texts start with a bare lowercase cwCrosshair and have no enum-type prefix
        /// before a dot. Other CW enum members in this class, such as CWPointStyles.cwPointX, do
        /// have one. The three after them are qualified NationalInstruments.UI.CursorCrosshairMode
        /// members, and CursorCrosshairModeAtom holds that type name alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXMajorYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorXMajorY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXMinorYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorXMinorY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorYAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairFullLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairCustomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorCrosshairModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode");
        /// <summary>
        /// Snap modes mix two families. ToPlot, NearestPoint, Fixed and Floating are
        /// NationalInstruments.UI.CursorSnapMode members, while cwCSnapNearestYForFixedX and
        /// cwCSnapAnchoredToPoint carry the CWCursorSnapModes prefix. CursorSnapModeAtom holds the
        /// qualified type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapToPlotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapNearestYForFixedXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapNearestPointAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapFixedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapFloatingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapAnchoredToPointAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSnapModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode");
        /// <summary>
        /// This run of twenty-four fields holds fifteen CWPointStyles.cwPoint members, eight
        /// NationalInstruments.UI.PointStyle members (SolidSquare, SolidDiamond, SolidCircle, None,
        /// EmptySquare, EmptyDiamond, EmptyCircle and Cross), and finally PointStyleTypeAtom. Each
        /// field name drops the prefix, so a name alone does not tell which family its text belongs
        /// to.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidSquareAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidDiamondAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidCircleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallSolidSquareAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallSolidSquare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallEmptySquareAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallEmptySquare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallCrossAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallCross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSimpleDotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSimpleDot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareWithXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareWithCrossAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptyDiamondAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptyCircleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedSolidSquareAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidSquare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedSolidCircleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidCircle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedEmptySquareAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptySquare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedEmptyCircleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointCrossAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.Cross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointBoldXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointBoldCrossAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldCross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointAsteriskAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointAsterisk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle");
        /// <summary>
        /// The five CWAlignments.cwui members are TopRight, TopLeft, TopCenter, BottomRight and
        /// BottomCenter. Neither BottomLeft nor any Middle alignment appears among them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopCenterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignBottomRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignBottomCenterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomCenter");
        /// <summary>
        /// These hold members of the Windows Forms HorizontalAlignment enumeration (Left, Right and
        /// Center), followed by the enumeration's full type name. That type atom's text is the
        /// prefix of the three before it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentCenterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
        /// <summary>
        /// Only Bottom and Top members of CWPositions.cwui are given. The Windows Forms
        /// LeftRightAlignment atoms that follow cover Right and Left.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionBottomAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionTopAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentRightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentLeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment");
        /// <summary>
        /// These hold the Windows Forms BorderStyle members None, FixedSingle and Fixed3D. The type
        /// name BorderStyleTypeAtom is declared later, after TYPEMAPS, the control-extender name
        /// and INHERITANCE, not next to these members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        /// <summary>
        /// TYPEMAPS and INHERITANCE, two fields below, belong to the all-caps set together with
        /// CLASSNOTSUPPORTED and DEFAULTPROPERTIES. They are the last all-caps atoms before
        /// ACTIVEXTOINTRINSIC.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// Starts with an underscore and uses underscores between its parts,
        /// _VbControlExtender_Intrinsic. Its form differs from every other value, so copy it
        /// character for character when reusing it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// The last all-caps word, ACTIVEXTOINTRINSIC, written as one run of capitals with no
        /// separator. EmptyStringAtom, the last field declared in the class, follows it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
