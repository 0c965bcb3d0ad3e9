/*
 * Keeps a fixed pool of s-expression constants as public static fields of one class: string atoms
 * holding grid enumeration type and member names, grid property paths, cell helper names,
 * upper-case keywords such as TYPEMAPS and INHERITANCE, a few integer atoms, and many compound
 * slots. The atoms are built by static field initializers before the first read of any field and
 * are then shared by every reader, since no field is readonly. Every compound field starts out
 * null, so code that reads one must assign it first or cope with null. The class has no methods
 * and no instance state.
 */
namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Marks the class serializable, but every field below is static, and standard .NET serialization
/// stores only instance state, so a serialized instance carries none of these atoms or compounds.
/// Whatever a reader takes from this class comes from the static fields of the running process, not
/// from a serialized copy.
/// </summary>
[System.Serializable]
public class xxxxx{
/// <summary>
/// A string atom built from an empty string. Like every field in this class it is public, static
/// and writable, so assigning a new atom here changes what every reader of m6 sees for the rest of
/// the process.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
/// <summary>
/// An upper-case keyword atom, kept apart from the dotted type names that follow. Its text is
/// compared as written, so changing its case or spelling changes the keyword any reader finds here.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
/// <summary>
/// Holds the text with its leading underscore and mixed case exactly as given; nothing in this
/// class changes or normalises atom text after construction.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
/// <summary>
/// Another upper-case keyword atom, set next to TYPEMAPS; the initializers build them
/// independently, and neither refers to the other.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
/// <summary>
/// Names the border style enumeration under the Util.BaseControls namespace. A second type with the
/// same last segment, directly under C1FlexGrid, appears later; the two strings differ, so they
/// must not be merged or swapped.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
/// <summary>
/// An upper-case keyword atom like TYPEMAPS and INHERITANCE, declared between the type name above
/// and the first compound slots.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
/// <summary>
/// The first of many compound slots. Its initializer is null, so reading it before anything assigns
/// it gives null and calling a member on it throws NullReferenceException.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56=null;
/// <summary>
/// Three member names of the Util.BaseControls border style enumeration start here: FixedSingle,
/// Fixed3D and None, each written with the full type path as its prefix.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m108=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
/// <summary>
/// A long run of compound slots, z161 through z1285, each initialised to null. They are independent
/// fields: assigning one leaves the others null.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z199=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1103=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1109=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1113=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m154=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1211=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1213=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1275=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285=null;
/// <summary>
/// Two members of HighLightEnum, Always and Never. The type name itself and the WithFocus member
/// are declared much later; this does not matter to initialization, because no atom initializer
/// reads another field.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1289=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m284=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
/// <summary>
/// Two more null compound slots, placed between the HighLightEnum members and the AllowMergingEnum
/// group.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m290=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1295=null;
/// <summary>
/// The AllowMergingEnum group: the type name first, then five members (None, Free, RestrictRows,
/// RestrictCols, RestrictAll), each carrying the full type prefix so it can stand alone without the
/// type atom.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1333=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1353=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m358=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1363=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
/// <summary>
/// Eight null compound slots follow the AllowMergingEnum atoms; like all compounds here, each needs
/// assigning before use.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m334=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m336=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1349=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1359=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m354=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m364=null;
/// <summary>
/// Four null compound slots come before the scroll bar group.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1403=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1405=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1413=null;
/// <summary>
/// The scroll bar group names a Windows Forms enumeration rather than a grid one. Its member atoms
/// (Horizontal, None, Vertical, Both) are split by the compound m418, so declaration order does not
/// follow the member list.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m402=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m412=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
/// <summary>
/// A null compound placed inside the scroll bar group; its position has no effect on the atoms
/// around it, whose initializers do not read it.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m418=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
/// <summary>
/// Two null compound slots close the scroll bar group, followed by four more before the selection
/// mode names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m428=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1467=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1471=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1477=null;
/// <summary>
/// SelectionModeEnum type name with three of its members: Row, Default and Column. A fourth member,
/// Cell, is declared much further down, next to the SelectionMode property name.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m466=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m476=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m486=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
/// <summary>
/// Two null compound slots follow the selection mode members.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m482=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1487=null;
/// <summary>
/// The TextEffectEnum group: the type name, then Flat, Raised and Inset, each with the full type
/// path.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1525=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1535=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m540=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
/// <summary>
/// Seven null compound slots, m526 through z1591, separate the text effect atoms from the sort flag
/// group.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m526=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m530=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m536=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1591=null;
/// <summary>
/// SortFlags type name, with a null compound declared right after it and before its members.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1593=null;
/// <summary>
/// Five SortFlags members: None, Ascending, AsDisplayed, Descending and IgnoreCase, each a separate
/// atom with the full type path.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m600=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.None");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1607=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.Ascending");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1609=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m614=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.Descending");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
/// <summary>
/// A run of null compound slots; z11661 among them has a name of the same shape as its neighbours
/// but is no different in type or initial value.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1595=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11661=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m608=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m610=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1615=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m676=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m678=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m684=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1689=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m694=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699=null;
/// <summary>
/// The AllowResizingEnum group: the type name, then None, Columns, Rows and Both.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1683=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m688=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
/// <summary>
/// Five null compound slots, m738 through z1753.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m738=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m740=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753=null;
/// <summary>
/// DropModeEnum type name with two members, None and Manual, followed by one null compound.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1737=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DropModeEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1747=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DropModeEnum.None");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DropModeEnum.Manual");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m792=null;
/// <summary>
/// TextAlignEnum type name. Its ten member atoms are declared after the thirteen null compound
/// slots below, not directly under the type.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
/// <summary>
/// Thirteen null compound slots, z1831 through m886, sit between the TextAlignEnum type name and
/// its members.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1833=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m846=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1851=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m856=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1861=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m866=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1871=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m876=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1881=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m886=null;
/// <summary>
/// Ten TextAlignEnum members: the nine combinations of Left, Center or Right with Top, Center or
/// Bottom, then GeneralCenter. Each atom carries the full type path.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m840=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1845=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m850=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1855=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m860=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1865=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m880=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1885=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
/// <summary>
/// Three null compound slots before the drag mode group.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1925=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1927=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1929=null;
/// <summary>
/// DragModeEnum type name and its Manual member; the Automatic member follows after one null
/// compound.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m924=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DragModeEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m934=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DragModeEnum.Manual");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1935=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1939=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DragModeEnum.Automatic");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m940=null;
/// <summary>
/// Three more null compound slots.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1979=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1981=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983=null;
/// <summary>
/// Full name of the grid control class itself, which, unlike the other dotted names here, names a
/// class and not an enumeration or one of its members.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m978=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.C1FlexGrid");
/// <summary>
/// Four plain property names: Rows, FixedCols, Cols and FixedRows, with no type prefix. The dotted
/// paths declared just after them reach members through a property, for example Rows.Count.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m994=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m992=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedCols");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m990=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m996=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedRows");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11003=null;
/// <summary>
/// Dotted member paths Rows.Fixed, Rows.Count, Cols.Fixed and Cols.Count, mixed with two integer
/// atoms. Each path is one atom holding the whole dotted text, not a chain of atoms.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1012=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows.Fixed");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows.Count");
/// <summary>
/// An integer atom holding 1; m1004 below holds 2. They are ordinary shared fields, so reassigning
/// one changes it for every reader.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11009=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11007=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols.Fixed");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1004=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1002=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols.Count");
/// <summary>
/// Four null compound slots after the row and column atoms.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1008=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11011=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11013=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027=null;
/// <summary>
/// Property name SelectionMode, followed by a null compound and then the Cell member of
/// SelectionModeEnum that was left out of the earlier selection mode group.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionMode");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1028=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1040=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Cell");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11041=null;
/// <summary>
/// Property name AllowBigSelection, then three null compounds.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11043=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowBigSelection");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11045=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11057=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11069=null;
/// <summary>
/// Property name AllowResizing, followed by integer atoms holding 0 and 3. With the 1 and 2 above,
/// the class now holds integer atoms for 0 through 3.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1056=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowResizing");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11067=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1074=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
/// <summary>
/// Four null compound slots before the border and color names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11071=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11073=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1086=null;
/// <summary>
/// Property name BorderStyle, then four color paths: BackColor and the three Styles paths for
/// EmptyArea, Fixed and Highlight back colors, each a single dotted atom.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11105=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11109=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles.EmptyArea.BackColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11113=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles.Fixed.BackColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11117=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles.Highlight.BackColor");
/// <summary>
/// Four null compound slots before the helper names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11097=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11099=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1142=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1144=null;
/// <summary>
/// Names tied to cell helpers: VSFlexGridExtensions, the getCellAlignment and setCellAlignment
/// pair, MSFlexGridLib, and AlignmentSettings. MSFlexGridLib here is the bare name; the full
/// MSFlexGridLib.MSFlexGrid text is a separate atom near the end.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VSFlexGridExtensions");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1132=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellAlignment");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSFlexGridLib");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11143=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlignmentSettings");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11145=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellAlignment");
/// <summary>
/// One null compound before the run of get and set helper names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11163=null;
/// <summary>
/// Get and set helper names in pairs for cell back color, fore color, font bold, italic, name,
/// size, strike-through and underline. OLE_COLOR sits after the back color pair as its own atom.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1154=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellBackColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1160=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellBackColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1162=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11171=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellForeColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11177=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellForeColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11185=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellFontBold");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11191=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellFontBold");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1200=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellFontItalic");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1206=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellFontItalic");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1214=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellFontName");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1220=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellFontName");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1228=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellFontSize");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1234=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellFontSize");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellFontStrikeThrough");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11249=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellFontStrikeThrough");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellFontUnderline");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11263=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellFontUnderline");
/// <summary>
/// FocusRectEnum type name with members None, Heavy and Light; the FocusRect property name is
/// declared between None and Heavy.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11919=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FocusRect");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
/// <summary>
/// The BorderStyleEnum declared directly under the C1FlexGrid namespace, with None, Flat, Inset and
/// Raised. Its text differs from the Util.BaseControls type at the top of the class.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m210=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.None");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1225=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Flat");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Inset");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Raised");
/// <summary>
/// One null compound, then the Styles.Highlight.ForeColor path, the HighLightEnum type name and its
/// WithFocus member, which complete the HighLightEnum atoms begun near the top.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11297=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11947=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles.Highlight.ForeColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m274=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m294=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
/// <summary>
/// Plain property names Enabled, DragMode, Left, Height, Top and Col, with no type prefix.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11905=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11887=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragMode");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11287=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11275=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1296=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
/// <summary>
/// Six null compound slots, m1272 through m1288.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1272=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1276=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1284=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1288=null;
/// <summary>
/// Picture alignment helper name; setCellPictureAlignment follows a few fields later, after the
/// first flexAlign and ImageAlignEnum pair.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1314=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellPictureAlignment");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1306=null;
/// <summary>
/// From here each flexAlign name is followed by the ImageAlignEnum member with the same position
/// suffix, for example flexAlignLeftTop then ImageAlignEnum.LeftTop. For the first four pairs no
/// integer atom sits between them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1322=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignLeftTop");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1336=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11335=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellPictureAlignment");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11337=null;
/// <summary>
/// Second and third pairs, LeftCenter and LeftBottom, each kept as two separate string atoms with
/// compounds between them.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1338=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignLeftCenter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11351=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11353=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignLeftBottom");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1352=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1366=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
/// <summary>
/// Fourth pair, CenterTop. The remaining pairs add an integer atom between the flexAlign name and
/// its ImageAlignEnum member.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1368=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignCenterTop");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11367=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11381=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
/// <summary>
/// From the CenterCenter pair on, each pair has a null compound and then an integer atom before its
/// ImageAlignEnum member; the integers rise by one per pair, 4 for CenterCenter up to 8 for
/// RightBottom.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11383=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignCenterCenter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1382=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11391=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11397=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
/// <summary>
/// Pair CenterBottom, with integer atom 5 between its two names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11399=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignCenterBottom");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1398=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11407=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
/// <summary>
/// Pair RightTop, with integer atom 6 between its two names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11415=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignRightTop");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11423=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11429=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
/// <summary>
/// Pair RightCenter, with integer atom 7 between its two names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11431=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignRightCenter");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1430=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11439=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11445=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
/// <summary>
/// Pair RightBottom, with integer atom 8 between its two names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11447=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignRightBottom");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1446=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11455=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
/// <summary>
/// flexAlignGeneral breaks the pattern: after its compound and integer atom 9, the next atom is the
/// ImageAlignEnum type name itself, not a member with a General suffix.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11463=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexAlignGeneral");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1462=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11471=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9);
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11477=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
/// <summary>
/// One null compound before the text style names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1478=null;
/// <summary>
/// Text style helper names getCellTextStyle and setCellTextStyle, followed by four null compounds,
/// then TextStyleSettings and Clip as separate atoms.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1486=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCellTextStyle");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1492=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCellTextStyle");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11497=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11499=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11501=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11505=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1504=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextStyleSettings");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11509=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clip");
/// <summary>
/// Null compound slot between Clip and the column alignment names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1510=null;
/// <summary>
/// ColAlignment and SetColumnAlignment with null compounds around them. SetColumnAlignment starts
/// with a capital letter, unlike the lower-case cell helper names above; the atom keeps the text
/// exactly as written.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1536=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColAlignment");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1540=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11569=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetColumnAlignment");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1570=null;
/// <summary>
/// Seven null compound slots, z11583 through z11687.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11609=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1596=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1622=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1648=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11635=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1674=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11687=null;
/// <summary>
/// Property name UserData, then one null compound.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1750=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserData");
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11751=null;
/// <summary>
/// ForeColor and the lower-case word mapped, followed by three more dotted paths: the Fixed style
/// fore color and the Normal and Fixed border colors.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11939=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1791=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11943=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles.Fixed.ForeColor");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11951=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles.Normal.Border.Color");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11955=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles.Fixed.Border.Color");
/// <summary>
/// Four null compound slots before the row and selection names.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1858=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1888=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1868=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1874=null;
/// <summary>
/// Plain names Row, RowSel and ColSel. Row differs from the Rows atom declared earlier by its last
/// letter, and each is a separate field.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1862=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowSel");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11857=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColSel");
/// <summary>
/// One null compound, then the names Parent, DataBindings and the full MSFlexGridLib.MSFlexGrid
/// type name.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11863=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11867=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11873=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11879=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSFlexGridLib.MSFlexGrid");
/// <summary>
/// Two null compounds, then the plain Width property name.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11899=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11901=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11305=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
/// <summary>
/// The last four compound slots, m1920 through z11935, each null like every other compound in the
/// class.
/// </summary>
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1920=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11931=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11933=null;
static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11935=null;
}}
