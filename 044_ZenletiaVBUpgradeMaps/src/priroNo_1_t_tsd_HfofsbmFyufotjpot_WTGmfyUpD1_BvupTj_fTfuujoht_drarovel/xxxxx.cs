/*
 * Holds, as public static fields of one serializable class, a set of shared S-expression values: a
 * block of Compound references that all start out null, followed by a block of StringAtom
 * instances built from fixed strings. Most strings name a fully qualified enum type or one of its
 * members, from C1.Win.C1FlexGrid, System.Windows.Forms.ScrollBars or
 * System.Drawing.StringTrimming; a few are upper-case marker words or a single underscore-prefixed
 * identifier. The class has no static constructor and no methods, so its only work is the field
 * initializers, which the runtime runs in textual order at or before the first access to any
 * static field of the class. None of the fields is readonly, so a value assigned from anywhere
 * replaces it for every reader in the application domain.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BvupTj_fTfuujoht_drarovel {
 //Generated class to hold the static declarations
 [System.SerializableAttribute()]
 public class xxxxx {
// Compounds
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
/// <summary>
/// Like the field on the line above, every Compound in this block is set to null here, so calling a
/// member on one before some other code assigns it throws NullReferenceException.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m870 = null;
/// <summary>
/// The block mixes m- and z-prefixed names whose numeric suffixes mostly fall from top to bottom;
/// nothing in this class reads the names, so reordering these declarations changes only the order
/// of the null assignments.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1863 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1861 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m812 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m758 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m704 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1691 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1689 = null;
/// <summary>
/// Each Compound field is a plain static reference owned by the type rather than by any instance,
/// so assigning one from anywhere changes what all readers of that field see.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m650 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1645 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m640 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m634 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m632 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m630 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1591 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m586 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1581 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1527 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m506 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m504 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m440 = null;
/// <summary>
/// The SerializableAttribute on the class does not carry these values along: static fields belong
/// to the type, not to an instance, so serializing an instance of this class stores none of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m430 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m424 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m420 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1381 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1371 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1361 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1297 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;
/// <summary>
/// An explicit null initializer gives the same value a reference-type static field would have by
/// default; the assignment still runs in its place in the textual order when the type initializes.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1243 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m238 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m228 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m178 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;
/// <summary>
/// The file has no using directives, so every field of this kind repeats the full
/// Zenletia.Kablok.Runtime.parser.sexpressions.compounds path, and a new one must do the same or
/// add a directive.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
/// <summary>
/// This is the last Compound; since the atoms below are initialized after it and nothing in the
/// initializers assigns a Compound, every Compound is still null when type initialization finishes.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
// Atoms
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");//C1.Win.C1FlexGrid.TextEffectEnum.Raised
/// <summary>
/// Most atom groups list the member names of one enum in descending alphabetical order and end with
/// the bare type name, as here: Raised, then Inset, then Flat for TextEffectEnum.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1811 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");//C1.Win.C1FlexGrid.TextEffectEnum.Inset
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");//C1.Win.C1FlexGrid.TextEffectEnum.Flat
/// <summary>
/// Field initializers run top to bottom, so each member atom of a group is constructed before the
/// atom holding that group's bare enum type name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m796 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");//C1.Win.C1FlexGrid.TextEffectEnum
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");//C1.Win.C1FlexGrid.KeyActionEnum.None
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");//C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross
/// <summary>
/// KeyActionEnum appears with two members, None then MoveAcross, in the same descending order and
/// with the type-name atom closing the group.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");//C1.Win.C1FlexGrid.KeyActionEnum
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1703 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");//C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");//C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData
/// <summary>
/// SubtotalPositionEnum also has two members listed, BelowData before AboveData, followed by its
/// type name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");//C1.Win.C1FlexGrid.SubtotalPositionEnum
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");//C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");//C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");//C1.Win.C1FlexGrid.ShowButtonsEnum.Always
/// <summary>
/// The ShowButtonsEnum order WithFocus, WhenEditing, Always still follows the descending pattern,
/// since the second letter i sorts after h.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");//C1.Win.C1FlexGrid.ShowButtonsEnum
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");//C1.Win.C1FlexGrid.SelectionModeEnum.ListBox
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");//C1.Win.C1FlexGrid.SelectionModeEnum.Default
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");//C1.Win.C1FlexGrid.SelectionModeEnum.Row
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");//C1.Win.C1FlexGrid.SelectionModeEnum.Column
/// <summary>
/// The SelectionModeEnum group departs from the descending pattern: its members run ListBox,
/// Default, Row, Column before the type name, so order within a group cannot be assumed when adding
/// or locating entries.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");//C1.Win.C1FlexGrid.SelectionModeEnum
/// <summary>
/// Not every group comes from C1.Win.C1FlexGrid: these ScrollBars strings are prefixed
/// System.Windows.Forms, and the StringTrimming group further down is prefixed System.Drawing.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");//System.Windows.Forms.ScrollBars.Vertical
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");//System.Windows.Forms.ScrollBars.None
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");//System.Windows.Forms.ScrollBars.Horizontal
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");//System.Windows.Forms.ScrollBars.Both
/// <summary>
/// The ScrollBars type name carries no Enum suffix, unlike the C1FlexGrid type names, so matching
/// these atoms by a suffix such as Enum would miss this group.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");//System.Windows.Forms.ScrollBars
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");//C1.Win.C1FlexGrid.AllowMergingEnum.Spill
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");//C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");//C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");//C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");//C1.Win.C1FlexGrid.AllowMergingEnum.None
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");//C1.Win.C1FlexGrid.AllowMergingEnum.Free
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");//C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly
/// <summary>
/// AllowMergingEnum is the largest group here, with seven member atoms from Spill down to
/// FixedOnly, and its type name closes it like the others.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1419 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");//C1.Win.C1FlexGrid.AllowMergingEnum
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");//C1.Win.C1FlexGrid.HighLightEnum.WithFocus
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");//C1.Win.C1FlexGrid.HighLightEnum.Never
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");//C1.Win.C1FlexGrid.HighLightEnum.Always
/// <summary>
/// HighLightEnum keeps the capital L as written; the atom text is case-distinct from any spelling
/// with a lower-case l.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");//C1.Win.C1FlexGrid.HighLightEnum
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");//C1.Win.C1FlexGrid.FocusRectEnum.Solid
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");//C1.Win.C1FlexGrid.FocusRectEnum.Raised
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");//C1.Win.C1FlexGrid.FocusRectEnum.None
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");//C1.Win.C1FlexGrid.FocusRectEnum.Light
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");//C1.Win.C1FlexGrid.FocusRectEnum.Inset
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");//C1.Win.C1FlexGrid.FocusRectEnum.Heavy
/// <summary>
/// FocusRectEnum lists six members, Solid, Raised, None, Light, Inset and Heavy, in descending
/// order before this type-name atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");//C1.Win.C1FlexGrid.FocusRectEnum
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");//System.Drawing.StringTrimming.None
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");//System.Drawing.StringTrimming.EllipsisPath
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");//System.Drawing.StringTrimming.EllipsisCharacter
/// <summary>
/// The StringTrimming group has three members here, None, EllipsisPath and EllipsisCharacter, and
/// like ScrollBars its type name has no Enum suffix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");//System.Drawing.StringTrimming
/// <summary>
/// The BorderStyleEnum strings sit one namespace deeper than the other C1 groups, under
/// C1.Win.C1FlexGrid.Util.BaseControls, so a common C1.Win.C1FlexGrid. prefix does not leave a bare
/// enum name for this group.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");//C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");//C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");//C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");//C1.Win.C1FlexGrid.AutoSearchEnum.None
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");//C1.Win.C1FlexGrid.AutoSearchEnum.FromTop
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");//C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor
/// <summary>
/// AutoSearchEnum orders FromTop before FromCursor because T sorts after C, matching the descending
/// pattern.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");//C1.Win.C1FlexGrid.AutoSearchEnum
/// <summary>
/// The AllowResizingEnum members start here and run Rows, None, Columns, BothUniform, Both, but
/// their type-name atom is not the next field after Both.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");//C1.Win.C1FlexGrid.AllowResizingEnum.Rows
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");//C1.Win.C1FlexGrid.AllowResizingEnum.None
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");//C1.Win.C1FlexGrid.AllowResizingEnum.Columns
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");//C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");//C1.Win.C1FlexGrid.AllowResizingEnum.Both
/// <summary>
/// This upper-case word, together with INHERITANCE and ACTIVEXTOINTRINSIC below, names no enum type
/// or member; these atoms sit between the AllowResizingEnum members and that enum's type name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");//TYPEMAPS
/// <summary>
/// This is the only atom whose text begins with an underscore and mixes case with underscores
/// inside it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");//_VbControlExtender_Intrinsic
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");//INHERITANCE
/// <summary>
/// The AllowResizingEnum type-name atom is split from its members by the marker atoms above; in
/// every other group the type name directly follows the group's last member.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");//C1.Win.C1FlexGrid.AllowResizingEnum
/// <summary>
/// Like TYPEMAPS and INHERITANCE, this marker is upper-case with no dots, so it cannot collide with
/// any of the dotted type or member strings above.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");//ACTIVEXTOINTRINSIC
/// <summary>
/// This is the last initializer to run when the type initializes and, unlike every other atom, it
/// has no trailing comment.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
}
}
