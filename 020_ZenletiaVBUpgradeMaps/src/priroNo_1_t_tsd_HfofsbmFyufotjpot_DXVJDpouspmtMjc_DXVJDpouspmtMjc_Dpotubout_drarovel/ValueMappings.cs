/*
 * Holds shared string constants, each public static field wrapping one literal in a StringAtom
 * from the Kablok s-expression atoms namespace, so every reader gets the same atom instance. Most
 * literals are enum type names or enum member names, written either fully qualified under
 * System.Windows.Forms or NationalInstruments.UI, or with a CW-prefixed enum name such as
 * "CWPointStyles.cwPointX"; a few are bare upper-case keys. Static initializers create the atoms
 * when the type is first initialized. The class also declares Compound fields MappingGroup01
 * through MappingGroup100 with no initializer. Because no field is readonly, any code can replace
 * a shared atom or group, and every later reader then sees the replacement.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DXVJDpouspmtMjc_DXVJDpouspmtMjc_Dpotubout_drarovel
{
	/// <summary>
	/// The attribute lets serializers that check for it accept instances of this class, but the
	/// class declares only static fields, which belong to the type rather than to any instance.
	/// </summary>
	[Serializable()]
	public class ValueMappings
	{
		public static StringAtom EmptyText = new StringAtom("");
		/// <summary>
		/// ACTIVEXTOINTRINSIC, INHERITANCE and TYPEMAPS (this line and two below) are all-capital
		/// words with no dot, so as text they match none of the dotted type or member strings
		/// declared in this class.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Type-name atoms such as this one line up with member atoms that repeat the type string
		/// and add a dot and a member name: "System.Windows.Forms.BorderStyle" plus ".None" gives
		/// the literal of BorderStyleNone below. Each literal is written out in full rather than
		/// built from the type atom, so renaming a type means editing every member string that
		/// repeats it.
		/// </summary>
		public static StringAtom BorderStyleType = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Static initializers run in textual order, but each one only constructs an atom from its
		/// own literal and reads no other field, so reordering these declarations changes no value.
		/// </summary>
		public static StringAtom BorderStyleFixed3D = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleFixedSingle = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleNone = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom LeftRightAlignmentType = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		public static StringAtom LeftRightAlignmentLeft = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		public static StringAtom LeftRightAlignmentRight = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		/// <summary>
		/// These two literals hold a single dot, an enum-style prefix and a member, with no
		/// namespace, unlike the System.Windows.Forms strings above, which carry the full namespace
		/// before the type.
		/// </summary>
		public static StringAtom PositionTop = new StringAtom("CWPositions.cwuiTop");
		public static StringAtom PositionBottom = new StringAtom("CWPositions.cwuiBottom");
		public static StringAtom HorizontalAlignmentType = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static StringAtom HorizontalAlignmentCenter = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentRight = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom HorizontalAlignmentLeft = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		/// <summary>
		/// This group has member atoms only; unlike HorizontalAlignment just above, the class
		/// declares no atom whose literal is the bare type name CWAlignments.
		/// </summary>
		public static StringAtom AlignmentBottomCenter = new StringAtom("CWAlignments.cwuiBottomCenter");
		public static StringAtom AlignmentBottomRight = new StringAtom("CWAlignments.cwuiBottomRight");
		public static StringAtom AlignmentTopCenter = new StringAtom("CWAlignments.cwuiTopCenter");
		public static StringAtom AlignmentTopLeft = new StringAtom("CWAlignments.cwuiTopLeft");
		public static StringAtom AlignmentTopRight = new StringAtom("CWAlignments.cwuiTopRight");
		/// <summary>
		/// Point styles mix two families, and the field names track them: fields named
		/// PointStyle... hold NationalInstruments.UI.PointStyle literals, while fields named
		/// Point... without "Style" hold CWPointStyles literals, e.g. PointStyleCross versus
		/// PointBoldCross.
		/// </summary>
		public static StringAtom PointStyleType = new StringAtom("NationalInstruments.UI.PointStyle");
		public static StringAtom PointAsterisk = new StringAtom("CWPointStyles.cwPointAsterisk");
		public static StringAtom PointBoldX = new StringAtom("CWPointStyles.cwPointBoldX");
		public static StringAtom PointBoldCross = new StringAtom("CWPointStyles.cwPointBoldCross");
		public static StringAtom PointStyleCross = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
		public static StringAtom PointDottedEmptyCircle = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
		public static StringAtom PointDottedEmptySquare = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
		public static StringAtom PointDottedSolidCircle = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
		public static StringAtom PointDottedSolidSquare = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
		public static StringAtom PointStyleEmptyCircle = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
		public static StringAtom PointStyleEmptyDiamond = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
		public static StringAtom PointStyleEmptySquare = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
		public static StringAtom PointEmptySquareWithCross = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
		public static StringAtom PointEmptySquareWithX = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
		public static StringAtom PointStyleNone = new StringAtom("NationalInstruments.UI.PointStyle.None");
		public static StringAtom PointSimpleDot = new StringAtom("CWPointStyles.cwPointSimpleDot");
		public static StringAtom PointSmallCross = new StringAtom("CWPointStyles.cwPointSmallCross");
		public static StringAtom PointSmallEmptySquare = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
		public static StringAtom PointSmallSolidSquare = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
		public static StringAtom PointSmallX = new StringAtom("CWPointStyles.cwPointSmallX");
		public static StringAtom PointStyleSolidCircle = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
		public static StringAtom PointStyleSolidDiamond = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
		public static StringAtom PointStyleSolidSquare = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
		public static StringAtom PointX = new StringAtom("CWPointStyles.cwPointX");
		/// <summary>
		/// The same split holds for snap modes: CursorSnapMode... fields hold
		/// NationalInstruments.UI.CursorSnapMode literals, while the Snap... fields hold
		/// CWCursorSnapModes literals.
		/// </summary>
		public static StringAtom CursorSnapModeType = new StringAtom("NationalInstruments.UI.CursorSnapMode");
		public static StringAtom SnapAnchoredToPoint = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		public static StringAtom CursorSnapModeFloating = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		public static StringAtom CursorSnapModeFixed = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static StringAtom CursorSnapModeNearestPoint = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		public static StringAtom SnapNearestYForFixedX = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		public static StringAtom CursorSnapModeToPlot = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		/// <summary>
		/// Three qualified CursorCrosshairMode members follow, but the six cw-prefixed crosshair
		/// atoms after them carry no enum-name prefix at all, e.g. "cwCrosshairMinorX", so unlike
		/// every other CW literal here they contain no dot.
		/// </summary>
		public static StringAtom CursorCrosshairModeType = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
		public static StringAtom CursorCrosshairModeCustom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
		public static StringAtom CursorCrosshairModeFullLength = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static StringAtom CursorCrosshairModeNone = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		public static StringAtom CrosshairMinorX = new StringAtom("cwCrosshairMinorX");
		public static StringAtom CrosshairMajorX = new StringAtom("cwCrosshairMajorX");
		public static StringAtom CrosshairMinorY = new StringAtom("cwCrosshairMinorY");
		public static StringAtom CrosshairMajorXMinorY = new StringAtom("cwCrosshairMajorXMinorY");
		public static StringAtom CrosshairMajorY = new StringAtom("cwCrosshairMajorY");
		public static StringAtom CrosshairMinorXMajorY = new StringAtom("cwCrosshairMinorXMajorY");
		/// <summary>
		/// ArrowStyle... fields hold NationalInstruments.UI.ArrowStyle literals, and the two
		/// ArrowHead... fields hold CWArrowHeadStyles literals.
		/// </summary>
		public static StringAtom ArrowStyleType = new StringAtom("NationalInstruments.UI.ArrowStyle");
		public static StringAtom ArrowStyleSolidDiamond = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		public static StringAtom ArrowHeadLine = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		public static StringAtom ArrowStyleNone = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
		public static StringAtom ArrowStyleSolidRound = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
		public static StringAtom ArrowHeadSolid = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		public static StringAtom ArrowStyleSolidStealth = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		/// <summary>
		/// LineStyle... fields hold NationalInstruments.UI.LineStyle literals; the three
		/// LineStep... fields hold CWLineStyles literals, so their field prefix differs from the
		/// enum name inside the string.
		/// </summary>
		public static StringAtom LineStyleType = new StringAtom("NationalInstruments.UI.LineStyle");
		public static StringAtom LineStyleDash = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
		public static StringAtom LineStyleDashDot = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		public static StringAtom LineStyleDashDotDot = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
		public static StringAtom LineStyleDot = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
		public static StringAtom LineStyleNone = new StringAtom("NationalInstruments.UI.LineStyle.None");
		public static StringAtom LineStyleSolid = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
		public static StringAtom LineStepCentered = new StringAtom("CWLineStyles.cwLineStepCentered");
		public static StringAtom LineStepXY = new StringAtom("CWLineStyles.cwLineStepXY");
		public static StringAtom LineStepYX = new StringAtom("CWLineStyles.cwLineStepYX");
		/// <summary>
		/// GraphInteraction... fields hold NationalInstruments.UI.GraphInteractionModes literals,
		/// and GraphTrack... fields hold CWGraphTrackModes literals.
		/// </summary>
		public static StringAtom GraphInteractionModesType = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
		public static StringAtom GraphTrackAllEvents = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
		public static StringAtom GraphInteractionDragAnnotationCaption = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		public static StringAtom GraphInteractionDragCursor = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		public static StringAtom GraphInteractionPanX = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
		public static StringAtom GraphInteractionPanY = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
		public static StringAtom GraphTrackPlotAreaEvents = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		public static StringAtom GraphTrackZoomRectProp = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
		public static StringAtom GraphTrackZoomRectPropWithUndo = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
		public static StringAtom GraphInteractionZoomX = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		public static StringAtom GraphInteractionZoomAroundPoint = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		public static StringAtom GraphTrackZoomRectXYWithUndo = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
		public static StringAtom GraphInteractionZoomY = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		public static StringAtom GraphTrackZoomRectYWithUndo = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
		/// <summary>
		/// The groups are declared out of numeric order (99, 100, 96, 98, ...), but with no
		/// initializer each one is simply null when the type initializes, so declaration order has
		/// no effect. Reading a group before it is assigned yields null, and member access on it
		/// throws NullReferenceException.
		/// </summary>
		public static Compound MappingGroup99;
		public static Compound MappingGroup100;
		public static Compound MappingGroup96;
		public static Compound MappingGroup98;
		public static Compound MappingGroup97;
		public static Compound MappingGroup94;
		public static Compound MappingGroup95;
		public static Compound MappingGroup92;
		public static Compound MappingGroup93;
		public static Compound MappingGroup90;
		public static Compound MappingGroup91;
		public static Compound MappingGroup88;
		public static Compound MappingGroup89;
		public static Compound MappingGroup87;
		public static Compound MappingGroup86;
		public static Compound MappingGroup85;
		public static Compound MappingGroup84;
		public static Compound MappingGroup83;
		public static Compound MappingGroup82;
		public static Compound MappingGroup81;
		public static Compound MappingGroup80;
		public static Compound MappingGroup79;
		public static Compound MappingGroup77;
		public static Compound MappingGroup78;
		public static Compound MappingGroup76;
		public static Compound MappingGroup75;
		public static Compound MappingGroup74;
		public static Compound MappingGroup73;
		public static Compound MappingGroup72;
		public static Compound MappingGroup71;
		public static Compound MappingGroup70;
		public static Compound MappingGroup69;
		public static Compound MappingGroup68;
		public static Compound MappingGroup67;
		public static Compound MappingGroup66;
		public static Compound MappingGroup65;
		public static Compound MappingGroup64;
		public static Compound MappingGroup63;
		public static Compound MappingGroup62;
		public static Compound MappingGroup61;
		public static Compound MappingGroup60;
		public static Compound MappingGroup59;
		public static Compound MappingGroup58;
		public static Compound MappingGroup57;
		public static Compound MappingGroup56;
		public static Compound MappingGroup55;
		public static Compound MappingGroup54;
		public static Compound MappingGroup53;
		public static Compound MappingGroup52;
		public static Compound MappingGroup50;
		public static Compound MappingGroup51;
		public static Compound MappingGroup48;
		public static Compound MappingGroup49;
		public static Compound MappingGroup46;
		public static Compound MappingGroup47;
		public static Compound MappingGroup44;
		public static Compound MappingGroup45;
		public static Compound MappingGroup42;
		public static Compound MappingGroup43;
		public static Compound MappingGroup40;
		public static Compound MappingGroup41;
		public static Compound MappingGroup38;
		public static Compound MappingGroup39;
		public static Compound MappingGroup36;
		public static Compound MappingGroup37;
		public static Compound MappingGroup34;
		public static Compound MappingGroup35;
		public static Compound MappingGroup32;
		public static Compound MappingGroup33;
		public static Compound MappingGroup30;
		public static Compound MappingGroup31;
		public static Compound MappingGroup28;
		public static Compound MappingGroup29;
		public static Compound MappingGroup26;
		public static Compound MappingGroup27;
		public static Compound MappingGroup24;
		public static Compound MappingGroup25;
		public static Compound MappingGroup22;
		public static Compound MappingGroup23;
		public static Compound MappingGroup20;
		public static Compound MappingGroup21;
		public static Compound MappingGroup18;
		public static Compound MappingGroup19;
		public static Compound MappingGroup16;
		public static Compound MappingGroup17;
		public static Compound MappingGroup14;
		public static Compound MappingGroup15;
		/// <summary>
		/// MappingGroup13 follows 14 and 15 here; as with the other groups, position in the list
		/// carries no meaning and only the name identifies it.
		/// </summary>
		public static Compound MappingGroup13;
		public static Compound MappingGroup12;
		public static Compound MappingGroup11;
		public static Compound MappingGroup10;
		public static Compound MappingGroup09;
		public static Compound MappingGroup08;
		public static Compound MappingGroup07;
		public static Compound MappingGroup06;
		public static Compound MappingGroup05;
		public static Compound MappingGroup04;
		public static Compound MappingGroup03;
		public static Compound MappingGroup02;
		/// <summary>
		/// The numbers 01 through 100 each appear once, zero-padded below 10, so a field name built
		/// from an index needs the two-digit form: index 5 is MappingGroup05, not MappingGroup5,
		/// while index 100 is MappingGroup100.
		/// </summary>
		public static Compound MappingGroup01;
	}
}
