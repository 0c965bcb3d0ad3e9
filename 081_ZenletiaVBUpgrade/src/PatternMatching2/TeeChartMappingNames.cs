/*
 * Holds shared atoms for the chart mapping code: string and character atoms with fixed text, plus
 * a set of compound slots. Each atom is created once, when the type's static fields are
 * initialized, and every reader then shares that one object. ChartMappingFile reads
 * HandleDcMappingName and SeriesTypeMappingName as the names it registers rules under. Most string
 * values are one of three kinds: a rule label starting with "TChart", a fully qualified type name,
 * or a bare member or parameter identifier. Every Compound field starts as null and this class
 * never assigns one.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.PatternMatching2
{
    /// <summary>
    /// The class declares no instance fields, and standard serialization skips static fields.
    /// Serializing an instance therefore carries none of these atoms.
    /// </summary>
    [System.Serializable()]
    public class TeeChartMappingNames
    {
        /// <summary>
        /// ChartMappingFile.initialize uses this as the name for the rule paired with
        /// HandleDcFlowable case 2. The field is public and not readonly. Replacing it before
        /// initialize runs changes the name the rule is registered under. Replacing it afterward
        /// leaves the registered list holding the earlier atom object, because the list was built
        /// from the reference read at that time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeriesTypeMappingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TChart SeriesType Mapping");

        /// <summary>
        /// This is one of four series type names, with Line, Gantt and Bar below. Each one is a
        /// dotted, fully qualified name in the same Styles namespace. Only Points and Line have
        /// Compound slots of matching name further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointsSeriesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.Styles.Points");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineSeriesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.Styles.Line");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GanttSeriesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.Styles.Gantt");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarSeriesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.Styles.Bar");

        /// <summary>
        /// ChartMappingFile registers this rule name first, paired with HandleDcFlowable case 0,
        /// before the series-type rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleDcMappingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TChart HandleDC Mapping");

        /// <summary>
        /// Dispose, ToInt32, GetHdc and CreateGraphics are held as bare identifiers, with no owning
        /// type in their text. GraphicsName below is likewise a short name, not a qualified type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToInt32");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetHdcName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHdc");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateGraphicsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphics");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphicsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Graphics");

        /// <summary>
        /// This is the third "TChart ... Mapping" label. Unlike HandleDcMappingName and
        /// SeriesTypeMappingName, ChartMappingFile does not register it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalAxisCustomMappingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TChart VerticalAxisCustom Mapping");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("default");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.Axis");

        /// <summary>
        /// CustomVertAxis, Add, Custom, Axes, VerticalAxisCustom and customAxis form the axis group
        /// that follows AxisTypeName. customAxis starts in lower case, and VerticalAxisCustom puts
        /// the words of CustomVertAxis in another order, so each spelling is its own atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomVertAxisName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CustomVertAxis");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Custom");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axes");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalAxisCustomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalAxisCustom");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomAxisName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("customAxis");

        /// <summary>
        /// Text and LegendStyle come just before the legend-text event argument type. The same
        /// layout repeats twice: Bottom, Right, Top, Left and Rectangle come before the
        /// legend-rectangle type, and XColor and Index come before the legend-position type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LegendStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LegendStyle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetLegendTextEventArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.GetLegendTextEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bottom");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Right");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RectangleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rectangle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetLegendRectEventArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.GetLegendRectEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XColor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetLegendPosEventArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.GetLegendPosEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Event");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TChartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TChart");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");

        /// <summary>
        /// Unlike KeysTypeName just below, this text names a static member path that ends in
        /// ModifierKeys, not a type. Both sit in the Windows Forms namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModifierKeysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Control.ModifierKeys");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Keys");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShiftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shift");

        /// <summary>
        /// Its text contains a space, so it cannot be a C# identifier or type name. It is one of
        /// five values here with a space; the other four are the "TChart" labels.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("event parameter");

        /// <summary>
        /// It is shaped like the other "TChart" labels but lacks the trailing word Mapping.
        /// ChartMappingFile does not register it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnClickSeriesMappingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TChart OnClickSeries");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Button");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseButtonsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseButtons");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeriesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Series");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Chart");

        /// <summary>
        /// Shares the Styles namespace prefix of the four series type names above, but ends in
        /// Series.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeriesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.Styles.Series");

        /// <summary>
        /// ValueIndexName, SeriesVariableName and Graphics3DVariableName hold lower-case
        /// identifiers, two of them a single character each. Graphics3DTypeName sits between the
        /// two single-character ones.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("valueIndex");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeriesVariableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("s");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Graphics3DTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Steema.TeeChart.Drawing.Graphics3D");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Graphics3DVariableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("g");

        /// <summary>
        /// This is the only CharacterAtom in the class; every other atom field is a StringAtom. It
        /// holds one underscore character, not a one-character string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseEventArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventArgs");

        /// <summary>
        /// EventSenderName and EventArgsName are lower-camel identifiers, interleaved with the type
        /// names System.Object and MouseEventArgs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventSenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventSender");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs");

        /// <summary>
        /// This is the first of the Compound fields. None of them is assigned in this class, so
        /// reading one before any other assignment yields null, and calling a member on it throws
        /// NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SeriesTypeMappingCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PointsCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LineCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DefaultCompound = null;

        /// <summary>
        /// The axis slots follow the axis string atoms in the same order, one per atom, from
        /// AxisTypeName through CustomAxisName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AxisCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CustomVertAxisCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AddCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CustomCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AxesCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VerticalAxisCustomCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CustomAxisCompound = null;

        /// <summary>
        /// The legend slots mirror the legend atoms in order, from Text through GetLegendPos, with
        /// no slot for IndexName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TextCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LegendStyleCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetLegendTextCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BottomCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RightCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TopCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LeftCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RectangleCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetLegendRectCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound XColorCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetLegendPosCompound = null;

        /// <summary>
        /// The remaining slots follow the later atoms but skip KeysTypeName,
        /// OnClickSeriesMappingName, ChartName and SeriesTypeName. GraphicsCompound sits among them
        /// even though GraphicsName appears much earlier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TChartCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound YCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound XCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ModifierKeysCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ShiftCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventParameterCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ButtonCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MouseButtonsCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IndexOfCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SeriesCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GraphicsCompound = null;

        /// <summary>
        /// This is the last slot, matching MouseEventArgsTypeName. EventSenderName, ObjectTypeName
        /// and EventArgsName have no slot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MouseEventArgsCompound = null;

    }


}
