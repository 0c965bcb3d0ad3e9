/*
 * Holds a fixed set of shared string atoms naming enumeration types and their fully qualified
 * members, along with a few uppercase tag atoms and a set of Compound slots. The enums are grid
 * enums plus System.Drawing.StringTrimming and System.Windows.Forms.ScrollBars. Every field is
 * public and static, so any code reading xxxxx.m42 or another member gets the same instance,
 * created once when the type is first initialized. All Compound fields start as null and nothing
 * in this class assigns them, so a reader must expect null until other code stores a value. The
 * class declares no instance members.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TipxCvuupoTfuujoht_drarovel
{
	/// <summary>
	/// Serialization applies to instance state only. Static fields are not serialized, so a
	/// serialized xxxxx instance carries none of these atoms or compounds.
	/// </summary>
	[System.Serializable()]
	public class xxxxx
	{
		public static StringAtom m6 = new StringAtom("");
		/// <summary>
		/// Each member atom spells out the full type prefix itself rather than being built from
		/// this type atom. For example, z155 is this string plus ".Both". Renaming the type here
		/// does not change the member atoms that follow.
		/// </summary>
		public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		/// <summary>
		/// These uppercase tags and m46 are plain text atoms, and nothing in this class ties them
		/// to the enum groups around them.
		/// </summary>
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Like every Compound field here, z143 starts null and stays publicly writable. A value
		/// stored by one caller is seen by all others in the same process.
		/// </summary>
		public static Compound z143 = null;
		public static Compound m50 = null;
		public static Compound z147 = null;
		public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		public static Compound m56 = null;
		public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static Compound z161 = null;
		public static StringAtom z165 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static Compound m66 = null;
		public static StringAtom z175 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static Compound z171 = null;
		public static Compound m76 = null;
		public static StringAtom m70 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static Compound z1115 = null;
		public static Compound z1117 = null;
		/// <summary>
		/// The AutoSearchEnum group has one type atom and three member atoms: FromCursor, FromTop
		/// and None, each carrying the full type prefix.
		/// </summary>
		public static StringAtom m114 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		public static StringAtom m124 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static Compound z1119 = null;
		public static StringAtom z1129 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static Compound m130 = null;
		public static StringAtom m134 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static Compound z1135 = null;
		/// <summary>
		/// This border style enum sits in a deeper namespace, so its member atoms repeat the
		/// Util.BaseControls segment. The Fixed3D atom is this name plus ".Fixed3D".
		/// </summary>
		public static StringAtom z1173 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		public static StringAtom m188 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static Compound m174 = null;
		public static Compound z1125 = null;
		public static StringAtom z1183 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static Compound m176 = null;
		public static Compound m178 = null;
		public static Compound z1189 = null;
		public static Compound m184 = null;
		/// <summary>
		/// StringTrimming is a System.Drawing enum, and only three of its members have atoms here:
		/// EllipsisCharacter, EllipsisPath and None.
		/// </summary>
		public static StringAtom z1227 = new StringAtom("System.Drawing.StringTrimming");
		public static StringAtom z1237 = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static Compound m228 = null;
		public static Compound m230 = null;
		public static StringAtom m242 = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static Compound m232 = null;
		public static Compound m238 = null;
		public static StringAtom z1247 = new StringAtom("System.Drawing.StringTrimming.None");
		public static Compound z1243 = null;
		public static Compound m248 = null;
		/// <summary>
		/// FocusRectEnum has six member atoms, Heavy, Inset, Light, None, Raised and Solid,
		/// declared in alphabetical order with Compound slots between them.
		/// </summary>
		public static StringAtom m286 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		public static StringAtom m296 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static Compound z1287 = null;
		public static StringAtom z1301 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static Compound z1291 = null;
		public static Compound m302 = null;
		public static StringAtom m306 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static Compound z1297 = null;
		public static StringAtom z1311 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static Compound m312 = null;
		public static StringAtom m316 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static Compound z1307 = null;
		public static StringAtom z1321 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static Compound m322 = null;
		public static Compound z1317 = null;
		public static Compound z1289 = null;
		/// <summary>
		/// HighLightEnum has three member atoms: Always, Never and WithFocus.
		/// </summary>
		public static StringAtom m360 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		public static StringAtom m370 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static Compound z1361 = null;
		public static Compound z1363 = null;
		public static StringAtom z1375 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static Compound z1365 = null;
		public static StringAtom m380 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static Compound z1371 = null;
		public static Compound m376 = null;
		public static Compound z1381 = null;
		/// <summary>
		/// AllowMergingEnum has the most member atoms of any group here, seven in all, running from
		/// Free to Spill.
		/// </summary>
		public static StringAtom z1419 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		public static StringAtom m434 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static StringAtom z1429 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		public static Compound m420 = null;
		public static Compound m422 = null;
		public static Compound m424 = null;
		public static StringAtom z1439 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static Compound m430 = null;
		public static Compound z1435 = null;
		public static StringAtom z1447 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static Compound m440 = null;
		public static StringAtom m452 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static Compound m448 = null;
		public static StringAtom z1457 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static Compound z1453 = null;
		public static StringAtom m462 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		public static Compound m458 = null;
		public static Compound z1463 = null;
		/// <summary>
		/// ScrollBars comes from System.Windows.Forms, with four member atoms: Both, Horizontal,
		/// None and Vertical.
		/// </summary>
		public static StringAtom z1501 = new StringAtom("System.Windows.Forms.ScrollBars");
		public static Compound m502 = null;
		public static StringAtom z1511 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static Compound m504 = null;
		public static StringAtom m516 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static Compound m506 = null;
		public static StringAtom z1521 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static Compound m512 = null;
		public static Compound z1517 = null;
		public static StringAtom m526 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static Compound m522 = null;
		public static Compound z1527 = null;
		/// <summary>
		/// m566 and m568 are declared ahead of the selection-mode type atom, but like the other
		/// compounds they are only declared with a null value.
		/// </summary>
		public static Compound m566 = null;
		public static Compound m568 = null;
		/// <summary>
		/// SelectionModeEnum has four member atoms: Column, Default, Row and ListBox.
		/// </summary>
		public static StringAtom z1565 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		public static StringAtom z1575 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static Compound z1581 = null;
		public static StringAtom z1585 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static Compound z1591 = null;
		public static StringAtom m580 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static Compound m586 = null;
		public static Compound m576 = null;
		public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static Compound m570 = null;
		/// <summary>
		/// ShowButtonsEnum closes the list with three member atoms: Always, WithFocus and
		/// WhenEditing.
		/// </summary>
		public static StringAtom z1629 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		public static StringAtom z1639 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		public static Compound z1645 = null;
		public static StringAtom z1649 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static Compound m634 = null;
		public static Compound m630 = null;
		public static Compound m640 = null;
		public static Compound m632 = null;
		public static StringAtom m644 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		/// <summary>
		/// m650 is the last Compound slot and, like the rest, starts null.
		/// </summary>
		public static Compound m650 = null;
	}
}
