/*
 * Holds a shared table of s-expression values as public static fields, with no methods and no
 * instance state. The Compound fields all start out null and nothing in this class assigns them,
 * so their contents come only from other code that writes to them. The StringAtom fields are each
 * built once, from a string literal, when the type is initialized. Most of those literals name one
 * member of one of nine settings groups, and each group also has a path atom that holds the dotted
 * prefix its members share. Because every field is public and writable, a reassignment made
 * anywhere is seen by every later reader.
 */
namespace Zenletia.VBUpgrade.Maps.C1PrintMappings {

	/// <summary>
	/// Serialization of an instance covers only instance fields. Every field here is static, so
	/// serializing a C1PrintSettingsMap object writes no field data, and deserializing one restores
	/// none of these values.
	/// </summary>
	[System.Serializable]
	public class C1PrintSettingsMap {
		/// <summary>
		/// Every Compound field in this class is given an explicit null, which is also the default
		/// for a reference field, so the initializer changes nothing. Until outside code assigns a
		/// field, any read returns null, and code that dereferences it without a null check will
		/// throw. The fields are not readonly, so one assignment replaces the value for every
		/// reader in the application domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign11043 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign1038 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign11033 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign1028 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign11023 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign1018 = null ;
		/// <summary>
		/// Fields in this run differ only in their numeric suffix. Nothing in the class ties a
		/// suffix to a key atom, orders the suffixes or indexes the fields, so callers reach each
		/// one by its exact name. Renaming a field breaks every C# reference to it at compile time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign11013 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign1008 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign11003 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign998 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign1993 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign988 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign982 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTextAlign980 = null ;
		/// <summary>
		/// The PrinterError Compound fields begin here and follow the same rule as the rest: null
		/// until assigned from outside. No code in this class pairs any of them with the
		/// PrinterError key atoms declared further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError1941 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError936 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError1931 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError926 = null ;
		/// <summary>
		/// Assigning one field in this run has no effect on its neighbours. Each name is an
		/// independent static slot, and this class keeps no collection over them that would need
		/// updating.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError1921 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError916 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError1911 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError1905 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPrinterError1903 = null ;
		/// <summary>
		/// The PenStyle Compound fields begin here. As with every Compound field in the class, the
		/// null initializer is the only value set here, so a reader sees null until another piece
		/// of code stores a Compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle864 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle1859 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle854 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle1849 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle844 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle1839 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle834 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle828 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPenStyle826 = null ;
		/// <summary>
		/// The PaperSize run is the longest block of Compound fields, and it pairs with the longest
		/// block of key atoms further down. The class itself matches no field to any key, so any
		/// such pairing is kept by whatever code assigns and reads them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1787 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize782 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1777 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize772 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1767 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize762 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1757 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize752 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1747 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize742 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1737 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize732 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1727 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize722 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1717 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize712 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1707 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize702 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1697 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize692 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1687 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize682 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1677 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize672 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1667 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize662 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1657 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize652 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1647 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize642 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1637 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize632 = null ;
		/// <summary>
		/// Halfway through the PaperSize run the fields are still independent nulls. Inserting or
		/// removing a field in this run moves no other value, since no initializer reads another
		/// field and the class has no ordered collection.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1627 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize622 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1617 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize612 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1607 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize602 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1597 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize592 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1587 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize582 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1577 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize572 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1567 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize562 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1557 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize552 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1547 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize542 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1537 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize532 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1527 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize522 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1517 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize512 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1507 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize502 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1497 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize492 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1487 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize482 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1477 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize472 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1467 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize462 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPaperSize1457 = null ;
		/// <summary>
		/// The PageBorder Compound fields begin here. There are more of them than there are
		/// PageBorder key atoms, so a maintainer cannot assume a one-to-one match between the two
		/// lists from the declarations alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1451 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1449 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder410 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1405 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder400 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1395 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder390 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1385 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder380 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1375 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder370 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1365 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1359 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundPageBorder1357 = null ;
		/// <summary>
		/// The Orientation Compound fields begin here. Like every Compound field above, each is a
		/// separate public static reference with a null starting value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundOrientation318 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundOrientation1313 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundOrientation1307 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundOrientation1305 = null ;
		/// <summary>
		/// The Draw Compound fields begin here. Their names share the Draw stem with
		/// DrawSettingsPath and the Draw keys, but only by name; no code in this class connects
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundDraw266 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundDraw1261 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundDraw256 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundDraw1251 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundDraw1245 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundDraw1243 = null ;
		/// <summary>
		/// The BrushStyle Compound fields begin here. Each one is writable from any code that can
		/// see the class, and nothing here checks the value that is stored.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle204 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle1199 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle194 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle1189 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle184 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle1179 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle174 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle1169 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle1163 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundBrushStyle1161 = null ;
		/// <summary>
		/// The Action Compound fields begin here. The numeric suffixes in this run are not computed
		/// or checked anywhere in this class, so they carry no behaviour of their own here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction122 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction1117 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction112 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction1107 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction102 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction197 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction92 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction187 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction82 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction177 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction72 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction167 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction62 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction157 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundAction52 = null ;
		/// <summary>
		/// These two fields share the TypeMap stem with TypeMapsKey further down. That is a link in
		/// the names only. Like the others, they stay null until some other code assigns them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTypeMap46 = null ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundTypeMap143 = null ;
		/// <summary>
		/// Each key literal is its group's path text, then a dot, then a member name. For example,
		/// TextAlignSettingsPath's text followed by ".taRightTop" gives exactly this literal. The
		/// keys are written out in full rather than built from the path atom, so changing a group's
		/// prefix means editing its path atom and every one of its key literals by hand to keep
		/// them matching.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignRightTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taRightTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignRightMiddleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taRightMiddle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignRightBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taRightBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignLeftTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taLeftTop");
		/// <summary>
		/// Each field name is the group name, then the member name without its lowercase prefix,
		/// then Key. Here, TextAlign plus LeftMiddle plus Key is the field for the member
		/// taLeftMiddle. The same rule holds for every key in the nine groups, which lets a
		/// maintainer find a field from its literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignLeftMiddleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taLeftMiddle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignLeftBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taLeftBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignJustTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taJustTop");
		/// <summary>
		/// Each group's keys appear in reverse alphabetical order of their member names, ignoring
		/// case: taJustTop, taJustMiddle, taJustBottom, then the Center keys. Field initializers
		/// run in the order they are written, but none of them reads another field. Reordering
		/// these declarations therefore changes no value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignJustMiddleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taJustMiddle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignJustBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taJustBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignCenterTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taCenterTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignCenterMiddleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taCenterMiddle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignCenterBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taCenterBottom");
		/// <summary>
		/// The path atom is the shared prefix of the TextAlign keys, with no trailing dot. Removing
		/// ".taCenterBottom" from the literal of TextAlignCenterBottomKey leaves exactly this text.
		/// It is a separate object from every key atom, even though every key literal begins with
		/// its characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings");
		/// <summary>
		/// The PrinterError member names all start with vper, and the field names drop that prefix:
		/// vperUserAborted becomes PrinterErrorUserAbortedKey. Each atom is created once, during
		/// type initialization, and every reader gets that same object until something reassigns
		/// the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterErrorUserAbortedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperUserAborted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterErrorDeviceIncapableKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperDeviceIncapable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterErrorControlIncapableKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperControlIncapable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterErrorCantStartJobKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantStartJob");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterErrorCantInBrowserKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantInBrowser");
		/// <summary>
		/// The member text is the part after the last dot. Here that is vperCantAccessPrinter, the
		/// only part of this literal that differs from the other PrinterError keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterErrorCantAccessPrinterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantAccessPrinter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterErrorAlreadyPrintingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperAlreadyPrinting");
		/// <summary>
		/// This path atom is the prefix of the seven PrinterError keys above. Like
		/// TextAlignSettingsPath, its literal is the group text without a trailing dot, so
		/// appending "." and a member name, for example vperAlreadyPrinting, gives the matching key
		/// literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterErrorSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings");
		/// <summary>
		/// The PenStyle member names all start with ps. The same member stem can occur in more than
		/// one group: this psTransparent and bsTransparent in the BrushStyle group share the text
		/// Transparent. Their full literals still differ because of the group segment, so the two
		/// never match as whole strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenStyleTransparentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psTransparent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenStyleSolidKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psSolid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenStyleInsideSolidKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psInsideSolid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenStyleDotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDot");
		/// <summary>
		/// Because the field names follow the member names, the declaration order puts
		/// PenStyleDashDotDotKey before PenStyleDashDotKey and PenStyleDashKey, with the longer
		/// name first. That placement affects nothing at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenStyleDashDotDotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDashDotDot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenStyleDashDotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDashDot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenStyleDashKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDash");
		/// <summary>
		/// This path atom is the prefix of the PenStyle keys. Adding ".psSolid" reproduces the
		/// literal of PenStyleSolidKey.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenStyleSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings");
		/// <summary>
		/// The PaperSize keys form the largest group, and every member name starts with ppr. They
		/// continue the reverse alphabetical order, from pprUser down to the entries that begin
		/// with digits.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeUserKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprUser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeTabloidExtraKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprTabloidExtra");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeTabloidKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprTabloid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeStatementKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprStatement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeQuartoKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprQuarto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeNoteKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprNote");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLetterTransverseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterTransverse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLetterSmallKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterSmall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLetterPlusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterPlus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLetterExtraTransverseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterExtraTransverse");
		/// <summary>
		/// Similar names stay distinct literals: pprLetterExtra, pprLetterExtraTransverse and
		/// pprLetter differ only in their trailing text. Any code that tells them apart by prefix
		/// rather than by the whole string would take pprLetter as a prefix of both of the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLetterExtraKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterExtra");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLetterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLegalExtraKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLegalExtra");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLegalKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLegal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeLedgerKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLedger");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeJapanesePostcardKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprJapanesePostcard");
		/// <summary>
		/// pprISOB4, pprEnvB4 and pprB4 are three different members in this group. Their field
		/// names PaperSizeISOB4Key, PaperSizeEnvB4Key and PaperSizeB4Key keep the same distinctions
		/// as their literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeISOB4Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprISOB4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeFolioKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFolio");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeFanfoldUSKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldUS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeFanfoldStdGermanKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldStdGerman");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeFanfoldLglGermanKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldLglGerman");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeExecutiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprExecutive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeESheetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprESheet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvPersonalKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvPersonal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvMonarchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvMonarch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvItalyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvItaly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvInviteKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvInvite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvDLKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvDL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvC65Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC65");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvC6Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvC5Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvC4Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvC3Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvB6Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvB5Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnvB4Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB4");
		/// <summary>
		/// The numbered envelope members sort with pprEnv9 ahead of pprEnv14, pprEnv12, pprEnv11
		/// and pprEnv10. The order compares character by character, and '9' is greater than '1', so
		/// it does not follow numeric value. This affects only where the lines sit.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnv9Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv9");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnv14Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv14");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnv12Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv12");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnv11Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv11");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeEnv10Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv10");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeDSheetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprDSheet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeCSheetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprCSheet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeBPlusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprBPlus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeB5TransverseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5Transverse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeB5ExtraKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5Extra");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeB5Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeB4Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeAPlusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprAPlus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA5TransverseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5Transverse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA5ExtraKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5Extra");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA5Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA4TransverseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Transverse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA4SmallKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Small");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA4PlusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Plus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA4ExtraKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Extra");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA4Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA3TransverseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3Transverse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA3ExtraTransverseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3ExtraTransverse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA3ExtraKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3Extra");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA3Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeA2Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA2");
		/// <summary>
		/// Member names that begin with digits, such as ppr9x11, are still valid in field names,
		/// because the group prefix PaperSize comes before the digits. An identifier built from the
		/// member text alone, like 9x11Key, would not compile in C#.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSize9x11Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr9x11");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSize15x11Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr15x11");
		/// <summary>
		/// ppr11x17 sits after ppr15x11 and before ppr10x14 because the order compares the second
		/// character first among names starting with '1'. That is descending text order, not
		/// numeric order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSize11x17Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr11x17");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSize10x14Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x14");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSize10x11Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x11");
		/// <summary>
		/// This path atom is the prefix shared by every PaperSize key above. Appending ".ppr10x11"
		/// gives the literal of PaperSize10x11Key, the last key in the group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperSizeSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings");
		/// <summary>
		/// The PageBorder member names all start with pb. Here too, a shorter member such as pbTop
		/// is a prefix of a longer one, pbTopBottom, so only a whole-string comparison keeps them
		/// apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderTopBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTopBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderColumnsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColumns");
		/// <summary>
		/// pbColTopBottom, pbColTop and pbColBottom form their own run within the group. Like every
		/// key, each is a complete literal and not built from PageBorderColumnsKey or any other
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderColTopBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTopBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderColTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderColBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderBoxKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderAllKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbAll");
		/// <summary>
		/// This path atom is the prefix of the PageBorder keys, and it has no trailing dot like the
		/// other path atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageBorderSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings");
		/// <summary>
		/// The Orientation group has two keys, with member names starting with or. orPortrait comes
		/// before orLandscape because of the reverse alphabetical order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationPortraitKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orPortrait");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationLandscapeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orLandscape");
		/// <summary>
		/// Appending ".orPortrait" or ".orLandscape" to this literal gives the two Orientation key
		/// literals above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings");
		/// <summary>
		/// The Draw member names all start with do. Each key atom is its own object created at type
		/// initialization, so DrawNothingKey and DrawLineKey never share an instance even though
		/// their literals share the same prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawRectangleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doRectangle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawNothingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doNothing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawLineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawEllipseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doEllipse");
		/// <summary>
		/// This is the Draw group's path atom, the shared prefix of the four keys above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings");
		/// <summary>
		/// The BrushStyle member names all start with bs. bsDiagonalCross and bsCross end in the
		/// same text, but their full literals differ in the part after the last dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleVertLineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsVertLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleTransparentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsTransparent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleSolidKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsSolid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleHorzLineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsHorzLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleDiagonalUpKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalUp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleDiagonalDownKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleDiagonalCrossKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalCross");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleCrossKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsCross");
		/// <summary>
		/// This path atom is the prefix shared by the BrushStyle keys. Adding ".bsVertLine" gives
		/// the first key of the group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
		/// <summary>
		/// The Action member names all start with pa. The list runs from paStartDoc down to
		/// paAbortDoc, and alphabetical order ignores case, so paChoosePrintFile comes ahead of
		/// paChoosePrinter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionStartDocKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionPrintPageKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionPrintFileKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionPrintAllKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionPageSetupKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionNewPageKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionNewColKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionEndDocKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
		/// <summary>
		/// paChoosePrintPage, paChoosePrintFile, paChoosePrinter and paChoosePrintAll all begin
		/// with paChoosePrint. Like the other near-duplicates, they are separate literals and can
		/// be told apart only by their full text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionCopyPageKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionChoosePrintPageKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionChoosePrintFileKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionChoosePrinterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionChoosePrintAllKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionAbortDocKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
		/// <summary>
		/// Unlike the settings keys, this literal is a single uppercase word with no dots and no
		/// UpgradeHelpers prefix. It sits between the Action keys and ActionSettingsPath, but that
		/// placement has no effect, since no initializer depends on another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This path atom is the prefix of the Action keys, even though TypeMapsKey is declared
		/// between them. Appending ".paAbortDoc" gives the last Action key literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionSettingsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
		/// <summary>
		/// Like TypeMapsKey, this literal is a single uppercase word with no dotted group prefix.
		/// No code in this class relates it to any Compound field or settings key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Its literal has no dots and belongs to no settings group. Like every other atom here, it
		/// is one shared instance created during type initialization, and a reassignment made
		/// anywhere replaces it for all later readers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
