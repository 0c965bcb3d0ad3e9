/*
 * Declares one serializable class with no methods, holding a fixed vocabulary of StringAtom values
 * and a block of Compound slots as public static fields. Each atom is built once by its field
 * initializer, before the first access to a static field of the class, and every reader then
 * shares that same instance. The atom texts come in a few shapes: all-capital keys, Windows Forms
 * border-style type and member names, "Library.Class" control identifiers, enum member paths under
 * those identifiers, and plain dotless member names. The Compound fields have no initializer, so
 * each holds null until some code assigns it. No field is readonly, so an assignment from any code
 * changes the value that every later reader sees.
 */
namespace Zenletia.VBUpgrade.Maps.FormControlMappings {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// Static fields are not part of an instance's serialized state, so serializing a VbControlMaps
    /// object carries none of these atoms or compounds. The process that loads the type gets its
    /// values from the initializers below.
    /// </summary>
    [System.Serializable()]
    public class VbControlMaps
    {
        /// <summary>
        /// One shared atom with zero-length text, so callers can reuse it without building a new
        /// atom each time.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
        
        /// <summary>
        /// Written entirely in capitals, like VB6ACTIVEXTOINTRINSIC, INHERITANCE, TYPEMAPS and
        /// DEFAULTPROPERTIES further down. Most other atoms keep the mixed case of the member or
        /// type name they hold.
        /// </summary>
        public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// The quoted text spells "VBControlExtender" with a capital VB, while the field name uses
        /// Vb. Anything that compares atoms sees the quoted text, never the field name.
        /// </summary>
        public static StringAtom VbControlExtender = new StringAtom("VBControlExtender");
        
