/*
 * Holds a serializable table of shared, ready-built parse atoms. The atoms describe enum-valued
 * settings from the grid namespace, scroll-bar settings from System.Windows.Forms and a
 * text-trimming setting from System.Drawing. Each group has one StringAtom for a fully qualified
 * enum type name, declared after StringAtoms for that type's member names. A few atoms hold
 * upper-case keyword strings and one holds an empty string. The Compound fields are only declared
 * here. Because every member is static, all users of the class read and write one shared set of
 * values, and nothing ties any value to an instance.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BmjhonfouTfuujoht_drarovel
{
	/// <summary>
	/// The attribute marks the type as serializable, but serialization captures instance fields and
	/// this class has none. None of the static atoms or compounds shown here would travel with a
	/// serialized instance; they live once per application domain.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// This run of Compound fields has no initializers, so each one is null when the type is
		/// first touched. Any code that reads one of them must run after the assignment that fills
		/// it in, or it will get null. The names are kept exactly as they stand; nothing in this
		/// class links a given Compound to a given StringAtom, so do not infer pairings from the
		/// numeric suffixes.
		/// </summary>
		public static  Compound z11131;
		public static  Compound m1126;
		public static  Compound z11121;
		public static  Compound m1116;
		public static  Compound z11111;
		public static  Compound m1106;
		public static  Compound z11101;
		public static  Compound m1096;
		public static  Compound z11091;
		public static  Compound m1086;
		public static  Compound m1080;
		public static  Compound m1078;
		public static  Compound m1076;
		public static  Compound z11037;
		public static  Compound m1032;
		public static  Compound z11027;
		public static  Compound m1022;
		public static  Compound z11017;
		public static  Compound m1012;
		public static  Compound z11007;
		public static  Compound m1002;
		public static  Compound z1997;
		public static  Compound m992;
		public static  Compound z1987;
		public static  Compound z1981;
		public static  Compound z1979;
		public static  Compound z1977;
		public static  Compound m938;
		public static  Compound z1933;
		public static  Compound m928;
		public static  Compound z1923;
		public static  Compound z1917;
		public static  Compound z1915;
		public static  Compound z1913;
		public static  Compound m874;
		public static  Compound m870;
		public static  Compound z1865;
		public static  Compound z1863;
		public static  Compound z1861;
		public static  Compound m820;
		public static  Compound m812;
		public static  Compound z1807;
		public static  Compound z1801;
		public static  Compound z1799;
		public static  Compound z1797;
		public static  Compound m758;
		public static  Compound z1753;
		public static  Compound z1747;
		public static  Compound z1745;
		public static  Compound z1743;
		public static  Compound m704;
		public static  Compound z1699;
		public static  Compound z1693;
		public static  Compound z1691;
		public static  Compound z1689;
		public static  Compound m650;
		public static  Compound z1645;
		public static  Compound m640;
		public static  Compound m634;
		public static  Compound m632;
		public static  Compound m630;
		public static  Compound z1591;
		public static  Compound m586;
		public static  Compound z1581;
		public static  Compound m576;
		public static  Compound m570;
		public static  Compound m568;
		public static  Compound m566;
		public static  Compound z1527;
		public static  Compound m522;
		public static  Compound z1517;
		public static  Compound m512;
		public static  Compound m506;
		public static  Compound m504;
		public static  Compound m502;
		public static  Compound z1463;
		public static  Compound m458;
		public static  Compound z1453;
		public static  Compound m448;
		public static  Compound m440;
		public static  Compound z1435;
		public static  Compound m430;
		public static  Compound m424;
		public static  Compound m422;
		public static  Compound m420;
		public static  Compound z1381;
		public static  Compound m376;
		public static  Compound z1371;
		public static  Compound z1365;
		public static  Compound z1363;
		public static  Compound z1361;
		public static  Compound m322;
		public static  Compound z1317;
		public static  Compound m312;
		public static  Compound z1307;
		public static  Compound m302;
		public static  Compound z1297;
		public static  Compound z1291;
		public static  Compound z1289;
		public static  Compound z1287;
		public static  Compound m248;
		public static  Compound z1243;
		public static  Compound m238;
		public static  Compound m232;
		public static  Compound m230;
		public static  Compound m228;
		public static  Compound z1189;
		public static  Compound m184;
		public static  Compound m178;
		public static  Compound m176;
		public static  Compound m174;
		public static  Compound z1135;
		public static  Compound m130;
		public static  Compound z1125;
		public static  Compound z1119;
		public static  Compound z1117;
		public static  Compound z1115;
		public static  Compound m76;
		public static  Compound z171;
		public static  Compound m66;
		public static  Compound z161;
		public static  Compound m56;
		public static  Compound m50;
		public static  Compound z147;
		public static  Compound z143;
		/// <summary>
		/// These atoms hold ten member names of the text-alignment enum; z11075 holds the type name
		/// itself. Each atom is built by a static field initializer from a literal string. The
		/// initializers do not reference one another, so the order in which the runtime runs them
		/// during type initialization does not affect the stored values.
		/// </summary>
		public static StringAtom m1130 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
		public static StringAtom z11125 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
		public static StringAtom m1120 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
		public static StringAtom z11115 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
		public static StringAtom m1110 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
		public static StringAtom z11105 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
		public static StringAtom m1100 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
		public static StringAtom z11095 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
		public static StringAtom m1090 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
		public static StringAtom z11085 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
		public static StringAtom z11075 = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
		/// <summary>
		/// Eleven image-alignment member names follow here, ending with m976 for the enum type. The
		/// members include the nine position values plus Tile and Stretch. Renaming one of these
		/// strings changes the exact text any consumer compares against, so a new value must match
		/// the fully qualified name character for character.
		/// </summary>
		public static StringAtom m1036 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
		public static StringAtom z11031 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
		public static StringAtom m1026 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
		public static StringAtom z11021 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
		public static StringAtom m1016 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
		public static StringAtom z11011 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
		public static StringAtom m1006 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
		public static StringAtom z11001 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
		public static StringAtom m996 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
		public static StringAtom z1991 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
		public static StringAtom m986 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
		public static StringAtom m976 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
		/// <summary>
		/// Four freezing-mode members are listed here: Both, Rows, Columns and None. The enum type
		/// name follows in m912.
		/// </summary>
		public static StringAtom z1937 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
		public static StringAtom m932 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
		public static StringAtom z1927 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
		public static StringAtom m922 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
		public static StringAtom m912 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
		/// <summary>
		/// Three text-effect members are listed here, then the type name in m796.
		/// </summary>
		public static StringAtom z1819 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static StringAtom z1811 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static StringAtom m806 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		public static StringAtom m796 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		/// <summary>
		/// Only two key-action members appear here, None and MoveAcross, then the type name in
		/// m742. A caller looking up any other member of that enum will find no atom for it in this
		/// class.
		/// </summary>
		public static StringAtom z1757 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
		public static StringAtom m752 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
		public static StringAtom m742 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
		/// <summary>
		/// The two subtotal-position members are listed here, then the type name in m688.
		/// </summary>
		public static StringAtom z1703 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		/// <summary>
		/// Three button-visibility members are listed here, then the type name in z1629.
		/// </summary>
		public static StringAtom z1649 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static StringAtom m644 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		public static StringAtom z1639 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		public static StringAtom z1629 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		/// <summary>
		/// Four selection-mode members are listed here: ListBox, Default, Row and Column. The type
		/// name follows in z1565.
		/// </summary>
		public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static StringAtom z1585 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static StringAtom m580 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static StringAtom z1575 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static StringAtom z1565 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// This group comes from System.Windows.Forms rather than the grid namespace. It has four
		/// scroll-bar members: Vertical, None, Horizontal and Both. The type name follows in z1501.
		/// The layout is the same as the grid groups, so a consumer can treat it the same way.
		/// </summary>
		public static StringAtom m526 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom z1521 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom m516 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom z1511 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom z1501 = new StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// Seven merging-mode members are listed here, then the type name in z1419. The strings
		/// keep the enum's own spellings, such as RestrictCols next to RestrictRows, and must not
		/// be normalized.
		/// </summary>
		public static StringAtom m462 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		public static StringAtom z1457 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static StringAtom m452 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static StringAtom z1447 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static StringAtom z1439 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static StringAtom m434 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static StringAtom z1429 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		public static StringAtom z1419 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		/// <summary>
		/// Three highlight members are listed here, then the type name in m360. The string keeps
		/// the enum's own capitalization, HighLight.
		/// </summary>
		public static StringAtom m380 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static StringAtom z1375 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static StringAtom m370 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static StringAtom m360 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		/// <summary>
		/// Six focus-rectangle members are listed here, then the type name in m286.
		/// </summary>
		public static StringAtom z1321 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static StringAtom m316 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static StringAtom z1311 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static StringAtom m306 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static StringAtom z1301 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static StringAtom m296 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static StringAtom m286 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// This group comes from System.Drawing.StringTrimming. It holds three member names, None,
		/// EllipsisPath and EllipsisCharacter, followed by the type name in z1227.
		/// </summary>
		public static StringAtom z1247 = new StringAtom("System.Drawing.StringTrimming.None");
		public static StringAtom m242 = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static StringAtom z1237 = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static StringAtom z1227 = new StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// This border-style enum sits one namespace deeper than the others, under
		/// Util.BaseControls. Only None and Fixed3D are listed, then the type name in z1173.
		/// </summary>
		public static StringAtom m188 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static StringAtom z1183 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static StringAtom z1173 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		/// <summary>
		/// Three auto-search members are listed here, then the type name in m114.
		/// </summary>
		public static StringAtom m134 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static StringAtom z1129 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static StringAtom m124 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static StringAtom m114 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		/// <summary>
		/// Five resizing members are listed here: Rows, None, Columns, BothUniform and Both. Unlike
		/// the other groups, the matching type-name atom, m42, is not placed right after them; it
		/// sits further down among the keyword atoms.
		/// </summary>
		public static StringAtom z175 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static StringAtom m70 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static StringAtom z165 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		/// <summary>
		/// These upper-case strings are plain keyword atoms, not enum names. They are declared next
		/// to the enum atoms so every literal used by the table is built once and shared. Changing
		/// their spelling changes the text any consumer matches on.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		/// <summary>
		/// This keyword atom is declared after the resizing type name m42, which breaks the pattern
		/// of keeping keywords together. Declaration order only affects where the field appears;
		/// each initializer is independent, so the stored value is the same either way.
		/// </summary>
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This atom wraps an empty string. Like every other field here it is a single shared
		/// instance, so code that compares atoms by reference rather than by content will only
		/// match this exact object.
		/// </summary>
		public static StringAtom m6 = new StringAtom("");
	}
}
