/*
 * Holds process-wide static values: a block of Compound fields that start out null, and a long
 * list of StringAtom constants. The constants spell out qualified class names, dotted paths into
 * struct and enum members, bare property and method names, and a few upper-case keys. No method
 * here reads, combines or checks any of them; callers reach every member through the type name.
 * Because the type has no static constructor, the runtime may run all initializers at any point
 * before the first static field is read, but each one runs once per process. The Compound fields
 * stay null until something assigns them.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    
    
    /// <summary>
    /// Serialization covers instance fields only, and this class declares none. A serialized
    /// instance therefore carries none of the maps or atoms below, and after deserialization a
    /// reader still sees whatever values the statics hold in that process.
    /// </summary>
    [System.SerializableAttribute()]
    public class ControlMaps {
        
        /// <summary>
        /// Nothing is set here because every member is static, so an instance holds no state and
        /// creating one has no effect on the shared values.
        /// </summary>
        public ControlMaps() {
        }
        
        /// <summary>
        /// Every Compound field in this block is initialized to null, and nothing in this class
        /// assigns them. Any reader must handle null until something else stores a value. The
        /// fields are public and not readonly, so one assignment is seen by every user in the
        /// process.
        /// </summary>
        public static Compound CompoundMap1468 = null;
        
        public static Compound CompoundMap1462 = null;
        
        public static Compound CompoundMap1460 = null;
        
        public static Compound CompoundMap1458 = null;
        
        public static Compound CompoundMap1456 = null;
        
        public static Compound CompoundMap1418 = null;
        
        public static Compound CompoundMap1412 = null;
        
        public static Compound CompoundMap1410 = null;
        
        public static Compound CompoundMap1408 = null;
        
        public static Compound CompoundMap1406 = null;
        
        public static Compound CompoundMap1368 = null;
        
        public static Compound CompoundMap1366 = null;
        
        public static Compound CompoundMap1364 = null;
        
        public static Compound CompoundMap1362 = null;
        
        public static Compound CompoundMap1324 = null;
        
        /// <summary>
        /// The five-digit names in this run are distinct fields from the four-digit ones around
        /// them. Take the digits exactly as written when looking a field up.
        /// </summary>
        public static Compound CompoundMap11319 = null;
        
        public static Compound CompoundMap11313 = null;
        
        public static Compound CompoundMap11309 = null;
        
        public static Compound CompoundMap11305 = null;
        
        public static Compound CompoundMap1298 = null;
        
        public static Compound CompoundMap1296 = null;
        
        public static Compound CompoundMap1294 = null;
        
        public static Compound CompoundMap1292 = null;
        
        public static Compound CompoundMap1232 = null;
        
        public static Compound CompoundMap11229 = null;
        
        public static Compound CompoundMap11227 = null;
        
        public static Compound CompoundMap11225 = null;
        
        public static Compound CompoundMap11223 = null;
        
        public static Compound CompoundMap1066 = null;
        
        public static Compound CompoundMap1050 = null;
        
        public static Compound CompoundMap1046 = null;
        
        public static Compound CompoundMap11041 = null;
        
        public static Compound CompoundMap1036 = null;
        
        public static Compound CompoundMap11031 = null;
        
        public static Compound CompoundMap1026 = null;
        
        public static Compound CompoundMap11021 = null;
        
        public static Compound CompoundMap11015 = null;
        
        public static Compound CompoundMap1006 = null;
        
        public static Compound CompoundMap978 = null;
        
        public static Compound CompoundMap1973 = null;
        
        public static Compound CompoundMap968 = null;
        
        public static Compound CompoundMap1963 = null;
        
        public static Compound CompoundMap958 = null;
        
        public static Compound CompoundMap1953 = null;
        
        public static Compound CompoundMap948 = null;
        
        public static Compound CompoundMap1943 = null;
        
        public static Compound CompoundMap938 = null;
        
        public static Compound CompoundMap1929 = null;
        
        public static Compound CompoundMap924 = null;
        
        public static Compound CompoundMap1919 = null;
        
        public static Compound CompoundMap914 = null;
        
        public static Compound CompoundMap1909 = null;
        
        public static Compound CompoundMap904 = null;
        
        public static Compound CompoundMap1887 = null;
        
        public static Compound CompoundMap1883 = null;
        
        public static Compound CompoundMap878 = null;
        
        public static Compound CompoundMap874 = null;
        
        public static Compound CompoundMap1869 = null;
        
        public static Compound CompoundMap864 = null;
        
        public static Compound CompoundMap1855 = null;
        
        public static Compound CompoundMap850 = null;
        
        public static Compound CompoundMap1833 = null;
        
        public static Compound CompoundMap1829 = null;
        
        public static Compound CompoundMap824 = null;
        
        public static Compound CompoundMap1819 = null;
        
        public static Compound CompoundMap812 = null;
        
        public static Compound CompoundMap810 = null;
        
        public static Compound CompoundMap808 = null;
        
        public static Compound CompoundMap806 = null;
        
        public static Compound CompoundMap768 = null;
        
        public static Compound CompoundMap764 = null;
        
        public static Compound CompoundMap1759 = null;
        
        public static Compound CompoundMap1757 = null;
        
        public static Compound CompoundMap1755 = null;
        
        public static Compound CompoundMap754 = null;
        
        public static Compound CompoundMap716 = null;
        
        public static Compound CompoundMap1711 = null;
        
        public static Compound CompoundMap1705 = null;
        
        public static Compound CompoundMap1703 = null;
        
        public static Compound CompoundMap1701 = null;
        
        public static Compound CompoundMap1699 = null;
        
        public static Compound CompoundMap1661 = null;
        
        public static Compound CompoundMap656 = null;
        
        public static Compound CompoundMap1651 = null;
        
        public static Compound CompoundMap646 = null;
        
        public static Compound CompoundMap1641 = null;
        
        public static Compound CompoundMap636 = null;
        
        public static Compound CompoundMap1631 = null;
        
        public static Compound CompoundMap626 = null;
        
        public static Compound CompoundMap1621 = null;
        
        public static Compound CompoundMap1615 = null;
        
        public static Compound CompoundMap1613 = null;
        
        public static Compound CompoundMap1611 = null;
        
        public static Compound CompoundMap1609 = null;
        
        public static Compound CompoundMap1571 = null;
        
        public static Compound CompoundMap1567 = null;
        
        public static Compound CompoundMap562 = null;
        
        public static Compound CompoundMap558 = null;
        
        public static Compound CompoundMap554 = null;
        
        public static Compound CompoundMap1549 = null;
        
        public static Compound CompoundMap544 = null;
        
        public static Compound CompoundMap540 = null;
        
        public static Compound CompoundMap534 = null;
        
        public static Compound CompoundMap532 = null;
        
        public static Compound CompoundMap530 = null;
        
        public static Compound CompoundMap528 = null;
        
        public static Compound CompoundMap490 = null;
        
        public static Compound CompoundMap1485 = null;
        
        public static Compound CompoundMap1479 = null;
        
        public static Compound CompoundMap1473 = null;
        
        public static Compound CompoundMap468 = null;
        
        public static Compound CompoundMap1463 = null;
        
        public static Compound CompoundMap458 = null;
        
        public static Compound CompoundMap1453 = null;
        
        public static Compound CompoundMap1449 = null;
        
        public static Compound CompoundMap442 = null;
        
        public static Compound CompoundMap440 = null;
        
        public static Compound CompoundMap438 = null;
        
        public static Compound CompoundMap436 = null;
        
        public static Compound CompoundMap1363 = null;
        
        public static Compound CompoundMap1357 = null;
        
        public static Compound CompoundMap352 = null;
        
        public static Compound CompoundMap1347 = null;
        
        public static Compound CompoundMap342 = null;
        
        public static Compound CompoundMap1337 = null;
        
        public static Compound CompoundMap332 = null;
        
        public static Compound CompoundMap326 = null;
        
        public static Compound CompoundMap1321 = null;
        
        public static Compound CompoundMap316 = null;
        
        public static Compound CompoundMap1311 = null;
        
        public static Compound CompoundMap306 = null;
        
        public static Compound CompoundMap1301 = null;
        
        public static Compound CompoundMap296 = null;
        
        public static Compound CompoundMap1291 = null;
        
        public static Compound CompoundMap286 = null;
        
        public static Compound CompoundMap1281 = null;
        
        public static Compound CompoundMap276 = null;
        
        public static Compound CompoundMap1271 = null;
        
        public static Compound CompoundMap266 = null;
        
        public static Compound CompoundMap1259 = null;
        
        public static Compound CompoundMap1257 = null;
        
        public static Compound CompoundMap1255 = null;
        
        public static Compound CompoundMap1253 = null;
        
        public static Compound CompoundMap178 = null;
        
        public static Compound CompoundMap172 = null;
        
        public static Compound CompoundMap1159 = null;
        
        public static Compound CompoundMap1153 = null;
        
        public static Compound CompoundMap148 = null;
        
        public static Compound CompoundMap1143 = null;
        
        public static Compound CompoundMap138 = null;
        
        public static Compound CompoundMap1131 = null;
        
        public static Compound CompoundMap1129 = null;
        
        public static Compound CompoundMap1127 = null;
        
        public static Compound CompoundMap1125 = null;
        
        public static Compound CompoundMap169 = null;
        
        public static Compound CompoundMap64 = null;
        
        public static Compound CompoundMap159 = null;
        
        public static Compound CompoundMap153 = null;
        
        public static Compound CompoundMap50 = null;
        
        public static Compound CompoundMap46 = null;
        
        /// <summary>
        /// This is the last Compound field. From here on every field is a StringAtom built eagerly
        /// from a literal, so none of them starts out null.
        /// </summary>
        public static Compound CompoundMap143 = null;
        
        /// <summary>
        /// This path and the one two lines down begin with the SOLTEZO_SearchCtl segments, while
        /// the struct paths that follow them begin with SOLTEZO_Search. Each path has to be kept as
        /// written, since nothing here converts one form into the other.
        /// </summary>
        public static StringAtom SearchCtlFieldCaptionPath = new StringAtom("SOLTEZO_SearchCtl.SOLTEZO_SearchCtl.FIELDSTRUCT.Caption");
        
        /// <summary>
        /// This names the field struct as a whole, without a member. The Caption path above instead
        /// names one member inside a struct of the same name.
        /// </summary>
        public static StringAtom SearchFieldStructPath = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDSTRUCT");
        
        public static StringAtom SearchCtlButtonCaptionPath = new StringAtom("SOLTEZO_SearchCtl.SOLTEZO_SearchCtl.BUTTONSTRUCT.Caption");
        
        /// <summary>
        /// This pairs with SearchFieldStructPath: it has the same three-segment shape, with
        /// BUTTONSTRUCT in place of FIELDSTRUCT.
        /// </summary>
        public static StringAtom SearchButtonStructPath = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.BUTTONSTRUCT");
        
        /// <summary>
        /// Like most class names in this list, this repeats its first segment as the second, in the
        /// form Library.Class.
        /// </summary>
        public static StringAtom FlexGroupClassName = new StringAtom("SOLTEZO_FlexGroup.SOLTEZO_FlexGroup");
        
        /// <summary>
        /// CellValue and CellText are separate atoms that differ only in their last word. Mixing
        /// them up would yield the other member name without any error.
        /// </summary>
        public static StringAtom CellValueProperty = new StringAtom("CellValue");
        
        public static StringAtom CellTextProperty = new StringAtom("CellText");
        
        /// <summary>
        /// This holds a type name, not a member name, so it sits apart from the property and method
        /// atoms that follow.
        /// </summary>
        public static StringAtom StringTypeName = new StringAtom("String");
        
        /// <summary>
        /// This one and ComboColumnsClassName further down share the SOLTEZO_Combo library. Unlike
        /// the repeated Library.Class form, their class segments differ from it, and they differ
        /// from each other only by a trailing s.
        /// </summary>
        public static StringAtom ComboColumnClassName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Column");
        
        public static StringAtom ItemMember = new StringAtom("Item");
        
        /// <summary>
        /// This is one of several upper-case values, along with TYPEMAPS, INHERITANCE and the two
        /// ActiveX keys near the end. They differ from the mixed-case member names around them, so
        /// a case-sensitive comparison must use them exactly as written.
        /// </summary>
        public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");
        
        public static StringAtom ComboColumnsClassName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Columns");
        
        /// <summary>
        /// Unlike every other property name in this list, this value keeps a leading dot. Anything
        /// compared against it or joined onto it has to account for that dot.
        /// </summary>
        public static StringAtom DataModeProperty = new StringAtom(".DataMode");
        
        /// <summary>
        /// The atoms from here through GetBookmark hold bare method names with no class prefix.
        /// Which control a name belongs to is decided wherever the atom is used.
        /// </summary>
        public static StringAtom FocusMethod = new StringAtom("Focus");
        
        public static StringAtom RemoveAllMethod = new StringAtom("RemoveAll");
        
        public static StringAtom MoveFirstMethod = new StringAtom("MoveFirst");
        
        public static StringAtom SetBoundsMethod = new StringAtom("SetBounds");
        
        public static StringAtom IsItemInListMethod = new StringAtom("IsItemInList");
        
        public static StringAtom GetBookmarkMethod = new StringAtom("GetBookmark");
        
        /// <summary>
        /// Columns here and Cols further down are separate atoms. Neither is shorthand for the
        /// other, and each yields only its own spelling.
        /// </summary>
        public static StringAtom ColumnsProperty = new StringAtom("Columns");
        
        public static StringAtom AddItemMethod = new StringAtom("AddItem");
        
        public static StringAtom WidthProperty = new StringAtom("Width");
        
        public static StringAtom VisibleProperty = new StringAtom("Visible");
        
        public static StringAtom TopProperty = new StringAtom("Top");
        
        public static StringAtom TextProperty = new StringAtom("Text");
        
        public static StringAtom TabStopProperty = new StringAtom("TabStop");
        
        public static StringAtom TabIndexProperty = new StringAtom("TabIndex");
        
        public static StringAtom SelTextProperty = new StringAtom("SelText");
        
        public static StringAtom SelStartProperty = new StringAtom("SelStart");
        
        public static StringAtom SelLengthProperty = new StringAtom("SelLength");
        
        public static StringAtom RowsProperty = new StringAtom("Rows");
        
        public static StringAtom ParentProperty = new StringAtom("Parent");
        
        /// <summary>
        /// The atoms through AllowInput hold bare property names with no class prefix. They run in
        /// roughly reverse alphabetical order, so a new name can be slotted in by spelling.
        /// </summary>
        public static StringAtom MaxDropDownItemsProperty = new StringAtom("MaxDropDownItems");
        
        public static StringAtom ListWidthAutoSizeProperty = new StringAtom("ListWidthAutoSize");
        
        public static StringAtom ListAutoValidateProperty = new StringAtom("ListAutoValidate");
        
        public static StringAtom LeftProperty = new StringAtom("Left");
        
        public static StringAtom HeightProperty = new StringAtom("Height");
        
        /// <summary>
        /// The color atoms come in Odd and Even pairs alongside the plain ForeColor and BackColor
        /// names. Each pair is two separate atoms.
        /// </summary>
        public static StringAtom ForeColorOddProperty = new StringAtom("ForeColorOdd");
        
        public static StringAtom ForeColorEvenProperty = new StringAtom("ForeColorEven");
        
        public static StringAtom ForeColorProperty = new StringAtom("ForeColor");
        
        public static StringAtom FieldSeparatorProperty = new StringAtom("FieldSeparator");
        
        public static StringAtom DroppedDownProperty = new StringAtom("DroppedDown");
        
        public static StringAtom DataFieldListProperty = new StringAtom("DataFieldList");
        
        public static StringAtom ColumnHeadersProperty = new StringAtom("ColumnHeaders");
        
        public static StringAtom ColsProperty = new StringAtom("Cols");
        
        public static StringAtom CausesValidationProperty = new StringAtom("CausesValidation");
        
        public static StringAtom BookmarkProperty = new StringAtom("Bookmark");
        
        public static StringAtom BackColorOddProperty = new StringAtom("BackColorOdd");
        
        public static StringAtom BackColorEvenProperty = new StringAtom("BackColorEven");
        
        public static StringAtom AutoRestoreProperty = new StringAtom("AutoRestore");
        
        public static StringAtom AllowNullProperty = new StringAtom("AllowNull");
        
        public static StringAtom AllowInputProperty = new StringAtom("AllowInput");
        
        /// <summary>
        /// This is the Combo control's class name in the repeated Library.Class form. It differs
        /// from the Column and Columns names above, which use other class segments.
        /// </summary>
        public static StringAtom ComboClassName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Combo");
        
        /// <summary>
        /// This value is FieldTypesName plus one more segment. For example,
        /// "SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES" joined with ".ftCheckBox" gives exactly this
        /// string.
        /// </summary>
        public static StringAtom CheckBoxFieldTypeName = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
        
        /// <summary>
        /// Built the same way as the checkbox path, with ".ftTextBox" as the final segment.
        /// </summary>
        public static StringAtom TextBoxFieldTypeName = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
        
        public static StringAtom FieldTypesName = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
        
        /// <summary>
        /// Each eCommentType atom from here down is CommentTypeName followed by a dot and one
        /// member. For example, "SOLTEZO_Comment.SOLTEZO_Comment.eCommentType" plus ".Offer" gives
        /// this value. Member spellings such as Vendor_Item and Item_Master keep their underscores.
        /// </summary>
        public static StringAtom CommentTypeOffer = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
        
        public static StringAtom CommentTypeCategory = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
        
        public static StringAtom CommentTypeSubCategory = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
        
        public static StringAtom CommentTypePresentation = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
        
        public static StringAtom CommentTypeProduct = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
        
        public static StringAtom CommentTypeVendorItem = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
        
        public static StringAtom CommentTypeVendor = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
        
        public static StringAtom CommentTypeItemMaster = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
        
        public static StringAtom GetCurrentCommentsMethod = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
        
        /// <summary>
        /// This is the common prefix of the eCommentType member paths above, and it is itself
        /// CommentClassName with ".eCommentType" appended.
        /// </summary>
        public static StringAtom CommentTypeName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
        
        /// <summary>
        /// LastRow and LastCol are two separate atoms, and the same holds for the Rows and Cols
        /// pair above.
        /// </summary>
        public static StringAtom LastRowProperty = new StringAtom("LastRow");
        
        public static StringAtom LastColProperty = new StringAtom("LastCol");
        
        /// <summary>
        /// This is another Library.Class name with a repeated segment, like the PopupComment and
        /// Comment class names below.
        /// </summary>
        public static StringAtom ToolTipClassName = new StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
        
        /// <summary>
        /// The value is written SetgcVars, with a lower-case g and c, while the field name uses
        /// GcVars. A comparison uses the value, so the lower-case spelling is what matches.
        /// </summary>
        public static StringAtom SetGcVarsMethod = new StringAtom("SetgcVars");
        
        public static StringAtom InitializedProperty = new StringAtom("Initialized");
        
        public static StringAtom DisplayPopupProperty = new StringAtom("DisplayPopup");
        
        /// <summary>
        /// YPos and XPos are separate atoms and appear here in that order. Neither one is built
        /// from the other.
        /// </summary>
        public static StringAtom YPosProperty = new StringAtom("YPos");
        
        public static StringAtom XPosProperty = new StringAtom("XPos");
        
        /// <summary>
        /// The value is written SQL in capitals, unlike the mixed-case field name. Only the
        /// upper-case spelling matches in a case-sensitive comparison.
        /// </summary>
        public static StringAtom SqlProperty = new StringAtom("SQL");
        
        public static StringAtom FontProperty = new StringAtom("Font");
        
        public static StringAtom CommentProperty = new StringAtom("Comment");
        
        public static StringAtom PopupCommentClassName = new StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
        
        public static StringAtom VarsInProperty = new StringAtom("VarsIn");
        
        public static StringAtom ClearGridMethod = new StringAtom("ClearGrid");
        
        public static StringAtom InitializePropsMethod = new StringAtom("InitializeProps");
        
        public static StringAtom SaveDataMethod = new StringAtom("SaveData");
        
        public static StringAtom CheckIfDirtyMethod = new StringAtom("CheckIfDirty");
        
        /// <summary>
        /// This value keeps the underscore in ReadData_ItemVendor. ReadData, on the next atom, is a
        /// separate name and not a prefix that anything here appends to.
        /// </summary>
        public static StringAtom ReadDataItemVendorMethod = new StringAtom("ReadData_ItemVendor");
        
        public static StringAtom ReadDataMethod = new StringAtom("ReadData");
        
        /// <summary>
        /// CommentRecords and CommentRecordsTotal share a prefix. A prefix match on the shorter
        /// name would also hit the longer one, so comparisons need the full string.
        /// </summary>
        public static StringAtom CommentRecordsProperty = new StringAtom("CommentRecords");
        
        public static StringAtom CommentRecordsTotalProperty = new StringAtom("CommentRecordsTotal");

        public static StringAtom EnabledProperty = new StringAtom("Enabled");
        
        public static StringAtom SetBoldColumnTitlesMethod = new StringAtom("SetBoldColumnTitles");
        
        /// <summary>
        /// The values end in a capital D, as in SkuID and VendorID, while the field names use Id.
        /// Only the value's spelling counts in a comparison.
        /// </summary>
        public static StringAtom SkuIdProperty = new StringAtom("SkuID");
        
        public static StringAtom VendorIdProperty = new StringAtom("VendorID");
        
        public static StringAtom IsDataSavedProperty = new StringAtom("IsDataSaved");
        
        public static StringAtom IsDataChangedProperty = new StringAtom("IsDataChanged");
        
        public static StringAtom CommentTypeProperty = new StringAtom("CommentType");
        
        public static StringAtom ShowSaveButtonProperty = new StringAtom("ShowSaveButton");
        
        public static StringAtom ShowSaveExitButtonProperty = new StringAtom("ShowSaveExitButton");
        
        public static StringAtom ShowExitButtonProperty = new StringAtom("ShowExitButton");
        
        public static StringAtom ShowToolBarProperty = new StringAtom("ShowToolBar");
        
        /// <summary>
        /// This value is also the leading part of every eCommentType path above. Changing it alone
        /// would leave those paths pointing at the old class name.
        /// </summary>
        public static StringAtom CommentClassName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
        
        public static StringAtom RefreshMethod = new StringAtom("Refresh");
        
        /// <summary>
        /// BorderStyle appears three ways in this list. This atom holds the bare property name,
        /// BorderStyleTypeName holds the Windows Forms enum type, and three atoms hold that enum's
        /// fully qualified members.
        /// </summary>
        public static StringAtom BorderStyleProperty = new StringAtom("BorderStyle");
        
        public static StringAtom BackColorProperty = new StringAtom("BackColor");
        
        public static StringAtom TitleBarColorRightProperty = new StringAtom("TitleBarColorRight");
        
        /// <summary>
        /// OLE_COLOR is the COM and Visual Basic 6 color type name. It sits beside the title bar
        /// color property names but is held as its own atom.
        /// </summary>
        public static StringAtom OleColorTypeName = new StringAtom("OLE_COLOR");
        
        public static StringAtom TitleBarColorLeftProperty = new StringAtom("TitleBarColorLeft");
        
        public static StringAtom CaptionProperty = new StringAtom("Caption");
        
        public static StringAtom ShowMinimizeProperty = new StringAtom("ShowMinimize");
        
        public static StringAtom ShowCloseProperty = new StringAtom("ShowClose");
        
        public static StringAtom GradientOnProperty = new StringAtom("GradientOn");
        
        /// <summary>
        /// The class segment here is cSOLTEZO_TitleBar, with a leading c, while the library
        /// segment has none. Both have to stay as written to match the control.
        /// </summary>
        public static StringAtom TitleBarClassName = new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
        
        /// <summary>
        /// Together with FixedSingle and None below, these are the three members of the Windows
        /// Forms BorderStyle enum. Each one is BorderStyleTypeName plus a dot and the member name.
        /// </summary>
        public static StringAtom FixedThreeDBorderStyleName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        
        public static StringAtom FixedSingleBorderStyleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        
        public static StringAtom NoneBorderStyleName = new StringAtom("System.Windows.Forms.BorderStyle.None");
        
        /// <summary>
        /// This is another upper-case value, in the same style as DEFAULTPROPERTIES above.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        
        /// <summary>
        /// The value begins with an underscore and adds an _Intrinsic suffix to VbControlExtender.
        /// It is a separate string from VbControlExtenderName, which uses the VBControlExtender
        /// spelling with a capital B.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        
        /// <summary>
        /// This holds only the enum type, with no member segment. The three BorderStyle member
        /// atoms above each extend this exact string by one segment.
        /// </summary>
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// VBControlExtender is the Visual Basic 6 type name for an extender object that wraps a
        /// control. Here it is held as a bare name with no library prefix.
        /// </summary>
        public static StringAtom VbControlExtenderName = new StringAtom("VBControlExtender");
        
        /// <summary>
        /// This differs from ActiveXToIntrinsicKey only by its VB6 prefix. The two are separate
        /// keys, so one never matches the other.
        /// </summary>
        public static StringAtom Vb6ActiveXToIntrinsicKey = new StringAtom("VB6ACTIVEXTOINTRINSIC");
        
        public static StringAtom EmptyAtom = new StringAtom("");
    }
}
