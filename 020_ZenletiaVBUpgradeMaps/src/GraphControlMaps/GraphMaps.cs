/*
 * Holds a shared vocabulary of S-expression atoms and a bank of empty compound slots. Most string
 * atoms wrap one of three kinds of text: a fully qualified Windows Forms or target UI type or enum
 * member, a legacy enum member name (mostly written with a CW or cw prefix), or a bare property,
 * method or collection name such as Cursors or PlotXY. The integer atoms hold the small values 0
 * through 8. Every member is public, static and writable, so one copy exists per application
 * domain, and any caller can read or replace it. The compound slots start as null and hold nothing
 * until some caller assigns them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.GraphControlMaps
{
	/// <summary>
	/// The serializable marking covers only instance state, and this class declares no instance
	/// fields. Serializing an instance therefore writes none of the atoms or compound slots below,
	/// and deserializing one restores none of them.
	/// </summary>
	[Serializable()]
	public class GraphMaps
	{
		/// <summary>
		/// Static field initializers run once, in textual order, no later than the first access to
		/// any static field of the class. None of them reads another field, so reordering the
		/// declarations changes no value.
		/// </summary>
		public static StringAtom EmptyText = new StringAtom ("");
		/// <summary>
		/// This atom, INHERITANCE and ACTIVEXTOINTRINSIC are written in upper case with no dots,
		/// unlike the type and member names elsewhere. Keep the literal spelling exact when
		/// editing, because every holder of this shared field gets whatever text the initializer
		/// builds.
		/// </summary>
		public static StringAtom TypeMapsText = new StringAtom ("TYPEMAPS");
		/// <summary>
		/// The leading underscore and the mixed case are part of the literal and must be kept
		/// exactly as written.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicText = new StringAtom ("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceText = new StringAtom ("INHERITANCE");
		/// <summary>
		/// The three BorderStyle member atoms (FixedSingle, Fixed3D, None) are declared further
		/// down, mixed in with compound slots. Their position does not matter, because each
		/// initializer builds its own independent atom.
		/// </summary>
		public static StringAtom BorderStyleTypeText = new StringAtom ("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// Compound slots are declared as null, and their numbering does not follow declaration
		/// order: 178 comes before 177, and 180 comes after 175. Only the number in the name
		/// identifies a slot. Reading a slot before anything assigns it yields null, so a consumer
		/// must assign it or check it for null first.
		/// </summary>
		public static Compound MappingCompound178 = null;
		public static Compound MappingCompound177 = null;
		public static StringAtom FixedSingleBorderStyleText = new StringAtom ("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Compound MappingCompound179 = null;
		public static Compound MappingCompound175 = null;
		/// <summary>
		/// The LeftRightAlignment type atom goes with the Left and Right member atoms declared
		/// below. Each member atom carries the full type prefix, so the member text never needs
		/// this type atom to be qualified.
		/// </summary>
		public static StringAtom LeftRightAlignmentTypeText = new StringAtom ("System.Windows.Forms.LeftRightAlignment");
		public static StringAtom LeftLeftRightAlignmentText = new StringAtom ("System.Windows.Forms.LeftRightAlignment.Left");
		public static Compound MappingCompound180 = null;
		public static Compound MappingCompound173 = null;
		public static StringAtom Fixed3DBorderStyleText = new StringAtom ("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Compound MappingCompound174 = null;
		public static StringAtom NoneBorderStyleText = new StringAtom ("System.Windows.Forms.BorderStyle.None");
		public static StringAtom ActiveXToIntrinsicText = new StringAtom ("ACTIVEXTOINTRINSIC");
		public static Compound MappingCompound172 = null;
		public static Compound MappingCompound171 = null;
		public static StringAtom RightLeftRightAlignmentText = new StringAtom ("System.Windows.Forms.LeftRightAlignment.Right");
		public static Compound MappingCompound176 = null;
		public static Compound MappingCompound169 = null;
		/// <summary>
		/// Unlike the fully qualified Windows Forms names around it, this value and TopPositionText
		/// use a short Enum.member form with a cw-prefixed member. The field name alone does not
		/// tell which naming side an atom is on.
		/// </summary>
		public static StringAtom BottomPositionText = new StringAtom ("CWPositions.cwuiBottom");
		public static Compound MappingCompound170 = null;
		public static Compound MappingCompound167 = null;
		/// <summary>
		/// HorizontalAlignment has three member atoms: Center here, and Left and Right further
		/// down. Like the other target members, each one repeats the full namespace and type name.
		/// </summary>
		public static StringAtom CenterHorizontalAlignmentText = new StringAtom ("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom TopPositionText = new StringAtom ("CWPositions.cwuiTop");
		public static Compound MappingCompound168 = null;
		public static StringAtom HorizontalAlignmentTypeText = new StringAtom ("System.Windows.Forms.HorizontalAlignment");
		public static StringAtom LeftHorizontalAlignmentText = new StringAtom ("System.Windows.Forms.HorizontalAlignment.Left");
		public static Compound MappingCompound166 = null;
		public static Compound MappingCompound165 = null;
		/// <summary>
		/// The five legacy alignment atoms are BottomCenter, BottomRight, TopLeft, TopCenter and
		/// TopRight. They all use the CWAlignments.cwui prefix, not the qualified form of the
		/// HorizontalAlignment atoms next to them.
		/// </summary>
		public static StringAtom BottomCenterAlignmentText = new StringAtom ("CWAlignments.cwuiBottomCenter");
		public static Compound MappingCompound164 = null;
		public static Compound MappingCompound163 = null;
		public static StringAtom BottomRightAlignmentText = new StringAtom ("CWAlignments.cwuiBottomRight");
		public static StringAtom RightHorizontalAlignmentText = new StringAtom ("System.Windows.Forms.HorizontalAlignment.Right");
		public static Compound MappingCompound162 = null;
		public static Compound MappingCompound161 = null;
		public static StringAtom TopLeftAlignmentText = new StringAtom ("CWAlignments.cwuiTopLeft");
		public static StringAtom TopCenterAlignmentText = new StringAtom ("CWAlignments.cwuiTopCenter");
		public static Compound MappingCompound160 = null;
		public static StringAtom TopRightAlignmentText = new StringAtom ("CWAlignments.cwuiTopRight");
		/// <summary>
		/// The point-style block mixes both naming sides under similar field names. CrossPointText
		/// holds the qualified target member Cross, while BoldCrossPointText and
		/// SmallCrossPointText hold legacy CWPointStyles names. EmptySquarePointText is a target
		/// name, while EmptySquareWithCrossPointText is a legacy one. Read the literal before you
		/// pick a field.
		/// </summary>
		public static StringAtom PointStyleTypeText = new StringAtom ("NationalInstruments.UI.PointStyle");
		public static StringAtom AsteriskPointText = new StringAtom ("CWPointStyles.cwPointAsterisk");
		public static StringAtom BoldCrossPointText = new StringAtom ("CWPointStyles.cwPointBoldCross");
		public static StringAtom BoldXPointText = new StringAtom ("CWPointStyles.cwPointBoldX");
		public static StringAtom CrossPointText = new StringAtom ("NationalInstruments.UI.PointStyle.Cross");
		public static StringAtom DottedEmptyCirclePointText = new StringAtom ("CWPointStyles.cwPointDottedEmptyCircle");
		public static StringAtom DottedEmptySquarePointText = new StringAtom ("CWPointStyles.cwPointDottedEmptySquare");
		public static StringAtom DottedSolidCirclePointText = new StringAtom ("CWPointStyles.cwPointDottedSolidCircle");
		public static StringAtom DottedSolidSquarePointText = new StringAtom ("CWPointStyles.cwPointDottedSolidSquare");
		public static StringAtom EmptyCirclePointText = new StringAtom ("NationalInstruments.UI.PointStyle.EmptyCircle");
		public static StringAtom EmptyDiamondPointText = new StringAtom ("NationalInstruments.UI.PointStyle.EmptyDiamond");
		public static StringAtom EmptySquarePointText = new StringAtom ("NationalInstruments.UI.PointStyle.EmptySquare");
		public static StringAtom EmptySquareWithCrossPointText = new StringAtom ("CWPointStyles.cwPointEmptySquareWithCross");
		public static StringAtom EmptySquareWithXPointText = new StringAtom ("CWPointStyles.cwPointEmptySquareWithX");
		/// <summary>
		/// NonePointText is one of several None atoms. Others are NoneBorderStyleText,
		/// NoneCrosshairModeText, NoneArrowText, NoneLineStyleText and LineStepNoneText. Each one
		/// is qualified by a different type, so they cannot stand in for one another.
		/// </summary>
		public static StringAtom NonePointText = new StringAtom ("NationalInstruments.UI.PointStyle.None");
		public static StringAtom SimpleDotPointText = new StringAtom ("CWPointStyles.cwPointSimpleDot");
		public static StringAtom SmallCrossPointText = new StringAtom ("CWPointStyles.cwPointSmallCross");
		public static StringAtom SmallEmptySquarePointText = new StringAtom ("CWPointStyles.cwPointSmallEmptySquare");
		public static StringAtom SmallSolidSquarePointText = new StringAtom ("CWPointStyles.cwPointSmallSolidSquare");
		public static StringAtom SmallXPointText = new StringAtom ("CWPointStyles.cwPointSmallX");
		public static StringAtom SolidCirclePointText = new StringAtom ("NationalInstruments.UI.PointStyle.SolidCircle");
		public static StringAtom SolidDiamondPointText = new StringAtom ("NationalInstruments.UI.PointStyle.SolidDiamond");
		public static StringAtom SolidSquarePointText = new StringAtom ("NationalInstruments.UI.PointStyle.SolidSquare");
		/// <summary>
		/// PointXText holds the legacy cwPointX name, even though its field name has no style
		/// prefix.
		/// </summary>
		public static StringAtom PointXText = new StringAtom ("CWPointStyles.cwPointX");
		/// <summary>
		/// The snap-mode block has four qualified target members (Floating, Fixed, NearestPoint,
		/// ToPlot) and two legacy names (cwCSnapAnchoredToPoint, cwCSnapNearestYForFixedX).
		/// AnchoredToPointText, despite its name, holds the legacy text.
		/// </summary>
		public static StringAtom CursorSnapModeTypeText = new StringAtom ("NationalInstruments.UI.CursorSnapMode");
		public static StringAtom AnchoredToPointText = new StringAtom ("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		public static StringAtom FloatingSnapModeText = new StringAtom ("NationalInstruments.UI.CursorSnapMode.Floating");
		public static StringAtom FixedSnapModeText = new StringAtom ("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static StringAtom NearestPointSnapModeText = new StringAtom ("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		public static StringAtom NearestYForFixedXText = new StringAtom ("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		public static StringAtom ToPlotSnapModeText = new StringAtom ("NationalInstruments.UI.CursorSnapMode.ToPlot");
		/// <summary>
		/// The crosshair-mode type has three target member atoms: Custom, FullLength and None.
		/// </summary>
		public static StringAtom CursorCrosshairModeTypeText = new StringAtom ("NationalInstruments.UI.CursorCrosshairMode");
		public static StringAtom CustomCrosshairModeText = new StringAtom ("NationalInstruments.UI.CursorCrosshairMode.Custom");
		public static StringAtom FullLengthCrosshairModeText = new StringAtom ("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static StringAtom NoneCrosshairModeText = new StringAtom ("NationalInstruments.UI.CursorCrosshairMode.None");
		/// <summary>
		/// These six crosshair atoms are bare cwCrosshair names with no Enum. prefix. That sets
		/// them apart from every other legacy enum atom in the class. They cover MinorX, MajorX,
		/// MinorY, MajorY, and the two mixed forms MajorXMinorY and MinorXMajorY.
		/// </summary>
		public static StringAtom CrosshairMinorXText = new StringAtom ("cwCrosshairMinorX");
		public static StringAtom CrosshairMajorXText = new StringAtom ("cwCrosshairMajorX");
		public static StringAtom CrosshairMinorYText = new StringAtom ("cwCrosshairMinorY");
		public static StringAtom CrosshairMajorXMinorYText = new StringAtom ("cwCrosshairMajorXMinorY");
		public static StringAtom CrosshairMajorYText = new StringAtom ("cwCrosshairMajorY");
		public static StringAtom CrosshairMinorXMajorYText = new StringAtom ("cwCrosshairMinorXMajorY");
		/// <summary>
		/// The arrow block pairs the target ArrowStyle type and four of its members (SolidDiamond,
		/// None, SolidRound, SolidStealth) with two legacy arrow-head names, cwArrowHeadLine and
		/// cwArrowHeadSolid.
		/// </summary>
		public static StringAtom ArrowStyleTypeText = new StringAtom ("NationalInstruments.UI.ArrowStyle");
		public static StringAtom SolidDiamondArrowText = new StringAtom ("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		public static StringAtom ArrowHeadLineText = new StringAtom ("CWArrowHeadStyles.cwArrowHeadLine");
		public static StringAtom NoneArrowText = new StringAtom ("NationalInstruments.UI.ArrowStyle.None");
		public static StringAtom SolidRoundArrowText = new StringAtom ("NationalInstruments.UI.ArrowStyle.SolidRound");
		public static StringAtom ArrowHeadSolidText = new StringAtom ("CWArrowHeadStyles.cwArrowHeadSolid");
		public static StringAtom SolidStealthArrowText = new StringAtom ("NationalInstruments.UI.ArrowStyle.SolidStealth");
		/// <summary>
		/// The LineStyle type atom is followed by six qualified target members: Dash, DashDot,
		/// DashDotDot, Dot, None and Solid.
		/// </summary>
		public static StringAtom LineStyleTypeText = new StringAtom ("NationalInstruments.UI.LineStyle");
		public static StringAtom DashLineStyleText = new StringAtom ("NationalInstruments.UI.LineStyle.Dash");
		public static StringAtom DashDotLineStyleText = new StringAtom ("NationalInstruments.UI.LineStyle.DashDot");
		public static StringAtom DashDotDotLineStyleText = new StringAtom ("NationalInstruments.UI.LineStyle.DashDotDot");
		public static StringAtom DotLineStyleText = new StringAtom ("NationalInstruments.UI.LineStyle.Dot");
		public static StringAtom NoneLineStyleText = new StringAtom ("NationalInstruments.UI.LineStyle.None");
		public static StringAtom SolidLineStyleText = new StringAtom ("NationalInstruments.UI.LineStyle.Solid");
		/// <summary>
		/// These three legacy step names sit under CWLineStyles, the legacy line-style enumeration.
		/// On the target side, steps are separate LineStep values (LineStepNoneText and
		/// XYStepValueText, declared further down). LineStepXYText and XYStepValueText have close
		/// names but hold opposite sides.
		/// </summary>
		public static StringAtom LineStepCenteredText = new StringAtom ("CWLineStyles.cwLineStepCentered");
		public static StringAtom LineStepXYText = new StringAtom ("CWLineStyles.cwLineStepXY");
		public static StringAtom LineStepYXText = new StringAtom ("CWLineStyles.cwLineStepYX");
		/// <summary>
		/// The interaction block has seven qualified GraphInteractionModes members:
		/// DragAnnotationCaption, DragCursor, PanX, PanY, ZoomX, ZoomAroundPoint and ZoomY. It also
		/// has six legacy CWGraphTrackModes names, such as cwGTrackAllEvents and the ZoomRect
		/// variants with and without Undo.
		/// </summary>
		public static StringAtom GraphInteractionModesText = new StringAtom ("NationalInstruments.UI.GraphInteractionModes");
		public static StringAtom AllEventsText = new StringAtom ("CWGraphTrackModes.cwGTrackAllEvents");
		public static StringAtom DragAnnotationCaptionModeText = new StringAtom ("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		public static StringAtom DragCursorModeText = new StringAtom ("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		public static StringAtom PanXModeText = new StringAtom ("NationalInstruments.UI.GraphInteractionModes.PanX");
		public static StringAtom PanYModeText = new StringAtom ("NationalInstruments.UI.GraphInteractionModes.PanY");
		public static StringAtom PlotAreaEventsText = new StringAtom ("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		public static StringAtom ZoomRectPropText = new StringAtom ("CWGraphTrackModes.cwGTrackZoomRectProp");
		public static StringAtom ZoomRectPropWithUndoText = new StringAtom ("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
		public static StringAtom ZoomXModeText = new StringAtom ("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		public static StringAtom ZoomAroundPointModeText = new StringAtom ("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		public static StringAtom ZoomRectXYWithUndoText = new StringAtom ("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
		public static StringAtom ZoomYModeText = new StringAtom ("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		public static StringAtom ZoomRectYWithUndoText = new StringAtom ("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
		/// <summary>
		/// This run covers slots 159 down to 078. It opens out of order (157, 156, 155, 158, 159)
		/// and then counts straight down. All slots are null, so assign a slot before any
		/// expression that reads it is built.
		/// </summary>
		public static Compound MappingCompound157 = null;
		public static Compound MappingCompound156 = null;
		public static Compound MappingCompound155 = null;
		public static Compound MappingCompound158 = null;
		public static Compound MappingCompound159 = null;
		public static Compound MappingCompound154 = null;
		public static Compound MappingCompound153 = null;
		public static Compound MappingCompound152 = null;
		public static Compound MappingCompound151 = null;
		public static Compound MappingCompound150 = null;
		public static Compound MappingCompound149 = null;
		public static Compound MappingCompound148 = null;
		public static Compound MappingCompound147 = null;
		public static Compound MappingCompound146 = null;
		public static Compound MappingCompound145 = null;
		public static Compound MappingCompound144 = null;
		public static Compound MappingCompound143 = null;
		public static Compound MappingCompound142 = null;
		public static Compound MappingCompound141 = null;
		public static Compound MappingCompound140 = null;
		public static Compound MappingCompound139 = null;
		public static Compound MappingCompound138 = null;
		public static Compound MappingCompound137 = null;
		public static Compound MappingCompound136 = null;
		public static Compound MappingCompound135 = null;
		public static Compound MappingCompound134 = null;
		public static Compound MappingCompound133 = null;
		public static Compound MappingCompound132 = null;
		public static Compound MappingCompound131 = null;
		public static Compound MappingCompound130 = null;
		public static Compound MappingCompound129 = null;
		public static Compound MappingCompound128 = null;
		public static Compound MappingCompound127 = null;
		public static Compound MappingCompound126 = null;
		public static Compound MappingCompound125 = null;
		public static Compound MappingCompound124 = null;
		public static Compound MappingCompound123 = null;
		public static Compound MappingCompound122 = null;
		public static Compound MappingCompound121 = null;
		public static Compound MappingCompound120 = null;
		public static Compound MappingCompound119 = null;
		public static Compound MappingCompound118 = null;
		public static Compound MappingCompound117 = null;
		public static Compound MappingCompound116 = null;
		public static Compound MappingCompound115 = null;
		public static Compound MappingCompound114 = null;
		public static Compound MappingCompound113 = null;
		public static Compound MappingCompound112 = null;
		public static Compound MappingCompound111 = null;
		public static Compound MappingCompound110 = null;
		public static Compound MappingCompound109 = null;
		public static Compound MappingCompound108 = null;
		public static Compound MappingCompound107 = null;
		public static Compound MappingCompound106 = null;
		public static Compound MappingCompound105 = null;
		public static Compound MappingCompound104 = null;
		public static Compound MappingCompound103 = null;
		public static Compound MappingCompound102 = null;
		public static Compound MappingCompound101 = null;
		public static Compound MappingCompound100 = null;
		public static Compound MappingCompound099 = null;
		public static Compound MappingCompound098 = null;
		public static Compound MappingCompound097 = null;
		public static Compound MappingCompound096 = null;
		public static Compound MappingCompound095 = null;
		public static Compound MappingCompound094 = null;
		public static Compound MappingCompound093 = null;
		public static Compound MappingCompound092 = null;
		public static Compound MappingCompound091 = null;
		public static Compound MappingCompound090 = null;
		public static Compound MappingCompound089 = null;
		public static Compound MappingCompound088 = null;
		public static Compound MappingCompound087 = null;
		public static Compound MappingCompound086 = null;
		public static Compound MappingCompound085 = null;
		public static Compound MappingCompound084 = null;
		public static Compound MappingCompound083 = null;
		public static Compound MappingCompound082 = null;
		public static Compound MappingCompound081 = null;
		public static Compound MappingCompound080 = null;
		public static Compound MappingCompound079 = null;
		public static Compound MappingCompound078 = null;
		/// <summary>
		/// This atom keeps the legacy library name and graph class name together in one dotted
		/// string. The cursor atoms further down keep the library and class as separate atoms.
		/// </summary>
		public static StringAtom CWUIControlsLibGraphText = new StringAtom ("CWUIControlsLib.CWGraph");
		/// <summary>
		/// The cursor group pairs the target cursor collection and cursor type names with the bare
		/// member names used on a cursor collection: Cursors, AddCursor, Remove, RemoveAt, Clear
		/// and Count.
		/// </summary>
		public static StringAtom XYCursorCollectionTypeText = new StringAtom ("NationalInstruments.UI.XYCursorCollection");
		public static StringAtom CursorsText = new StringAtom ("Cursors");
		public static StringAtom AddCursorText = new StringAtom ("AddCursor");
		public static StringAtom XYCursorTypeText = new StringAtom ("NationalInstruments.UI.XYCursor");
		public static StringAtom RemoveText = new StringAtom ("Remove");
		/// <summary>
		/// The library name and the class name CWCursor are held here as two separate atoms. No
		/// single atom holds the dotted cursor class name.
		/// </summary>
		public static StringAtom CWUIControlsLibText = new StringAtom ("CWUIControlsLib");
		public static StringAtom CWCursorText = new StringAtom ("CWCursor");
		public static StringAtom RemoveAtText = new StringAtom ("RemoveAt");
		/// <summary>
		/// The integer atoms hold the values 0 through 8, and IntValueN holds N. For example,
		/// IntValue1 wraps 1L. They are built from long literals, so IntegerAtom receives a 64-bit
		/// value even for these small numbers. IntValue1 is declared before IntValue0, which has no
		/// effect because the initializers are independent.
		/// </summary>
		public static IntegerAtom IntValue1 = new IntegerAtom (1L);
		public static StringAtom ClearText = new StringAtom ("Clear");
		public static StringAtom CountText = new StringAtom ("Count");
		public static StringAtom ColorText = new StringAtom ("Color");
		/// <summary>
		/// Color, CrosshairStyle, and the horizontal and vertical crosshair mode names are bare
		/// member names, unlike the qualified CursorCrosshairMode atoms above.
		/// </summary>
		public static StringAtom CrosshairStyleText = new StringAtom ("CrosshairStyle");
		public static IntegerAtom IntValue0 = new IntegerAtom (0L);
		public static StringAtom HorizontalCrosshairModeText = new StringAtom ("HorizontalCrosshairMode");
		public static StringAtom VerticalCrosshairModeText = new StringAtom ("VerticalCrosshairMode");
		/// <summary>
		/// IntValue2 through IntValue8 are declared in order. Together with IntValue0 and
		/// IntValue1, they cover every value from 0 to 8 with no gaps.
		/// </summary>
		public static IntegerAtom IntValue2 = new IntegerAtom (2L);
		public static IntegerAtom IntValue3 = new IntegerAtom (3L);
		public static IntegerAtom IntValue4 = new IntegerAtom (4L);
		public static IntegerAtom IntValue5 = new IntegerAtom (5L);
		public static IntegerAtom IntValue6 = new IntegerAtom (6L);
		public static IntegerAtom IntValue7 = new IntegerAtom (7L);
		public static IntegerAtom IntValue8 = new IntegerAtom (8L);
		/// <summary>
		/// Each bare member name here is followed by its legacy type or enum name: Plot with
		/// CWPlot, PointStyle with CWPointStyles, SnapMode with CWCursorSnapModes. PointStyleText
		/// holds only PointStyle and is distinct from PointStyleTypeText, which holds the qualified
		/// target type.
		/// </summary>
		public static StringAtom PlotText = new StringAtom ("Plot");
		public static StringAtom CWPlotText = new StringAtom ("CWPlot");
		public static StringAtom PointStyleText = new StringAtom ("PointStyle");
		public static StringAtom CWPointStylesText = new StringAtom ("CWPointStyles");
		public static StringAtom SnapModeText = new StringAtom ("SnapMode");
		public static StringAtom CWCursorSnapModesText = new StringAtom ("CWCursorSnapModes");
		/// <summary>
		/// Tag, XPosition, YPosition, MoveCursor and Enabled are bare member names with no type
		/// prefix.
		/// </summary>
		public static StringAtom TagText = new StringAtom ("Tag");
		public static StringAtom XPositionText = new StringAtom ("XPosition");
		public static StringAtom YPositionText = new StringAtom ("YPosition");
		public static StringAtom MoveCursorText = new StringAtom ("MoveCursor");
		public static StringAtom EnabledText = new StringAtom ("Enabled");
		/// <summary>
		/// This helper type name ends with the same class name, CWGraph, as the legacy graph atom
		/// but sits in a different namespace. The two are separate atoms with different text, so
		/// swapping one for the other changes which type an expression names.
		/// </summary>
		public static StringAtom CWGraphHelperTypeText = new StringAtom ("UpgradeHelpers.CWUIControls.CWGraph");
		/// <summary>
		/// Collection names come in pairs here, each bare name with its legacy collection type.
		/// Examples are YAxes with CWAxes, Annotations with CWAnnotations, and Plots with CWPlots.
		/// CWCursors matches the Cursors atom declared earlier.
		/// </summary>
		public static StringAtom CWCursorsText = new StringAtom ("CWCursors");
		public static StringAtom YAxesText = new StringAtom ("YAxes");
		public static StringAtom CWAxesText = new StringAtom ("CWAxes");
		public static StringAtom AnnotationsText = new StringAtom ("Annotations");
		public static StringAtom CWAnnotationsText = new StringAtom ("CWAnnotations");
		public static StringAtom PlotsText = new StringAtom ("Plots");
		public static StringAtom CWPlotsText = new StringAtom ("CWPlots");
		/// <summary>
		/// Caption, CaptionForeColor, CausesValidation, HistoryCapacity, ClearData and ToImage are
		/// bare graph member names.
		/// </summary>
		public static StringAtom CaptionText = new StringAtom ("Caption");
		public static StringAtom CaptionForeColorText = new StringAtom ("CaptionForeColor");
		public static StringAtom CausesValidationText = new StringAtom ("CausesValidation");
		public static StringAtom HistoryCapacityText = new StringAtom ("HistoryCapacity");
		public static StringAtom ClearDataText = new StringAtom ("ClearData");
		public static StringAtom ToImageText = new StringAtom ("ToImage");
		/// <summary>
		/// BackColor, PlotAreaColor and PlotAreaImage are member names. StdPicture is a bare type
		/// name placed next to the image member.
		/// </summary>
		public static StringAtom BackColorText = new StringAtom ("BackColor");
		public static StringAtom PlotAreaColorText = new StringAtom ("PlotAreaColor");
		public static StringAtom PlotAreaImageText = new StringAtom ("PlotAreaImage");
		public static StringAtom StdPictureText = new StringAtom ("StdPicture");
		/// <summary>
		/// InteractionMode is paired with CWGraphTrackModes, the legacy enum whose members appear
		/// in the interaction block above.
		/// </summary>
		public static StringAtom InteractionModeText = new StringAtom ("InteractionMode");
		public static StringAtom CWGraphTrackModesText = new StringAtom ("CWGraphTrackModes");
		/// <summary>
		/// The four plotting method names are held separately. The Append forms and the plain forms
		/// are distinct atoms, as are the XY and Y forms.
		/// </summary>
		public static StringAtom PlotXYAppendText = new StringAtom ("PlotXYAppend");
		public static StringAtom PlotYAppendText = new StringAtom ("PlotYAppend");
		public static StringAtom PlotXYText = new StringAtom ("PlotXY");
		public static StringAtom PlotYText = new StringAtom ("PlotY");
		/// <summary>
		/// The XYPlot type atom is followed by bare plot member names. The two FillBase values
		/// (Plot and XValue) are fully qualified XYPlotFillBase members, while FillBaseText holds
		/// only the member name.
		/// </summary>
		public static StringAtom XYPlotTypeText = new StringAtom ("NationalInstruments.UI.XYPlot");
		public static StringAtom BasePlotText = new StringAtom ("BasePlot");
		public static StringAtom BaseYValueText = new StringAtom ("BaseYValue");
		public static StringAtom FillBaseText = new StringAtom ("FillBase");
		public static StringAtom FillBasePlotText = new StringAtom ("NationalInstruments.UI.XYPlotFillBase.Plot");
		public static StringAtom FillBaseXValueText = new StringAtom ("NationalInstruments.UI.XYPlotFillBase.XValue");
		/// <summary>
		/// Line properties are bare names. LineStyle is paired with the legacy CWLineStyles type,
		/// and LineStep with two qualified target LineStep values, None and XYStep.
		/// </summary>
		public static StringAtom LineColorText = new StringAtom ("LineColor");
		public static StringAtom LineStyleText = new StringAtom ("LineStyle");
		public static StringAtom CWLineStylesText = new StringAtom ("CWLineStyles");
		public static StringAtom LineStepText = new StringAtom ("LineStep");
		public static StringAtom LineStepNoneText = new StringAtom ("NationalInstruments.UI.LineStep.None");
		public static StringAtom XYStepValueText = new StringAtom ("NationalInstruments.UI.LineStep.XYStep");
		/// <summary>
		/// LineToBaseColor, LineWidth, PointColor and Visible are bare member names with no prefix.
		/// </summary>
		public static StringAtom LineToBaseColorText = new StringAtom ("LineToBaseColor");
		public static StringAtom LineWidthText = new StringAtom ("LineWidth");
		public static StringAtom PointColorText = new StringAtom ("PointColor");
		public static StringAtom VisibleText = new StringAtom ("Visible");
		/// <summary>
		/// XAxis and YAxis are bare member names. CWAxis is the legacy axis type name between them.
		/// </summary>
		public static StringAtom XAxisText = new StringAtom ("XAxis");
		public static StringAtom CWAxisText = new StringAtom ("CWAxis");
		public static StringAtom YAxisText = new StringAtom ("YAxis");
		/// <summary>
		/// GetYData is held as a method name and YData as a separate member name. These are two
		/// atoms, not one.
		/// </summary>
		public static StringAtom GetYDataMethodText = new StringAtom ("GetYData");
		public static StringAtom YDataText = new StringAtom ("YData");
		/// <summary>
		/// The target YAxisCollection and YAxis type atoms are followed by bare names: Axes,
		/// firstAxis and XAxes. firstAxis starts with a lower-case letter, unlike the other bare
		/// names, and that case must be kept.
		/// </summary>
		public static StringAtom YAxisCollectionTypeText = new StringAtom ("NationalInstruments.UI.YAxisCollection");
		public static StringAtom YAxisTypeText = new StringAtom ("NationalInstruments.UI.YAxis");
		public static StringAtom AxesText = new StringAtom ("Axes");
		public static StringAtom FirstAxisText = new StringAtom ("firstAxis");
		public static StringAtom XAxesText = new StringAtom ("XAxes");
		/// <summary>
		/// This run covers slots 077 down to 012 in strict descending order. Like every other slot,
		/// each one stays null until assigned.
		/// </summary>
		public static Compound MappingCompound077 = null;
		public static Compound MappingCompound076 = null;
		public static Compound MappingCompound075 = null;
		public static Compound MappingCompound074 = null;
		public static Compound MappingCompound073 = null;
		public static Compound MappingCompound072 = null;
		public static Compound MappingCompound071 = null;
		public static Compound MappingCompound070 = null;
		public static Compound MappingCompound069 = null;
		public static Compound MappingCompound068 = null;
		public static Compound MappingCompound067 = null;
		public static Compound MappingCompound066 = null;
		public static Compound MappingCompound065 = null;
		public static Compound MappingCompound064 = null;
		public static Compound MappingCompound063 = null;
		public static Compound MappingCompound062 = null;
		public static Compound MappingCompound061 = null;
		public static Compound MappingCompound060 = null;
		public static Compound MappingCompound059 = null;
		public static Compound MappingCompound058 = null;
		public static Compound MappingCompound057 = null;
		public static Compound MappingCompound056 = null;
		public static Compound MappingCompound055 = null;
		public static Compound MappingCompound054 = null;
		public static Compound MappingCompound053 = null;
		public static Compound MappingCompound052 = null;
		public static Compound MappingCompound051 = null;
		public static Compound MappingCompound050 = null;
		public static Compound MappingCompound049 = null;
		public static Compound MappingCompound048 = null;
		public static Compound MappingCompound047 = null;
		public static Compound MappingCompound046 = null;
		public static Compound MappingCompound045 = null;
		public static Compound MappingCompound044 = null;
		public static Compound MappingCompound043 = null;
		public static Compound MappingCompound042 = null;
		public static Compound MappingCompound041 = null;
		public static Compound MappingCompound040 = null;
		public static Compound MappingCompound039 = null;
		public static Compound MappingCompound038 = null;
		public static Compound MappingCompound037 = null;
		public static Compound MappingCompound036 = null;
		public static Compound MappingCompound035 = null;
		public static Compound MappingCompound034 = null;
		public static Compound MappingCompound033 = null;
		public static Compound MappingCompound032 = null;
		public static Compound MappingCompound031 = null;
		public static Compound MappingCompound030 = null;
		public static Compound MappingCompound029 = null;
		public static Compound MappingCompound028 = null;
		public static Compound MappingCompound027 = null;
		public static Compound MappingCompound026 = null;
		public static Compound MappingCompound025 = null;
		public static Compound MappingCompound024 = null;
		public static Compound MappingCompound023 = null;
		public static Compound MappingCompound022 = null;
		public static Compound MappingCompound021 = null;
		public static Compound MappingCompound020 = null;
		public static Compound MappingCompound019 = null;
		public static Compound MappingCompound018 = null;
		public static Compound MappingCompound017 = null;
		public static Compound MappingCompound016 = null;
		public static Compound MappingCompound015 = null;
		public static Compound MappingCompound014 = null;
		public static Compound MappingCompound013 = null;
		public static Compound MappingCompound012 = null;
		/// <summary>
		/// AddMethodText sits between slots 012 and 011, but it is an independent atom, so its
		/// position changes no initialization result.
		/// </summary>
		public static StringAtom AddMethodText = new StringAtom ("Add");
		/// <summary>
		/// The last slots count down from 011 to 001. That completes slot numbers 001 through 180
		/// across the class, each declared once.
		/// </summary>
		public static Compound MappingCompound011 = null;
		public static Compound MappingCompound010 = null;
		public static Compound MappingCompound009 = null;
		public static Compound MappingCompound008 = null;
		public static Compound MappingCompound007 = null;
		public static Compound MappingCompound006 = null;
		public static Compound MappingCompound005 = null;
		public static Compound MappingCompound004 = null;
		public static Compound MappingCompound003 = null;
		public static Compound MappingCompound002 = null;
		public static Compound MappingCompound001 = null;
	}
}
