/*
 * Builds one shared set of Kablok s-expression atoms that other code reads by field name. The set
 * has 128 Compound fields that start as null, nine IntegerAtom fields for the whole numbers 0
 * through 8, and a long run of StringAtom fields. The string atoms hold property and method names,
 * CW-prefixed type and enum member names, NationalInstruments.UI and System.Windows.Forms type and
 * member names, and a few upper-case words. The class never reads or combines these values. Its
 * type initializer builds each one once, in the order written, and exposes it as a writable static
 * field, so every reader in the application domain shares the same instances.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings {
    /// <summary>
    /// The formatters that honor this attribute write instance fields only. Every field below is
    /// static, so a serialized instance carries no field data, and deserializing one leaves the
    /// shared atoms as they are.
    /// </summary>
    [System.Serializable]
    public class VbControlNameMap {
        /// <summary>
        /// The constructor gives an instance no state of its own. Creating an instance still makes
        /// the runtime run the type's static initializers first if they have not run yet. With no
        /// static constructor, the runtime may also run those initializers earlier, at any point
        /// before the first static field is read.
        /// </summary>
        public VbControlNameMap() {
        }
        /// <summary>
        /// This is the first of the CompoundSlot fields, CompoundSlot1 through CompoundSlot128.
        /// Each is public, static and not readonly, and each is set to null by its initializer.
        /// Nothing in this class assigns them afterward. Until outside code writes a slot, reading
        /// it gives null, and dereferencing that value throws NullReferenceException. A value
        /// written to a slot replaces it for every reader in the application domain. No lock
        /// surrounds such a write here.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot2 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot3 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot7 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot8 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot9 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot33 = null;
        /// <summary>
        /// The explicit "= null" on each slot matches the default a static reference field gets
        /// anyway. Dropping it from any of these lines would leave the starting value unchanged.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot34 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot35 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot36 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot37 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot38 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot39 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot40 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot41 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot42 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot43 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot44 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot45 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot46 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot47 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot48 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot49 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot50 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot51 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot52 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot53 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot54 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot55 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot56 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot57 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot58 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot59 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot60 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot61 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot62 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot63 = null;
        /// <summary>
        /// The slots are separate fields, not elements of an array, so code reaches each one by its
        /// exact name. Renaming or removing CompoundSlot64, for example, breaks at compile time
        /// every reference to it written in C#. Adding a new slot after CompoundSlot128 changes
        /// nothing for existing readers.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot64 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot65 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot66 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot67 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot68 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot69 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot70 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot71 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot72 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot73 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot74 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot75 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot76 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot77 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot78 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot79 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot80 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot81 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot82 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot83 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot84 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot85 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot86 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot87 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot88 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot89 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot90 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot91 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot92 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot93 = null;
        /// <summary>
        /// A write to one slot never touches another, since each is its own field. For example,
        /// assigning CompoundSlot99 leaves CompoundSlot98 and CompoundSlot100 null unless they were
        /// written too.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot94 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot95 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot96 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot97 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot98 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot99 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot113 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot114 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot115 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot116 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot117 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot118 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot119 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot120 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot121 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot122 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot123 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot124 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot125 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot126 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot127 = null;
        /// <summary>
        /// CompoundSlot128 ends the run. Counting from CompoundSlot1 on the first slot line gives
        /// 128 fields, numbered with no gap or repeat.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot128 = null;
        /// <summary>
        /// From here on, each field gets a fresh atom built once by the type initializer, in
        /// textual order. No initializer reads another field, so reordering these lines would not
        /// change any value. The fields are not readonly, so assigning a new atom to one swaps it
        /// for every reader that fetches the field after the write. A reader that already copied
        /// the old reference keeps the old atom.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCursor");
        /// <summary>
        /// YPositionName and XPositionName are separate atoms whose text differs only in the first
        /// letter. A default ordinal String.Equals comparison on that text tells them apart.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPosition");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPosition");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        /// <summary>
        /// CursorSnapModesName holds the bare type name CWCursorSnapModes. This is also the text
        /// before the dot in the qualified CW snap-mode members further down. For example,
        /// CWCursorSnapModes plus ".cwCSnapAnchoredToPoint" gives exactly the text of
        /// AnchoredToPointSnapName.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSnapModesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SnapMode");
        /// <summary>
        /// PointStylesName follows the same pattern for the CW point styles. For example,
        /// "CWPointStyles" plus ".cwPointX" gives the text held by PointXStyleName.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStylesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles");
        /// <summary>
        /// PointStyleName holds just "PointStyle". That is the part after the last dot of
        /// PointStyleTypeName's "NationalInstruments.UI.PointStyle". The two are different atoms,
        /// and their texts are not equal.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointStyle");
        /// <summary>
        /// PlotClassName ("CWPlot") and PlotName ("Plot") differ only by the CW prefix.
        /// Whole-string equality keeps them apart, but an ends-with test on "Plot" would match
        /// both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlot");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plot");
        /// <summary>
        /// The IntegerAtom fields are declared with Value8 down to Value2 first. Value0 and Value1
        /// come later, separated by string fields. The order has no effect, because each one is
        /// built from its own literal. Together the nine fields give one atom for each whole number
        /// from 0 to 8. They are IntegerAtom objects, so they are a different atom type from the
        /// StringAtom names around them.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        /// <summary>
        /// VerticalCrosshairModeName and HorizontalCrosshairModeName are unqualified names. The
        /// qualified crosshair mode values appear later under the
        /// NationalInstruments.UI.CursorCrosshairMode prefix.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalCrosshairModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalCrosshairMode");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalCrosshairModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalCrosshairMode");
        /// <summary>
        /// Value0 is built from the literal 0 and is its own IntegerAtom instance. It is created
        /// once and shared, like Value1 through Value8.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        /// <summary>
        /// CrosshairStyleName, ColorName, CountName and ClearName are plain member names with no
        /// dots. Each is a separate atom with its own text.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrosshairStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        /// <summary>
        /// Value1 sits here among the string fields, not beside Value2. Because each IntegerAtom is
        /// built from its own literal, its position among the string atoms changes nothing.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        /// <summary>
        /// RemoveAtName ("RemoveAt") and RemoveName ("Remove") share a prefix. Only whole-string
        /// equality tells them apart; a starts-with test on "Remove" would match both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursor");
        /// <summary>
        /// UIControlsLibName holds "CWUIControlsLib". That is the text before the dot in
        /// CWGraphTypeName further down: "CWUIControlsLib" plus ".CWGraph" gives
        /// "CWUIControlsLib.CWGraph".
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UIControlsLibName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        /// <summary>
        /// XYCursorTypeName is a prefix of XYCursorCollectionName. Appending "Collection" with no
        /// dot turns "NationalInstruments.UI.XYCursor" into
        /// "NationalInstruments.UI.XYCursorCollection". A starts-with test on the shorter text
        /// therefore matches both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursor");
        /// <summary>
        /// AddCursorName ("AddCursor") and CursorsName ("Cursors") are plain member names, separate
        /// from the qualified type names around them.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCursor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursors");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWGraph");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursorCollection");
        /// <summary>
        /// The fields from here to GraphInteractionModesName mix two groups. Six hold
        /// CWGraphTrackModes members (ZoomRectYWithUndo, ZoomRectXYWithUndo, ZoomRectPropWithUndo,
        /// ZoomRectProp, PlotAreaEvents, AllEvents). Seven hold
        /// NationalInstruments.UI.GraphInteractionModes members (ZoomY, ZoomAroundPoint, ZoomX,
        /// PanY, PanX, DragCursor, DragAnnotationCaption). Each string is fully qualified with its
        /// enum type name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectYWithUndoMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomYInteractionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectXYWithUndoMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomAroundPointInteractionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomXInteractionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
        /// <summary>
        /// ZoomRectPropWithUndoMode's text begins with ZoomRectPropMode's text.
        /// "CWGraphTrackModes.cwGTrackZoomRectProp" plus "WithUndo" gives the longer one, so only
        /// whole-string equality separates them.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropWithUndoMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaEventsMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanYInteractionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanXInteractionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragCursorInteractionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragAnnotationCaptionInteractionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllEventsMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
        /// <summary>
        /// GraphInteractionModesName is the bare enum type name. Each of the seven interaction mode
        /// atoms above is this text plus a dot and a member name. For example, adding ".PanX" gives
        /// PanXInteractionName. No field here holds the bare CWGraphTrackModes type name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphInteractionModesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes");
        /// <summary>
        /// The three CWLineStyles members here (cwLineStepYX, cwLineStepXY, cwLineStepCentered)
        /// come before the six NationalInstruments.UI.LineStyle members and their type name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StepYXLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepYX");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StepXYLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepXY");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StepCenteredLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepCentered");
        /// <summary>
        /// Each of the six NationalInstruments.UI.LineStyle atoms is LineStyleName's text plus a
        /// dot and a member name. For example, "NationalInstruments.UI.LineStyle" plus ".Solid"
        /// gives SolidLineStyleName.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Solid");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dot");
        /// <summary>
        /// The dash-style texts are nested prefixes. "...LineStyle.Dash" begins
        /// "...LineStyle.DashDot", which in turn begins "...LineStyle.DashDotDot". Only
        /// whole-string equality tells the three apart.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashDotDotLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashDotLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDot");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashLineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dash");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle");
        /// <summary>
        /// The arrow group has four NationalInstruments.UI.ArrowStyle members (SolidStealth,
        /// SolidRound, None, SolidDiamond) and two CWArrowHeadStyles members (cwArrowHeadSolid,
        /// cwArrowHeadLine). ArrowStyleName closes the group with the bare type name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidStealthArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidArrowHeadStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidRoundArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineArrowHeadStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
        /// <summary>
        /// SolidDiamondArrowName and SolidDiamondPointStyleName end with the same member name,
        /// SolidDiamond. Their texts differ only in the enum type, ArrowStyle versus PointStyle, so
        /// the full qualified string is what keeps them distinct.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidDiamondArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle");
        /// <summary>
        /// The six cwCrosshair names here carry no enum type prefix and no dot, unlike the
        /// qualified CW names elsewhere in this class. Exact text matching treats
        /// "cwCrosshairMajorX" and any qualified form of it as different strings.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXMajorYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorXMajorY");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorY");
        /// <summary>
        /// CrosshairMajorXMinorYName and CrosshairMinorXMajorYName are different atoms whose texts
        /// use the same words in a different order. Exact comparison keeps them apart.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXMinorYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorXMinorY");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorY");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorX");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorX");
        /// <summary>
        /// The three NationalInstruments.UI.CursorCrosshairMode members (None, FullLength, Custom)
        /// are each CrosshairModeName's text plus a dot and the member name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoCrosshairModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FullLengthCrosshairModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomCrosshairModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode");
        /// <summary>
        /// The snap-mode group mixes four NationalInstruments.UI.CursorSnapMode members (ToPlot,
        /// NearestPoint, Fixed, Floating) with two CWCursorSnapModes members
        /// (cwCSnapNearestYForFixedX, cwCSnapAnchoredToPoint). CursorSnapModeName closes it with
        /// the bare type name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapToPlotName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NearestYForFixedXSnapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NearestPointSnapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedSnapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloatingSnapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnchoredToPointSnapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSnapModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode");
        /// <summary>
        /// The 23 point-style lines from here hold 15 CWPointStyles members and 8
        /// NationalInstruments.UI.PointStyle members. They run in reverse alphabetical order of the
        /// part after the last dot, from cwPointX down to cwPointAsterisk. Nothing in this class
        /// depends on that order.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointXStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointX");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidSquarePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidDiamondPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidCirclePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallXPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallX");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallSolidSquarePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallSolidSquare");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallEmptySquarePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallEmptySquare");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallCrossPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallCross");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SimpleDotPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSimpleDot");
        /// <summary>
        /// NonePointStyleName shares the member name None with NoLineStyleName, NoArrowName and
        /// NoCrosshairModeName. Its enum type prefix, NationalInstruments.UI.PointStyle, is what
        /// makes its text unique.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NonePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.None");
        /// <summary>
        /// The CW empty-square names here begin with the same text. "cwPointEmptySquareWithX" and
        /// "cwPointEmptySquareWithCross" both start with "CWPointStyles.cwPointEmptySquare"
        /// followed by "WithX" or "WithCross". The NationalInstruments.UI EmptySquare atom on a
        /// later line has a different prefix from both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptySquareWithXPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithX");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptySquareWithCrossPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptySquarePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyDiamondPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyCirclePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DottedSolidSquarePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidSquare");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DottedSolidCirclePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidCircle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DottedEmptySquarePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptySquare");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DottedEmptyCirclePointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.Cross");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldXPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldX");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldCrossPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldCross");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsteriskPointStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointAsterisk");
        /// <summary>
        /// PointStyleTypeName is the prefix shared by the eight NationalInstruments.UI point styles
        /// above. For example, adding ".Cross" gives the text of CrossPointStyleName.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle");
        /// <summary>
        /// The five CWAlignments members (cwuiTopRight, cwuiTopLeft, cwuiTopCenter,
        /// cwuiBottomRight, cwuiBottomCenter) are stored as qualified names. No bare CWAlignments
        /// type atom is declared beside them.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopRightAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopRight");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopLeftAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopLeft");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopCenterAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopCenter");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomRightAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomRight");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomCenterAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomCenter");
        /// <summary>
        /// The three System.Windows.Forms.HorizontalAlignment members (Left, Right, Center) are
        /// each HorizontalAlignmentName's text plus a dot and the member name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
        /// <summary>
        /// BottomPositionName and TopPositionName hold the two CWPositions members given here,
        /// cwuiBottom and cwuiTop.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiBottom");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiTop");
        /// <summary>
        /// LeftRightRightName and LeftRightLeftName are System.Windows.Forms.LeftRightAlignment
        /// members. Each is LeftRightAlignmentName's text plus ".Right" or ".Left".
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment");
        /// <summary>
        /// The three System.Windows.Forms.BorderStyle members (None, FixedSingle, Fixed3D) share
        /// the prefix held by BorderStyleTypeName. That type-name field is declared a few lines
        /// further down, after TypeMapsName and two other fields. Since no initializer reads
        /// another field, the gap has no effect.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedSingleBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Fixed3DBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        /// <summary>
        /// TypeMapsName, InheritanceName and ActiveXToIntrinsicName hold all-caps words. A default
        /// ordinal String.Equals comparison is case-sensitive, so "TypeMaps" in mixed case would
        /// not equal "TYPEMAPS".
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and the inner underscore are part of this atom's text,
        /// "_VbControlExtender_Intrinsic". Exact comparison needs both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// BorderStyleTypeName is the bare "System.Windows.Forms.BorderStyle". Adding ".Fixed3D" to
        /// it gives the text of Fixed3DBorderStyleName.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// EmptyName is its own StringAtom instance, separate from every other field. Like the
        /// rest, it is created once by the type initializer and shared by all readers.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
