/*
 * Holds shared static constants for a set of grid mapping rules: Compound fields that start null,
 * and StringAtom fields whose text names Windows Forms enum types and members, grid setting groups
 * with their values, and a few upper-case keys. The class has no behavior; other code reads these
 * fields, and each Compound field must be filled before its contents are used. Within each group
 * of string atoms the member names come first and the group or type name follows them.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel {
    
    /// <summary>
    /// Every member is static, so instances carry no data and serializing one writes none of these
    /// values.
    /// </summary>
    [System.Serializable()]
    public class xxxxx {
        public xxxxx() {
        }
        /// <summary>
        /// These Compound fields all start null and nothing in this class assigns them; a reader
        /// must build and store a list before use, for example with `f != null ? f : f = new
        /// Compound(...)`, which creates it once and reuses it afterwards.
        /// </summary>
        public static Compound z1649 = null;
        public static Compound m610 = null;
        public static Compound z1605 = null;
        public static Compound m600 = null;
        public static Compound z1595 = null;
        public static Compound m590 = null;
        public static Compound z1585 = null;
        public static Compound m580 = null;
        public static Compound z1575 = null;
        public static Compound m570 = null;
        public static Compound z1565 = null;
        public static Compound z1559 = null;
        public static Compound z1557 = null;
        public static Compound z1555 = null;
        public static Compound m516 = null;
        public static Compound z1511 = null;
        public static Compound m506 = null;
        public static Compound z1501 = null;
        public static Compound m496 = null;
        public static Compound z1489 = null;
        public static Compound m480 = null;
        public static Compound z1475 = null;
        public static Compound m470 = null;
        public static Compound z1463 = null;
        public static Compound z1461 = null;
        public static Compound m420 = null;
        public static Compound z1415 = null;
        public static Compound m410 = null;
        public static Compound m404 = null;
        public static Compound m402 = null;
        public static Compound m400 = null;
        public static Compound z1361 = null;
        public static Compound m356 = null;
        public static Compound z1351 = null;
        public static Compound m346 = null;
        public static Compound m340 = null;
        public static Compound m338 = null;
        public static Compound m336 = null;
        public static Compound z1297 = null;
        public static Compound m292 = null;
        public static Compound z1287 = null;
        public static Compound m280 = null;
        public static Compound m278 = null;
        public static Compound z1237 = null;
        public static Compound m232 = null;
        public static Compound z1227 = null;
        public static Compound m222 = null;
        public static Compound m216 = null;
        public static Compound m214 = null;
        public static Compound m212 = null;
        public static Compound z1173 = null;
        public static Compound m168 = null;
        public static Compound z1163 = null;
        public static Compound m156 = null;
        public static Compound m154 = null;
        /// <summary>
        /// Fields z1113 through z143 close the null Compound group; like the rest, any member
        /// access before assignment throws a NullReferenceException.
        /// </summary>
        public static Compound z1113 = null;
        public static Compound z1109 = null;
        public static Compound z1103 = null;
        public static Compound z1101 = null;
        public static Compound z199 = null;
        public static Compound z161 = null;
        public static Compound m56 = null;
        public static Compound m50 = null;
        public static Compound z147 = null;
        public static Compound z143 = null;
        /// <summary>
        /// m648 holds the plain word mapped, set apart from the type and member names that follow.
        /// </summary>
        public static StringAtom m648 = new StringAtom("mapped");
        /// <summary>
        /// Ten alignment members follow, NotSet first and then Bottom, Middle and Top for each of
        /// Right, Center and Left; each text is the fully qualified name, not just the member.
        /// </summary>
        public static StringAtom z1609 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.NotSet");
        public static StringAtom m604 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomRight");
        public static StringAtom z1599 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleRight");
        public static StringAtom m594 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopRight");
        public static StringAtom z1589 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomCenter");
        public static StringAtom m584 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter");
        public static StringAtom z1579 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopCenter");
        public static StringAtom m574 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.BottomLeft");
        public static StringAtom z1569 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft");
        public static StringAtom m564 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment.TopLeft");
        /// <summary>
        /// The enum type name alone; appending a member gives the full member text, e.g. m554 plus
        /// .TopLeft equals the text of m564.
        /// </summary>
        public static StringAtom m554 = new StringAtom("System.Windows.Forms.DataGridViewContentAlignment");
        /// <summary>
        /// Sort values are bare names with no namespace, unlike the Windows Forms entries; eleven
        /// values precede the SortSettings group name at m460.
        /// </summary>
        public static StringAtom z1515 = new StringAtom("SortStringDescending");
        public static StringAtom m510 = new StringAtom("SortStringAscending");
        public static StringAtom z1505 = new StringAtom("SortStringNoCaseDescending");
        public static StringAtom m500 = new StringAtom("SortStringNoCaseAscending");
        public static StringAtom z1495 = new StringAtom("SortNumericDescending");
        /// <summary>
        /// Only m494 and z1487 carry the flex prefix, each beside an unprefixed numeric sort name
        /// of the same direction (z1495, m488), so both spellings exist as separate atoms.
        /// </summary>
        public static StringAtom m494 = new StringAtom("flexSortNumericDescending");
        public static StringAtom m488 = new StringAtom("SortNumericAscending");
        public static StringAtom z1487 = new StringAtom("flexSortNumericAscending");
        public static StringAtom z1479 = new StringAtom("SortGenericDescending");
        public static StringAtom m474 = new StringAtom("SortGenericAscending");
        public static StringAtom z1469 = new StringAtom("SortNone");
        /// <summary>
        /// SortSettings closes the sort group, in the same way that HighLightSettings and
        /// FocusRectSettings close theirs below.
        /// </summary>
        public static StringAtom m460 = new StringAtom("SortSettings");
        /// <summary>
        /// Three selection-mode members precede the type name z1399, in the members-then-type order
        /// used throughout.
        /// </summary>
        public static StringAtom z1419 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect");
        public static StringAtom m414 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect");
        public static StringAtom z1409 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode.CellSelect");
        public static StringAtom z1399 = new StringAtom("System.Windows.Forms.DataGridViewSelectionMode");
        public static StringAtom m360 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static StringAtom z1355 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static StringAtom m350 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static StringAtom z1345 = new StringAtom("System.Windows.Forms.ScrollBars.None");
        public static StringAtom z1335 = new StringAtom("System.Windows.Forms.ScrollBars");
        /// <summary>
        /// Highlight values spell Highlight with a lower-case l, while the group name at z1277 uses
        /// HighLightSettings; the two are different strings.
        /// </summary>
        public static StringAtom m296 = new StringAtom("HighlightWithFocus");
        public static StringAtom z1291 = new StringAtom("HighlightAlways");
        public static StringAtom m286 = new StringAtom("HighlightNever");
        public static StringAtom z1277 = new StringAtom("HighLightSettings");
        /// <summary>
        /// Four cell border styles precede their type name z1211; m226 is Single, distinct from the
        /// BorderStyle FixedSingle at z155.
        /// </summary>
        public static StringAtom m236 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Raised");
        public static StringAtom z1231 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Sunken");
        public static StringAtom m226 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.Single");
        public static StringAtom z1221 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle.None");
        public static StringAtom z1211 = new StringAtom("System.Windows.Forms.DataGridViewCellBorderStyle");
        public static StringAtom m172 = new StringAtom("FocusHeavy");
        public static StringAtom z1167 = new StringAtom("FocusLight");
        public static StringAtom m162 = new StringAtom("FocusNone");
        public static StringAtom z1153 = new StringAtom("FocusRectSettings");
        /// <summary>
        /// The BorderStyle members are split from their type name m42 by the upper-case keys at
        /// m48, m46 and m44, breaking the members-then-type order that the other groups keep.
        /// </summary>
        public static StringAtom m108 = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom m60 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom z155 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper case, unlike every other atom
        /// here, and _VbControlExtender_Intrinsic sits among them.
        /// </summary>
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        public static StringAtom m42 = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
