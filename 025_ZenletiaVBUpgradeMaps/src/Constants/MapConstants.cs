/*
 * Holds process-wide symbol data for the upgrade maps in two blocks: Compound fields that start as
 * null, and StringAtom fields built once, when the type is first initialized, from fixed text. The
 * atoms carry the literal names the maps work with. These include qualified VB6 component and enum
 * names, property and method names such as Caption or ReadData, and Windows Forms border style
 * names. Every member is public, static and writable, so any assignment is seen by every later
 * reader in the process, and the class holds no instance state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.Constants
{
    /// <summary>
    /// Only static members are declared, so an instance would carry nothing, and callers reach
    /// every value through the type name.
    /// </summary>
    [Serializable()]
    public class MapConstants
    {
        /// <summary>
        /// Each Compound field starts as null and nothing here assigns it, so a reader has to check
        /// for null and build the value before use. The title-bar library follows that
        /// check-then-store pattern for its own cached mapping: the first caller pays for
        /// construction and later callers reuse the stored object.
        /// </summary>
        public static Compound FieldTypesSpec = null;
        public static Compound SearchBoxSpec = null;
        public static Compound SearchTextSpec = null;
        public static Compound SearchFieldSpec = null;
        public static Compound SearchListSpec = null;
        public static Compound SearchRootSpec = null;
        public static Compound CommentOfferSpec = null;
        public static Compound CommentCategorySpec = null;
        public static Compound CommentSubCategorySpec = null;
        public static Compound CommentPresentationSpec = null;
        public static Compound CommentProductSpec = null;
        public static Compound CommentVendorItemSpec = null;
        public static Compound CommentVendorSpec = null;
        public static Compound CommentItemMasterSpec = null;
        public static Compound CommentCurrentSpec = null;
        public static Compound CommentTypeRootSpec = null;
        /// <summary>
        /// Lettered variants such as ToolTipSpecA to C, ResetSpecA to C and PopupSpecA to F are
        /// separate fields with separate null states, so filling one leaves its siblings null.
        /// </summary>
        public static Compound ToolTipSpecA = null;
        public static Compound ToolTipSpecB = null;
        public static Compound ToolTipSpecC = null;
        /// <summary>
        /// GridLastRowSpec and GridLastColSpec are plain nulls like every other Spec field, while
        /// the LastRow and LastCol text lives in the atom block below.
        /// </summary>
        public static Compound GridLastRowSpec = null;
        public static Compound GridLastColSpec = null;
        public static Compound ResetSpecA = null;
        public static Compound ResetSpecB = null;
        public static Compound ResetSpecC = null;
        public static Compound GridSpec = null;
        public static Compound PopupSpecA = null;
        public static Compound PopupSpecB = null;
        public static Compound PopupSpecC = null;
        public static Compound PopupSpecD = null;
        public static Compound PopupSpecE = null;
        public static Compound PopupSpecF = null;
        public static Compound InitSpec = null;
        public static Compound SetgcSpec = null;
        public static Compound PositionSpecA = null;
        public static Compound PositionSpecB = null;
        public static Compound PopupDisplaySpec = null;
        public static Compound PositionSpecC = null;
        public static Compound SqlSpec = null;
        public static Compound FontSpec = null;
        public static Compound CommentTextSpec = null;
        public static Compound PopupCommentSpecA = null;
        public static Compound PopupCommentSpecB = null;
        public static Compound PopupCommentSpecC = null;
        public static Compound PopupCommentSpecD = null;
        public static Compound ReadDataSpecA = null;
        public static Compound ReadDataSpecB = null;
        public static Compound VarsSpec = null;
        public static Compound ClearGridSpec = null;
        public static Compound InitPropsSpec = null;
        public static Compound SaveSpec = null;
        public static Compound DirtySpec = null;
        public static Compound ReadItemVendorSpec = null;
        public static Compound ReadSpec = null;
        public static Compound RecordsSpec = null;
        public static Compound RecordsTotalSpec = null;
        public static Compound EnabledSpec = null;
        public static Compound BoldTitlesSpec = null;
        public static Compound SkuSpec = null;
        public static Compound VendorSpec = null;
        public static Compound DataSavedSpec = null;
        public static Compound DataChangedSpec = null;
        public static Compound CommentTypeSpec = null;
        public static Compound SaveButtonSpec = null;
        public static Compound SaveExitSpec = null;
        public static Compound ExitButtonSpec = null;
        public static Compound ToolBarSpecA = null;
        public static Compound ToolBarSpecB = null;
        public static Compound ToolBarSpecC = null;
        public static Compound RefreshSpec = null;
        public static Compound BorderStyleSpec = null;
        public static Compound BackColorSpec = null;
        public static Compound TitleRightSpec = null;
        public static Compound TitleLeftSpec = null;
        public static Compound CaptionSpec = null;
        public static Compound ShowMinimizeSpec = null;
        public static Compound ShowCloseSpec = null;
        public static Compound GradientSpec = null;
        public static Compound TitleBarSpecA = null;
        public static Compound TitleBarSpecB = null;
        public static Compound BorderFixedSpec = null;
        public static Compound BorderSingleSpec = null;
        public static Compound BorderNoneSpec = null;
        public static Compound BorderListSpec = null;
        /// <summary>
        /// The three intrinsic spec fields close the Compound block, and the atoms that follow are
        /// the only members given a value at declaration.
        /// </summary>
        public static Compound IntrinsicSpecA = null;
        public static Compound IntrinsicSpecB = null;
        public static Compound IntrinsicSpecC = null;
        /// <summary>
        /// Initializers below run in declaration order during type initialization, each wrapping
        /// one constant string in a StringAtom, so these values exist before any code reads them.
        /// The first two hold the qualified check-box and text-box members of a FIELDTYPES enum,
        /// and the third holds the enum name alone.
        /// </summary>
        public static StringAtom CheckBoxFieldTypeAtom = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
        public static StringAtom TextBoxFieldTypeAtom = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
        public static StringAtom FieldTypesAtom = new StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
        /// <summary>
        /// Qualified names of eCommentType members, one per comment category from Offer through
        /// Item_Master; the underscores in Vendor_Item and Item_Master are part of the stored text.
        /// </summary>
        public static StringAtom CommentOfferAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
        public static StringAtom CommentCategoryAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
        public static StringAtom CommentSubCategoryAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
        public static StringAtom CommentPresentationAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
        public static StringAtom CommentProductAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
        public static StringAtom CommentVendorItemAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
        public static StringAtom CommentVendorAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
        public static StringAtom CommentItemMasterAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
        /// <summary>
        /// GetCurrentComments sits under the same eCommentType prefix as the category members, and
        /// the next field holds that prefix with no member at all.
        /// </summary>
        public static StringAtom CommentCurrentAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
        public static StringAtom CommentTypeAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
        /// <summary>
        /// Bare member names with no qualifier start here, covering grid positions, setup routines,
        /// data-access methods and form properties, apart from the few qualified class names mixed
        /// in.
        /// </summary>
        public static StringAtom LastRowAtom = new StringAtom("LastRow");
        public static StringAtom LastColAtom = new StringAtom("LastCol");
        /// <summary>
        /// Qualified class names in this block repeat the component name on both sides of the dot,
        /// as in the tool tip, popup comment and comment form entries.
        /// </summary>
        public static StringAtom ToolTipAtom = new StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
        public static StringAtom SetgcVarsAtom = new StringAtom("SetgcVars");
        public static StringAtom InitializedAtom = new StringAtom("Initialized");
        public static StringAtom DisplayPopupAtom = new StringAtom("DisplayPopup");
        public static StringAtom YPosAtom = new StringAtom("YPos");
        public static StringAtom XPosAtom = new StringAtom("XPos");
        public static StringAtom SqlAtom = new StringAtom("SQL");
        public static StringAtom FontAtom = new StringAtom("Font");
        public static StringAtom CommentAtom = new StringAtom("Comment");
        public static StringAtom PopupCommentAtom = new StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
        public static StringAtom VarsInAtom = new StringAtom("VarsIn");
        public static StringAtom ClearGridAtom = new StringAtom("ClearGrid");
        public static StringAtom InitializePropsAtom = new StringAtom("InitializeProps");
        public static StringAtom SaveDataAtom = new StringAtom("SaveData");
        public static StringAtom CheckIfDirtyAtom = new StringAtom("CheckIfDirty");
        public static StringAtom ReadDataItemVendorAtom = new StringAtom("ReadData_ItemVendor");
        public static StringAtom ReadDataAtom = new StringAtom("ReadData");
        public static StringAtom CommentRecordsAtom = new StringAtom("CommentRecords");
        public static StringAtom CommentRecordsTotalAtom = new StringAtom("CommentRecordsTotal");
        public static StringAtom EnabledAtom = new StringAtom("Enabled");
        public static StringAtom SetBoldColumnTitlesAtom = new StringAtom("SetBoldColumnTitles");
        public static StringAtom SkuIdAtom = new StringAtom("SkuID");
        public static StringAtom VendorIdAtom = new StringAtom("VendorID");
        public static StringAtom IsDataSavedAtom = new StringAtom("IsDataSaved");
        public static StringAtom IsDataChangedAtom = new StringAtom("IsDataChanged");
        public static StringAtom CommentTypeKeyAtom = new StringAtom("CommentType");
        /// <summary>
        /// The save, save-and-exit and exit button visibility names come before ShowToolBar, and
        /// each is its own atom, so changing one name touches only that field.
        /// </summary>
        public static StringAtom ShowSaveButtonAtom = new StringAtom("ShowSaveButton");
        public static StringAtom ShowSaveExitButtonAtom = new StringAtom("ShowSaveExitButton");
        public static StringAtom ShowExitButtonAtom = new StringAtom("ShowExitButton");
        public static StringAtom ShowToolBarAtom = new StringAtom("ShowToolBar");
        public static StringAtom CommentFormAtom = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
        public static StringAtom RefreshAtom = new StringAtom("Refresh");
        public static StringAtom BorderStyleAtom = new StringAtom("BorderStyle");
        public static StringAtom BackColorAtom = new StringAtom("BackColor");
        public static StringAtom TitleBarColorRightAtom = new StringAtom("TitleBarColorRight");
        /// <summary>
        /// OLE_COLOR sits between the two title-bar colour names and holds a type name rather than
        /// a property name.
        /// </summary>
        public static StringAtom OleColorAtom = new StringAtom("OLE_COLOR");
        public static StringAtom TitleBarColorLeftAtom = new StringAtom("TitleBarColorLeft");
        public static StringAtom CaptionAtom = new StringAtom("Caption");
        public static StringAtom ShowMinimizeAtom = new StringAtom("ShowMinimize");
        public static StringAtom ShowCloseAtom = new StringAtom("ShowClose");
        public static StringAtom GradientOnAtom = new StringAtom("GradientOn");
        /// <summary>
        /// The title-bar class name has a lower-case c before the component name on the right of
        /// the dot, unlike the other qualified class names here.
        /// </summary>
        public static StringAtom TitleBarClassAtom = new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
        /// <summary>
        /// Fully qualified System.Windows.Forms.BorderStyle members Fixed3D, FixedSingle and None,
        /// while the enum type name itself is held separately further down.
        /// </summary>
        public static StringAtom Fixed3DBorderAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom FixedSingleBorderAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom NoneBorderAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
        /// <summary>
        /// TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC and VB6ACTIVEXTOINTRINSIC are upper-case keys,
        /// while the two extender names keep mixed case and one carries a leading underscore.
        /// </summary>
        public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
        public static StringAtom BorderStyleEnumAtom = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom VbControlExtenderAtom = new StringAtom("VBControlExtender");
        public static StringAtom VB6ActiveXToIntrinsicAtom = new StringAtom("VB6ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyStringAtom = new StringAtom("");
    }
}
