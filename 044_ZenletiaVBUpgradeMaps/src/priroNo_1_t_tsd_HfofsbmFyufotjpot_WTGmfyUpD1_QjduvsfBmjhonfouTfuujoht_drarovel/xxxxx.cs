/*
 * Holds a fixed set of shared s-expression atoms and compound slots. The string atoms carry fully
 * qualified enum type and member names from the C1FlexGrid grid control, from Windows Forms scroll
 * bars and from System.Drawing string trimming, plus a few upper-case keyword texts. The class
 * declares only public static fields and no methods, so all of its state is shared within an
 * application domain and other code reaches it through the class name. The StringAtom fields are
 * built once by their initializers when the type is first initialized, in the order they are
 * written. The Compound fields start as null and nothing in this class assigns them, so a reader
 * gets null until other code stores a value.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_QjduvsfBmjhonfouTfuujoht_drarovel
{
	/// <summary>
	/// The attribute marks instances as serializable, but the class has only static fields. Static
	/// values are not part of an object's serialized state, so a serialized instance of this class
	/// carries none of these atoms or compounds.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Every Compound slot from here down is public, static and writable, and starts as null. A
		/// read that runs before some other part of the program assigns a slot gets null, so
		/// callers depend on that assignment having happened first or must handle null themselves.
		/// </summary>
		public static Compound z11037 = null;
		public static Compound m1032 = null;
		public static Compound z11027 = null;
		public static Compound m1022 = null;
		public static Compound z11017 = null;
		public static Compound m1012 = null;
		public static Compound z11007 = null;
		public static Compound m1002 = null;
		public static Compound z1997 = null;
		public static Compound m992 = null;
		public static Compound z1987 = null;
		public static Compound z1981 = null;
		public static Compound z1979 = null;
		public static Compound z1977 = null;
		public static Compound m938 = null;
		public static Compound z1933 = null;
		public static Compound m928 = null;
		public static Compound z1923 = null;
		public static Compound z1917 = null;
		public static Compound z1915 = null;
		public static Compound z1913 = null;
		public static Compound m874 = null;
		public static Compound m870 = null;
		public static Compound z1865 = null;
		public static Compound z1863 = null;
		public static Compound z1861 = null;
		public static Compound m820 = null;
		public static Compound m812 = null;
		public static Compound z1807 = null;
		public static Compound z1801 = null;
		public static Compound z1799 = null;
		public static Compound z1797 = null;
		public static Compound m758 = null;
		public static Compound z1753 = null;
		public static Compound z1747 = null;
		public static Compound z1745 = null;
		public static Compound z1743 = null;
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
		/// Each atom field is public and not readonly, so any code can replace it; the value shown
		/// holds only until such a write. Each member atom's text is the enum's full type name, a
		/// dot and the member name. For example, "C1.Win.C1FlexGrid.ImageAlignEnum.Tile" is the
		/// type text held by m976 plus ".Tile".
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
		/// <summary>
		/// The bare type name comes after its member atoms. The same member-then-type order holds
		/// for every enum group below except AllowResizingEnum, whose type-name atom m42 follows
		/// the keyword atoms instead of sitting directly after its members.
		/// </summary>
		public static StringAtom m976 = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
		public static StringAtom z1937 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
		public static StringAtom m932 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
		public static StringAtom z1927 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
		public static StringAtom m922 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
		/// <summary>
		/// The AllowFreezingEnum group covers None, Columns, Rows and Both. Code that looks up a
		/// freezing value by exact text needs one of these four strings or the type name below
		/// them.
		/// </summary>
		public static StringAtom m912 = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
		public static StringAtom z1819 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static StringAtom z1811 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static StringAtom m806 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		public static StringAtom m796 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		public static StringAtom z1757 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
		public static StringAtom m752 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
		/// <summary>
		/// KeyActionEnum has atoms only for None and MoveAcross. Any other member of that enum has
		/// no matching atom in this class, so it has to be built elsewhere.
		/// </summary>
		public static StringAtom m742 = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
		public static StringAtom z1703 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		public static StringAtom z1649 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static StringAtom m644 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		public static StringAtom z1639 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		/// <summary>
		/// Unlike the groups around it, the ShowButtonsEnum type-name atom carries a z prefix
		/// (z1629), like the SelectionModeEnum type atom z1565 just below. Code that finds type
		/// atoms by prefix therefore cannot rely on the m prefix alone.
		/// </summary>
		public static StringAtom z1629 = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static StringAtom z1585 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static StringAtom m580 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static StringAtom z1575 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static StringAtom z1565 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// This group and the StringTrimming group below hold framework type names rather than grid
		/// names: System.Windows.Forms.ScrollBars and System.Drawing.StringTrimming. Both follow
		/// the same member-then-type layout as the grid enums.
		/// </summary>
		public static StringAtom m526 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom z1521 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom m516 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom z1511 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom z1501 = new StringAtom("System.Windows.Forms.ScrollBars");
		public static StringAtom m462 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		public static StringAtom z1457 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static StringAtom m452 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static StringAtom z1447 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static StringAtom z1439 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static StringAtom m434 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static StringAtom z1429 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		/// <summary>
		/// The AllowMergingEnum type atom follows its seven member atoms, Spill through FixedOnly.
		/// This is the largest group apart from ImageAlignEnum.
		/// </summary>
		public static StringAtom z1419 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		public static StringAtom m380 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static StringAtom z1375 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static StringAtom m370 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static StringAtom m360 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		public static StringAtom z1321 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static StringAtom m316 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static StringAtom z1311 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static StringAtom m306 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static StringAtom z1301 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static StringAtom m296 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		/// <summary>
		/// FocusRectEnum has six member atoms, from Solid to Heavy, before its type-name atom.
		/// Matching by text must use the exact casing shown, such as "Heavy" and "Light".
		/// </summary>
		public static StringAtom m286 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		public static StringAtom z1247 = new StringAtom("System.Drawing.StringTrimming.None");
		public static StringAtom m242 = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static StringAtom z1237 = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		/// <summary>
		/// Only None, EllipsisPath and EllipsisCharacter of StringTrimming have atoms here. A
		/// StringTrimming member other than these three has no string in this class.
		/// </summary>
		public static StringAtom z1227 = new StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// The BorderStyleEnum text carries the longer Util.BaseControls namespace path. Code
		/// matching these strings must use the full text as written, not assume the shorter
		/// C1.Win.C1FlexGrid.BorderStyleEnum form used by the other grid enums.
		/// </summary>
		public static StringAtom m188 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static StringAtom z1183 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static StringAtom z1173 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		public static StringAtom m134 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static StringAtom z1129 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static StringAtom m124 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static StringAtom m114 = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		/// <summary>
		/// The AllowResizingEnum member atoms come before the keyword atoms, and its type-name atom
		/// appears only after them. Someone adding a member should keep the member text prefixed
		/// with the type text exactly as held by m42.
		/// </summary>
		public static StringAtom z175 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static StringAtom m70 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static StringAtom z165 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, together with
		/// _VbControlExtender_Intrinsic, are plain keyword texts rather than dotted .NET names.
		/// They sit between the AllowResizingEnum members and that enum's type-name atom, which
		/// affects only the order in which the atoms are constructed.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// m6 wraps an empty string literal. Like the other atoms it is created once when the type
		/// initializes and then shared, so reassigning the field changes what every later reader of
		/// m6 sees.
		/// </summary>
		public static StringAtom m6 = new StringAtom("");
	}
}
