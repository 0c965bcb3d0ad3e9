/*
 * Holds a fixed set of shared s-expression values for one upgrade map. The first block is Compound
 * slots that start as null. The second block is StringAtom constants whose texts are
 * namespace-qualified .NET enum type and member names, plus a few marker words and an empty text.
 * The class has no methods, and every field is public and static, so callers read and assign the
 * fields directly through the type, and every reader sees the same instance of each value. The
 * atoms are built once, in the order written, when the type is initialized. The Compound fields
 * keep their null value until some caller assigns them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TvcupubmQptjujpoTfuujoht_drarovel
{
	/// <summary>
	/// The attribute lets instances pass .NET serialization checks. Serialization writes only
	/// instance fields, and this class declares none, so none of these values travel with a
	/// serialized instance.
	/// </summary>
	[Serializable()]
	public  class xxxxx
	{
		/// <summary>
		/// Nothing in the class gives any Compound field a value, so code that reads one must allow
		/// for null until it has been assigned. An assignment replaces the value for every reader
		/// at once, because the field is static rather than held per instance.
		/// </summary>
		public static Compound m704 = null;
		public static Compound z1699 = null;
		public static Compound z1693 = null;
		public static Compound z1691 = null;
		public static Compound z1689 = null;
		public static Compound m650 = null;
		public static Compound z1645 = null;
		public static Compound m640 = null;
		public static Compound m634 = null;
		public static Compound m632 = null;
		public static Compound m630 = null;
		public static Compound z1591 = null;
		public static Compound m586 = null;
		public static Compound z1581 = null;
		public static Compound m576 = null;
		public static Compound m570 = null;
		public static Compound m568 = null;
		public static Compound m566 = null;
		public static Compound z1527 = null;
		public static Compound m522 = null;
		public static Compound z1517 = null;
		public static Compound m512 = null;
		public static Compound m506 = null;
		public static Compound m504 = null;
		public static Compound m502 = null;
		public static Compound z1463 = null;
		public static Compound m458 = null;
		public static Compound z1453 = null;
		public static Compound m448 = null;
		public static Compound m440 = null;
		public static Compound z1435 = null;
		public static Compound m430 = null;
		public static Compound m424 = null;
		public static Compound m422 = null;
		public static Compound m420 = null;
		/// <summary>
		/// No field initializer in the class refers to another field, so reordering these
		/// declarations does not change any field's value.
		/// </summary>
		public static Compound z1381 = null;
		public static Compound m376 = null;
		public static Compound z1371 = null;
		public static Compound z1365 = null;
		public static Compound z1363 = null;
		public static Compound z1361 = null;
		public static Compound m322 = null;
		public static Compound z1317 = null;
		public static Compound m312 = null;
		public static Compound z1307 = null;
		public static Compound m302 = null;
		public static Compound z1297 = null;
		public static Compound z1291 = null;
		public static Compound z1289 = null;
		public static Compound z1287 = null;
		public static Compound m248 = null;
		public static Compound z1243 = null;
		public static Compound m238 = null;
		public static Compound m232 = null;
		public static Compound m230 = null;
		public static Compound m228 = null;
		public static Compound z1189 = null;
		public static Compound m184 = null;
		public static Compound m178 = null;
		public static Compound m176 = null;
		public static Compound m174 = null;
		public static Compound z1135 = null;
		public static Compound m130 = null;
		public static Compound z1125 = null;
		public static Compound z1119 = null;
		public static Compound z1117 = null;
		public static Compound z1115 = null;
		public static Compound m76 = null;
		public static Compound z171 = null;
		public static Compound m66 = null;
		public static Compound z161 = null;
		public static Compound m56 = null;
		public static Compound m50 = null;
		public static Compound z147 = null;
		public static Compound z143 = null;
		/// <summary>
		/// The atoms come in groups, one group per enum type: first the member texts, then the bare
		/// type text. Here, BelowData and AboveData come before the SubtotalPositionEnum text held
		/// by m688.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1703 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		/// <summary>
		/// The ShowButtonsEnum group holds three member texts, WithFocus, WhenEditing and Always,
		/// followed by the type text in z1629.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		/// <summary>
		/// Unlike most groups, the members here are not in reverse alphabetical order, because
		/// Default sits between ListBox and Row. Nothing should assume a sorted sequence within a
		/// group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// This is the only group from System.Windows.Forms. As in the other groups, dropping the
		/// last dotted segment from a member text gives the type text. For example,
		/// System.Windows.Forms.ScrollBars.Vertical without .Vertical equals the text in z1501.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// AllowMergingEnum has the largest group, with seven member texts from Spill down to
		/// FixedOnly, before its type text in z1419.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1419 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		/// <summary>
		/// All four atoms in this group spell HighLightEnum with a capital L, so any change to that
		/// spelling must be made in all four to keep the member texts matching the type text in
		/// m360.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		/// <summary>
		/// The FocusRectEnum group holds six member texts, from Solid down to Heavy, followed by
		/// the type text in m286.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// This is the second platform group, taken from System.Drawing rather than the grid
		/// namespace. Its three member texts come before the type text in z1227.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// This group's type sits one namespace deeper, under Util.BaseControls, so its texts do
		/// not share the exact prefix of the other grid groups. Its type text is in z1173.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		/// <summary>
		/// The AutoSearchEnum group holds three member texts, None, FromTop and FromCursor,
		/// followed by the type text in m114.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		/// <summary>
		/// The AllowResizingEnum member texts end at z155, but the type text for this group is held
		/// by m42 further down. It comes after the TYPEMAPS, _VbControlExtender_Intrinsic and
		/// INHERITANCE atoms, so this is the one group that does not end right after its members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		/// <summary>
		/// Unlike the qualified names above, this text and those in m44 and z141 are single
		/// uppercase words with no namespace part. Splitting them on a dot therefore gives no type
		/// and member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This is a single identifier that starts with an underscore. It is neither one of the
		/// uppercase words nor a dotted .NET name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This is the type text for the AllowResizingEnum member texts declared earlier, from z175
		/// through z155.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		/// <summary>
		/// This is the third uppercase word, built like the others as a single shared StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This is a zero-length text, built like every other atom here as its own shared
		/// StringAtom instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
