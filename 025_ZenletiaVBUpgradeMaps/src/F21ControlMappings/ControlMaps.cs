/*
 * Supplies a shared table of S-expression atoms and compound slots for control mapping. Every
 * member is a public static field. The StringAtom fields each wrap one fixed string: control
 * member names such as "Width" or "AddItem", dotted type and enum names, and a few all-upper-case
 * keys. The Compound fields all start as null. No method here reads or assigns any field, so
 * callers use the fields through the type rather than an instance, and since none is readonly, any
 * reassignment is seen by every later reader in the same application domain.
 */
namespace Zenletia.VBUpgrade.Maps.F21ControlMappings
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	/// <summary>
	/// The attribute marks instances for runtime serialization. Standard .NET serialization writes
	/// only instance fields, and this class declares none, so a serialized ControlMaps carries no
	/// data. Every static field keeps its value in the running process and is not part of the
	/// stream.
	/// </summary>
	[System.Serializable]
	public class ControlMaps
	{
		/// <summary>
		/// The constructor sets nothing because all state is static. Creating an instance neither
		/// resets nor reinitializes any field, and the static initializers run whether or not an
		/// instance is ever made.
		/// </summary>
		public ControlMaps()
		{
		}
		/// <summary>
		/// Each MappingCompound field is declared with an explicit null initializer, and nothing in
		/// this class assigns one. Any reader must therefore allow for null until an assignment has
		/// taken place. The numeric suffixes belong to the names only, and their order in the file
		/// has no effect on initialization, because no Compound initializer depends on another
		/// field.
		/// </summary>
		public static Compound MappingCompound1324 = null;
		/// <summary>
		/// Each StringAtom field is built once by its static initializer, and that one instance is
		/// then shared by every reader. With no static constructor, the runtime may run these
		/// initializers at any point before the first static field access, in declaration order. An
		/// initializer that read a field declared below it would therefore see null.
		/// </summary>
		public static StringAtom CellValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellValue");
		public static Compound MappingCompound11319 = null;
		public static Compound MappingCompound11313 = null;
		public static Compound MappingCompound11309 = null;
		public static Compound MappingCompound11305 = null;
		public static Compound MappingCompound1298 = null;
		/// <summary>
		/// "CellText" and "CellValue" (above) are separate atoms, so a mapping that means one must
		/// not be given the other.
		/// </summary>
		public static StringAtom CellTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");
		/// <summary>
		/// "String" is a plain type name with no dot, unlike the library-qualified type names
		/// further down.
		/// </summary>
		public static StringAtom StringTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
		public static Compound MappingCompound1296 = null;
		public static Compound MappingCompound1294 = null;
		public static Compound MappingCompound1292 = null;
		/// <summary>
		/// This value, ComboColumnsTypeName and ComboTypeName share the same library part before
		/// the dot and differ only in the class part. A test on the prefix alone would therefore
		/// match all three.
		/// </summary>
		public static StringAtom ComboColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Combo.SOLTEZO_Column");
		public static Compound MappingCompound1232 = null;
		/// <summary>
		/// "Item" carries no type prefix, so the atom alone does not say which type's Item member
		/// is meant.
		/// </summary>
		public static StringAtom ItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// The value is in capitals, like "TYPEMAPS", "INHERITANCE", "ACTIVEXTOINTRINSIC" and
		/// "VB6ACTIVEXTOINTRINSIC" below, which sets it apart from the mixed-case member names.
		/// Keep the casing exactly, because the atom holds the characters as given.
		/// </summary>
		public static StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Compound MappingCompound11229 = null;
		public static Compound MappingCompound11227 = null;
		public static Compound MappingCompound11225 = null;
		public static Compound MappingCompound11223 = null;
		public static Compound MappingCompound1066 = null;
		/// <summary>
		/// This differs from the entry for SOLTEZO_Combo.SOLTEZO_Column only by the trailing "s". Editing
		/// either one alone leaves the two out of step.
		/// </summary>
		public static StringAtom ComboColumnsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Combo.SOLTEZO_Columns");
		public static Compound MappingCompound1050 = null;
		public static Compound MappingCompound1046 = null;
		/// <summary>
		/// Unlike its neighbours, this value begins with a dot, so it reads as a suffix rather than
		/// a whole name. Appended to "Combo1" it yields "Combo1.DataMode", while on its own it is
		/// not a complete member name.
		/// </summary>
		public static StringAtom DataModeSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DataMode");
		public static Compound MappingCompound11041 = null;
		/// <summary>
		/// "Focus", "RemoveAll", "MoveFirst", "SetBounds" and the names that follow each hold a
		/// single member name, with no type part and no dot.
		/// </summary>
		public static StringAtom FocusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		public static StringAtom RemoveAllKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
		public static Compound MappingCompound1036 = null;
		public static StringAtom MoveFirstKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Compound MappingCompound11031 = null;
		public static StringAtom SetBoundsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBounds");
		/// <summary>
		/// From here on, the field type is written with its full namespace instead of the short
		/// StringAtom used above. Both spellings name the same type through the using directive, so
		/// the two can be mixed freely.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInListKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsItemInList");
		public static Compound MappingCompound1026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetBookmarkKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBookmark");
		public static Compound MappingCompound11021 = null;
		/// <summary>
		/// "Columns" is a bare member name. ComboColumnsTypeName holds a dotted type name that
		/// merely ends in "Columns", so the two atoms are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		public static Compound MappingCompound11015 = null;
		public static Compound MappingCompound1006 = null;
		public static Compound MappingCompound978 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		/// <summary>
		/// Like every MappingCompound field, this starts as null, so reaching a member through it
		/// before an assignment throws NullReferenceException.
		/// </summary>
		public static Compound MappingCompound1973 = null;
		public static Compound MappingCompound968 = null;
		public static Compound MappingCompound1963 = null;
		public static Compound MappingCompound958 = null;
		public static Compound MappingCompound1953 = null;
		public static Compound MappingCompound948 = null;
		public static Compound MappingCompound1943 = null;
		public static Compound MappingCompound938 = null;
		public static Compound MappingCompound1929 = null;
		public static Compound MappingCompound924 = null;
		public static Compound MappingCompound1919 = null;
		public static Compound MappingCompound914 = null;
		public static Compound MappingCompound1909 = null;
		public static Compound MappingCompound904 = null;
		public static Compound MappingCompound1887 = null;
		public static Compound MappingCompound1883 = null;
		public static Compound MappingCompound878 = null;
		public static Compound MappingCompound874 = null;
		public static Compound MappingCompound1869 = null;
		public static Compound MappingCompound864 = null;
		public static Compound MappingCompound1855 = null;
		public static Compound MappingCompound850 = null;
		public static Compound MappingCompound1833 = null;
		public static Compound MappingCompound1829 = null;
		public static Compound MappingCompound824 = null;
		public static Compound MappingCompound1819 = null;
		public static Compound MappingCompound812 = null;
		public static Compound MappingCompound810 = null;
		public static Compound MappingCompound808 = null;
		public static Compound MappingCompound806 = null;
		public static Compound MappingCompound768 = null;
		public static Compound MappingCompound764 = null;
		public static Compound MappingCompound1759 = null;
		public static Compound MappingCompound1757 = null;
		public static Compound MappingCompound1755 = null;
		public static Compound MappingCompound754 = null;
		public static Compound MappingCompound716 = null;
		public static Compound MappingCompound1711 = null;
		public static Compound MappingCompound1705 = null;
		public static Compound MappingCompound1703 = null;
		public static Compound MappingCompound1701 = null;
		public static Compound MappingCompound1699 = null;
		public static Compound MappingCompound1661 = null;
		public static Compound MappingCompound656 = null;
		public static Compound MappingCompound1651 = null;
		public static Compound MappingCompound646 = null;
		public static Compound MappingCompound1641 = null;
		public static Compound MappingCompound636 = null;
		public static Compound MappingCompound1631 = null;
		public static Compound MappingCompound626 = null;
		public static Compound MappingCompound1621 = null;
		public static Compound MappingCompound1615 = null;
		public static Compound MappingCompound1613 = null;
		public static Compound MappingCompound1611 = null;
		public static Compound MappingCompound1609 = null;
		public static Compound MappingCompound1571 = null;
		public static Compound MappingCompound1567 = null;
		public static Compound MappingCompound562 = null;
		public static Compound MappingCompound558 = null;
		public static Compound MappingCompound554 = null;
		public static Compound MappingCompound1549 = null;
		public static Compound MappingCompound544 = null;
		public static Compound MappingCompound540 = null;
		public static Compound MappingCompound534 = null;
		public static Compound MappingCompound532 = null;
		public static Compound MappingCompound530 = null;
		public static Compound MappingCompound528 = null;
		public static Compound MappingCompound490 = null;
		public static Compound MappingCompound1485 = null;
		public static Compound MappingCompound1479 = null;
		public static Compound MappingCompound1473 = null;
		public static Compound MappingCompound468 = null;
		public static Compound MappingCompound1463 = null;
		public static Compound MappingCompound458 = null;
		public static Compound MappingCompound1453 = null;
		public static Compound MappingCompound1449 = null;
		public static Compound MappingCompound442 = null;
		public static Compound MappingCompound440 = null;
		public static Compound MappingCompound438 = null;
		public static Compound MappingCompound436 = null;
		public static Compound MappingCompound1363 = null;
		public static Compound MappingCompound1357 = null;
		public static Compound MappingCompound352 = null;
		public static Compound MappingCompound1347 = null;
		public static Compound MappingCompound342 = null;
		public static Compound MappingCompound1337 = null;
		public static Compound MappingCompound332 = null;
		public static Compound MappingCompound326 = null;
		public static Compound MappingCompound1321 = null;
		public static Compound MappingCompound316 = null;
		public static Compound MappingCompound1311 = null;
		public static Compound MappingCompound306 = null;
		public static Compound MappingCompound1301 = null;
		public static Compound MappingCompound296 = null;
		public static Compound MappingCompound1291 = null;
		public static Compound MappingCompound286 = null;
		public static Compound MappingCompound1281 = null;
		public static Compound MappingCompound276 = null;
		public static Compound MappingCompound1271 = null;
		public static Compound MappingCompound266 = null;
		public static Compound MappingCompound1259 = null;
		public static Compound MappingCompound1257 = null;
		public static Compound MappingCompound1255 = null;
		public static Compound MappingCompound1253 = null;
		public static Compound MappingCompound178 = null;
		public static Compound MappingCompound172 = null;
		public static Compound MappingCompound1159 = null;
		public static Compound MappingCompound1153 = null;
		public static Compound MappingCompound148 = null;
		public static Compound MappingCompound1143 = null;
		public static Compound MappingCompound138 = null;
		public static Compound MappingCompound1131 = null;
		public static Compound MappingCompound1129 = null;
		public static Compound MappingCompound1127 = null;
		public static Compound MappingCompound1125 = null;
		public static Compound MappingCompound169 = null;
		public static Compound MappingCompound64 = null;
		public static Compound MappingCompound159 = null;
		public static Compound MappingCompound153 = null;
		public static Compound MappingCompound50 = null;
		public static Compound MappingCompound46 = null;
		/// <summary>
		/// This is the last of the Compound slots. Every field after it is a StringAtom built from
		/// a string literal at type initialization.
		/// </summary>
		public static Compound MappingCompound143 = null;
		/// <summary>
		/// The names from "Visible" down to "AllowInput" are plain control property names in
		/// descending ordinal order. The order has no effect at run time, but adding a new name in
		/// its sorted place keeps duplicates next to each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListWidthAutoSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListWidthAutoSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoValidateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoValidate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		/// <summary>
		/// The Odd and Even colour pairs sit beside the plain "ForeColor". No plain "BackColor"
		/// appears in this block, because BackColorKey is declared separately further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorOddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorOdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorEvenKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorEven");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldSeparatorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDownKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldListKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFieldList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeadersKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
		/// <summary>
		/// "Cols" and "Rows" are short names, distinct from "Columns" and "ColumnHeaders", and each
		/// atom matches only its own exact string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorOddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorOdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorEvenKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorEven");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoRestoreKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoRestore");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowNullKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowNull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowInputKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowInput");
		/// <summary>
		/// Type-name atoms from here on have the form "Library.Class", with a further ".Member" for
		/// enum values. For example, FieldTypesName plus ".ftCheckBox" gives exactly the value of
		/// CheckBoxFieldTypeName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Combo.SOLTEZO_Combo");
		/// <summary>
		/// Both field-type atoms extend FieldTypesName by one segment. Renaming that enum path
		/// therefore means changing all three strings together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxFieldTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxFieldTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldTypesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
		/// <summary>
		/// The nine atoms from here through GetCurrentCommentsKey each equal CommentTypeEnumName
		/// plus one segment, for example the enum path plus ".Offer". CommentTypeEnumName in turn
		/// is CommentTypeName plus ".eCommentType". Changing the shared prefix means editing all
		/// eleven strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OfferCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubCategoryCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PresentationCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProductCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
		/// <summary>
		/// "Vendor_Item" and "Item_Master" keep their underscores. A prefix test for the ".Vendor"
		/// path would also accept the ".Vendor_Item" one, so only a whole-string comparison tells
		/// these two atoms apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorItemCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemMasterCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
		/// <summary>
		/// Despite the Key suffix, this value sits under the eCommentType path like the enum-value
		/// atoms above. It is not a bare member name like "ReadData" or "SaveData".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCurrentCommentsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
		/// <summary>
		/// "LastRow" and "LastCol" use the short "Col" spelling, matching "Cols" rather than
		/// "Columns".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastRowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastColKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
		/// <summary>
		/// The value is spelled "SetgcVars" with a lower-case "gc", not the "GcVars" of the field
		/// name. Copy the string as written, because the atom carries exactly these characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGcVarsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetgcVars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Initialized");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayPopupKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayPopup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPosKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPosKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPos");
		/// <summary>
		/// The value "SQL" is all capitals, while the field name says "Sql". Only the value is held
		/// by the atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comment");
		/// <summary>
		/// This and ToolTipTypeName follow the same pattern, repeating the library name as the
		/// class name after the dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupCommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
		/// <summary>
		/// The names from "VarsIn" through "ShowToolBar" mix method names such as "ClearGrid",
		/// "SaveData" and "ReadData_ItemVendor" with flag names such as "IsDataSaved" and
		/// "ShowExitButton". The atom type records no difference between a method and a property.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarsInKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarsIn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearGridKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializePropsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeProps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveDataKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckIfDirtyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckIfDirty");
		/// <summary>
		/// "ReadData_ItemVendor" starts with "ReadData" (next), and "CommentRecordsTotal" below
		/// starts with "CommentRecords". In both pairs, only a whole-string comparison separates
		/// the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataItemVendorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadData_ItemVendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsTotalKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentRecordsTotal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBoldColumnTitlesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBoldColumnTitles");
		/// <summary>
		/// The values end in upper-case "ID" ("SkuID", "VendorID"), while the field names use "Id".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkuIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkuID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VendorID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataSavedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDataSaved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataChangedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDataChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveButtonKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSaveButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveExitButtonKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSaveExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowExitButtonKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowToolBarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToolBar");
		/// <summary>
		/// This is the root of the comment-type names declared above it. Declaring it later changes
		/// nothing, because each of those initializers builds its atom from its own literal rather
		/// than from this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorRightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBarColorRight");
		/// <summary>
		/// "OLE_COLOR" is a type name placed between the two title-bar colour property names. It is
		/// not a property name itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBarColorLeft");
		/// <summary>
		/// "Caption", "ShowMinimize", "ShowClose" and "GradientOn" are plain member names with no
		/// type part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowMinimizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowMinimize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCloseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GradientOnKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GradientOn");
		/// <summary>
		/// The class part of this name starts with "c" ("cSOLTEZO_TitleBar"), unlike the other type
		/// names in this table. Copy it exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
		/// <summary>
		/// Each border-style atom is BorderStyleTypeName plus one member: ".Fixed3D",
		/// ".FixedSingle" or ".None", the three values of the Windows Forms BorderStyle
		/// enumeration. BorderStyleTypeName is declared below these three, which does not affect
		/// their values, because each is built from its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Fixed3DBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedSingleBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// "TYPEMAPS", and "INHERITANCE" two lines down, join "DEFAULTPROPERTIES" as all-capital
		/// keys, kept apart from member names by case alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This value has a leading underscore and ends in "_Intrinsic". It is a different atom
		/// from VbControlExtenderKey, which holds "VBControlExtender" with an upper-case "B" and no
		/// underscores.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// "ACTIVEXTOINTRINSIC" and "VB6ACTIVEXTOINTRINSIC" (two lines down) differ only by the
		/// leading "VB6". A suffix test would match both, so compare the whole string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB6ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
