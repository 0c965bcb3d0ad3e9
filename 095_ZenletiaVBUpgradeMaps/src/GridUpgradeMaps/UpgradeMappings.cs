/*
 * Holds a shared table of parser atoms that spell grid column, combo, layout and appearance member
 * names, qualified enum values, Windows Forms casing values and a few VB and capitalized words,
 * plus a block of Compound fields. Every field is static and writable, so the class works as one
 * process-wide store rather than as objects to create; an instance has no state of its own. The
 * atom fields get their values from static initializers, which run in declaration order when the
 * type is first initialized. No member here assigns the Compound fields, so each reads as null
 * until code elsewhere sets it, and readers must allow for that.
 */
namespace Zenletia.VBUpgrade.Maps.GridUpgradeMaps {
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

/// <summary>
/// The attribute lets instances be serialized, but the class declares only static fields, and
/// static fields are not part of an object's serialized state, so a serialized instance carries
/// none of these values; they exist only in the running process.
/// </summary>
[Serializable()]
public class UpgradeMappings {
	/// <summary>
	/// The explicit null is also the default for a reference field, so these initializers change
	/// nothing at run time. Reading one of these Compound fields before some other code assigns it
	/// yields null, and dereferencing it then throws NullReferenceException.
	/// </summary>
	public static Compound z13681 = null;
	public static Compound m3632 = null;
	public static Compound z13631 = null;
	public static Compound m3610 = null;
	public static Compound m3592 = null;
	public static Compound m3568 = null;
	public static Compound z13567 = null;
	public static Compound z13565 = null;
	public static Compound z13527 = null;
	public static Compound m3486 = null;
	public static Compound z13485 = null;
	public static Compound z13451 = null;
	public static Compound z13433 = null;
	public static Compound m3408 = null;
	public static Compound z13407 = null;
	public static Compound z13405 = null;
	public static Compound m3366 = null;
	public static Compound m3362 = null;
	public static Compound m3358 = null;
	public static Compound m3354 = null;
	public static Compound m3350 = null;
	public static Compound z13345 = null;
	public static Compound z13343 = null;
	public static Compound z13341 = null;
	public static Compound m3302 = null;
	public static Compound z13301 = null;
	public static Compound m3298 = null;
	public static Compound z13297 = null;
	public static Compound m3244 = null;
	public static Compound z13239 = null;
	public static Compound m3196 = null;
	/// <summary>
	/// These fields are public and not readonly, so an assignment from anywhere replaces the one
	/// shared value for every reader in the application domain; no instance keeps a copy of its
	/// own.
	/// </summary>
	public static Compound z13175 = null;
	public static Compound m3172 = null;
	public static Compound z13169 = null;
	public static Compound m3166 = null;
	public static Compound z13163 = null;
	public static Compound m3128 = null;
	public static Compound z13095 = null;
	public static Compound m3090 = null;
	public static Compound z13085 = null;
	public static Compound m3080 = null;
	public static Compound z13075 = null;
	public static Compound m3054 = null;
	public static Compound m3032 = null;
	public static Compound m3026 = null;
	public static Compound z13013 = null;
	public static Compound m3004 = null;
	public static Compound m2948 = null;
	public static Compound m2942 = null;
	public static Compound m2906 = null;
	public static Compound z12905 = null;
	public static Compound m2904 = null;
	public static Compound z12903 = null;
	public static Compound z12837 = null;
	public static Compound m2804 = null;
	public static Compound z12797 = null;
	public static Compound z12767 = null;
	public static Compound z12679 = null;
	public static Compound m2616 = null;
	public static Compound z12577 = null;
	public static Compound z12561 = null;
	public static Compound m2558 = null;
	public static Compound m2524 = null;
	public static Compound m2488 = null;
	public static Compound z12485 = null;
	public static Compound m2482 = null;
	public static Compound m2448 = null;
	public static Compound m2384 = null;
	public static Compound m2312 = null;
	public static Compound z12127 = null;
	public static Compound z12065 = null;
	public static Compound m2030 = null;
	public static Compound z12015 = null;
	public static Compound z12009 = null;
	public static Compound m1972 = null;
	public static Compound z11971 = null;
	public static Compound z11933 = null;
	public static Compound z11931 = null;
	public static Compound z11929 = null;
	public static Compound z11893 = null;
	public static Compound z11891 = null;
	public static Compound z11837 = null;
	public static Compound z11835 = null;
	public static Compound z11833 = null;
	public static Compound m1794 = null;
	public static Compound z11789 = null;
	public static Compound m1784 = null;
	public static Compound z11779 = null;
	public static Compound m1774 = null;
	public static Compound m1768 = null;
	public static Compound m1766 = null;
	/// <summary>
	/// All Compound fields hold the same starting value, so their order in this list has no effect
	/// on initialization; moving or regrouping them does not change what any reader sees at
	/// startup.
	/// </summary>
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
	/// As public fields, these identifiers are part of the type's surface; renaming or removing one
	/// breaks any code compiled against it, even though the field itself holds nothing yet.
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
	public static Compound m66 = null;
	public static Compound z161 = null;
	public static Compound m56 = null;
	public static Compound m50 = null;
	public static Compound z147 = null;
	/// <summary>
	/// Last of the Compound fields; every field after this one is created with a value by its
	/// initializer instead of starting as null.
	/// </summary>
	public static Compound z143 = null;
	/// <summary>
	/// Atom initializers run once, in the order written, when the type is initialized; each field
	/// then refers to a single atom object that every reader shares until some code reassigns the
	/// field. The text passed to each constructor is the whole value, so spelling and letter case
	/// are part of it.
	/// </summary>
	public static StringAtom m3680 = new StringAtom("mapped");
	public static StringAtom z13461 = new StringAtom("Bookmark");
	public static StringAtom m3432 = new StringAtom("Index");
	/// <summary>
	/// Like the first atom above, this is a plain lowercase word, not a dotted member path as most
	/// of the neighbouring atoms are.
	/// </summary>
	public static StringAtom m3404 = new StringAtom("nomap");
	/// <summary>
	/// The enum type name is kept as its own atom, separate from the five fully qualified
	/// ColumnStyle members below; editing the namespace in one does not update the others, so they
	/// have to be changed together to stay consistent.
	/// </summary>
	public static StringAtom m3340 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle");
	public static StringAtom m3300 = new StringAtom("ValueListItems");
	public static StringAtom z13281 = new StringAtom("AddItem");
	/// <summary>
	/// The tilde is part of the stored text; the atom holds the whole string as given, and nothing
	/// in this class splits it at the tilde.
	/// </summary>
	public static StringAtom z13243 = new StringAtom("VB~TwipsToPixelsX");
	public static StringAtom m3238 = new StringAtom("Width");
	public static StringAtom z13195 = new StringAtom("Tag");
	/// <summary>
	/// Each of these five atoms spells a complete qualified enum member, so the value stands as
	/// written without being combined with the type-name atom above.
	/// </summary>
	public static StringAtom m3174 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Button");
	public static StringAtom z13171 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown");
	public static StringAtom m3168 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox");
	public static StringAtom z13165 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton");
	public static StringAtom m3162 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Edit");
	public static StringAtom z13127 = new StringAtom("Style");
	public static StringAtom m3094 = new StringAtom("Format");
	public static StringAtom m3084 = new StringAtom("DropDownHwn");
	public static StringAtom z13053 = new StringAtom("DisplayLayout.Appearances");
	/// <summary>
	/// Two ButtonDisplayStyle values are stored qualified, while the property name itself follows
	/// as a bare word; bare property names and qualified enum values sit side by side throughout
	/// the table.
	/// </summary>
	public static StringAtom z13031 = new StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate");
	public static StringAtom z13025 = new StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always");
	public static StringAtom m3012 = new StringAtom("ButtonDisplayStyle");
	public static StringAtom m2992 = new StringAtom("CellValue");
	public static StringAtom z12941 = new StringAtom("Text");
	public static StringAtom m2836 = new StringAtom("Hidden");
	/// <summary>
	/// Only one mask mode value is stored here; the mask property names around it are kept as bare
	/// words.
	/// </summary>
	public static StringAtom m2796 = new StringAtom("Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth");
	public static StringAtom m2766 = new StringAtom("MaskDisplayMode");
	public static StringAtom z12765 = new StringAtom("MaskInput");
	/// <summary>
	/// Both the C# operator word and the method name are stored as plain text atoms; nothing here
	/// evaluates them.
	/// </summary>
	public static StringAtom m2714 = new StringAtom("typeof");
	public static StringAtom z12713 = new StringAtom("GetType");
	public static StringAtom z12709 = new StringAtom("_UltraDataColumn");
	public static StringAtom m2678 = new StringAtom("DataType");
	public static StringAtom z12615 = new StringAtom("VertScrollBar");
	/// <summary>
	/// Three Activation values are kept qualified, with CellActivation and Locked after them as
	/// bare property names.
	/// </summary>
	public static StringAtom m2576 = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.ActivateOnly");
	public static StringAtom m2560 = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.NoEdit");
	public static StringAtom z12557 = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.AllowEdit");
	public static StringAtom z12523 = new StringAtom("CellActivation");
	public static StringAtom m2522 = new StringAtom("Locked");
	/// <summary>
	/// The three CharacterCasing values come from the Windows Forms enum, so, unlike the grid
	/// values, they carry the System.Windows.Forms prefix.
	/// </summary>
	public static StringAtom z12487 = new StringAtom("System.Windows.Forms.CharacterCasing.Lower");
	public static StringAtom m2484 = new StringAtom("System.Windows.Forms.CharacterCasing.Upper");
	public static StringAtom z12481 = new StringAtom("System.Windows.Forms.CharacterCasing.Normal");
	public static StringAtom z12447 = new StringAtom("CharacterCasing");
	public static StringAtom m2446 = new StringAtom("Case");
	public static StringAtom z12383 = new StringAtom("MaxLength");
	public static StringAtom m2382 = new StringAtom("FieldLen");
	public static StringAtom z12311 = new StringAtom("Caption");
	public static StringAtom z12249 = new StringAtom("HeadForeColor");
	public static StringAtom m2188 = new StringAtom("HeadBackColor");
	/// <summary>
	/// This atom holds a dotted path of several members in one string; nothing in the class splits
	/// it, so it stays a single value.
	/// </summary>
	public static StringAtom m2014 = new StringAtom("Header.Appearance.TextHAlign");
	public static StringAtom m2008 = new StringAtom("Infragistics.Win.HAlign.Default");
	public static StringAtom m1970 = new StringAtom("Header");
	public static StringAtom z11969 = new StringAtom("CaptionAlignment");
	public static StringAtom m1892 = new StringAtom("TextHAlign");
	public static StringAtom m1890 = new StringAtom("CellAppearance");
	public static StringAtom z11887 = new StringAtom("Alignment");
	public static StringAtom m1884 = new StringAtom("_UltraGridColumn");
	public static StringAtom m1858 = new StringAtom("Item");
	public static StringAtom m1832 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridColumn");
	/// <summary>
	/// These five short forms start one level below the full namespace, while the same Scrollbars
	/// members also appear fully qualified further down; the two spellings are distinct strings and
	/// do not compare equal as text.
	/// </summary>
	public static StringAtom z11793 = new StringAtom("UltraWinGrid.Scrollbars.Automatic");
	public static StringAtom m1788 = new StringAtom("UltraWinGrid.Scrollbars.Both");
	public static StringAtom z11783 = new StringAtom("UltraWinGrid.Scrollbars.Vertical");
	public static StringAtom m1778 = new StringAtom("UltraWinGrid.Scrollbars.Horizontal");
	public static StringAtom z11773 = new StringAtom("UltraWinGrid.Scrollbars.None");
	public static StringAtom z11763 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars");
	/// <summary>
	/// For the border style and tab navigation enums, the type name is stored next to two of its
	/// members, each member qualified in full.
	/// </summary>
	public static StringAtom m1724 = new StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");
	public static StringAtom z11719 = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
	public static StringAtom z11709 = new StringAtom("Infragistics.Win.UIElementBorderStyle");
	public static StringAtom m1670 = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
	public static StringAtom z11665 = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
	public static StringAtom z11655 = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
	public static StringAtom m1616 = new StringAtom("ssColCapAlignUseColumnAlignment");
	/// <summary>
	/// HAlign appears as the type name and three members here, with its Default member kept
	/// separately above.
	/// </summary>
	public static StringAtom m1554 = new StringAtom("Infragistics.Win.HAlign.Right");
	public static StringAtom z11549 = new StringAtom("Infragistics.Win.HAlign.Left");
	public static StringAtom m1544 = new StringAtom("Infragistics.Win.HAlign.Center");
	public static StringAtom m1534 = new StringAtom("Infragistics.Win.HAlign");
	/// <summary>
	/// Four Move method names are kept as bare words, with no type or path in front of them.
	/// </summary>
	public static StringAtom z11487 = new StringAtom("MovePrevious");
	public static StringAtom m1482 = new StringAtom("MoveNext");
	public static StringAtom z11477 = new StringAtom("MoveLast");
	public static StringAtom m1472 = new StringAtom("MoveFirst");
	public static StringAtom z11465 = new StringAtom("Cells");
	public static StringAtom z11463 = new StringAtom("AddNew");
	public static StringAtom z11461 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
	public static StringAtom z11457 = new StringAtom("tmpRow");
	public static StringAtom z11409 = new StringAtom("Visible");
	public static StringAtom z11401 = new StringAtom("Name");
	/// <summary>
	/// The dotted text is one atom, not two; as with the other paths in this table, nothing here
	/// separates the member from what follows the dot.
	/// </summary>
	public static StringAtom m1388 = new StringAtom("Handle.ToInt32");
	public static StringAtom m1360 = new StringAtom("Font");
	public static StringAtom z11285 = new StringAtom("DisplayLayout.Appearance.ForeColor");
	public static StringAtom m1272 = new StringAtom("DisplayLayout.Appearance.BackColor");
	public static StringAtom z11261 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
	public static StringAtom z11165 = new StringAtom("UseExtractRowCount");
	public static StringAtom m1160 = new StringAtom("Selected.Rows");
	public static StringAtom z11137 = new StringAtom("Rebind");
	/// <summary>
	/// Four row movement actions of the combo action enum are stored qualified; the two drop-down
	/// actions of the same enum sit further down, so all six need the same namespace if it changes.
	/// </summary>
	public static StringAtom m1132 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
	public static StringAtom m1116 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
	public static StringAtom m1100 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
	public static StringAtom m1084 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
	public static StringAtom m1068 = new StringAtom("MinDropDownItems");
	public static StringAtom z11057 = new StringAtom("MaxDropDownItems");
	public static StringAtom m1048 = new StringAtom("IsItemInList");
	/// <summary>
	/// These appearance atoms hold full property paths that start at DisplayLayout, some several
	/// levels deep, each as a single string.
	/// </summary>
	public static StringAtom z11037 = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
	public static StringAtom m1028 = new StringAtom("DisplayLayout.Appearance.FontData");
	public static StringAtom m1018 = new StringAtom("FieldSeparator");
	public static StringAtom z11013 = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
	public static StringAtom m1008 = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
	public static StringAtom m988 = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
	public static StringAtom z1983 = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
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
	/// The two DefaultableBoolean members are qualified; AllowNull after them is a bare property
	/// name.
	/// </summary>
	public static StringAtom m870 = new StringAtom("Infragistics.Win.DefaultableBoolean.False");
	public static StringAtom z1867 = new StringAtom("Infragistics.Win.DefaultableBoolean.True");
	public static StringAtom m856 = new StringAtom("AllowNull");
	public static StringAtom m846 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
	/// <summary>
	/// The class keeps six integer atoms, 4, 3, 2, 1, -1 and 0, each built from a long literal;
	/// they sit among the string atoms, and nothing in the class ties a number to the name beside
	/// it.
	/// </summary>
	public static IntegerAtom m844 = new IntegerAtom(4L);
	public static StringAtom m842 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
	public static IntegerAtom m840 = new IntegerAtom(3L);
	public static StringAtom m838 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
	public static StringAtom z1835 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
	public static StringAtom m832 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
	public static StringAtom z1821 = new StringAtom("Scrollbars");
	/// <summary>
	/// Both combo style values are qualified, and DropDownStyle follows as the bare property name.
	/// </summary>
	public static StringAtom m810 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
	public static StringAtom z1807 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
	public static StringAtom m796 = new StringAtom("DropDownStyle");
	/// <summary>
	/// The hyphen and exclamation mark belong to the stored text, which sets this value apart from
	/// the member names around it.
	/// </summary>
	public static StringAtom m788 = new StringAtom("match-case!");
	public static StringAtom m782 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
	public static StringAtom z1779 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
	public static StringAtom z1777 = new StringAtom("PerformAction");
	public static StringAtom m766 = new StringAtom("DroppedDown");
	public static StringAtom z1763 = new StringAtom("DropppedDown");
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
	/// Count, Columns and Columns.Count are three separate atoms; the dotted one is not built from
	/// the other two, so changing one spelling leaves the others as they are.
	/// </summary>
	public static StringAtom m694 = new StringAtom("Count");
	public static StringAtom m666 = new StringAtom("Columns");
	public static StringAtom m656 = new StringAtom("Columns.Count");
	public static StringAtom m654 = new StringAtom("Bands");
	public static StringAtom z1643 = new StringAtom("ActiveRow");
	/// <summary>
	/// ActiveRow is stored both alone and as the path ActiveRow.Index; these are separate atoms
	/// with different text.
	/// </summary>
	public static StringAtom m636 = new StringAtom("ActiveRow.Index");
	public static StringAtom z1627 = new StringAtom("DisplayLayout.Override.AllowDelete");
	public static StringAtom z1617 = new StringAtom("DefaultRowHeight");
	public static StringAtom z1615 = new StringAtom("Override");
	public static StringAtom z1613 = new StringAtom("DisplayLayout");
	public static StringAtom z1587 = new StringAtom("SelectionStart");
	public static StringAtom m582 = new StringAtom("SelectionLength");
	public static StringAtom z1577 = new StringAtom("DisplayLayout.Override.AllowAddNew");
	public static IntegerAtom z1567 = new IntegerAtom(2L);
	public static StringAtom z1563 = new StringAtom("Recordset");
	public static StringAtom z1561 = new StringAtom("DataMode");
	public static StringAtom m542 = new StringAtom("DataFieldToDisplay");
	public static StringAtom z1521 = new StringAtom("DisplayMember");
	public static StringAtom m512 = new StringAtom("DataFiledList");
	/// <summary>
	/// These two values begin with a closing parenthesis, and the one after them ends with an
	/// opening parenthesis, so each is a fragment of text rather than a whole name; none of them is
	/// joined to anything in this class.
	/// </summary>
	public static StringAtom m510 = new StringAtom(")Name");
	public static StringAtom m506 = new StringAtom(")DataField");
	public static StringAtom m504 = new StringAtom("Columns(");
	public static IntegerAtom m502 = new IntegerAtom(1L);
	public static StringAtom m494 = new StringAtom("ColumnsCount");
	public static StringAtom z1471 = new StringAtom("ValueMember");
	public static IntegerAtom m462 = new IntegerAtom(-1L);
	public static IntegerAtom z1461 = new IntegerAtom(0L);
	public static StringAtom z1451 = new StringAtom("DropDownWidth");
	/// <summary>
	/// The class holds two CharacterAtom fields; in C# source '\\' is the escape for one backslash,
	/// so the second atom holds a single character, not two.
	/// </summary>
	public static CharacterAtom z1441 = new CharacterAtom('t');
	public static CharacterAtom m440 = new CharacterAtom('\\');
	public static StringAtom m436 = new StringAtom("vbTab");
	public static StringAtom z1429 = new StringAtom("Split");
	public static StringAtom m424 = new StringAtom("Rows");
	/// <summary>
	/// The data source type name is stored qualified, and DataSource sits next to it as a bare
	/// member name.
	/// </summary>
	public static StringAtom m422 = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
	public static StringAtom m420 = new StringAtom("DataSource");
	public static StringAtom z1417 = new StringAtom("CType");
	/// <summary>
	/// Like TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near the end, this word is stored in
	/// capitals, which sets it apart from the mixed-case member names it sits among.
	/// </summary>
	public static StringAtom z1391 = new StringAtom("DEFAULTPROPERTIES");
	public static StringAtom z1385 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
	public static StringAtom z1345 = new StringAtom("Clear");
	public static StringAtom z1335 = new StringAtom("Add");
	public static StringAtom m324 = new StringAtom("Infragistics.Win.AppearancesCollection");
	public static StringAtom z1285 = new StringAtom("RemoveAll");
	public static StringAtom m280 = new StringAtom("Remove");
	public static StringAtom m274 = new StringAtom("HeadStyleSet");
	public static StringAtom z1265 = new StringAtom("Insert");
	/// <summary>
	/// ValueList appears both as the qualified type name and as a bare word, two distinct atoms
	/// with different text.
	/// </summary>
	public static StringAtom m262 = new StringAtom("Infragistics.Win.ValueList");
	public static StringAtom z1259 = new StringAtom("ValueList");
	public static StringAtom m196 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
	public static StringAtom z1125 = new StringAtom("Value");
	/// <summary>
	/// SelStart and SelLength are separate atoms from SelectionStart and SelectionLength above; the
	/// class does not pair them, it only holds their text.
	/// </summary>
	public static StringAtom m120 = new StringAtom("SelStart");
	public static StringAtom z1115 = new StringAtom("SelLength");
	public static StringAtom m104 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
	/// <summary>
	/// The AllowColSwapping type name and three of its members are spread over these lines, with
	/// the type name stored after the members.
	/// </summary>
	public static StringAtom z165 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
	public static StringAtom m60 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
	public static StringAtom z155 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
	public static StringAtom m48 = new StringAtom("TYPEMAPS");
	public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
	public static StringAtom m44 = new StringAtom("INHERITANCE");
	public static StringAtom m42 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
	public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
	public static StringAtom m6 = new StringAtom("");
}
}
