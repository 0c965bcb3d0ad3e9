/*
 * Keeps a fixed set of name atoms and a set of empty compound slots as public static fields of one
 * class, with no methods. Each string atom is built once by a field initializer when the type is
 * initialized, and every reader then shares that same instance. The names fall into groups: short
 * member names such as Width, Text and AddItem; dotted class and enum member names for the old
 * controls; Windows Forms BorderStyle names; and all-capitals section names. The only shared state
 * is these fields. None is readonly, so any code can replace one, and every later reader sees the
 * replacement.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.Mappings {

    using global::System;

    /// <summary>
    /// This attribute does not carry the static fields: the binary serializer writes only instance
    /// fields, and this class has none, so a serialized instance holds no mapping data.
    /// </summary>
    [Serializable()]
    public class TypeMaps {
        /// <summary>
        /// Each Compound slot from here to CompoundMapping143 starts as null, and nothing in this
        /// class assigns one. Whatever value a reader gets is whatever some other code last stored
        /// in the public field, so a reader has to handle null. The numeric suffixes are not in
        /// sorted order, so look a slot up by its exact name.
        /// </summary>
        public static Compound CompoundMapping1066 = null;
        public static Compound CompoundMapping1050 = null;
        public static Compound CompoundMapping1046 = null;
        public static Compound CompoundMapping11041 = null;
        public static Compound CompoundMapping1036 = null;
        public static Compound CompoundMapping11031 = null;
        public static Compound CompoundMapping1026 = null;
        public static Compound CompoundMapping11021 = null;
        public static Compound CompoundMapping11015 = null;
        public static Compound CompoundMapping1006 = null;
        public static Compound CompoundMapping978 = null;
        public static Compound CompoundMapping1973 = null;
        public static Compound CompoundMapping968 = null;
        public static Compound CompoundMapping1963 = null;
        public static Compound CompoundMapping958 = null;
        public static Compound CompoundMapping1953 = null;
        public static Compound CompoundMapping948 = null;
        public static Compound CompoundMapping1943 = null;
        public static Compound CompoundMapping938 = null;
        public static Compound CompoundMapping1929 = null;
        public static Compound CompoundMapping924 = null;
        public static Compound CompoundMapping1919 = null;
        public static Compound CompoundMapping914 = null;
        public static Compound CompoundMapping1909 = null;
        public static Compound CompoundMapping904 = null;
        public static Compound CompoundMapping1887 = null;
        public static Compound CompoundMapping1883 = null;
        public static Compound CompoundMapping878 = null;
        public static Compound CompoundMapping874 = null;
        public static Compound CompoundMapping1869 = null;
        public static Compound CompoundMapping864 = null;
        public static Compound CompoundMapping1855 = null;
        public static Compound CompoundMapping850 = null;
        public static Compound CompoundMapping1833 = null;
        public static Compound CompoundMapping1829 = null;
        public static Compound CompoundMapping824 = null;
        public static Compound CompoundMapping1819 = null;
        public static Compound CompoundMapping812 = null;
        public static Compound CompoundMapping810 = null;
        public static Compound CompoundMapping808 = null;
        public static Compound CompoundMapping806 = null;
        public static Compound CompoundMapping768 = null;
        public static Compound CompoundMapping764 = null;
        public static Compound CompoundMapping1759 = null;
        public static Compound CompoundMapping1757 = null;
        public static Compound CompoundMapping1755 = null;
        public static Compound CompoundMapping754 = null;
        public static Compound CompoundMapping716 = null;
        public static Compound CompoundMapping1711 = null;
        public static Compound CompoundMapping1705 = null;
        public static Compound CompoundMapping1703 = null;
        public static Compound CompoundMapping1701 = null;
        public static Compound CompoundMapping1699 = null;
        public static Compound CompoundMapping1661 = null;
        public static Compound CompoundMapping656 = null;
        public static Compound CompoundMapping1651 = null;
        public static Compound CompoundMapping646 = null;
        public static Compound CompoundMapping1641 = null;
        public static Compound CompoundMapping636 = null;
        public static Compound CompoundMapping1631 = null;
        public static Compound CompoundMapping626 = null;
        public static Compound CompoundMapping1621 = null;
        public static Compound CompoundMapping1615 = null;
        public static Compound CompoundMapping1613 = null;
        public static Compound CompoundMapping1611 = null;
        public static Compound CompoundMapping1609 = null;
        public static Compound CompoundMapping1571 = null;
        public static Compound CompoundMapping1567 = null;
        public static Compound CompoundMapping562 = null;
        public static Compound CompoundMapping558 = null;
        public static Compound CompoundMapping554 = null;
        public static Compound CompoundMapping1549 = null;
        public static Compound CompoundMapping544 = null;
        public static Compound CompoundMapping540 = null;
        public static Compound CompoundMapping534 = null;
        public static Compound CompoundMapping532 = null;
        public static Compound CompoundMapping530 = null;
        public static Compound CompoundMapping528 = null;
        public static Compound CompoundMapping490 = null;
        public static Compound CompoundMapping1485 = null;
        public static Compound CompoundMapping1479 = null;
        public static Compound CompoundMapping1473 = null;
        public static Compound CompoundMapping468 = null;
        public static Compound CompoundMapping1463 = null;
        public static Compound CompoundMapping458 = null;
        public static Compound CompoundMapping1453 = null;
        public static Compound CompoundMapping1449 = null;
        public static Compound CompoundMapping442 = null;
        public static Compound CompoundMapping440 = null;
        public static Compound CompoundMapping438 = null;
        public static Compound CompoundMapping436 = null;
        public static Compound CompoundMapping1363 = null;
        public static Compound CompoundMapping1357 = null;
        public static Compound CompoundMapping352 = null;
        public static Compound CompoundMapping1347 = null;
        public static Compound CompoundMapping342 = null;
        public static Compound CompoundMapping1337 = null;
        public static Compound CompoundMapping332 = null;
        public static Compound CompoundMapping326 = null;
        public static Compound CompoundMapping1321 = null;
        public static Compound CompoundMapping316 = null;
        public static Compound CompoundMapping1311 = null;
        public static Compound CompoundMapping306 = null;
        public static Compound CompoundMapping1301 = null;
        public static Compound CompoundMapping296 = null;
        public static Compound CompoundMapping1291 = null;
        public static Compound CompoundMapping286 = null;
        public static Compound CompoundMapping1281 = null;
        public static Compound CompoundMapping276 = null;
        public static Compound CompoundMapping1271 = null;
        public static Compound CompoundMapping266 = null;
        public static Compound CompoundMapping1259 = null;
        public static Compound CompoundMapping1257 = null;
        public static Compound CompoundMapping1255 = null;
        public static Compound CompoundMapping1253 = null;
        public static Compound CompoundMapping178 = null;
        public static Compound CompoundMapping172 = null;
        public static Compound CompoundMapping1159 = null;
        public static Compound CompoundMapping1153 = null;
        public static Compound CompoundMapping148 = null;
        public static Compound CompoundMapping1143 = null;
        public static Compound CompoundMapping138 = null;
        public static Compound CompoundMapping1131 = null;
        public static Compound CompoundMapping1129 = null;
        public static Compound CompoundMapping1127 = null;
        public static Compound CompoundMapping1125 = null;
        public static Compound CompoundMapping169 = null;
        public static Compound CompoundMapping64 = null;
        public static Compound CompoundMapping159 = null;
        public static Compound CompoundMapping153 = null;
        public static Compound CompoundMapping50 = null;
        public static Compound CompoundMapping46 = null;
        public static Compound CompoundMapping143 = null;
        /// <summary>
        /// There is no static constructor, so C# marks the type beforefieldinit and may run these
        /// initializers at any point before the first static field access. They run in textual
        /// order. This first key keeps a leading period as part of its text, so it is not the same
        /// text as plain "DataMode".
        /// </summary>
        public static StringAtom DataModeKey = new StringAtom(".DataMode");
        public static StringAtom FocusKey = new StringAtom("Focus");
        public static StringAtom RemoveAllKey = new StringAtom("RemoveAll");
        public static StringAtom MoveFirstKey = new StringAtom("MoveFirst");
        public static StringAtom SetBoundsKey = new StringAtom("SetBounds");
        public static StringAtom IsItemInListKey = new StringAtom("IsItemInList");
        public static StringAtom GetBookmarkKey = new StringAtom("GetBookmark");
        public static StringAtom ColumnsKey = new StringAtom("Columns");
        public static StringAtom AddItemKey = new StringAtom("AddItem");
        public static StringAtom WidthKey = new StringAtom("Width");
        public static StringAtom VisibleKey = new StringAtom("Visible");
        public static StringAtom TopKey = new StringAtom("Top");
        public static StringAtom TextKey = new StringAtom("Text");
        public static StringAtom TabStopKey = new StringAtom("TabStop");
        public static StringAtom TabIndexKey = new StringAtom("TabIndex");
        public static StringAtom SelTextKey = new StringAtom("SelText");
        public static StringAtom SelStartKey = new StringAtom("SelStart");
        public static StringAtom SelLengthKey = new StringAtom("SelLength");
        public static StringAtom RowsKey = new StringAtom("Rows");
        public static StringAtom ParentKey = new StringAtom("Parent");
        public static StringAtom MaxDropDownItemsKey = new StringAtom("MaxDropDownItems");
        public static StringAtom ListWidthAutoSizeKey = new StringAtom("ListWidthAutoSize");
        public static StringAtom ListAutoValidateKey = new StringAtom("ListAutoValidate");
        public static StringAtom LeftKey = new StringAtom("Left");
        public static StringAtom HeightKey = new StringAtom("Height");
        /// <summary>
        /// ForeColorOdd, ForeColorEven and the plain ForeColor key further down are three separate
        /// atoms with their own text. The same holds for the BackColorOdd and BackColorEven pair
        /// and BackColorKey.
        /// </summary>
        public static StringAtom ForeColorOddKey = new StringAtom("ForeColorOdd");
        public static StringAtom ForeColorEvenKey = new StringAtom("ForeColorEven");
        public static StringAtom ForeColorKey = new StringAtom("ForeColor");
        public static StringAtom FieldSeparatorKey = new StringAtom("FieldSeparator");
        public static StringAtom DroppedDownKey = new StringAtom("DroppedDown");
        public static StringAtom DataFieldListKey = new StringAtom("DataFieldList");
        public static StringAtom ColumnHeadersKey = new StringAtom("ColumnHeaders");
        public static StringAtom ColsKey = new StringAtom("Cols");
        public static StringAtom CausesValidationKey = new StringAtom("CausesValidation");
        public static StringAtom BookmarkKey = new StringAtom("Bookmark");
        public static StringAtom BackColorOddKey = new StringAtom("BackColorOdd");
        public static StringAtom BackColorEvenKey = new StringAtom("BackColorEven");
        public static StringAtom AutoRestoreKey = new StringAtom("AutoRestore");
        public static StringAtom AllowNullKey = new StringAtom("AllowNull");
        public static StringAtom AllowInputKey = new StringAtom("AllowInput");
        /// <summary>
        /// The field name does not echo the text it holds. To find the combo class name, search by
        /// value rather than by field name.
        /// </summary>
        public static StringAtom F21ComboClassKey = new StringAtom("SOLTEZO_Combo.SOLTEZO_Combo");
        /// <summary>
        /// Both field-type keys are the FieldTypesKey text followed by a period and one member
        /// name. For example, FieldTypesKey's text plus ".ftTextBox" gives TextBoxFieldTypeKey's
        /// text.
        /// </summary>
        public static StringAtom CheckBoxFieldTypeKey = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
        public static StringAtom TextBoxFieldTypeKey = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
        /// <summary>
        /// This key holds only the enum's qualified name with no member, so it is a strict prefix
        /// of the two field-type keys above it.
        /// </summary>
        public static StringAtom FieldTypesKey = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
        /// <summary>
        /// Each key from here through ItemMasterCommentTypeKey is the CommentTypeEnumKey text plus
        /// a period and one member name, such as ".Offer". In Vendor_Item and Item_Master the
        /// underscores are part of the stored text.
        /// </summary>
        public static StringAtom OfferCommentTypeKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
        public static StringAtom CategoryCommentTypeKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
        public static StringAtom SubCategoryCommentTypeKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
        public static StringAtom PresentationCommentTypeKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
        public static StringAtom ProductCommentTypeKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
        public static StringAtom VendorItemCommentTypeKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
        public static StringAtom VendorCommentTypeKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
        public static StringAtom ItemMasterCommentTypeKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
        /// <summary>
        /// Its text begins with the CommentTypeEnumKey prefix, like the member keys above it, and
        /// its last segment is "GetCurrentComments". It is matched as written.
        /// </summary>
        public static StringAtom GetCurrentCommentsKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
        /// <summary>
        /// The bare enum name, which is the shared prefix of every comment-type key above. It
        /// equals CommentClassKey's text followed by ".eCommentType".
        /// </summary>
        public static StringAtom CommentTypeEnumKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
        public static StringAtom LastRowKey = new StringAtom("LastRow");
        public static StringAtom LastColKey = new StringAtom("LastCol");
        /// <summary>
        /// Like the combo, popup-comment and comment class keys, this value is a two-part dotted
        /// name whose two parts are the same word.
        /// </summary>
        public static StringAtom ToolTipClassKey = new StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
        /// <summary>
        /// The lower-case "gc" inside the name is part of the stored text.
        /// </summary>
        public static StringAtom SetgcVarsKey = new StringAtom("SetgcVars");
        public static StringAtom InitializedKey = new StringAtom("Initialized");
        public static StringAtom DisplayPopupKey = new StringAtom("DisplayPopup");
        public static StringAtom YPosKey = new StringAtom("YPos");
        public static StringAtom XPosKey = new StringAtom("XPos");
        /// <summary>
        /// The field name uses "Sql", but the stored text is all capitals, "SQL".
        /// </summary>
        public static StringAtom SqlKey = new StringAtom("SQL");
        public static StringAtom FontKey = new StringAtom("Font");
        public static StringAtom CommentKey = new StringAtom("Comment");
        /// <summary>
        /// The popup-comment class name shares its opening segment text with the comment class keys
        /// only up to "SOLTEZO_". From there it continues with "PopupComment", so it is not a
        /// prefix match for them.
        /// </summary>
        public static StringAtom PopupCommentClassKey = new StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
        public static StringAtom VarsInKey = new StringAtom("VarsIn");
        public static StringAtom ClearGridKey = new StringAtom("ClearGrid");
        public static StringAtom InitializePropsKey = new StringAtom("InitializeProps");
        public static StringAtom SaveDataKey = new StringAtom("SaveData");
        public static StringAtom CheckIfDirtyKey = new StringAtom("CheckIfDirty");
        /// <summary>
        /// The stored text puts the qualifier last, "ReadData_ItemVendor", in the reverse order of
        /// the field name. It begins with the full text of ReadDataKey on the next line.
        /// </summary>
        public static StringAtom ReadItemVendorDataKey = new StringAtom("ReadData_ItemVendor");
        public static StringAtom ReadDataKey = new StringAtom("ReadData");
        /// <summary>
        /// "CommentRecords" is a prefix of the next key's text, "CommentRecordsTotal". They remain
        /// two separate atoms.
        /// </summary>
        public static StringAtom CommentRecordsKey = new StringAtom("CommentRecords");
        public static StringAtom CommentRecordsTotalKey = new StringAtom("CommentRecordsTotal");
        public static StringAtom EnabledKey = new StringAtom("Enabled");
        public static StringAtom SetBoldColumnTitlesKey = new StringAtom("SetBoldColumnTitles");
        public static StringAtom SkuIdKey = new StringAtom("SkuID");
        public static StringAtom VendorIdKey = new StringAtom("VendorID");
        public static StringAtom IsDataSavedKey = new StringAtom("IsDataSaved");
        public static StringAtom IsDataChangedKey = new StringAtom("IsDataChanged");
        public static StringAtom CommentTypeKey = new StringAtom("CommentType");
        /// <summary>
        /// The three show-button keys differ only in their middle words: Save, SaveExit and Exit.
        /// </summary>
        public static StringAtom ShowSaveButtonKey = new StringAtom("ShowSaveButton");
        public static StringAtom ShowSaveExitButtonKey = new StringAtom("ShowSaveExitButton");
        public static StringAtom ShowExitButtonKey = new StringAtom("ShowExitButton");
        public static StringAtom ShowToolBarKey = new StringAtom("ShowToolBar");
        /// <summary>
        /// The comment-type keys above extend this exact text. CommentTypeEnumKey is this value
        /// plus ".eCommentType", and each member key adds one more segment.
        /// </summary>
        public static StringAtom CommentClassKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
        public static StringAtom RefreshKey = new StringAtom("Refresh");
        /// <summary>
        /// A plain member name. It is a different atom from BorderStyleTypeKey, which holds the
        /// fully qualified Windows Forms type name, and from the three BorderStyle member keys.
        /// </summary>
        public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
        public static StringAtom BackColorKey = new StringAtom("BackColor");
        public static StringAtom TitleBarColorRightKey = new StringAtom("TitleBarColorRight");
        public static StringAtom OleColorKey = new StringAtom("OLE_COLOR");
        /// <summary>
        /// This is the only key here written in capitals with an underscore. It sits between the
        /// title-bar color keys, whose texts are mixed-case member names.
        /// </summary>
        public static StringAtom TitleBarColorLeftKey = new StringAtom("TitleBarColorLeft");
        public static StringAtom CaptionKey = new StringAtom("Caption");
        public static StringAtom ShowMinimizeKey = new StringAtom("ShowMinimize");
        public static StringAtom ShowCloseKey = new StringAtom("ShowClose");
        public static StringAtom GradientOnKey = new StringAtom("GradientOn");
        /// <summary>
        /// The class part of this name is spelled with a leading "c" ("cSOLTEZO_TitleBar"), unlike
        /// the other control class keys. It is kept exactly as written so that it still matches.
        /// </summary>
        public static StringAtom TitleBarClassKey = new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
        /// <summary>
        /// These three keys are the full names of members of the Windows Forms BorderStyle enum,
        /// and line 251 holds the name of the enum type itself. They target the new platform,
        /// whereas the SOLTEZO keys name the old controls.
        /// </summary>
        public static StringAtom Fixed3DBorderStyleKey = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom FixedSingleBorderStyleKey = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom NoneBorderStyleKey = new StringAtom("System.Windows.Forms.BorderStyle.None");
        /// <summary>
        /// This key, INHERITANCE and both ACTIVEXTOINTRINSIC keys are written entirely in capitals,
        /// unlike the mixed-case member names above.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The text starts and is split by underscores. It also writes "Vb" where
        /// VbControlExtenderKey's text writes "VB", so the two texts differ in letter case as well
        /// as in the added parts.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        /// <summary>
        /// Each BorderStyle member key above is this text followed by a period and a member name.
        /// For example, adding ".None" gives NoneBorderStyleKey's text.
        /// </summary>
        public static StringAtom BorderStyleTypeKey = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom VbControlExtenderKey = new StringAtom("VBControlExtender");
        /// <summary>
        /// The text is ActiveXToIntrinsicKey's text with "VB6" in front. The two are separate
        /// atoms, and neither field refers to the other.
        /// </summary>
        public static StringAtom Vb6ActiveXToIntrinsicKey = new StringAtom("VB6ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyStringKey = new StringAtom("");
    }
}