        /// <summary>
        /// A separate atom from ActiveXToIntrinsic whose text adds the VB6 prefix. Neither
        /// initializer refers to the other, so changing one leaves the other as it is.
        /// </summary>
        public static StringAtom Vb6ActiveXToIntrinsic = new StringAtom("VB6ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// The fully qualified Windows Forms type name. Each of the three BorderStyle member atoms
        /// below is this same text plus one more dot-separated segment, for example
        /// "System.Windows.Forms.BorderStyle" plus ".None".
        /// </summary>
        public static StringAtom BorderStyleType = new StringAtom("System.Windows.Forms.BorderStyle");
        
        public static StringAtom Inheritance = new StringAtom("INHERITANCE");
        
        /// <summary>
        /// The only atom here whose text starts with an underscore. Its two name parts are joined
        /// by another underscore rather than a dot.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
        
        /// <summary>
        /// This atom and the two after it repeat the BorderStyleType text as separate string
        /// literals instead of building on that field. If the type name changes, all three need the
        /// same edit.
        /// </summary>
        public static StringAtom BorderStyleNone = new StringAtom("System.Windows.Forms.BorderStyle.None");
        
        public static StringAtom BorderStyleFixedSingle = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        
        public static StringAtom BorderStyleFixed3D = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        
        /// <summary>
        /// Control identifiers take the form "Library.Class", for example
        /// "SOLTEZO_TitleBar.cSOLTEZO_TitleBar". The class part differs per control and is not
        /// always the library name repeated, as the title bar's leading "c" shows.
        /// </summary>
        public static StringAtom F21TitleBarName = new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
        
        /// <summary>
        /// From GradientOn to Refresh the atoms are plain member names with no dots, placed after
        /// the title-bar identifier above. No initializer refers to another field, so reordering
        /// these declarations changes no value.
        /// </summary>
        public static StringAtom GradientOn = new StringAtom("GradientOn");
        
        public static StringAtom ShowClose = new StringAtom("ShowClose");
        
        public static StringAtom ShowMinimize = new StringAtom("ShowMinimize");
        
        public static StringAtom Caption = new StringAtom("Caption");
        
        /// <summary>
        /// Holds a type name in capitals with an underscore, among mixed-case member names. The
        /// field name OleColor does not match that spelling, and only the quoted text counts.
        /// </summary>
        public static StringAtom OleColor = new StringAtom("OLE_COLOR");
        
        public static StringAtom TitleBarColorLeft = new StringAtom("TitleBarColorLeft");
        
        public static StringAtom TitleBarColorRight = new StringAtom("TitleBarColorRight");
        
        public static StringAtom BackColor = new StringAtom("BackColor");
        
        /// <summary>
        /// A bare member name, unlike BorderStyleType, which holds the full Windows Forms type
        /// path. Both texts end in BorderStyle but are not equal, so the two atoms never stand for
        /// each other.
        /// </summary>
        public static StringAtom BorderStyle = new StringAtom("BorderStyle");
        
        public static StringAtom Refresh = new StringAtom("Refresh");
        
        /// <summary>
        /// A second "Library.Class" control identifier, where the class part repeats the library
        /// part exactly. The dotless names from ShowToolBar to VarsIn follow it.
        /// </summary>
        public static StringAtom F21CommentFormName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
        
        public static StringAtom ShowToolBar = new StringAtom("ShowToolBar");
        
        public static StringAtom ShowExitButton = new StringAtom("ShowExitButton");
        
        public static StringAtom ShowSaveExitButton = new StringAtom("ShowSaveExitButton");
        
        public static StringAtom ShowSaveButton = new StringAtom("ShowSaveButton");
        
        public static StringAtom CommentType = new StringAtom("CommentType");
        
        public static StringAtom IsDataChanged = new StringAtom("IsDataChanged");
        
        public static StringAtom IsDataSaved = new StringAtom("IsDataSaved");
        
        /// <summary>
        /// VendorID and SkuID end in capital ID in their text, while the field names VendorId and
        /// SkuId do not. Keep the quoted spelling when matching against these atoms.
        /// </summary>
        public static StringAtom VendorId = new StringAtom("VendorID");
        
        public static StringAtom SkuId = new StringAtom("SkuID");
        
        public static StringAtom SetBoldColumnTitles = new StringAtom("SetBoldColumnTitles");
        
        public static StringAtom Enabled = new StringAtom("Enabled");
        
        public static StringAtom CommentRecordsTotal = new StringAtom("CommentRecordsTotal");
        
        public static StringAtom CommentRecords = new StringAtom("CommentRecords");
        
        public static StringAtom ReadData = new StringAtom("ReadData");
        
        /// <summary>
        /// The text starts with the ReadData text and adds an underscore and a suffix. These are
        /// two distinct atoms with different text.
        /// </summary>
        public static StringAtom ReadDataItemVendor = new StringAtom("ReadData_ItemVendor");
        
        public static StringAtom CheckIfDirty = new StringAtom("CheckIfDirty");
        
        public static StringAtom SaveData = new StringAtom("SaveData");
        
        public static StringAtom InitializeProps = new StringAtom("InitializeProps");
        
        public static StringAtom ClearGrid = new StringAtom("ClearGrid");
        
        public static StringAtom VarsIn = new StringAtom("VarsIn");
        
        /// <summary>
        /// Another "Library.Class" identifier, with the class part equal to the library part. The
        /// dotless names from Comment through SetgcVars follow it.
        /// </summary>
        public static StringAtom F21PopupCommentName = new StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
        
        public static StringAtom Comment = new StringAtom("Comment");
        
        public static StringAtom Font = new StringAtom("Font");
        
        /// <summary>
        /// The quoted text is all capitals, although the field name is Sql.
        /// </summary>
        public static StringAtom Sql = new StringAtom("SQL");
        
        public static StringAtom XPos = new StringAtom("XPos");
        
        public static StringAtom YPos = new StringAtom("YPos");
        
        public static StringAtom DisplayPopup = new StringAtom("DisplayPopup");
        
        public static StringAtom Initialized = new StringAtom("Initialized");
        
        /// <summary>
        /// The text keeps a lowercase "gc" in "SetgcVars", while the field name SetGcVars
        /// capitalises it. The atom holds the quoted form.
        /// </summary>
        public static StringAtom SetGcVars = new StringAtom("SetgcVars");
        
        /// <summary>
        /// A tool-tip control identifier in "Library.Class" form. LastCol and LastRow follow it.
        /// </summary>
        public static StringAtom F21ToolTipName = new StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
        
        public static StringAtom LastCol = new StringAtom("LastCol");
        
        public static StringAtom LastRow = new StringAtom("LastRow");
        
        /// <summary>
        /// An enum path of three dot-separated parts: the comment control's identifier plus
        /// ".eCommentType". Each of the next nine atoms adds a fourth part. For example, adding
        /// ".Vendor" gives the path held by F21CommentVendorType.
        /// </summary>
        public static StringAtom F21CommentTypeEnum = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
        
        /// <summary>
        /// Sits one segment under the eCommentType path, just like the enum members that follow.
        /// From the text's shape alone, it cannot be told apart from them.
        /// </summary>
        public static StringAtom F21CommentGetCurrentComments = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
        
        /// <summary>
        /// Item_Master and Vendor_Item, below, use an underscore inside the last segment, while the
        /// other members are single words. All eight member texts share the same three-part prefix.
        /// </summary>
        public static StringAtom F21CommentItemMasterType = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
        
        public static StringAtom F21CommentVendorType = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
        
        public static StringAtom F21CommentVendorItemType = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
        
        public static StringAtom F21CommentProductType = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
        
        public static StringAtom F21CommentPresentationType = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
        
        public static StringAtom F21CommentSubCategoryType = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
        
        public static StringAtom F21CommentCategoryType = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
        
        public static StringAtom F21CommentOfferType = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
        
        /// <summary>
        /// A three-part path ending in FIELDTYPES. The two atoms after it add ".ftCheckBox" and
        /// ".ftTextBox" as a fourth part, following the same pattern as the eCommentType members.
        /// </summary>
        public static StringAtom F21SearchFieldTypes = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
        
        public static StringAtom F21SearchCheckBoxFieldType = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
        
        public static StringAtom F21SearchTextBoxFieldType = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
        
        /// <summary>
        /// A combo control identifier. From AllowInput down to Width, the dotless names are in
        /// alphabetical order of their text. Nothing depends on that order, because no initializer
        /// reads another field.
        /// </summary>
        public static StringAtom F21ComboName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Combo");
        
        public static StringAtom AllowInput = new StringAtom("AllowInput");
        
        public static StringAtom AllowNull = new StringAtom("AllowNull");
        
        public static StringAtom AutoRestore = new StringAtom("AutoRestore");
        
        public static StringAtom BackColorEven = new StringAtom("BackColorEven");
        
        public static StringAtom BackColorOdd = new StringAtom("BackColorOdd");
        
        public static StringAtom Bookmark = new StringAtom("Bookmark");
        
        public static StringAtom CausesValidation = new StringAtom("CausesValidation");
        
        public static StringAtom Cols = new StringAtom("Cols");
        
        public static StringAtom ColumnHeaders = new StringAtom("ColumnHeaders");
        
        public static StringAtom DataFieldList = new StringAtom("DataFieldList");
        
        public static StringAtom DroppedDown = new StringAtom("DroppedDown");
        
        public static StringAtom FieldSeparator = new StringAtom("FieldSeparator");
        
        public static StringAtom ForeColor = new StringAtom("ForeColor");
        
        public static StringAtom ForeColorEven = new StringAtom("ForeColorEven");
        
        public static StringAtom ForeColorOdd = new StringAtom("ForeColorOdd");
        
        /// <summary>
        /// Height, Left, Top and Width hold the plain position and size names. XPos and YPos,
        /// declared earlier, are separate atoms with different text.
        /// </summary>
        public static StringAtom Height = new StringAtom("Height");
        
        public static StringAtom Left = new StringAtom("Left");
        
        public static StringAtom ListAutoValidate = new StringAtom("ListAutoValidate");
        
        public static StringAtom ListWidthAutoSize = new StringAtom("ListWidthAutoSize");
        
        public static StringAtom MaxDropDownItems = new StringAtom("MaxDropDownItems");
        
        public static StringAtom Parent = new StringAtom("Parent");
        
        public static StringAtom Rows = new StringAtom("Rows");
        
        public static StringAtom SelLength = new StringAtom("SelLength");
        
        public static StringAtom SelStart = new StringAtom("SelStart");
        
        public static StringAtom SelText = new StringAtom("SelText");
        
        public static StringAtom TabIndex = new StringAtom("TabIndex");
        
        public static StringAtom TabStop = new StringAtom("TabStop");
        
        public static StringAtom Text = new StringAtom("Text");
        
        public static StringAtom Top = new StringAtom("Top");
        
        public static StringAtom Visible = new StringAtom("Visible");
        
        public static StringAtom Width = new StringAtom("Width");
        
        /// <summary>
        /// Between AddItem and Focus the names are not in alphabetical order; for example,
        /// SetBounds comes before RemoveAll. Lookups use the atom values, so declaration order has
        /// no effect on them.
        /// </summary>
        public static StringAtom AddItem = new StringAtom("AddItem");
        
        public static StringAtom Columns = new StringAtom("Columns");
        
        public static StringAtom GetBookmark = new StringAtom("GetBookmark");
        
        public static StringAtom IsItemInList = new StringAtom("IsItemInList");
        
        public static StringAtom MoveFirst = new StringAtom("MoveFirst");
        
        public static StringAtom SetBounds = new StringAtom("SetBounds");
        
        public static StringAtom RemoveAll = new StringAtom("RemoveAll");
        
        public static StringAtom Focus = new StringAtom("Focus");
        
        /// <summary>
        /// The only atom whose text begins with a dot. It holds a trailing segment rather than a
        /// complete name.
        /// </summary>
        public static StringAtom DataModeSuffix = new StringAtom(".DataMode");
        
        /// <summary>
        /// The class part here, SOLTEZO_Columns, differs from the library part SOLTEZO_Combo. The
        /// singular SOLTEZO_Column further down is a separate atom one letter shorter, so the two
        /// are easy to swap by mistake.
        /// </summary>
        public static StringAtom F21ComboColumnsName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Columns");
        
        /// <summary>
        /// An all-capital key, like TypeMaps and Inheritance above, declared between a combo
        /// identifier and the Item name.
        /// </summary>
        public static StringAtom DefaultProperties = new StringAtom("DEFAULTPROPERTIES");
        
        public static StringAtom Item = new StringAtom("Item");
        
        /// <summary>
        /// The singular column identifier, which shares the SOLTEZO_Combo library part with the
        /// columns identifier above but has a different class part.
        /// </summary>
        public static StringAtom F21ComboColumnName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Column");
        
        /// <summary>
        /// Inside this class, the simple name String binds to this field, not to System.String from
        /// the using directive, because class members are found first. Code in this class that
        /// needs the type must write string or System.String.
        /// </summary>
        public static StringAtom String = new StringAtom("String");
        
        public static StringAtom CellText = new StringAtom("CellText");
        
        public static StringAtom CellValue = new StringAtom("CellValue");
        
        /// <summary>
        /// The last "Library.Class" identifier. Its class part repeats the library part, so it
        /// follows the same pattern as the comment and popup identifiers.
        /// </summary>
        public static StringAtom F21FlexGroupName = new StringAtom("SOLTEZO_FlexGroup.SOLTEZO_FlexGroup");
        
        /// <summary>
        /// From here to the end, each Compound field has no initializer and holds null until
        /// assigned. Any read that comes before an assignment yields null, so code must assign a
        /// slot before it reads that slot.
        /// </summary>
        public static Compound CompoundMapping143;
        
        public static Compound CompoundMapping46;
        
        public static Compound CompoundMapping50;
        
        public static Compound CompoundMapping153;
        
        public static Compound CompoundMapping159;
        
        public static Compound CompoundMapping64;
        
        public static Compound CompoundMapping169;
        
        public static Compound CompoundMapping1125;
        
        public static Compound CompoundMapping1127;
        
        public static Compound CompoundMapping1129;
        
        public static Compound CompoundMapping1131;
        
        public static Compound CompoundMapping138;
        
        public static Compound CompoundMapping1143;
        
        public static Compound CompoundMapping148;
        
        public static Compound CompoundMapping1153;
        
        public static Compound CompoundMapping1159;
        
        public static Compound CompoundMapping172;
        
        public static Compound CompoundMapping178;
        
        public static Compound CompoundMapping1253;
        
        public static Compound CompoundMapping1255;
        
        public static Compound CompoundMapping1257;
        
        public static Compound CompoundMapping1259;
        
        public static Compound CompoundMapping266;
        
        public static Compound CompoundMapping1271;
        
        public static Compound CompoundMapping276;
        
        public static Compound CompoundMapping1281;
        
        public static Compound CompoundMapping286;
        
        public static Compound CompoundMapping1291;
        
        public static Compound CompoundMapping296;
        
        public static Compound CompoundMapping1301;
        
        public static Compound CompoundMapping306;
        
        public static Compound CompoundMapping1311;
        
        public static Compound CompoundMapping316;
        
        public static Compound CompoundMapping1321;
        
        public static Compound CompoundMapping326;
        
        public static Compound CompoundMapping332;
        
        public static Compound CompoundMapping1337;
        
        public static Compound CompoundMapping342;
        
        public static Compound CompoundMapping1347;
        
        public static Compound CompoundMapping352;
        
        public static Compound CompoundMapping1357;
        
        public static Compound CompoundMapping1363;
        
        /// <summary>
        /// The numeric suffixes are not in ascending order; for example, 1363 is followed by 436.
        /// Each slot is independent, and its position in this list does not link it to any
        /// neighbour.
        /// </summary>
        public static Compound CompoundMapping436;
        
        public static Compound CompoundMapping438;
        
        public static Compound CompoundMapping440;
        
        public static Compound CompoundMapping442;
        
        public static Compound CompoundMapping1449;
        
        public static Compound CompoundMapping1453;
        
        public static Compound CompoundMapping458;
        
        public static Compound CompoundMapping1463;
        
        public static Compound CompoundMapping468;
        
        public static Compound CompoundMapping1473;
        
        public static Compound CompoundMapping1479;
        
        public static Compound CompoundMapping1485;
        
        public static Compound CompoundMapping490;
        
        public static Compound CompoundMapping528;
        
        public static Compound CompoundMapping530;
        
        public static Compound CompoundMapping532;
        
        public static Compound CompoundMapping534;
        
        public static Compound CompoundMapping540;
        
        public static Compound CompoundMapping544;
        
        public static Compound CompoundMapping1549;
        
        public static Compound CompoundMapping554;
        
        public static Compound CompoundMapping558;
        
        public static Compound CompoundMapping562;
        
        public static Compound CompoundMapping1567;
        
        public static Compound CompoundMapping1571;
        
        public static Compound CompoundMapping1609;
        
        public static Compound CompoundMapping1611;
        
        public static Compound CompoundMapping1613;
        
        public static Compound CompoundMapping1615;
        
        public static Compound CompoundMapping1621;
        
        public static Compound CompoundMapping626;
        
        public static Compound CompoundMapping1631;
        
        public static Compound CompoundMapping636;
        
        public static Compound CompoundMapping1641;
        
        public static Compound CompoundMapping646;
        
        public static Compound CompoundMapping1651;
        
        public static Compound CompoundMapping656;
        
        public static Compound CompoundMapping1661;
        
        public static Compound CompoundMapping1699;
        
        public static Compound CompoundMapping1701;
        
        public static Compound CompoundMapping1703;
        
        public static Compound CompoundMapping1705;
        
        public static Compound CompoundMapping1711;
        
        public static Compound CompoundMapping716;
        
        public static Compound CompoundMapping754;
        
        public static Compound CompoundMapping1755;
        
        public static Compound CompoundMapping1757;
        
        public static Compound CompoundMapping1759;
        
        public static Compound CompoundMapping764;
        
        public static Compound CompoundMapping768;
        
        public static Compound CompoundMapping806;
        
        public static Compound CompoundMapping808;
        
        public static Compound CompoundMapping810;
        
        public static Compound CompoundMapping812;
        
        public static Compound CompoundMapping1819;
        
        public static Compound CompoundMapping824;
        
        public static Compound CompoundMapping1829;
        
        public static Compound CompoundMapping1833;
        
        public static Compound CompoundMapping850;
        
        public static Compound CompoundMapping1855;
        
        public static Compound CompoundMapping864;
        
        public static Compound CompoundMapping1869;
        
        public static Compound CompoundMapping874;
        
        public static Compound CompoundMapping878;
        
        public static Compound CompoundMapping1883;
        
        public static Compound CompoundMapping1887;
        
        public static Compound CompoundMapping904;
        
        public static Compound CompoundMapping1909;
        
        public static Compound CompoundMapping914;
        
        public static Compound CompoundMapping1919;
        
        public static Compound CompoundMapping924;
        
        public static Compound CompoundMapping1929;
        
        public static Compound CompoundMapping938;
        
        public static Compound CompoundMapping1943;
        
        public static Compound CompoundMapping948;
        
        public static Compound CompoundMapping1953;
        
        public static Compound CompoundMapping958;
        
        public static Compound CompoundMapping1963;
        
        public static Compound CompoundMapping968;
        
        public static Compound CompoundMapping1973;
        
        public static Compound CompoundMapping978;
        
        /// <summary>
        /// Suffixes of four and five digits are mixed in this run, for example 1006 next to 11015.
        /// Each name is a distinct field, and assigning one leaves the others unchanged.
        /// </summary>
        public static Compound CompoundMapping1006;
        
        public static Compound CompoundMapping11015;
        
        public static Compound CompoundMapping11021;
        
        public static Compound CompoundMapping1026;
        
        public static Compound CompoundMapping11031;
        
        public static Compound CompoundMapping1036;
        
        public static Compound CompoundMapping11041;
        
        public static Compound CompoundMapping1046;
        
        public static Compound CompoundMapping1050;
        
        public static Compound CompoundMapping1066;
        
        public static Compound CompoundMapping11223;
        
        public static Compound CompoundMapping11225;
        
        public static Compound CompoundMapping11227;
        
        public static Compound CompoundMapping11229;
        
        public static Compound CompoundMapping1232;
        
        public static Compound CompoundMapping1292;
        
        public static Compound CompoundMapping1294;
        
        public static Compound CompoundMapping1296;
        
        public static Compound CompoundMapping1298;
        
        public static Compound CompoundMapping11305;
        
        public static Compound CompoundMapping11309;
        
        public static Compound CompoundMapping11313;
        
        public static Compound CompoundMapping11319;
        
        public static Compound CompoundMapping1324;
        
        public static Compound CompoundMapping1362;
        
        public static Compound CompoundMapping1364;
        
        public static Compound CompoundMapping1366;
        
        /// <summary>
        /// The last slot in the block. Like the others it is public, static and writable, so any
        /// code can replace it, and every reader of the class sees the most recent assignment.
        /// </summary>
        public static Compound CompoundMapping1368;
    }
}
