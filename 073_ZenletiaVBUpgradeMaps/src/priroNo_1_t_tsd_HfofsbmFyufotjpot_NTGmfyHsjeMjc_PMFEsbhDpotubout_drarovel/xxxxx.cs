/*
 * Holds a fixed set of shared parse-tree values as public static fields of one serializable class:
 * 95 Compound slots that start out null, then 70 string atoms built from literal text. Each atom
 * is created once by its static field initializer during type initialization, so every reader of a
 * given field gets the same object for the life of the program. Most atoms spell a fully qualified
 * member of an enum from the C1.Win.C1FlexGrid namespace or of System.Windows.Forms.ScrollBars.
 * They are grouped by enum, with each group's bare enum name written after its members. The class
 * reads none of its own fields; callers reach them through the class name, and no call order is
 * needed beyond the runtime's own type initialization.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_PMFEsbhDpotubout_drarovel
{
	using System;
	/// <summary>
	/// Runtime serialization covers instance fields only. Every field here is static and the class
	/// declares no instance field, so a serialized instance carries no data. A deserialized
	/// instance reaches exactly the same static values as any other instance, or as code that never
	/// creates one.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// The constructor body is empty, so making an instance sets up nothing and changes no
		/// shared state. The static initializers below run as part of type initialization, whether
		/// or not an instance is ever created.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// Every Compound field from here through the last one before the string atoms is public,
		/// static, writable and starts as null; the explicit null matches the default a static
		/// reference field would get anyway. Nothing in this class assigns them, so they hold null
		/// until other code stores a value. Reading a member through one that is still null throws
		/// NullReferenceException. Because the fields are static, a value stored into one is what
		/// every later reader in the program sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m940 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1935 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1929 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1927 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1925 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m886 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1881 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m876 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1871 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m866 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1861 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m856 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1851 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m846 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1833 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m792 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m740 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m738 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m694 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1689 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m684 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m678 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m676 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1615 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m610 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m608 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1595 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1593 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1591 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m536 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m530 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m526 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1487 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m482 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1477 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1471 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1467 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m428 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m418 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1413 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1405 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1403 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m364 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1359 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m354 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1349 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m336 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m334 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1295 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m290 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1275 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1213 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1211 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z199 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
		/// <summary>
		/// The Compound slots have no initializer logic beyond null, so their order among
		/// themselves has no effect on behaviour. Moving, adding or removing one only changes which
		/// names exist for other code to compile against.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		/// <summary>
		/// String atoms start here. Each is constructed by its field initializer, in the textual
		/// order of the declarations, when the type is initialized. The runtime does this once per
		/// application domain, so concurrent first readers still share a single atom per field. The
		/// fields are not readonly, so assigning a new atom to one replaces it for every later
		/// reader. This first group holds the Automatic and Manual member names of DragModeEnum as
		/// full dotted names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DragModeEnum.Automatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DragModeEnum.Manual");
		/// <summary>
		/// The bare enum name closes the DragModeEnum group. Later groups keep this layout: the
		/// member names in dotted form first, then the name of the enum they belong to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DragModeEnum");
		/// <summary>
		/// The TextAlignEnum group runs to ten member names before its enum name: GeneralCenter
		/// plus the nine combinations of Left, Center or Right with Top, Center or Bottom. For
		/// example, RightBottom here and LeftTop at the end of the run are two of those nine.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1885 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m880 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1865 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1855 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m850 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1845 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
		/// <summary>
		/// The enum name for the ten TextAlignEnum members above. It is the same text as each
		/// member name with the final dotted segment removed; for example, RightTop minus
		/// ".RightTop" gives this value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
		/// <summary>
		/// A lowercase word that sits between two enum groups rather than inside one. It is not a
		/// dotted name and belongs to no enum, so it breaks the members-then-enum-name pattern
		/// around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1791 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		/// <summary>
		/// The DropModeEnum group has two member names, Manual and None, and its enum name follows
		/// on the next line but one. It shows the group layout at its smallest: two members and one
		/// enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DropModeEnum.Manual");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DropModeEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.DropModeEnum");
		/// <summary>
		/// The AllowResizingEnum group has four member names, Both, Rows, Columns and None, with
		/// the enum name at the end of the run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1683 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		/// <summary>
		/// The SortFlags group has five member names: IgnoreCase, Descending, AsDisplayed,
		/// Ascending and None. Its type name has no Enum suffix, unlike most of the grid-namespace
		/// groups, so the full dotted text is the only dependable way to tell it apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m614 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.Descending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1607 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.Ascending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m600 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.None");
		/// <summary>
		/// The SortFlags enum name closes the five-member group above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags");
		/// <summary>
		/// The TextEffectEnum group has three member names, Inset, Raised and Flat, with its enum
		/// name after them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m540 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1535 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		/// <summary>
		/// The SelectionModeEnum group has three member names, Column, Row and Default, followed by
		/// its enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m476 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// This group comes from System.Windows.Forms rather than from the grid namespace. It holds
		/// the four ScrollBars member names Both, Vertical, Horizontal and None, then the enum
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// The AllowMergingEnum group has five member names, RestrictAll, RestrictCols,
		/// RestrictRows, Free and None, with the enum name ending the run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m358 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1353 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1333 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		/// <summary>
		/// The HighLightEnum group has three member names, WithFocus, Always and Never, plus the
		/// enum name. Each atom stores its text exactly as written, including the capital L in
		/// HighLight. An exact, case-sensitive text comparison against these atoms therefore needs
		/// that same spelling to match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m294 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1289 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m274 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		/// <summary>
		/// The BorderStyleEnum group in the main grid namespace has four member names, Raised,
		/// Inset, Flat and None, then the enum name. A second BorderStyleEnum, under
		/// Util.BaseControls, appears further down. Both end in the same two segments, so only the
		/// full dotted text separates, for example, this None from that one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Flat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.None");
		/// <summary>
		/// The enum name for the main-namespace BorderStyleEnum group. It is a different string
		/// from the Util.BaseControls one further down, even though both end in ".BorderStyleEnum".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum");
		/// <summary>
		/// The FocusRectEnum group has three member names, Heavy, Light and None, followed by its
		/// enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// The Util.BaseControls.BorderStyleEnum group has three member names: None, Fixed3D and
		/// FixedSingle. Unlike the earlier groups, its enum name does not follow straight after the
		/// members. It appears a few declarations later, after other words have been inserted
		/// between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m108 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
		/// <summary>
		/// An upper-case word with no dots. It sits between the last enum group's members and that
		/// group's enum name, and belongs to no enum.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// A single underscored word with no dots, kept exactly as written, leading underscore and
		/// internal underscore included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// Another upper-case word with no dots, placed just before the Util.BaseControls enum
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// The enum name for the Util.BaseControls group whose three members come several
		/// declarations earlier. The words in between do not belong to this group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		/// <summary>
		/// The last upper-case, undotted word in the class. Like the others, it is built once
		/// during type initialization and shared by every reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
