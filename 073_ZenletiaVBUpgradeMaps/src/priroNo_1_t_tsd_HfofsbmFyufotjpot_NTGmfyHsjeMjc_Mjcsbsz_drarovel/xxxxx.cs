/*
 * Holds a shared set of parser values as public static fields, with no instance members or
 * methods. The Compound fields come first and start as null. Nothing in this class assigns them,
 * so they stay null until other code sets them. The StringAtom fields are built once, in
 * declaration order, when the type is first initialized. Each wraps a fixed string: dotted enum
 * type names and member names from a grid library and from Windows Forms, a few upper-case words,
 * the word "mapped" and an empty string. The fields are public, static and not readonly, so any
 * reassignment is seen by every caller in the application domain.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_Mjcsbsz_drarovel
{
    /// <summary>
    /// Serialization covers instance fields only, and the class declares none, so a serialized
    /// instance carries none of these static values.
    /// </summary>
    [Serializable]
    public class xxxxx
    {
        /// <summary>
        /// Each Compound field is declared without a value, so it reads as null until something
        /// outside this class assigns it; code reading these fields has to allow for null.
        /// </summary>
        public static Compound m792 = null;
        public static Compound z1753 = null;
        public static Compound m748 = null;
        public static Compound m742 = null;
        public static Compound m740 = null;
        public static Compound m738 = null;
        public static Compound z1699 = null;
        public static Compound m694 = null;
        public static Compound z1689 = null;
        public static Compound m684 = null;
        public static Compound m678 = null;
        public static Compound m676 = null;
        public static Compound m674 = null;
        public static Compound m626 = null;
        public static Compound z1615 = null;
        public static Compound m610 = null;
        public static Compound m608 = null;
        public static Compound z1601 = null;
        public static Compound z1595 = null;
        public static Compound z1593 = null;
        public static Compound z1591 = null;
        public static Compound m546 = null;
        public static Compound z1541 = null;
        public static Compound m536 = null;
        public static Compound m530 = null;
        public static Compound m528 = null;
        public static Compound m526 = null;
        public static Compound z1487 = null;
        public static Compound m482 = null;
        public static Compound z1477 = null;
        public static Compound z1471 = null;
        public static Compound z1469 = null;
        public static Compound z1467 = null;
        public static Compound m428 = null;
        public static Compound z1423 = null;
        public static Compound m418 = null;
        public static Compound z1413 = null;
        public static Compound z1407 = null;
        public static Compound z1405 = null;
        public static Compound z1403 = null;
        public static Compound m364 = null;
        public static Compound z1359 = null;
        public static Compound m354 = null;
        public static Compound z1349 = null;
        public static Compound m344 = null;
        public static Compound m338 = null;
        public static Compound m336 = null;
        public static Compound m334 = null;
        public static Compound z1295 = null;
        public static Compound m290 = null;
        public static Compound z1285 = null;
        public static Compound z1279 = null;
        public static Compound z1277 = null;
        public static Compound z1275 = null;
        public static Compound m236 = null;
        public static Compound z1231 = null;
        public static Compound m226 = null;
        public static Compound z1221 = null;
        public static Compound z1215 = null;
        public static Compound z1213 = null;
        public static Compound z1211 = null;
        public static Compound m172 = null;
        public static Compound z1167 = null;
        public static Compound m162 = null;
        public static Compound m156 = null;
        public static Compound m154 = null;
        public static Compound m152 = null;
        public static Compound z1113 = null;
        public static Compound z1109 = null;
        public static Compound z1103 = null;
        public static Compound z1101 = null;
        public static Compound z199 = null;
        public static Compound z161 = null;
        public static Compound m56 = null;
        public static Compound m50 = null;
        public static Compound z147 = null;
        /// <summary>
        /// Last of the Compound fields; every field from here down is a StringAtom whose value is
        /// fixed by its initializer.
        /// </summary>
        public static Compound z143 = null;
        /// <summary>
        /// Static initializers run in textual order, so this atom and those below are created the
        /// first time the class is used, after the null Compound fields above; each field gets its
        /// own StringAtom instance.
        /// </summary>
        public static StringAtom z1791 = new StringAtom("mapped");
        /// <summary>
        /// DropModeEnum group, with its type name in z1737 and members Manual and None. Each member
        /// string is the type string plus a dot and the member, e.g. m752 is z1737's text followed
        /// by ".Manual".
        /// </summary>
        public static StringAtom m752 = new StringAtom("C1.Win.C1FlexGrid.DropModeEnum.Manual");
        public static StringAtom z1747 = new StringAtom("C1.Win.C1FlexGrid.DropModeEnum.None");
        public static StringAtom z1737 = new StringAtom("C1.Win.C1FlexGrid.DropModeEnum");
        /// <summary>
        /// AllowResizingEnum group, with its type name in z1673 and members Both, Rows, Columns and
        /// None; as in most groups here, the members come before their type line.
        /// </summary>
        public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        public static StringAtom z1693 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        public static StringAtom z1683 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        public static StringAtom z1673 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        /// <summary>
        /// SortFlags group, with its type name in m590 and five members: IgnoreCase, Descending,
        /// AsDisplayed, Ascending and None.
        /// </summary>
        public static StringAtom z1625 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
        public static StringAtom m614 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.Descending");
        public static StringAtom z1609 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
        public static StringAtom z1607 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.Ascending");
        public static StringAtom m600 = new StringAtom("C1.Win.C1FlexGrid.SortFlags.None");
        public static StringAtom m590 = new StringAtom("C1.Win.C1FlexGrid.SortFlags");
        /// <summary>
        /// TextEffectEnum group, with its type name in z1525 and members Inset, Raised and Flat.
        /// </summary>
        public static StringAtom z1545 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
        public static StringAtom m540 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
        public static StringAtom z1535 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
        public static StringAtom z1525 = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
        /// <summary>
        /// SelectionModeEnum group, with its type name in m466 and members Column, Row and Default.
        /// </summary>
        public static StringAtom m486 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
        public static StringAtom z1481 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
        public static StringAtom m476 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
        public static StringAtom m466 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
        /// <summary>
        /// ScrollBars is the only group from System.Windows.Forms rather than the grid namespace;
        /// its type name is in m402 and its members are Both, Vertical, Horizontal and None.
        /// </summary>
        public static StringAtom z1427 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static StringAtom m422 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static StringAtom z1417 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static StringAtom m412 = new StringAtom("System.Windows.Forms.ScrollBars.None");
        public static StringAtom m402 = new StringAtom("System.Windows.Forms.ScrollBars");
        /// <summary>
        /// AllowMergingEnum group, with its type name in z1333 and members RestrictAll,
        /// RestrictCols, RestrictRows, Free and None.
        /// </summary>
        public static StringAtom z1363 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
        public static StringAtom m358 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
        public static StringAtom z1353 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
        public static StringAtom m348 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
        public static StringAtom z1343 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
        public static StringAtom z1333 = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
        /// <summary>
        /// HighLightEnum group, with its type name in m274 and members WithFocus, Always and Never.
        /// </summary>
        public static StringAtom m294 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
        public static StringAtom z1289 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
        public static StringAtom m284 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
        public static StringAtom m274 = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
        /// <summary>
        /// BorderStyleEnum group, with its type name in m210 and members Raised, Inset, Flat and
        /// None. It shares its simple name with the Util.BaseControls enum in m42, so only the full
        /// dotted names keep the two apart; "None" appears in both, as m220 and m108.
        /// </summary>
        public static StringAtom z1235 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Raised");
        public static StringAtom m230 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Inset");
        public static StringAtom z1225 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Flat");
        public static StringAtom m220 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.None");
        public static StringAtom m210 = new StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum");
        /// <summary>
        /// FocusRectEnum group, with its type name in z1151 and members Heavy, Light and None.
        /// </summary>
        public static StringAtom z1171 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
        public static StringAtom m166 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
        public static StringAtom z1161 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
        public static StringAtom z1151 = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
        /// <summary>
        /// Members of the Util.BaseControls border enum: None, Fixed3D and FixedSingle. Unlike the
        /// groups above, their type name is not on the next line but in m42 further down, with m48,
        /// m46 and m44 in between.
        /// </summary>
        public static StringAtom m108 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
        public static StringAtom m60 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
        public static StringAtom z155 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
        /// <summary>
        /// These plain-word atoms hold no dots, so none of them shares the dotted type-and-member
        /// pattern of the atoms above.
        /// </summary>
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        /// <summary>
        /// Type name for the three Util.BaseControls border members in m108, m60 and z155; each of
        /// those strings starts with this text plus a dot.
        /// </summary>
        public static StringAtom m42 = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
