/*
 * Holds a fixed set of parser atoms as public static fields. The StringAtom values spell out fully
 * qualified enum type names and their dotted member names for grid controls and
 * System.Windows.Forms.ScrollBars, plus a few upper-case tag atoms. The Compound fields start as
 * null. No method here reads or builds anything, and the static initializers create every atom
 * once, the first time the type is touched, so every caller sees the same atom objects. Because
 * the fields are public and not readonly, any assignment elsewhere, such as filling a Compound
 * field, is seen by all code that reads it afterwards.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_PMFEspqDpotubout_drarovel
{
	/// <summary>
	/// The attribute applies to instances only. The class has no instance fields, and C# static
	/// fields are not part of a serialized object, so serializing an instance carries none of the
	/// atoms or compounds below.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		
		
		public static StringAtom m6 = new StringAtom("");
		
		/// <summary>
		/// Type-name atom for the border style enum under the Util.BaseControls namespace. Its text
		/// differs from m210, so any lookup keyed on the string treats the two border style enums
		/// as separate types.
		/// </summary>
		public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		
		/// <summary>
		/// Like every Compound field in this class, this one starts as null and nothing in this
		/// class assigns it, so readers must allow for null until other code sets it.
		/// </summary>
		public static Compound m50 = null;
		
		/// <summary>
		/// One of the upper-case tag atoms, along with m44 and z141, which stand apart from the
		/// dotted type-name atoms.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		
		public static Compound z147 = null;
		
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		
		public static Compound z143 = null;
		
		public static Compound z199 = null;
		
		/// <summary>
		/// Each member atom's text is its type atom's text plus a dot and the member name. For
		/// example, m42 plus ".Fixed3D" gives this value, and z155 and m108 follow the same pattern
		/// for FixedSingle and None.
		/// </summary>
		public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		
		public static Compound m56 = null;
		
		public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
		
		public static StringAtom m108 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		
		public static Compound z1101 = null;
		
		public static Compound z1113 = null;
		
		/// <summary>
		/// Type atom whose three members, None, Light and Heavy, are in z1161, m166 and z1171.
		/// </summary>
		public static StringAtom z1151 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		
		public static Compound z1103 = null;
		
		public static StringAtom z1161 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		
		public static StringAtom m166 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		
		public static StringAtom z1171 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		
		public static Compound m152 = null;
		
		public static Compound m154 = null;
		
		public static Compound z1109 = null;
		
		public static Compound m162 = null;
		
		public static Compound m156 = null;
		
		public static Compound z161 = null;
		
		public static Compound z1167 = null;
		
		public static Compound m172 = null;
		
		public static Compound z1211 = null;
		
		/// <summary>
		/// The border style enum in the grid's root namespace; its four members None, Flat, Inset
		/// and Raised are in m220, z1225, m230 and z1235.
		/// </summary>
		public static StringAtom m210 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum");
		
		public static Compound z1213 = null;
		
		public static Compound z1221 = null;
		
		public static StringAtom m220 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.None");
		
		public static StringAtom z1225 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Flat");
		
		public static StringAtom m230 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Inset");
		
		public static StringAtom z1235 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Raised");
		
		public static Compound z1215 = null;
		
		public static Compound z1231 = null;
		
		public static Compound m236 = null;
		
		public static Compound m226 = null;
		
		public static Compound z1275 = null;
		
		/// <summary>
		/// Highlight type atom whose members Never, Always and WithFocus are in m284, z1289 and
		/// m294. The declarations interleave type, member and Compound fields, so the atoms belong
		/// together by their string text, not by their position.
		/// </summary>
		public static StringAtom m274 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		
		public static Compound z1277 = null;
		
		public static StringAtom m284 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		
		public static StringAtom z1289 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		
		public static Compound z1285 = null;
		
		public static StringAtom m294 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		
		public static Compound z1279 = null;
		
		public static Compound m290 = null;
		
		public static Compound m334 = null;
		
		public static Compound m336 = null;
		
		public static Compound z1295 = null;
		
		public static Compound m338 = null;
		
		public static Compound m344 = null;
		
		public static Compound z1349 = null;
		
		public static Compound m354 = null;
		
		public static StringAtom z1343 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		
		public static StringAtom m348 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		
		public static StringAtom z1353 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		
		public static StringAtom m358 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		
		public static StringAtom z1363 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		
		/// <summary>
		/// This AllowMerging type atom is declared after its five members in z1343, m348, z1353,
		/// m358 and z1363. Static field initializers run in declaration order, but none refers to
		/// another, so the order changes no value.
		/// </summary>
		public static StringAtom z1333 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		
		public static Compound z1359 = null;
		
		public static Compound m364 = null;
		
		public static Compound z1403 = null;
		
		/// <summary>
		/// The only platform type among these atoms is ScrollBars, whose members None, Horizontal,
		/// Vertical and Both are in m412, z1417, m422 and z1427.
		/// </summary>
		public static StringAtom m402 = new StringAtom("System.Windows.Forms.ScrollBars");
		
		public static Compound z1405 = null;
		
		public static StringAtom m412 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		
		public static StringAtom z1417 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		
		public static StringAtom m422 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		
		public static StringAtom z1427 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		
		public static Compound z1407 = null;
		
		public static Compound z1413 = null;
		
		public static Compound m418 = null;
		
		public static Compound z1423 = null;
		
		public static Compound m428 = null;
		
		public static Compound z1467 = null;
		
		/// <summary>
		/// Selection mode type atom, with three member atoms here: Default, Row and Column.
		/// </summary>
		public static StringAtom m466 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		
		public static Compound z1469 = null;
		
		public static StringAtom m476 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		
		public static StringAtom z1481 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		
		public static StringAtom m486 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		
		public static Compound z1471 = null;
		
		public static Compound z1477 = null;
		
		public static Compound m482 = null;
		
		public static Compound z1487 = null;
		
		/// <summary>
		/// Text effect type atom. Its members Flat, Raised and Inset share short names with border
		/// style members, but the full dotted strings keep them distinct.
		/// </summary>
		public static StringAtom z1525 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		
		public static Compound m526 = null;
		
		public static Compound m528 = null;
		
		public static Compound m530 = null;
		
		public static Compound m536 = null;
		
		public static StringAtom z1535 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		
		public static StringAtom m540 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		
		public static StringAtom z1545 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		
		public static Compound z1541 = null;
		
		public static Compound m546 = null;
		
		public static Compound z1593 = null;
		
		public static Compound z1591 = null;
		
		public static Compound z1595 = null;
		
		/// <summary>
		/// SortFlags type atom, with five member atoms: None, Ascending, Descending, IgnoreCase and
		/// AsDisplayed.
		/// </summary>
		public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SortFlags");
		
		public static StringAtom z1607 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.Ascending");
		
		public static StringAtom m600 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.None");
		
		public static StringAtom m614 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.Descending");
		
		public static StringAtom z1625 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
		
		public static StringAtom z1609 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
		
		public static Compound m608 = null;
		
		public static Compound m610 = null;
		
		public static Compound z1601 = null;
		
		public static Compound z1615 = null;
		
		public static Compound m626 = null;
		
		/// <summary>
		/// Resizing type atom whose members None, Rows, Columns and Both are in z1683, z1693, m688
		/// and m698.
		/// </summary>
		public static StringAtom z1673 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		
		public static StringAtom z1683 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		
		public static Compound z1689 = null;
		
		public static Compound m684 = null;
		
		public static Compound m678 = null;
		
		public static StringAtom z1693 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		
		public static Compound m676 = null;
		
		public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		
		public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		
		public static Compound m674 = null;
		
		public static Compound z1699 = null;
		
		public static Compound m694 = null;
		
		public static Compound m738 = null;
		
		/// <summary>
		/// Drop mode type atom, with two member atoms here: None and Manual.
		/// </summary>
		public static StringAtom z1737 = new StringAtom("C1.Win.C1FlexGrid.DropModeEnum");
		
		public static Compound m740 = null;
		
		public static StringAtom z1747 = new StringAtom("C1.Win.C1FlexGrid.DropModeEnum.None");
		
		public static StringAtom m752 = new StringAtom("C1.Win.C1FlexGrid.DropModeEnum.Manual");
		
		public static Compound m742 = null;
		
		public static Compound m748 = null;
		
		/// <summary>
		/// Last of the Compound fields. A new field needs a name not already used, since the field
		/// names follow no order tied to their text.
		/// </summary>
		public static Compound z1753 = null;
	}
}
