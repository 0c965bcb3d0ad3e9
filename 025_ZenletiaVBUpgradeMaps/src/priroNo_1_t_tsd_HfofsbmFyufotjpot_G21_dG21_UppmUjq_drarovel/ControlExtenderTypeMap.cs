/*
 * Holds a shared table of parser values for a VB upgrade mapping: a block of Compound slots and a
 * set of StringAtom keys, all declared as public static fields of one class. The 67 Compound
 * fields, ControlMapping01 through ControlMapping67, start as null and get no other value from any
 * initializer here, so any reader must handle null until a value has been assigned. The StringAtom
 * fields are built from fixed strings when the type is first used, which gives each key a single
 * shared instance that every reader sees. The class declares no methods and no instance members,
 * so all of its state is reached through the type name.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_G21_dG21_UppmUjq_drarovel {
	/// <summary>
	/// Because every member is static, each value exists once for the type rather than once per
	/// object. A write to any field, such as storing a built Compound in one of the ControlMapping
	/// slots, is seen by every later reader. The Compound slots are declared in one statement with
	/// explicit null initializers, which has the same effect as leaving them at their default
	/// value. Serialization of an instance skips static fields, so serializing an object of this
	/// type writes none of these maps or keys; they are rebuilt by the type's own static
	/// initialization instead.
	/// </summary>
	[Serializable]
	public class ControlExtenderTypeMap {
        // =========== Code store for object definitions
        public static Compound ControlMapping01 = null,
        ControlMapping02 = null,
        ControlMapping03 = null,
        ControlMapping04 = null,
        ControlMapping05 = null,
        ControlMapping06 = null,
        ControlMapping07 = null,
        ControlMapping08 = null,
        ControlMapping09 = null,
        ControlMapping10 = null,
        ControlMapping11 = null,
        ControlMapping12 = null,
        ControlMapping13 = null,
        ControlMapping14 = null,
        ControlMapping15 = null,
        ControlMapping16 = null,
        ControlMapping17 = null,
        ControlMapping18 = null,
        ControlMapping19 = null,
        ControlMapping20 = null,
        ControlMapping21 = null,
        ControlMapping22 = null,
        ControlMapping23 = null,
        ControlMapping24 = null,
        ControlMapping25 = null,
        ControlMapping26 = null,
        ControlMapping27 = null,
        ControlMapping28 = null,
        ControlMapping29 = null,
        ControlMapping30 = null,
        ControlMapping31 = null,
        ControlMapping32 = null,
        ControlMapping33 = null,
        ControlMapping34 = null,
        ControlMapping35 = null,
        ControlMapping36 = null,
        ControlMapping37 = null,
        ControlMapping38 = null,
        ControlMapping39 = null,
        ControlMapping40 = null,
        ControlMapping41 = null,
        ControlMapping42 = null,
        ControlMapping43 = null,
        ControlMapping44 = null,
        ControlMapping45 = null,
        ControlMapping46 = null,
        ControlMapping47 = null,
        ControlMapping48 = null,
        ControlMapping49 = null,
        ControlMapping50 = null,
        ControlMapping51 = null,
        ControlMapping52 = null,
        ControlMapping53 = null,
        ControlMapping54 = null,
        ControlMapping55 = null,
        ControlMapping56 = null,
        ControlMapping57 = null,
        ControlMapping58 = null,
        ControlMapping59 = null,
        ControlMapping60 = null,
        ControlMapping61 = null,
        ControlMapping62 = null,
        ControlMapping63 = null,
        ControlMapping64 = null,
        ControlMapping65 = null,
        ControlMapping66 = null,
        ControlMapping67 = null;

        /// <summary>
        /// Each atom's text is used as a lookup name, so the exact spelling and case matter.
        /// Renaming a key field is harmless, but changing its string changes what the rules match.
        /// The control keys follow the "Library.Class" form, for example
        /// "SOLTEZO_Comment.SOLTEZO_Comment". The three border keys are the BorderStyleTypeKey
        /// text plus a member name: "System.Windows.Forms.BorderStyle" plus ".None" gives
        /// BorderNoneKey. If the type string changes, those three must change with it. The fields
        /// are initialized in declaration order when the type is first used, but none of them
        /// depends on another. They are also not readonly, so reassigning one affects every later
        /// reader of the shared static.
        /// </summary>
        public static StringAtom LastRowKey = new StringAtom("LastRow"),
        LastColKey = new StringAtom("LastCol"),
        ToolTipControlKey = new StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip"),
        SetGcVarsKey = new StringAtom("SetgcVars"),
        InitializedKey = new StringAtom("Initialized"),
        DisplayPopupKey = new StringAtom("DisplayPopup"),
        YPosKey = new StringAtom("YPos"),
        XPosKey = new StringAtom("XPos"),
        SqlKey = new StringAtom("SQL"),
        FontKey = new StringAtom("Font"),
        CommentKey = new StringAtom("Comment"),
        PopupCommentControlKey = new StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment"),
        VarsInKey = new StringAtom("VarsIn"),
        ClearGridKey = new StringAtom("ClearGrid"),
        InitializePropsKey = new StringAtom("InitializeProps"),
        SaveDataKey = new StringAtom("SaveData"),
        CheckIfDirtyKey = new StringAtom("CheckIfDirty"),
        ReadDataItemVendorKey = new StringAtom("ReadData_ItemVendor"),
        ReadDataKey = new StringAtom("ReadData"),
        CommentRecordsKey = new StringAtom("CommentRecords"),
        CommentRecordsTotalKey = new StringAtom("CommentRecordsTotal"),
        EnabledKey = new StringAtom("Enabled"),
        SetBoldColumnTitlesKey = new StringAtom("SetBoldColumnTitles"),
        SkuIdKey = new StringAtom("SkuID"),
        VendorIdKey = new StringAtom("VendorID"),
        IsDataSavedKey = new StringAtom("IsDataSaved"),
        IsDataChangedKey = new StringAtom("IsDataChanged"),
        CommentTypeKey = new StringAtom("CommentType"),
        ShowSaveButtonKey = new StringAtom("ShowSaveButton"),
        ShowSaveExitButtonKey = new StringAtom("ShowSaveExitButton"),
        ShowExitButtonKey = new StringAtom("ShowExitButton"),
        ShowToolBarKey = new StringAtom("ShowToolBar"),
        CommentControlKey = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment"),
        RefreshKey = new StringAtom("Refresh"),
        BorderStyleKey = new StringAtom("BorderStyle"),
        BackColorKey = new StringAtom("BackColor"),
        TitleBarColorRightKey = new StringAtom("TitleBarColorRight"),
        OleColorKey = new StringAtom("OLE_COLOR"),
        TitleBarColorLeftKey = new StringAtom("TitleBarColorLeft"),
        CaptionKey = new StringAtom("Caption"),
        ShowMinimizeKey = new StringAtom("ShowMinimize"),
        ShowCloseKey = new StringAtom("ShowClose"),
        GradientOnKey = new StringAtom("GradientOn"),
        TitleBarControlKey = new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar"),
        BorderFixed3DKey = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D"),
        BorderFixedSingleKey = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle"),
        BorderNoneKey = new StringAtom("System.Windows.Forms.BorderStyle.None"),
        TypeMapsKey = new StringAtom("TYPEMAPS"),
        VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic"),
        InheritanceKey = new StringAtom("INHERITANCE"),
        BorderStyleTypeKey = new StringAtom("System.Windows.Forms.BorderStyle"),
        ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC"),
        VbControlExtenderKey = new StringAtom("VBControlExtender"),
        Vb6ActiveXToIntrinsicKey = new StringAtom("VB6ACTIVEXTOINTRINSIC"),
        EmptyValueKey = new StringAtom("");
    } // end class ControlExtenderTypeMap
} // end of root namespace
