/*
 * Holds a shared table of prebuilt S-expression values for the control-upgrade mapping code. There
 * are 156 Compound slots, all declared as null, followed by a long run of StringAtom values built
 * from fixed text. The class has no methods, and every member is a public static field, so readers
 * and writers reach each value directly by name. The string atoms fall into a few groups: dotted
 * class and enum-member paths, bare property and method names, upper-case words, and Windows Forms
 * BorderStyle names. None of the fields is readonly, so assigning one changes what every later
 * reader of that field sees.
 */
using System;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.ControlDefinitions
{
	/// <summary>
	/// Serialization only covers instance state, and every field here is static. Serializing an
	/// instance of this class therefore carries none of these values, and a deserialized instance
	/// sees whatever the static fields hold in the receiving process.
	/// </summary>
	[Serializable()]
	public class ControlTypeMaps
	{
		/// <summary>
		/// Each Compound slot is declared with null and is not filled anywhere in this class, so a
		/// read returns null until some code assigns the slot; every reader must handle null. The
		/// explicit "= null" matches the default a static reference field already gets, so removing
		/// it would not change behavior.
		/// </summary>
		public static Compound CompoundSlot001 = null;
		public static Compound CompoundSlot002 = null;
		public static Compound CompoundSlot003 = null;
		public static Compound CompoundSlot004 = null;
		public static Compound CompoundSlot005 = null;
		public static Compound CompoundSlot006 = null;
		public static Compound CompoundSlot007 = null;
		public static Compound CompoundSlot008 = null;
		public static Compound CompoundSlot009 = null;
		public static Compound CompoundSlot010 = null;
		public static Compound CompoundSlot011 = null;
		public static Compound CompoundSlot012 = null;
		public static Compound CompoundSlot013 = null;
		public static Compound CompoundSlot014 = null;
		public static Compound CompoundSlot015 = null;
		public static Compound CompoundSlot016 = null;
		public static Compound CompoundSlot017 = null;
		public static Compound CompoundSlot018 = null;
		public static Compound CompoundSlot019 = null;
		public static Compound CompoundSlot020 = null;
		public static Compound CompoundSlot021 = null;
		public static Compound CompoundSlot022 = null;
		public static Compound CompoundSlot023 = null;
		public static Compound CompoundSlot024 = null;
		public static Compound CompoundSlot025 = null;
		public static Compound CompoundSlot026 = null;
		public static Compound CompoundSlot027 = null;
		public static Compound CompoundSlot028 = null;
		public static Compound CompoundSlot029 = null;
		public static Compound CompoundSlot030 = null;
		public static Compound CompoundSlot031 = null;
		public static Compound CompoundSlot032 = null;
		public static Compound CompoundSlot033 = null;
		public static Compound CompoundSlot034 = null;
		public static Compound CompoundSlot035 = null;
		public static Compound CompoundSlot036 = null;
		public static Compound CompoundSlot037 = null;
		public static Compound CompoundSlot038 = null;
		/// <summary>
		/// The slot number is only part of the field name; no array or index sits behind it. Code
		/// cannot loop over the slots and has to name each field it uses, such as CompoundSlot039.
		/// </summary>
		public static Compound CompoundSlot039 = null;
		public static Compound CompoundSlot040 = null;
		public static Compound CompoundSlot041 = null;
		public static Compound CompoundSlot042 = null;
		public static Compound CompoundSlot043 = null;
		public static Compound CompoundSlot044 = null;
		public static Compound CompoundSlot045 = null;
		public static Compound CompoundSlot046 = null;
		public static Compound CompoundSlot047 = null;
		public static Compound CompoundSlot048 = null;
		public static Compound CompoundSlot049 = null;
		public static Compound CompoundSlot050 = null;
		public static Compound CompoundSlot051 = null;
		public static Compound CompoundSlot052 = null;
		public static Compound CompoundSlot053 = null;
		public static Compound CompoundSlot054 = null;
		public static Compound CompoundSlot055 = null;
		public static Compound CompoundSlot056 = null;
		public static Compound CompoundSlot057 = null;
		public static Compound CompoundSlot058 = null;
		public static Compound CompoundSlot059 = null;
		public static Compound CompoundSlot060 = null;
		public static Compound CompoundSlot061 = null;
		public static Compound CompoundSlot062 = null;
		public static Compound CompoundSlot063 = null;
		public static Compound CompoundSlot064 = null;
		public static Compound CompoundSlot065 = null;
		public static Compound CompoundSlot066 = null;
		public static Compound CompoundSlot067 = null;
		public static Compound CompoundSlot068 = null;
		public static Compound CompoundSlot069 = null;
		public static Compound CompoundSlot070 = null;
		public static Compound CompoundSlot071 = null;
		public static Compound CompoundSlot072 = null;
		public static Compound CompoundSlot073 = null;
		public static Compound CompoundSlot074 = null;
		public static Compound CompoundSlot075 = null;
		public static Compound CompoundSlot076 = null;
		public static Compound CompoundSlot077 = null;
		public static Compound CompoundSlot078 = null;
		/// <summary>
		/// The three-digit zero padding keeps the names in declaration order when sorted as text.
		/// For example, CompoundSlot079 sorts before CompoundSlot080, whereas without padding
		/// Slot79 would sort after Slot100.
		/// </summary>
		public static Compound CompoundSlot079 = null;
		public static Compound CompoundSlot080 = null;
		public static Compound CompoundSlot081 = null;
		public static Compound CompoundSlot082 = null;
		public static Compound CompoundSlot083 = null;
		public static Compound CompoundSlot084 = null;
		public static Compound CompoundSlot085 = null;
		public static Compound CompoundSlot086 = null;
		public static Compound CompoundSlot087 = null;
		public static Compound CompoundSlot088 = null;
		public static Compound CompoundSlot089 = null;
		public static Compound CompoundSlot090 = null;
		public static Compound CompoundSlot091 = null;
		public static Compound CompoundSlot092 = null;
		public static Compound CompoundSlot093 = null;
		public static Compound CompoundSlot094 = null;
		public static Compound CompoundSlot095 = null;
		public static Compound CompoundSlot096 = null;
		public static Compound CompoundSlot097 = null;
		public static Compound CompoundSlot098 = null;
		public static Compound CompoundSlot099 = null;
		public static Compound CompoundSlot100 = null;
		public static Compound CompoundSlot101 = null;
		public static Compound CompoundSlot102 = null;
		public static Compound CompoundSlot103 = null;
		public static Compound CompoundSlot104 = null;
		public static Compound CompoundSlot105 = null;
		public static Compound CompoundSlot106 = null;
		public static Compound CompoundSlot107 = null;
		public static Compound CompoundSlot108 = null;
		public static Compound CompoundSlot109 = null;
		public static Compound CompoundSlot110 = null;
		public static Compound CompoundSlot111 = null;
		public static Compound CompoundSlot112 = null;
		public static Compound CompoundSlot113 = null;
		public static Compound CompoundSlot114 = null;
		public static Compound CompoundSlot115 = null;
		public static Compound CompoundSlot116 = null;
		public static Compound CompoundSlot117 = null;
		public static Compound CompoundSlot118 = null;
		public static Compound CompoundSlot119 = null;
		public static Compound CompoundSlot120 = null;
		public static Compound CompoundSlot121 = null;
		public static Compound CompoundSlot122 = null;
		public static Compound CompoundSlot123 = null;
		public static Compound CompoundSlot124 = null;
		public static Compound CompoundSlot125 = null;
		public static Compound CompoundSlot126 = null;
		public static Compound CompoundSlot127 = null;
		public static Compound CompoundSlot128 = null;
		public static Compound CompoundSlot129 = null;
		public static Compound CompoundSlot130 = null;
		public static Compound CompoundSlot131 = null;
		public static Compound CompoundSlot132 = null;
		public static Compound CompoundSlot133 = null;
		public static Compound CompoundSlot134 = null;
		public static Compound CompoundSlot135 = null;
		public static Compound CompoundSlot136 = null;
		public static Compound CompoundSlot137 = null;
		public static Compound CompoundSlot138 = null;
		public static Compound CompoundSlot139 = null;
		public static Compound CompoundSlot140 = null;
		public static Compound CompoundSlot141 = null;
		public static Compound CompoundSlot142 = null;
		public static Compound CompoundSlot143 = null;
		public static Compound CompoundSlot144 = null;
		public static Compound CompoundSlot145 = null;
		public static Compound CompoundSlot146 = null;
		public static Compound CompoundSlot147 = null;
		public static Compound CompoundSlot148 = null;
		public static Compound CompoundSlot149 = null;
		public static Compound CompoundSlot150 = null;
		public static Compound CompoundSlot151 = null;
		public static Compound CompoundSlot152 = null;
		public static Compound CompoundSlot153 = null;
		public static Compound CompoundSlot154 = null;
		public static Compound CompoundSlot155 = null;
		/// <summary>
		/// This is the last of the 156 slots. Adding a slot means declaring another field, because
		/// no collection or count keeps track of them.
		/// </summary>
		public static Compound CompoundSlot156 = null;
		/// <summary>
		/// These qualified names follow the pattern Library.Class, optionally followed by
		/// .Type.Member. For example, "SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox" names
		/// the ftTextBox value of the FIELDTYPES type inside the search class. The whole string is
		/// one atom, so renaming any part of the path means editing the full text.
		/// </summary>
		public static StringAtom SearchCtlButtonCaptionText = new StringAtom("SOLTEZO_SearchCtl.SOLTEZO_SearchCtl.BUTTONSTRUCT.Caption");
		/// <summary>
		/// This atom names the BUTTONSTRUCT type of the search class itself and stops there.
		/// SearchCtlButtonCaptionText, just above it, belongs to the SearchCtl library and goes one
		/// level deeper, down to Caption.
		/// </summary>
		public static StringAtom SearchButtonStructText = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.BUTTONSTRUCT");
		/// <summary>
		/// Most class paths here repeat the library name as the class name, in the form
		/// Library.Library, as this one does. ComboColumnClassName and ComboColumnsClassName break
		/// that pattern: each names a class whose name differs from its library's name.
		/// </summary>
		public static StringAtom FlexGroupClassName = new StringAtom("SOLTEZO_FlexGroup.SOLTEZO_FlexGroup");
		/// <summary>
		/// CellValue and CellText are separate atoms with different text. Changing the text of one
		/// leaves the other as it is.
		/// </summary>
		public static StringAtom CellValueProperty = new StringAtom("CellValue");
		public static StringAtom CellTextProperty = new StringAtom("CellText");
		/// <summary>
		/// The type name String is held bare, with no namespace. The BorderStyle atoms further down
		/// carry their full System.Windows.Forms path instead.
		/// </summary>
		public static StringAtom StringTypeName = new StringAtom("String");
		public static StringAtom ComboColumnClassName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Column");
		public static StringAtom ItemMemberName = new StringAtom("Item");
		/// <summary>
		/// The all-caps text sets this atom apart from the mixed-case member names around it. The
		/// same style is used by TypeMapsKey, InheritanceKey, ActiveXToIntrinsicKey and
		/// Vb6ActiveXToIntrinsicKey near the end, and by OleColorKey.
		/// </summary>
		public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom ComboColumnsClassName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Columns");
		/// <summary>
		/// Unlike the other property atoms, this text begins with a dot. It is therefore a
		/// different string from an atom holding DataMode alone.
		/// </summary>
		public static StringAtom DataModeProperty = new StringAtom(".DataMode");
		/// <summary>
		/// From here on, method and property names are held without an owning class. The atom by
		/// itself does not say which control a name such as Focus or RemoveAll belongs to.
		/// </summary>
		public static StringAtom FocusMethod = new StringAtom("Focus");
		public static StringAtom RemoveAllMethod = new StringAtom("RemoveAll");
		public static StringAtom MoveFirstMethod = new StringAtom("MoveFirst");
		public static StringAtom SetBoundsMethod = new StringAtom("SetBounds");
		public static StringAtom IsItemInListMethod = new StringAtom("IsItemInList");
		public static StringAtom GetBookmarkMethod = new StringAtom("GetBookmark");
		/// <summary>
		/// Columns, ColumnHeaders and Cols are three distinct texts in three separate fields.
		/// Editing one literal does not affect the other two.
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
		public static StringAtom MaxDropDownItemsProperty = new StringAtom("MaxDropDownItems");
		public static StringAtom ListWidthAutoSizeProperty = new StringAtom("ListWidthAutoSize");
		public static StringAtom ListAutoValidateProperty = new StringAtom("ListAutoValidate");
		public static StringAtom LeftProperty = new StringAtom("Left");
		public static StringAtom HeightProperty = new StringAtom("Height");
		/// <summary>
		/// The Odd and Even colour atoms are separate from the plain ForeColor atom below, and
		/// BackColorOdd and BackColorEven are likewise separate from BackColor. Each of the six has
		/// its own literal.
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
		public static StringAtom ComboClassName = new StringAtom("SOLTEZO_Combo.SOLTEZO_Combo");
		/// <summary>
		/// CheckBoxFieldTypeName and TextBoxFieldTypeName are FieldTypesKey's text plus one more
		/// segment, for example FieldTypesKey followed by .ftCheckBox. None of the three is built
		/// from another, so a change to the FIELDTYPES path means editing all three literals
		/// together.
		/// </summary>
		public static StringAtom CheckBoxFieldTypeName = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
		public static StringAtom TextBoxFieldTypeName = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
		public static StringAtom FieldTypesKey = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
		/// <summary>
		/// Each eCommentType member atom is CommentTypeEnumKey's text, a dot and the member name;
		/// for example, the key followed by .Offer gives this value. The key and the nine member
		/// atoms that follow are separate literals, so they have to be kept in step by hand.
		/// </summary>
		public static StringAtom CommentTypeOfferName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
		public static StringAtom CommentTypeCategoryName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
		public static StringAtom CommentTypeSubCategoryName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
		public static StringAtom CommentTypePresentationName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
		public static StringAtom CommentTypeProductName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
		/// <summary>
		/// The text keeps the underscore in Vendor_Item, and Item_Master below does the same, even
		/// though the field names drop it. What the atom holds is the literal, not the field name.
		/// </summary>
		public static StringAtom CommentTypeVendorItemName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
		public static StringAtom CommentTypeVendorName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
		public static StringAtom CommentTypeItemMasterName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
		public static StringAtom CommentTypeGetCurrentCommentsName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
		/// <summary>
		/// This key's text also begins with CommentClassName's text further down. Renaming the
		/// comment class would mean editing that atom, this key and all nine member atoms.
		/// </summary>
		public static StringAtom CommentTypeEnumKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
		public static StringAtom LastRowProperty = new StringAtom("LastRow");
		public static StringAtom LastColProperty = new StringAtom("LastCol");
		public static StringAtom ToolTipClassName = new StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
		/// <summary>
		/// The text is SetgcVars, with a lower-case g and c, while the field is spelled SetGcVars.
		/// Only the literal is stored in the atom.
		/// </summary>
		public static StringAtom SetGcVarsMethod = new StringAtom("SetgcVars");
		public static StringAtom InitializedProperty = new StringAtom("Initialized");
		public static StringAtom DisplayPopupProperty = new StringAtom("DisplayPopup");
		public static StringAtom YPosProperty = new StringAtom("YPos");
		public static StringAtom XPosProperty = new StringAtom("XPos");
		/// <summary>
		/// The text is the upper-case SQL, while the field name uses Sql. Field names here do not
		/// show the exact case of the text they hold.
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
		/// ReadData_ItemVendor keeps its underscore. It is a different string from the ReadData
		/// atom on the next line, not an extension of it.
		/// </summary>
		public static StringAtom ReadDataItemVendorMethod = new StringAtom("ReadData_ItemVendor");
		public static StringAtom ReadDataMethod = new StringAtom("ReadData");
		public static StringAtom CommentRecordsProperty = new StringAtom("CommentRecords");
		public static StringAtom CommentRecordsTotalProperty = new StringAtom("CommentRecordsTotal");
		public static StringAtom EnabledProperty = new StringAtom("Enabled");
		public static StringAtom SetBoldColumnTitlesMethod = new StringAtom("SetBoldColumnTitles");
		/// <summary>
		/// SkuID and VendorID end in an upper-case ID in the text, whereas the field names use Id.
		/// </summary>
		public static StringAtom SkuIdProperty = new StringAtom("SkuID");
		public static StringAtom VendorIdProperty = new StringAtom("VendorID");
		public static StringAtom IsDataSavedProperty = new StringAtom("IsDataSaved");
		public static StringAtom IsDataChangedProperty = new StringAtom("IsDataChanged");
		/// <summary>
		/// CommentTypeProperty holds the bare word CommentType. It is a separate string from the
		/// dotted CommentTypeEnumKey path above.
		/// </summary>
		public static StringAtom CommentTypeProperty = new StringAtom("CommentType");
		public static StringAtom ShowSaveButtonProperty = new StringAtom("ShowSaveButton");
		public static StringAtom ShowSaveExitButtonProperty = new StringAtom("ShowSaveExitButton");
		public static StringAtom ShowExitButtonProperty = new StringAtom("ShowExitButton");
		public static StringAtom ShowToolBarProperty = new StringAtom("ShowToolBar");
		/// <summary>
		/// This class path is the leading part of CommentTypeEnumKey and of every eCommentType
		/// member atom above.
		/// </summary>
		public static StringAtom CommentClassName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
		public static StringAtom RefreshMethod = new StringAtom("Refresh");
		public static StringAtom BorderStyleProperty = new StringAtom("BorderStyle");
		public static StringAtom BackColorProperty = new StringAtom("BackColor");
		public static StringAtom TitleBarColorRightProperty = new StringAtom("TitleBarColorRight");
		/// <summary>
		/// OLE_COLOR is written in upper case with an underscore, in the same style as the other
		/// all-caps words in this class, not like the property names next to it.
		/// </summary>
		public static StringAtom OleColorKey = new StringAtom("OLE_COLOR");
		/// <summary>
		/// TitleBarColorLeft and TitleBarColorRight sit on either side of OleColorKey rather than
		/// next to each other. Their order here has no effect, because each is an independent
		/// static field.
		/// </summary>
		public static StringAtom TitleBarColorLeftProperty = new StringAtom("TitleBarColorLeft");
		public static StringAtom CaptionProperty = new StringAtom("Caption");
		public static StringAtom ShowMinimizeProperty = new StringAtom("ShowMinimize");
		public static StringAtom ShowCloseProperty = new StringAtom("ShowClose");
		public static StringAtom GradientOnProperty = new StringAtom("GradientOn");
		/// <summary>
		/// This class name has an extra lowercase "c" before SOLTEZO_TitleBar, which the other
		/// control class names do not have. Matching is on the exact text, so "normalizing" it to
		/// the common pattern would stop it matching.
		/// </summary>
		public static StringAtom TitleBarClassName = new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
		/// <summary>
		/// The three BorderStyle value atoms are BorderStyleTypeName's text,
		/// System.Windows.Forms.BorderStyle, plus one member each: Fixed3D, FixedSingle or None.
		/// These are the three members of the Windows Forms BorderStyle enum.
		/// </summary>
		public static StringAtom BorderStyleFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// This text starts with an underscore and writes Vb with a lower-case b. It is a different
		/// string from VbControlExtenderName's VBControlExtender in both respects.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// ACTIVEXTOINTRINSIC and Vb6ActiveXToIntrinsicKey's VB6ACTIVEXTOINTRINSIC differ only by
		/// the VB6 prefix. They are separate atoms, so changing one leaves the other unchanged.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom VbControlExtenderName = new StringAtom("VBControlExtender");
		public static StringAtom Vb6ActiveXToIntrinsicKey = new StringAtom("VB6ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderAtom = new StringAtom("");
	}
}
