/*
 * Holds a flat table of shared parse-tree values for the upgrade maps: a block of Compound fields
 * that start out null, then string, integer and character atoms built once when the type is first
 * initialized. Every field is public and static and none is readonly, so all code in the process
 * reads and writes the same instances, and a replacement made by one caller is seen by every
 * other. Static initializers run in textual order, but no field's value depends on another, so
 * reordering the declarations leaves every value the same. The class has no instance state and no
 * methods; its only role is to publish these values by name.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.VBUpgrade;
	
	/// <summary>
	/// Serialization covers instance fields only, and the class declares none, so a serialized
	/// instance carries none of the static atoms or compounds listed below.
	/// </summary>
	[Serializable()]
	public class UpgradeMappings
	{
		/// <summary>
		/// Each Compound field starts as null, and nothing in this class assigns one. A reader that
		/// runs before some caller stores a Compound here gets null and must handle that case.
		/// Because the fields are static and writable, a later store replaces the value for every
		/// reader at once.
		/// </summary>
		public static Compound m1794 = null;
		public static Compound z11789 = null;
		public static Compound m1784 = null;
		public static Compound z11779 = null;
		public static Compound m1774 = null;
		public static Compound m1768 = null;
		public static Compound m1766 = null;
		public static Compound m1764 = null;
		public static Compound z11725 = null;
		public static Compound m1720 = null;
		public static Compound m1714 = null;
		public static Compound m1712 = null;
		public static Compound m1710 = null;
		public static Compound z11671 = null;
		public static Compound m1666 = null;
		public static Compound m1660 = null;
		public static Compound m1658 = null;
		public static Compound m1656 = null;
		public static Compound z11617 = null;
		public static Compound m1610 = null;
		public static Compound m1606 = null;
		public static Compound m1602 = null;
		public static Compound z11597 = null;
		public static Compound z11595 = null;
		public static Compound z11593 = null;
		public static Compound z11555 = null;
		public static Compound m1550 = null;
		public static Compound z11545 = null;
		public static Compound z11539 = null;
		public static Compound z11537 = null;
		public static Compound z11535 = null;
		public static Compound m1496 = null;
		public static Compound m1492 = null;
		public static Compound m1488 = null;
		public static Compound z11483 = null;
		public static Compound m1478 = null;
		public static Compound z11473 = null;
		public static Compound z11467 = null;
		public static Compound m1466 = null;
		public static Compound m1464 = null;
		public static Compound m1462 = null;
		public static Compound m1458 = null;
		public static Compound m1410 = null;
		public static Compound m1402 = null;
		public static Compound z11397 = null;
		public static Compound z11393 = null;
		public static Compound z11389 = null;
		public static Compound z11383 = null;
		public static Compound z11361 = null;
		public static Compound z11355 = null;
		public static Compound z11351 = null;
		public static Compound z11337 = null;
		public static Compound m1336 = null;
		public static Compound z11335 = null;
		public static Compound m1324 = null;
		public static Compound m1322 = null;
		public static Compound z11313 = null;
		public static Compound z11299 = null;
		public static Compound m1294 = null;
		public static Compound m1290 = null;
		public static Compound m1286 = null;
		public static Compound z11281 = null;
		public static Compound z11277 = null;
		public static Compound z11273 = null;
		public static Compound m1266 = null;
		public static Compound m1264 = null;
		public static Compound m1262 = null;
		public static Compound m1166 = null;
		public static Compound z11161 = null;
		public static Compound z11153 = null;
		public static Compound m1138 = null;
		public static Compound z11133 = null;
		public static Compound z11117 = null;
		public static Compound z11101 = null;
		public static Compound z11085 = null;
		public static Compound z11069 = null;
		public static Compound m1058 = null;
		public static Compound z11049 = null;
		public static Compound m1038 = null;
		public static Compound z11029 = null;
		public static Compound z11019 = null;
		public static Compound m1014 = null;
		public static Compound z11009 = null;
		/// <summary>
		/// Names with a single leading letter and names with a doubled "1" follow no alphabetical
		/// order, and the list is not sorted by any numeric part. Lookups go by field name, so
		/// position in this block carries no meaning.
		/// </summary>
		public static Compound z1989 = null;
		public static Compound m984 = null;
		public static Compound m978 = null;
		public static Compound m976 = null;
		public static Compound m944 = null;
		public static Compound z1921 = null;
		public static Compound m912 = null;
		public static Compound z1881 = null;
		public static Compound z1871 = null;
		public static Compound m868 = null;
		public static Compound z1857 = null;
		public static Compound z1847 = null;
		public static Compound z1843 = null;
		public static Compound z1839 = null;
		public static Compound m836 = null;
		public static Compound z1833 = null;
		public static Compound m822 = null;
		public static Compound z1811 = null;
		public static Compound m808 = null;
		public static Compound z1797 = null;
		public static Compound z1783 = null;
		public static Compound m780 = null;
		public static Compound m778 = null;
		public static Compound z1767 = null;
		public static Compound z1755 = null;
		public static Compound m750 = null;
		public static Compound z1745 = null;
		public static Compound m740 = null;
		public static Compound z1735 = null;
		public static Compound m730 = null;
		public static Compound z1725 = null;
		public static Compound m720 = null;
		public static Compound z1715 = null;
		public static Compound m710 = null;
		public static Compound z1695 = null;
		public static Compound z1667 = null;
		public static Compound z1657 = null;
		public static Compound z1655 = null;
		public static Compound m644 = null;
		public static Compound z1637 = null;
		public static Compound m628 = null;
		public static Compound m618 = null;
		public static Compound m616 = null;
		public static Compound m614 = null;
		public static Compound m592 = null;
		public static Compound m588 = null;
		public static Compound z1583 = null;
		public static Compound m578 = null;
		public static Compound m564 = null;
		public static Compound m522 = null;
		public static Compound m472 = null;
		public static Compound m452 = null;
		public static Compound m442 = null;
		public static Compound z1437 = null;
		public static Compound m430 = null;
		public static Compound m426 = null;
		public static Compound z1425 = null;
		public static Compound z1423 = null;
		public static Compound z1421 = null;
		public static Compound m418 = null;
		public static Compound m392 = null;
		public static Compound m390 = null;
		public static Compound m388 = null;
		public static Compound m386 = null;
		public static Compound m346 = null;
		public static Compound z1341 = null;
		public static Compound m336 = null;
		public static Compound z1329 = null;
		public static Compound z1327 = null;
		public static Compound z1325 = null;
		public static Compound m286 = null;
		public static Compound z1281 = null;
		public static Compound z1275 = null;
		public static Compound m266 = null;
		public static Compound z1263 = null;
		public static Compound m260 = null;
		public static Compound z1201 = null;
		public static Compound z1199 = null;
		public static Compound z1197 = null;
		public static Compound m126 = null;
		public static Compound z1121 = null;
		public static Compound m116 = null;
		public static Compound z1109 = null;
		public static Compound z1107 = null;
		public static Compound z1105 = null;
		/// <summary>
		/// These last Compound fields are still declarations with a null initializer, like the rest
		/// of the block. Anything that walks them must expect null until they are assigned.
		/// </summary>
		public static Compound m66 = null;
		public static Compound z161 = null;
		public static Compound m56 = null;
		public static Compound m50 = null;
		public static Compound z147 = null;
		public static Compound z143 = null;
		/// <summary>
		/// From here on, every field is an atom built by its constructor during type
		/// initialization. Each field gets its own atom object, so two fields never share an
		/// instance.
		/// </summary>
		public static StringAtom z11793 = new StringAtom("UltraWinGrid.Scrollbars.Automatic");
		public static StringAtom m1788 = new StringAtom("UltraWinGrid.Scrollbars.Both");
		public static StringAtom z11783 = new StringAtom("UltraWinGrid.Scrollbars.Vertical");
		public static StringAtom m1778 = new StringAtom("UltraWinGrid.Scrollbars.Horizontal");
		public static StringAtom z11773 = new StringAtom("UltraWinGrid.Scrollbars.None");
		/// <summary>
		/// The value is the enumeration type's full name, and the entries above it are full names
		/// of that type's members.
		/// </summary>
		public static StringAtom z11763 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars");
		public static StringAtom m1724 = new StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");
		public static StringAtom z11719 = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static StringAtom z11709 = new StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static StringAtom m1670 = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
		public static StringAtom z11665 = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
		public static StringAtom z11655 = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
		/// <summary>
		/// The value has a different form from the dotted Infragistics.Win names around it. It is
		/// an identifier with no namespace or type qualifier.
		/// </summary>
		public static StringAtom m1616 = new StringAtom("ssColCapAlignUseColumnAlignment");
		public static StringAtom m1554 = new StringAtom("Infragistics.Win.HAlign.Right");
		public static StringAtom z11549 = new StringAtom("Infragistics.Win.HAlign.Left");
		public static StringAtom m1544 = new StringAtom("Infragistics.Win.HAlign.Center");
		public static StringAtom m1534 = new StringAtom("Infragistics.Win.HAlign");
		/// <summary>
		/// Bare member names such as these carry no type prefix, unlike the fully qualified names
		/// above. Any matching done against them therefore uses the member name alone.
		/// </summary>
		public static StringAtom z11487 = new StringAtom("MovePrevious");
		public static StringAtom m1482 = new StringAtom("MoveNext");
		public static StringAtom z11477 = new StringAtom("MoveLast");
		public static StringAtom m1472 = new StringAtom("MoveFirst");
		public static StringAtom z11465 = new StringAtom("Cells");
		public static StringAtom z11463 = new StringAtom("AddNew");
		/// <summary>
		/// The full row type name is stored next to the plain text "tmpRow", "AddNew" and "Cells".
		/// They are separate atoms, and nothing here joins them.
		/// </summary>
		public static StringAtom z11461 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
		public static StringAtom z11457 = new StringAtom("tmpRow");
		public static StringAtom z11409 = new StringAtom("Visible");
		public static StringAtom z11401 = new StringAtom("Name");
		/// <summary>
		/// Some values are dotted member paths rather than single names, for example
		/// "Handle.ToInt32" here and the "DisplayLayout..." paths below. Each path is kept whole as
		/// one atom.
		/// </summary>
		public static StringAtom m1388 = new StringAtom("Handle.ToInt32");
		public static StringAtom m1360 = new StringAtom("Font");
		public static StringAtom z11285 = new StringAtom("DisplayLayout.Appearance.ForeColor");
		public static StringAtom m1272 = new StringAtom("DisplayLayout.Appearance.BackColor");
		public static StringAtom z11261 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
		public static StringAtom z11165 = new StringAtom("UseExtractRowCount");
		public static StringAtom m1160 = new StringAtom("Selected.Rows");
		public static StringAtom z11137 = new StringAtom("Rebind");
		public static StringAtom m1132 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
		public static StringAtom m1116 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
		public static StringAtom m1100 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
		public static StringAtom m1084 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
		public static StringAtom m1068 = new StringAtom("MinDropDownItems");
		public static StringAtom z11057 = new StringAtom("MaxDropDownItems");
		public static StringAtom m1048 = new StringAtom("IsItemInList");
		/// <summary>
		/// Each appearance path is one string and is not split at its dots. Code that compares or
		/// emits it therefore treats the full path as a single unit.
		/// </summary>
		public static StringAtom z11037 = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
		public static StringAtom m1028 = new StringAtom("DisplayLayout.Appearance.FontData");
		public static StringAtom m1018 = new StringAtom("FieldSeparator");
		public static StringAtom z11013 = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
		public static StringAtom m1008 = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
		public static StringAtom m988 = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
		public static StringAtom z1983 = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
		/// <summary>
		/// A fully qualified enumeration member is stored beside the bare method name "Refresh".
		/// Both stay ordinary string atoms.
		/// </summary>
		public static StringAtom z1977 = new StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
		public static StringAtom z1975 = new StringAtom("Refresh");
		public static StringAtom z1959 = new StringAtom("_UltraGridBand");
		public static StringAtom z1943 = new StringAtom("ColHeadersVisible");
		public static StringAtom m920 = new StringAtom("ForeColor");
		public static StringAtom z1911 = new StringAtom("Appearance");
		public static StringAtom z1907 = new StringAtom("Infragistics.Win.Appearance");
		public static StringAtom z1905 = new StringAtom("_appearanceItem");
		public static StringAtom m880 = new StringAtom("BackColor");
		/// <summary>
		/// Both DefaultableBoolean member names are written out in full, "False" here and "True" on
		/// the next line.
		/// </summary>
		public static StringAtom m870 = new StringAtom("Infragistics.Win.DefaultableBoolean.False");
		public static StringAtom z1867 = new StringAtom("Infragistics.Win.DefaultableBoolean.True");
		public static StringAtom m856 = new StringAtom("AllowNull");
		public static StringAtom m846 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
		/// <summary>
		/// An integer atom sits between two string atoms. Only its position in the file puts it
		/// there, and the declaration order does not change its value.
		/// </summary>
		public static IntegerAtom m844 = new IntegerAtom(4);
		public static StringAtom m842 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
		/// <summary>
		/// This is another integer atom, declared just after the string atom for the "Both"
		/// scrollbar member.
		/// </summary>
		public static IntegerAtom m840 = new IntegerAtom(3);
		public static StringAtom m838 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
		public static StringAtom z1835 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
		public static StringAtom m832 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
		public static StringAtom z1821 = new StringAtom("Scrollbars");
		/// <summary>
		/// Both UltraComboStyle member names are stored as full strings.
		/// </summary>
		public static StringAtom m810 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
		public static StringAtom z1807 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
		public static StringAtom m796 = new StringAtom("DropDownStyle");
		/// <summary>
		/// This value is not a type or member name, because it ends in an exclamation mark. It is
		/// stored as an ordinary string atom like the others.
		/// </summary>
		public static StringAtom m788 = new StringAtom("match-case!");
		public static StringAtom m782 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
		public static StringAtom z1779 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
		public static StringAtom z1777 = new StringAtom("PerformAction");
		public static StringAtom m766 = new StringAtom("DroppedDown");
		/// <summary>
		/// This spelling and the entry before it are kept as two separate atoms. Text that matches
		/// one of them does not match the other.
		/// </summary>
		public static StringAtom z1763 = new StringAtom("DropppedDown");
		/// <summary>
		/// This value and the "UseExtractRowCount" entry above are different strings held in
		/// separate atoms.
		/// </summary>
		public static StringAtom m754 = new StringAtom("UseExactRowCount");
		public static StringAtom z1749 = new StringAtom("BevelColorFace");
		public static StringAtom m744 = new StringAtom("_StockProps");
		public static StringAtom z1739 = new StringAtom("DoClick");
		public static StringAtom m734 = new StringAtom("DataField");
		public static StringAtom z1729 = new StringAtom("ListAutoValidate");
		public static StringAtom m724 = new StringAtom("PromptInclude");
		public static StringAtom z1719 = new StringAtom("Mask");
		public static StringAtom m714 = new StringAtom("ListAutoPosition");
		public static StringAtom z1709 = new StringAtom("GroupHeaders");
		/// <summary>
		/// "Count", "Columns" and "Columns.Count" are three distinct atoms. The dotted form is not
		/// built from the two shorter ones.
		/// </summary>
		public static StringAtom m694 = new StringAtom("Count");
		public static StringAtom m666 = new StringAtom("Columns");
		public static StringAtom m656 = new StringAtom("Columns.Count");
		public static StringAtom m654 = new StringAtom("Bands");
		public static StringAtom z1643 = new StringAtom("ActiveRow");
		public static StringAtom m636 = new StringAtom("ActiveRow.Index");
		public static StringAtom z1627 = new StringAtom("DisplayLayout.Override.AllowDelete");
		public static StringAtom z1617 = new StringAtom("DefaultRowHeight");
		public static StringAtom z1615 = new StringAtom("Override");
		public static StringAtom z1613 = new StringAtom("DisplayLayout");
		public static StringAtom z1587 = new StringAtom("SelectionStart");
		public static StringAtom m582 = new StringAtom("SelectionLength");
		public static StringAtom z1577 = new StringAtom("DisplayLayout.Override.AllowAddNew");
		/// <summary>
		/// This integer atom holds 2. It stands between string atoms, and like every atom here it
		/// is made once and shared.
		/// </summary>
		public static IntegerAtom z1567 = new IntegerAtom(2);
		public static StringAtom z1563 = new StringAtom("Recordset");
		public static StringAtom z1561 = new StringAtom("DataMode");
		public static StringAtom m542 = new StringAtom("DataFieldToDisplay");
		public static StringAtom z1521 = new StringAtom("DisplayMember");
		public static StringAtom m512 = new StringAtom("DataFiledList");
		/// <summary>
		/// This value, ")DataField" below and "Columns(" each contain one unmatched parenthesis. On
		/// its own, none of them is a complete name.
		/// </summary>
		public static StringAtom m510 = new StringAtom(")Name");
		public static StringAtom m506 = new StringAtom(")DataField");
		public static StringAtom m504 = new StringAtom("Columns(");
		/// <summary>
		/// This integer atom holds 1 and comes right after the "Columns(" fragment.
		/// </summary>
		public static IntegerAtom m502 = new IntegerAtom(1);
		public static StringAtom m494 = new StringAtom("ColumnsCount");
		public static StringAtom z1471 = new StringAtom("ValueMember");
		/// <summary>
		/// The literal is written as unary minus applied to 1, so the atom holds the integer -1.
		/// </summary>
		public static IntegerAtom m462 = new IntegerAtom(- 1);
		/// <summary>
		/// This integer atom holds zero. It is separate from the one holding 1 above.
		/// </summary>
		public static IntegerAtom z1461 = new IntegerAtom(0);
		public static StringAtom z1451 = new StringAtom("DropDownWidth");
		/// <summary>
		/// This is a single-character atom, not a string atom, so it has a different atom type from
		/// its string neighbours.
		/// </summary>
		public static CharacterAtom z1441 = new CharacterAtom('t');
		/// <summary>
		/// The C# escape '\\' produces one backslash character, so this atom holds exactly one
		/// character.
		/// </summary>
		public static CharacterAtom m440 = new CharacterAtom('\\');
		/// <summary>
		/// This is the plain text "vbTab", stored as a string atom. It is not a tab character.
		/// </summary>
		public static StringAtom m436 = new StringAtom("vbTab");
		public static StringAtom z1429 = new StringAtom("Split");
		public static StringAtom m424 = new StringAtom("Rows");
		public static StringAtom m422 = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
		public static StringAtom m420 = new StringAtom("DataSource");
		public static StringAtom z1417 = new StringAtom("CType");
		/// <summary>
		/// The all-capitals words here and at the end of the class ("TYPEMAPS", "INHERITANCE",
		/// "ACTIVEXTOINTRINSIC") are stored the same way as the member-name strings.
		/// </summary>
		public static StringAtom z1391 = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom z1385 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
		public static StringAtom z1345 = new StringAtom("Clear");
		public static StringAtom z1335 = new StringAtom("Add");
		/// <summary>
		/// The collection type's full name is stored apart from the method names "Add", "Clear",
		/// "Remove" and "RemoveAll" around it.
		/// </summary>
		public static StringAtom m324 = new StringAtom("Infragistics.Win.AppearancesCollection");
		public static StringAtom z1285 = new StringAtom("RemoveAll");
		public static StringAtom m280 = new StringAtom("Remove");
		public static StringAtom m274 = new StringAtom("HeadStyleSet");
		public static StringAtom z1265 = new StringAtom("Insert");
		/// <summary>
		/// The type name "Infragistics.Win.ValueList" and the plain "ValueList" on the next line
		/// are distinct atoms. A match on one does not match the other.
		/// </summary>
		public static StringAtom m262 = new StringAtom("Infragistics.Win.ValueList");
		public static StringAtom z1259 = new StringAtom("ValueList");
		public static StringAtom m196 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
		public static StringAtom z1125 = new StringAtom("Value");
		/// <summary>
		/// The short names "SelStart" and "SelLength" sit here, while "SelectionStart" and
		/// "SelectionLength" appear earlier in their own atoms. The two sets share no instances.
		/// </summary>
		public static StringAtom m120 = new StringAtom("SelStart");
		public static StringAtom z1115 = new StringAtom("SelLength");
		public static StringAtom m104 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
		/// <summary>
		/// The three AllowColSwapping member names are spread over this line and the next two. The
		/// enumeration's own full name comes later in the class.
		/// </summary>
		public static StringAtom z165 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
		public static StringAtom m60 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
		public static StringAtom z155 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		/// <summary>
		/// The enumeration type name follows its members, which are declared above. Static fields
		/// are initialized in textual order, and no atom refers to another, so this ordering has no
		/// effect on any value.
		/// </summary>
		public static StringAtom m42 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
