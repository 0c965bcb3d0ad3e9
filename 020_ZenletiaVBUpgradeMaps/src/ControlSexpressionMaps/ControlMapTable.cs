/*
 * Holds a flat table of shared, pre-built s-expression atoms, plus many Compound slots, with no
 * logic at all. The StringAtom fields carry two naming schemes side by side. One set is
 * CW-prefixed member names such as graph track modes, line, arrow and point styles, cursor snap
 * and crosshair modes, alignments and positions. The other set is fully qualified .NET names from
 * System.Windows.Forms and NationalInstruments.UI. Every atom is created once by a static field
 * initializer and then reached through public static fields, so callers reuse one object per name
 * rather than allocating a new atom each time. The numbered Compound fields are all declared null,
 * and nothing in this class fills them in.
 */
namespace Zenletia.VBUpgrade.Maps.ControlSexpressionMaps {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    /// <summary>
    /// Marking the class serializable lets instances go through formatter-based serialization, but
    /// static fields are never part of an object's serialized state. A serialized instance
    /// therefore carries none of the atoms or compounds; the shared values exist only inside the
    /// running process.
    /// </summary>
    [Serializable()]
    public class ControlMapTable {
        /// <summary>
        /// The empty constructor does nothing, because all state is static. Creating an instance
        /// neither builds nor resets any atom, and every field is reached through the class name
        /// rather than through an instance.
        /// </summary>
        public ControlMapTable() {
        }
        /// <summary>
        /// Every Compound field in this class starts as null, and no code here assigns one. Reading
        /// such a field before other code has set it yields null, and dereferencing it then throws
        /// NullReferenceException. The fields are public and not readonly, so one assignment is
        /// seen by every caller in the process and on every thread.
        /// </summary>
        public static Compound MapCompound01 = null;
        /// <summary>
        /// Each StringAtom field is built by a static initializer. These initializers run in
        /// declaration order before the class's static fields are first read, and none refers to
        /// another field, so reordering them changes no value. Each field holds one shared
        /// instance, so repeated reads return the very same object.
        /// </summary>
        public static StringAtom CountAtom = new StringAtom("Count");
        public static Compound MapCompound02 = null;
        public static Compound MapCompound03 = null;
        /// <summary>
        /// Like Count, RemoveAt, Remove, AddCursor and Cursors nearby, this holds a bare member
        /// name with no type or namespace qualifier. That sets it apart from the dotted enum member
        /// names further down.
        /// </summary>
        public static StringAtom ClearAtom = new StringAtom("Clear");
        public static Compound MapCompound04 = null;
        /// <summary>
        /// This is the only non-string atom in the table. The 1L literal is a 64-bit long, so the
        /// atom holds the integer one and not the text "1".
        /// </summary>
        public static IntegerAtom OneAtom = new IntegerAtom(1L);
        public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
        public static Compound MapCompound05 = null;
        public static StringAtom CwCursorAtom = new StringAtom("CWCursor");
        /// <summary>
        /// This holds the library name on its own. CwGraphAtom further down holds this same text
        /// followed by a dot and a class name, so the two texts share a prefix.
        /// </summary>
        public static StringAtom CwUiControlsLibAtom = new StringAtom("CWUIControlsLib");
        public static Compound MapCompound06 = null;
        public static Compound MapCompound07 = null;
        public static StringAtom RemoveAtom = new StringAtom("Remove");
        public static Compound MapCompound08 = null;
        /// <summary>
        /// These are fully qualified type names for a single cursor and, in XyCursorCollectionAtom,
        /// its collection. They are written from the namespace root, like all the other
        /// NationalInstruments.UI atoms here.
        /// </summary>
        public static StringAtom XyCursorTypeAtom = new StringAtom("NationalInstruments.UI.XYCursor");
        public static Compound MapCompound09 = null;
        public static StringAtom AddCursorAtom = new StringAtom("AddCursor");
        public static Compound MapCompound10 = null;
        public static StringAtom CursorsAtom = new StringAtom("Cursors");
        public static Compound MapCompound11 = null;
        public static StringAtom CwGraphAtom = new StringAtom("CWUIControlsLib.CWGraph");
        public static Compound MapCompound12 = null;
        public static StringAtom XyCursorCollectionAtom = new StringAtom("NationalInstruments.UI.XYCursorCollection");
        public static Compound MapCompound13 = null;
        /// <summary>
        /// The CW-side track mode atoms keep their enum type as a prefix (CWGraphTrackModes.member)
        /// but no library prefix. The GraphInteractionModes atoms, by contrast, are written in full
        /// from the namespace root. There are six CWGraphTrackModes atoms and eight
        /// GraphInteractionModes member atoms, so the two lists are not the same length.
        /// </summary>
        public static StringAtom ZoomRectYUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
        public static Compound MapCompound14 = null;
        public static StringAtom ZoomYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
        public static Compound MapCompound15 = null;
        public static StringAtom ZoomRectXyUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
        public static Compound MapCompound16 = null;
        public static StringAtom ZoomAroundPointModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
        public static StringAtom ZoomXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
        public static Compound MapCompound17 = null;
        public static Compound MapCompound18 = null;
        public static StringAtom ZoomRectPropUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
        /// <summary>
        /// Here MapCompound20 is declared before MapCompound19, and MapCompound95 is likewise
        /// declared ahead of 93 and 94. Every such field starts as null, so the declaration order
        /// has no effect on initialization or on any value.
        /// </summary>
        public static Compound MapCompound20 = null;
        public static StringAtom ZoomRectPropModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
        public static Compound MapCompound19 = null;
        public static StringAtom PlotAreaEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
        public static Compound MapCompound21 = null;
        public static Compound MapCompound22 = null;
        public static Compound MapCompound23 = null;
        public static StringAtom PanYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
        public static StringAtom PanXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
        public static Compound MapCompound24 = null;
        public static StringAtom DragCursorModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
        public static Compound MapCompound25 = null;
        public static StringAtom DragAnnotationCaptionModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
        public static Compound MapCompound26 = null;
        public static StringAtom AllEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
        /// <summary>
        /// This holds the enum type name alone, the same text that prefixes each interaction mode
        /// atom. The LineStyle, ArrowStyle, CursorCrosshairMode, CursorSnapMode, PointStyle,
        /// HorizontalAlignment, LeftRightAlignment and BorderStyle groups each have a matching bare
        /// type atom declared among their members.
        /// </summary>
        public static StringAtom GraphInteractionModesTypeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
        public static Compound MapCompound27 = null;
        public static Compound MapCompound28 = null;
        public static Compound MapCompound29 = null;
        /// <summary>
        /// There are three CW step line styles here (StepYX, StepXY, StepCentered). Against them
        /// stand six LineStyle members: None, Solid, Dot, DashDotDot, DashDot and Dash.
        /// </summary>
        public static StringAtom LineStepYxAtom = new StringAtom("CWLineStyles.cwLineStepYX");
        public static Compound MapCompound30 = null;
        public static StringAtom LineStepXyAtom = new StringAtom("CWLineStyles.cwLineStepXY");
        public static Compound MapCompound31 = null;
        public static StringAtom LineStepCenteredAtom = new StringAtom("CWLineStyles.cwLineStepCentered");
        public static Compound MapCompound32 = null;
        public static Compound MapCompound33 = null;
        public static Compound MapCompound34 = null;
        public static Compound MapCompound35 = null;
        public static StringAtom LineStyleNoneAtom = new StringAtom("NationalInstruments.UI.LineStyle.None");
        public static StringAtom LineStyleSolidAtom = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
        public static Compound MapCompound36 = null;
        public static StringAtom LineStyleDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
        public static Compound MapCompound37 = null;
        public static StringAtom LineStyleDashDotDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
        public static Compound MapCompound38 = null;
        public static Compound MapCompound39 = null;
        public static Compound MapCompound40 = null;
        public static StringAtom LineStyleDashDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
        public static Compound MapCompound41 = null;
        public static StringAtom LineStyleDashAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
        public static Compound MapCompound42 = null;
        public static StringAtom LineStyleTypeAtom = new StringAtom("NationalInstruments.UI.LineStyle");
        /// <summary>
        /// There are two CWArrowHeadStyles members, Solid and Line, and four ArrowStyle members:
        /// SolidStealth, SolidRound, None and SolidDiamond. The CW-side names keep their enum type
        /// as a prefix, just as the track mode names do.
        /// </summary>
        public static StringAtom ArrowSolidStealthAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
        public static StringAtom ArrowHeadSolidAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
        public static Compound MapCompound43 = null;
        public static Compound MapCompound44 = null;
        public static Compound MapCompound45 = null;
        public static Compound MapCompound46 = null;
        public static StringAtom ArrowSolidRoundAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
        public static Compound MapCompound47 = null;
        public static StringAtom ArrowStyleNoneAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
        public static StringAtom ArrowHeadLineAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
        public static Compound MapCompound48 = null;
        public static StringAtom ArrowSolidDiamondAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
        public static Compound MapCompound49 = null;
        public static StringAtom ArrowStyleTypeAtom = new StringAtom("NationalInstruments.UI.ArrowStyle");
        /// <summary>
        /// The six crosshair atoms hold bare member names with no enum type before them, unlike the
        /// other CW-side names in this table. Any code that compares them with prefixed text has to
        /// allow for that difference. The CursorCrosshairMode atoms that follow are fully qualified
        /// as usual.
        /// </summary>
        public static StringAtom CrosshairMinorXMajorYAtom = new StringAtom("cwCrosshairMinorXMajorY");
        public static Compound MapCompound50 = null;
        public static StringAtom CrosshairMajorYAtom = new StringAtom("cwCrosshairMajorY");
        public static Compound MapCompound51 = null;
        public static StringAtom CrosshairMajorXMinorYAtom = new StringAtom("cwCrosshairMajorXMinorY");
        public static Compound MapCompound52 = null;
        public static StringAtom CrosshairMinorYAtom = new StringAtom("cwCrosshairMinorY");
        public static Compound MapCompound53 = null;
        public static StringAtom CrosshairMajorXAtom = new StringAtom("cwCrosshairMajorX");
        public static Compound MapCompound54 = null;
        public static StringAtom CrosshairMinorXAtom = new StringAtom("cwCrosshairMinorX");
        public static Compound MapCompound55 = null;
        public static StringAtom CrosshairModeNoneAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
        public static Compound MapCompound56 = null;
        public static StringAtom CrosshairModeFullLengthAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
        public static StringAtom CrosshairModeCustomAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
        public static Compound MapCompound57 = null;
        public static StringAtom CrosshairModeTypeAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
        public static Compound MapCompound58 = null;
        public static Compound MapCompound59 = null;
        /// <summary>
        /// This snap group pairs two CWCursorSnapModes members (NearestYForFixedX and
        /// AnchoredToPoint) against four CursorSnapMode members: ToPlot, Fixed, Floating and
        /// NearestPoint. As with the other groups, declarations from both sides are interleaved
        /// rather than grouped by side.
        /// </summary>
        public static StringAtom SnapModeToPlotAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
        public static Compound MapCompound60 = null;
        public static StringAtom SnapFixedAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
        public static StringAtom SnapNearestYForFixedXAtom = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
        public static Compound MapCompound61 = null;
        public static StringAtom SnapFloatingAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
        public static StringAtom SnapAnchoredToPointAtom = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
        public static Compound MapCompound62 = null;
        public static StringAtom SnapNearestPointAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
        public static StringAtom SnapModeTypeAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode");
        public static Compound MapCompound63 = null;
        public static Compound MapCompound64 = null;
        /// <summary>
        /// The point style group is the largest in the table. It holds fifteen CWPointStyles atoms,
        /// covering small, dotted, bold and boxed variants. It also holds eight PointStyle atoms:
        /// SolidDiamond, SolidSquare, SolidCircle, None, EmptySquare, EmptyCircle, EmptyDiamond and
        /// Cross. Because the counts differ, several CW names cannot each have their own distinct
        /// PointStyle name.
        /// </summary>
        public static StringAtom PointXAtom = new StringAtom("CWPointStyles.cwPointX");
        public static Compound MapCompound65 = null;
        public static Compound MapCompound66 = null;
        public static Compound MapCompound67 = null;
        public static Compound MapCompound68 = null;
        public static StringAtom PointSmallXAtom = new StringAtom("CWPointStyles.cwPointSmallX");
        public static Compound MapCompound69 = null;
        public static StringAtom PointSolidDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
        public static StringAtom PointSolidSquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
        public static Compound MapCompound70 = null;
        public static StringAtom PointSolidCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
        public static Compound MapCompound71 = null;
        public static Compound MapCompound72 = null;
        public static Compound MapCompound73 = null;
        public static StringAtom PointSmallSolidSquareAtom = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
        public static StringAtom PointSmallEmptySquareAtom = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
        public static Compound MapCompound74 = null;
        public static StringAtom PointSmallCrossAtom = new StringAtom("CWPointStyles.cwPointSmallCross");
        public static Compound MapCompound75 = null;
        public static Compound MapCompound76 = null;
        public static Compound MapCompound77 = null;
        public static StringAtom PointSimpleDotAtom = new StringAtom("CWPointStyles.cwPointSimpleDot");
        public static Compound MapCompound78 = null;
        public static StringAtom PointStyleNoneAtom = new StringAtom("NationalInstruments.UI.PointStyle.None");
        public static Compound MapCompound79 = null;
        public static Compound MapCompound80 = null;
        public static Compound MapCompound81 = null;
        public static StringAtom PointEmptySquareWithXAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
        public static StringAtom PointEmptySquareWithCrossAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
        public static Compound MapCompound82 = null;
        public static StringAtom PointStyleEmptySquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
        public static StringAtom PointStyleEmptyCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
        public static StringAtom PointStyleEmptyDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
        public static Compound MapCompound83 = null;
        public static Compound MapCompound84 = null;
        public static Compound MapCompound85 = null;
        public static StringAtom PointDottedSolidSquareAtom = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
        public static StringAtom PointDottedSolidCircleAtom = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
        public static Compound MapCompound86 = null;
        public static StringAtom PointDottedEmptySquareAtom = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
        public static StringAtom PointDottedEmptyCircleAtom = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
        public static Compound MapCompound87 = null;
        public static Compound MapCompound88 = null;
        public static Compound MapCompound89 = null;
        public static StringAtom PointStyleCrossAtom = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
        public static StringAtom PointBoldXAtom = new StringAtom("CWPointStyles.cwPointBoldX");
        public static Compound MapCompound90 = null;
        public static StringAtom PointBoldCrossAtom = new StringAtom("CWPointStyles.cwPointBoldCross");
        public static StringAtom PointAsteriskAtom = new StringAtom("CWPointStyles.cwPointAsterisk");
        public static Compound MapCompound91 = null;
        public static Compound MapCompound92 = null;
        public static StringAtom PointStyleTypeAtom = new StringAtom("NationalInstruments.UI.PointStyle");
        public static Compound MapCompound95 = null;
        /// <summary>
        /// There are five CWAlignments members here: BottomRight, TopRight, TopCenter, TopLeft and
        /// BottomCenter. Three HorizontalAlignment members sit alongside them (Left, Right,
        /// Center). The CW names carry a cwui prefix after the enum type, while the Windows Forms
        /// names are fully qualified.
        /// </summary>
        public static StringAtom AlignBottomRightAtom = new StringAtom("CWAlignments.cwuiBottomRight");
        public static Compound MapCompound93 = null;
        public static Compound MapCompound94 = null;
        public static StringAtom AlignTopRightAtom = new StringAtom("CWAlignments.cwuiTopRight");
        public static StringAtom AlignTopCenterAtom = new StringAtom("CWAlignments.cwuiTopCenter");
        public static Compound MapCompound96 = null;
        public static Compound MapCompound97 = null;
        public static Compound MapCompound98 = null;
        public static StringAtom AlignTopLeftAtom = new StringAtom("CWAlignments.cwuiTopLeft");
        public static Compound MapCompound99 = null;
        public static StringAtom HAlignLeftAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static StringAtom AlignBottomCenterAtom = new StringAtom("CWAlignments.cwuiBottomCenter");
        public static StringAtom HAlignRightAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static StringAtom HAlignCenterAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static StringAtom HorizontalAlignmentTypeAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment");
        public static Compound MapCompound100 = null;
        /// <summary>
        /// There are two CWPositions members, Bottom and Top, and two LeftRightAlignment members,
        /// Left and Right. Each side has the same count here, unlike most other groups.
        /// </summary>
        public static StringAtom PositionBottomAtom = new StringAtom("CWPositions.cwuiBottom");
        public static Compound MapCompound101 = null;
        public static StringAtom PositionTopAtom = new StringAtom("CWPositions.cwuiTop");
        public static Compound MapCompound102 = null;
        public static Compound MapCompound103 = null;
        public static StringAtom LeftRightAlignLeftAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
        public static StringAtom LeftRightAlignRightAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
        public static Compound MapCompound104 = null;
        public static StringAtom LeftRightAlignmentTypeAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment");
        public static Compound MapCompound105 = null;
        public static Compound MapCompound106 = null;
        /// <summary>
        /// These three BorderStyle members, FixedSingle, None and Fixed3D, have no CW-side
        /// counterpart atom anywhere in this table.
        /// </summary>
        public static StringAtom BorderFixedSingleAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom BorderNoneAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static Compound MapCompound107 = null;
        public static Compound MapCompound108 = null;
        public static Compound MapCompound109 = null;
        /// <summary>
        /// Together with INHERITANCE and ACTIVEXTOINTRINSIC, this is one of only three
        /// all-uppercase texts here. None of the three contains a dot, which sets them apart from
        /// the type and member names around them.
        /// </summary>
        public static StringAtom TypeMapsKeyAtom = new StringAtom("TYPEMAPS");
        public static StringAtom BorderFixed3DAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static Compound MapCompound110 = null;
        public static Compound MapCompound111 = null;
        public static Compound MapCompound112 = null;
        /// <summary>
        /// This holds a single identifier with no namespace or type qualifier. It is the only atom
        /// whose text begins with an underscore.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKeyAtom = new StringAtom("INHERITANCE");
        public static StringAtom BorderStyleTypeAtom = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom ActiveXToIntrinsicKeyAtom = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom BlankAtom = new StringAtom("");
    }
}
