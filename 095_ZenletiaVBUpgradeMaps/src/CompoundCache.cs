/*
 * Holds a fixed set of shared s-expression values for the upgrade mapping code. These are Compound
 * slots that start out null, plus string, integer and character atoms built once from literals.
 * Every member is public, static and writable, so the class works as one store that all callers
 * read or fill, and creating an instance neither adds nor resets any of it. A handful of atom
 * fields copy their atom from UpgradeMappings or UpgradeMappingTable instead of building their
 * own. The Compound slots stay empty until something outside assigns them, while the atoms are
 * ready as soon as the type is first used.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Runtime serialization does not write static fields, and this class declares no instance
	/// fields, so a serialized CompoundCache carries no data. The shared Compound and atom values
	/// are neither saved nor restored with it. Deserializing an instance leaves the static fields
	/// exactly as they already are.
	/// </summary>
	[Serializable]
	public class CompoundCache
	{
		/// <summary>
		/// Every member is static, so a new instance has nothing of its own. Calling this
		/// constructor does not clear a Compound slot or rebuild an atom. The fields are set up by
		/// the type initializer, not here.
		/// </summary>
		public CompoundCache()
		{
		}
		/// <summary>
		/// m1166 and each Compound field down to z143 have no assignment anywhere in this class.
		/// They are public and not readonly, so any code can store into them. A reader must check
		/// for null, or be sure the code that fills the slot has already run; otherwise a member
		/// call on the value throws NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1166 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1038 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009 = null;
		/// <summary>
		/// The null initializers depend on no other field, so moving any of these Compound
		/// declarations within the class changes nothing. Declaration order only matters for
		/// initializers that read another static field. In this class those reads go to
		/// UpgradeMappings and UpgradeMappingTable, never to a field declared here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1989 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m944 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1921 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m912 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1881 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1871 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m868 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1857 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1847 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1843 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1839 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m836 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1833 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m822 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1811 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1783 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m778 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m750 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m740 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1735 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m730 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1725 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m720 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1715 = null;
		/// <summary>
		/// No lock or other synchronization guards these slots. If they are filled from more than
		/// one thread, the callers must coordinate among themselves: one writer's store can replace
		/// another's, and the last assignment is what every later reader sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m710 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1695 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1657 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1655 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m644 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1637 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m628 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m616 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m614 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m592 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m588 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1583 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m578 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m472 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m430 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m426 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1425 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1421 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m418 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m392 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m390 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m388 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m346 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1341 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m336 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1329 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1327 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m286 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1275 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1199 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1197 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		/// <summary>
		/// From here to m6, each field's initializer builds a new atom from a literal. Every atom
		/// is therefore a distinct object, created once and then shared by all readers. The type
		/// has no static constructor, so the runtime may run these initializers at any point before
		/// the first static field access, not necessarily at program start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExtractRowCount");
		/// <summary>
		/// The text is a dotted member path stored as one string rather than as one atom per
		/// segment. A reader receives Selected.Rows whole, and any splitting into Selected and Rows
		/// is left to that reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Selected.Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11137 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
		/// <summary>
		/// Fully qualified enum member names such as this one are plain text inside the atom. The
		/// compiler does not resolve them against the grid library. A misspelled namespace, type or
		/// member here still compiles and only shows up in whatever output is produced from the
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1084 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11057 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsItemInList");
		/// <summary>
		/// This path and the RowAppearance and RowAlternateAppearance entries below walk
		/// DisplayLayout, then Override, then an appearance object, then a property. m1028 goes
		/// straight from DisplayLayout to Appearance with no Override level. z1613 DisplayLayout
		/// and z1615 Override hold single segments of the same chain, so both the joined and the
		/// separate forms exist side by side.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11037 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1028 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.FontData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1018 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11013 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1983 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1975 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// The leading underscore is part of the stored text. z1959 _UltraGridBand, z1905
		/// _appearanceItem and m744 _StockProps all keep it, so any comparison against these atoms
		/// has to include it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1959 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridBand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1943 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColHeadersVisible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
		/// <summary>
		/// z1907 gives the Appearance type with its full namespace, while z1911 holds the bare word
		/// Appearance. The atoms carry no marker that tells a type name from a member name. That
		/// distinction exists only in the code that picks one of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.Appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1905 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_appearanceItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m880 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		/// <summary>
		/// m870 and z1867 hold the False and True members of DefaultableBoolean as text. They are
		/// strings, not bool values, so a reader that needs a real boolean has to compare the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.False");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1867 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.True");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m856 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowNull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m846 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
		/// <summary>
		/// m844 holds the integer 4 and m840 the integer 3, declared between the Scrollbars member
		/// names. Nothing in this class links either number to a particular string. Any pairing
		/// between them lives only in code that uses both fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
		/// <summary>
		/// The Scrollbars members None, Horizontal, Vertical, Both and Automatic each get their own
		/// atom, and z1821 holds the property name Scrollbars. No list or lookup here enumerates
		/// them, so supporting another member means declaring another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1821 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
		/// <summary>
		/// As text, z1807 DropDown is a prefix of m810 DropDownList. A reader that matches by
		/// prefix or substring instead of full equality would treat the two alike. m796 holds the
		/// property name DropDownStyle separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m810 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m796 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
		/// <summary>
		/// match-case! is an ordinary StringAtom, the same type as the property names around it.
		/// Whether it acts as a keyword or as plain text is settled by the code that reads the
		/// field, not by this declaration.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// The UltraComboAction members are split between two places: CloseDropdown and Dropdown
		/// here, and FirstRow, LastRow, NextRow and PrevRow near the top. z1777 holds the method
		/// name PerformAction on its own. Dropdown is written with a lowercase d, and that casing
		/// is kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1777 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m766 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExactRowCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StockProps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoClick");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m734 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1729 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoValidate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m724 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PromptInclude");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mask");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		/// <summary>
		/// Columns and Count exist as the single words m666 and m694, joined with a dot in m656
		/// Columns.Count, and joined with no dot in m494 ColumnsCount. These are four distinct
		/// texts, so code that looks for one form will not match another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns.Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m654 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1643 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow");
		/// <summary>
		/// m636 ActiveRow.Index extends z1643 ActiveRow by one segment. The two are independent
		/// atoms built from separate literals, so editing one leaves the other unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m636 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultRowHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Override");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1613 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout");
		/// <summary>
		/// z1587 SelectionStart and m582 SelectionLength are separate from m120 SelStart and z1115
		/// SelLength further down. SelStartName and SelLengthName are copied from UpgradeMappings.
		/// The class therefore holds the long and short spellings as unrelated atoms, with nothing
		/// linking them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowAddNew");
		/// <summary>
		/// z1567 holds 2, m502 holds 1, z1461 holds 0 and m462 holds -1. Together with 4 and 3
		/// above, the integer atoms cover -1 through 4 with no duplicates, each a separate object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m542 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFieldToDisplay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFiledList");
		/// <summary>
		/// m510 and m506 begin with a closing parenthesis and m504 ends with an opening one. None
		/// of the three is a balanced member path on its own; the parentheses would only pair up
		/// once joined with other text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m510 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")DataField");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns(");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m494 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1471 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownWidth");
		/// <summary>
		/// z1441 and m440 are CharacterAtom values rather than strings. z1441 is the letter t, and
		/// m440 is a single backslash, because '\\' in a C# character literal is the escape for one
		/// backslash character, not two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\\');
		/// <summary>
		/// m436 holds the five letters vbTab as text, not a tab character. It is separate from the
		/// two CharacterAtom fields above, and no conversion between them happens in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTab");
		/// <summary>
		/// z1429 Split and m424 Rows are bare names. m424 is a different object from RowsName,
		/// which is copied from UpgradeMappings near the end, even if the two hold the same text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m424 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		/// <summary>
		/// m422 is a fully qualified data source type name, m420 the DataSource property name, and
		/// z1417 the word CType. All three are text only, so none of them loads or checks the named
		/// type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
		/// <summary>
		/// z1391, m48, m44 and z141 hold the uppercase words DEFAULTPROPERTIES, TYPEMAPS,
		/// INHERITANCE and ACTIVEXTOINTRINSIC. They are StringAtom values like the rest, and their
		/// case is stored exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// Full type names for the combo, the columns collection, the appearances collection, the
		/// value list and the grid cell are scattered through this block rather than gathered into
		/// one table. Finding every type name means searching the literals for the namespace
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		/// <summary>
		/// z1345, z1335, z1285, m280 and z1265 hold Clear, Add, RemoveAll, Remove and Insert. m280
		/// Remove is a prefix of z1285 RemoveAll, so only a full text match tells those two apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.AppearancesCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m274 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadStyleSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ValueList");
		/// <summary>
		/// z1259 ValueList is the bare word. m262 just above is the full type name ending in the
		/// same word, so the two differ only by the namespace prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
		/// <summary>
		/// The AllowColSwapping type name is in m42, and its members WithinGroup, NotAllowed and
		/// Default are in z165, m60 and z155. The type atom is declared after its members. That
		/// order is harmless because none of these initializers reads another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// From here on, most Compound slots sit next to a StringAtom, for example ValueArguments
		/// beside ValueName. The slot starts null like those above, while the atom is filled when
		/// the type is initialized. The atom is usable at once; the slot is not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ValueArguments = null;
		/// <summary>
		/// ValueName does not build an atom. It stores whatever UpgradeMappings.ValueName yields
		/// during initialization, and reading it makes the runtime initialize UpgradeMappings
		/// first. If that type is already mid-initialization in a cycle, the value seen here may
		/// still be null. A later reassignment in UpgradeMappings is not reflected here, because
		/// this field keeps the object read at that moment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = Zenletia.VBUpgrade.Maps.UpgradeMappings.ValueName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AllowAddNewArguments = null;
		/// <summary>
		/// AllowAddNewName and most named atoms below hold text equal to their own field name.
		/// Renaming the field without changing the literal, or the reverse, breaks that match
		/// between identifier and text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowAddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNewName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelLengthArguments = null;
		/// <summary>
		/// SelLengthName and SelStartName below follow the same rule as ValueName. Each holds the
		/// object read from UpgradeMappings at type initialization, and no new StringAtom is
		/// created for them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthName = Zenletia.VBUpgrade.Maps.UpgradeMappings.SelLengthName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelStartArguments = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartName = Zenletia.VBUpgrade.Maps.UpgradeMappings.SelStartName;
		/// <summary>
		/// The Even and Odd pairs, BackColorEvenSegment and BackColorOddSegment here and
		/// ForeColorEvenSymbol and ForeColorOddSymbol further down, are four separate atoms with
		/// four separate null slots. Filling one slot of a pair leaves the other null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BackColorEvenSegmentArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorEvenSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorEvenSegment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BackColorOddSegmentArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorOddSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorOddSegment");
		/// <summary>
		/// The Refresh First, Second and Third pairs repeat the same pattern three times. Each of
		/// the three slots starts null independently, and each atom holds its own field name, so
		/// all six fields are distinct.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RefreshFirstIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshFirstId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshFirstId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RefreshSecondIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshSecondId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshSecondId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RefreshThirdIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshThirdId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshThirdId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MinDropDownArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDropDownArgAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDropDownArgAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MaxDropDownArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownArgAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownArgAtom");
		/// <summary>
		/// OffsetAtom has no Compound slot beside it, unlike its neighbours. The same is true of
		/// GridBandSuffix, AppearanceSuffix, the marker atoms, IndexStep and the two ColumnKey
		/// atoms, so not every atom here has a slot to pair with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OffsetAtom");
		/// <summary>
		/// Here the atom is declared before its slot, the reverse of the pairs above. The pairing
		/// is shown only by names and adjacency; nothing in the code ties a slot to its atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PromptIncludeSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PromptIncludeSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PromptIncludeArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoValidateSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoValidateSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListAutoValidateArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFieldSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DataFieldArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoClickSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoClickSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DoClickArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoPositionSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoPositionSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListAutoPositionArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MaskArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SegmentArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SegmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SegmentAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BookmarkIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkIdAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AssignIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssignIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AssignIdAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ValueIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueIdAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdentifierArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdentifierName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdentifierName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridBandSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridBandSuffix");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldSeparatorSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSeparatorSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FieldSeparatorArgs = null;
		/// <summary>
		/// IdArgumentList and IdArgument, like FirstIdList and SecondIdList below, use the List
		/// suffix rather than Args or Arguments. The type is the same Compound either way, so the
		/// suffix says nothing about what the slot will hold.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArgumentList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdArgument = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdArgument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppearanceSuffix");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColorPropertyArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorPropertyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorPropertyAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ComponentMemberArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentMemberAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound StatementMemberArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatementMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StatementMemberAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorEvenSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorEvenSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ForeColorEvenArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorOddSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorOddSymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ForeColorOddArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadFontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadFontAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HeadFontArguments = null;
		/// <summary>
		/// IsItemInListAtom is copied from UpgradeMappingTable under
		/// priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel, not from
		/// UpgradeMappings. This class therefore depends on two other types during its own
		/// initialization. An exception in either type's initializer surfaces as a
		/// TypeInitializationException on the first access to a static member here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInListAtom = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel.UpgradeMappingTable.IsItemInListAtom;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IsItemInListArguments = null;
		/// <summary>
		/// FirstIdList and SecondIdList differ from FirstIdArguments and SecondIdArguments only by
		/// suffix. All four are separate null slots, each with its own atom: FirstIdAtom,
		/// SecondIdAtom, FirstIdName and SecondIdName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstIdList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstIdAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondIdList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondIdAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstIdArguments = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstIdName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondIdArguments = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondIdName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RebindSegmentArguments = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindSegmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RebindSegmentName");
		/// <summary>
		/// ArrowResultList, SeparatorResultList and TailResultList each sit beside a Result atom.
		/// The ArrowMarker, SeparatorMarker and TailMarker atoms come later, with no slots of their
		/// own. The link between a result and its marker exists only in the names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ArrowResultList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowResultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowResultAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SeparatorResultList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorResultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeparatorResultAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TailResultList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TailResultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TailResultAtom");
		/// <summary>
		/// UnmatchedPattern is a lone atom with no slot. Like the markers after it, it is created
		/// once and shared, so every read of the field returns the same object unless some code
		/// reassigns it, which is possible because it is not readonly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnmatchedPattern = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmatchedPattern");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TailMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TailMarker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeparatorMarker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowMarker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaseMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaseMarker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefineMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefineMarker");
		/// <summary>
		/// LeftAtomList and RightAtomList are a matching pair of slots beside LeftAtom and
		/// RightAtom. Both slots start null, so code that fills only one side leaves the other null
		/// for readers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LeftAtomList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeftAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RightAtomList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RightAtom");
		/// <summary>
		/// DefineResultList and CaseResultList are declared after their markers DefineMarker and
		/// CaseMarker. This differs from the Arrow, Separator and Tail results, whose slots come
		/// before their markers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DefineResultList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefineResultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefineResultAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CaseResultList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaseResultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaseResultAtom");
		/// <summary>
		/// The text of IndexStep, ColumnKeyPrefix and ColumnKeySuffix is the identifier itself.
		/// These atoms carry no number or key fragment, only those words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexStep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexStep");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnKeyPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnKeyPrefix");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnKeySuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnKeySuffix");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GroupHeadersNameList = null;
		/// <summary>
		/// GroupHeadersName is copied from UpgradeMappings like ValueName, with its slot
		/// GroupHeadersNameList declared just before it. z1709 above holds GroupHeaders as a
		/// separate atom built independently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersName = Zenletia.VBUpgrade.Maps.UpgradeMappings.GroupHeadersName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MemberNameList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MemberName");
		/// <summary>
		/// RowsName is the last field copied from UpgradeMappings. Five fields take their atom from
		/// that type: ValueName, SelLengthName, SelStartName, GroupHeadersName and RowsName. One
		/// more, IsItemInListAtom, comes from UpgradeMappingTable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowsName = Zenletia.VBUpgrade.Maps.UpgradeMappings.RowsName;
		/// <summary>
		/// RowsNameList is the last slot and, like every Compound field in the class, starts null.
		/// Its atom RowsName is declared before it, the opposite order from ValueArguments and
		/// ValueName at the start of this named section.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RowsNameList = null;
	}
}
