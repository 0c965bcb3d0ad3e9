/*
 * Holds a shared table of s-expression atoms that name Windows Forms types, enum members, control
 * members and helper types and fields, plus 163 slots for Compound values. Every field is public
 * and static, so callers read them through the class rather than an instance. Static initializers
 * run in text order once, when the type is first initialized, and that builds every StringAtom and
 * IntegerAtom before any of them can be read. No field is readonly, so a reassignment anywhere
 * replaces the value for every later reader in the same application domain.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.ControlMappings3
{
    /// <summary>
    /// Serializable marks the type for runtime serialization, but every member is static, so a
    /// serialized instance carries no field data and the table's contents are not saved or restored
    /// with it.
    /// </summary>
    [Serializable]
    public class ControlMappingTable
    {
        /// <summary>
        /// The 163 numbered Compound slots (001 through 163) all start as null, and nothing in this
        /// class assigns them. Any reader must treat each one as possibly null until something
        /// outside this class stores a value, or a member access on it will throw
        /// NullReferenceException. The numbers are only ordering in the names and do not index an
        /// array.
        /// </summary>
        public static Compound MappingCompound001 = null;
        public static Compound MappingCompound002 = null;
        public static Compound MappingCompound003 = null;
        public static Compound MappingCompound004 = null;
        public static Compound MappingCompound005 = null;
        public static Compound MappingCompound006 = null;
        public static Compound MappingCompound007 = null;
        public static Compound MappingCompound008 = null;
        public static Compound MappingCompound009 = null;
        public static Compound MappingCompound010 = null;
        public static Compound MappingCompound011 = null;
        public static Compound MappingCompound012 = null;
        public static Compound MappingCompound013 = null;
        public static Compound MappingCompound014 = null;
        public static Compound MappingCompound015 = null;
        public static Compound MappingCompound016 = null;
        public static Compound MappingCompound017 = null;
        public static Compound MappingCompound018 = null;
        public static Compound MappingCompound019 = null;
        public static Compound MappingCompound020 = null;
        public static Compound MappingCompound021 = null;
        public static Compound MappingCompound022 = null;
        public static Compound MappingCompound023 = null;
        public static Compound MappingCompound024 = null;
        public static Compound MappingCompound025 = null;
        public static Compound MappingCompound026 = null;
        public static Compound MappingCompound027 = null;
        public static Compound MappingCompound028 = null;
        public static Compound MappingCompound029 = null;
        public static Compound MappingCompound030 = null;
        public static Compound MappingCompound031 = null;
        public static Compound MappingCompound032 = null;
        public static Compound MappingCompound033 = null;
        public static Compound MappingCompound034 = null;
        public static Compound MappingCompound035 = null;
        public static Compound MappingCompound036 = null;
        public static Compound MappingCompound037 = null;
        public static Compound MappingCompound038 = null;
        public static Compound MappingCompound039 = null;
        public static Compound MappingCompound040 = null;
        public static Compound MappingCompound041 = null;
        public static Compound MappingCompound042 = null;
        public static Compound MappingCompound043 = null;
        public static Compound MappingCompound044 = null;
        public static Compound MappingCompound045 = null;
        public static Compound MappingCompound046 = null;
        public static Compound MappingCompound047 = null;
        public static Compound MappingCompound048 = null;
        public static Compound MappingCompound049 = null;
        public static Compound MappingCompound050 = null;
        public static Compound MappingCompound051 = null;
        public static Compound MappingCompound052 = null;
        public static Compound MappingCompound053 = null;
        public static Compound MappingCompound054 = null;
        public static Compound MappingCompound055 = null;
        public static Compound MappingCompound056 = null;
        public static Compound MappingCompound057 = null;
        public static Compound MappingCompound058 = null;
        public static Compound MappingCompound059 = null;
        public static Compound MappingCompound060 = null;
        public static Compound MappingCompound061 = null;
        public static Compound MappingCompound062 = null;
        public static Compound MappingCompound063 = null;
        public static Compound MappingCompound064 = null;
        public static Compound MappingCompound065 = null;
        public static Compound MappingCompound066 = null;
        public static Compound MappingCompound067 = null;
        public static Compound MappingCompound068 = null;
        public static Compound MappingCompound069 = null;
        public static Compound MappingCompound070 = null;
        public static Compound MappingCompound071 = null;
        public static Compound MappingCompound072 = null;
        public static Compound MappingCompound073 = null;
        public static Compound MappingCompound074 = null;
        public static Compound MappingCompound075 = null;
        public static Compound MappingCompound076 = null;
        public static Compound MappingCompound077 = null;
        public static Compound MappingCompound078 = null;
        public static Compound MappingCompound079 = null;
        public static Compound MappingCompound080 = null;
        public static Compound MappingCompound081 = null;
        public static Compound MappingCompound082 = null;
        public static Compound MappingCompound083 = null;
        public static Compound MappingCompound084 = null;
        public static Compound MappingCompound085 = null;
        public static Compound MappingCompound086 = null;
        public static Compound MappingCompound087 = null;
        public static Compound MappingCompound088 = null;
        public static Compound MappingCompound089 = null;
        public static Compound MappingCompound090 = null;
        public static Compound MappingCompound091 = null;
        public static Compound MappingCompound092 = null;
        public static Compound MappingCompound093 = null;
        public static Compound MappingCompound094 = null;
        public static Compound MappingCompound095 = null;
        public static Compound MappingCompound096 = null;
        public static Compound MappingCompound097 = null;
        public static Compound MappingCompound098 = null;
        public static Compound MappingCompound099 = null;
        public static Compound MappingCompound100 = null;
        public static Compound MappingCompound101 = null;
        public static Compound MappingCompound102 = null;
        public static Compound MappingCompound103 = null;
        public static Compound MappingCompound104 = null;
        public static Compound MappingCompound105 = null;
        public static Compound MappingCompound106 = null;
        public static Compound MappingCompound107 = null;
        public static Compound MappingCompound108 = null;
        public static Compound MappingCompound109 = null;
        public static Compound MappingCompound110 = null;
        public static Compound MappingCompound111 = null;
        public static Compound MappingCompound112 = null;
        public static Compound MappingCompound113 = null;
        public static Compound MappingCompound114 = null;
        public static Compound MappingCompound115 = null;
        public static Compound MappingCompound116 = null;
        public static Compound MappingCompound117 = null;
        public static Compound MappingCompound118 = null;
        public static Compound MappingCompound119 = null;
        public static Compound MappingCompound120 = null;
        public static Compound MappingCompound121 = null;
        public static Compound MappingCompound122 = null;
        public static Compound MappingCompound123 = null;
        public static Compound MappingCompound124 = null;
        public static Compound MappingCompound125 = null;
        public static Compound MappingCompound126 = null;
        public static Compound MappingCompound127 = null;
        public static Compound MappingCompound128 = null;
        public static Compound MappingCompound129 = null;
        public static Compound MappingCompound130 = null;
        public static Compound MappingCompound131 = null;
        public static Compound MappingCompound132 = null;
        public static Compound MappingCompound133 = null;
        public static Compound MappingCompound134 = null;
        public static Compound MappingCompound135 = null;
        public static Compound MappingCompound136 = null;
        public static Compound MappingCompound137 = null;
        public static Compound MappingCompound138 = null;
        public static Compound MappingCompound139 = null;
        public static Compound MappingCompound140 = null;
        public static Compound MappingCompound141 = null;
        public static Compound MappingCompound142 = null;
        public static Compound MappingCompound143 = null;
        public static Compound MappingCompound144 = null;
        public static Compound MappingCompound145 = null;
        public static Compound MappingCompound146 = null;
        public static Compound MappingCompound147 = null;
        public static Compound MappingCompound148 = null;
        public static Compound MappingCompound149 = null;
        public static Compound MappingCompound150 = null;
        public static Compound MappingCompound151 = null;
        public static Compound MappingCompound152 = null;
        public static Compound MappingCompound153 = null;
        public static Compound MappingCompound154 = null;
        public static Compound MappingCompound155 = null;
        public static Compound MappingCompound156 = null;
        public static Compound MappingCompound157 = null;
        public static Compound MappingCompound158 = null;
        public static Compound MappingCompound159 = null;
        public static Compound MappingCompound160 = null;
        public static Compound MappingCompound161 = null;
        public static Compound MappingCompound162 = null;
        public static Compound MappingCompound163 = null;

        /// <summary>
        /// These five keys are the value, range and step property names of a Windows Forms scroll
        /// bar. They sit just before the HScrollBar type name, so a maintainer adding a scroll bar
        /// property should keep it in this group.
        /// </summary>
        public static StringAtom ValueKey = new StringAtom("Value");
        public static StringAtom SmallChangeKey = new StringAtom("SmallChange");
        public static StringAtom MinimumKey = new StringAtom("Minimum");
        public static StringAtom MaximumKey = new StringAtom("Maximum");
        public static StringAtom LargeChangeKey = new StringAtom("LargeChange");
        public static StringAtom HScrollBarTypeName = new StringAtom("System.Windows.Forms.HScrollBar");
        /// <summary>
        /// Holds the full name of the collection type behind a Windows Forms control's DataBindings
        /// property, written with the same System.Windows.Forms prefix as the other type names
        /// here.
        /// </summary>
        public static StringAtom ControlBindingsCollectionTypeName = new StringAtom("System.Windows.Forms.ControlBindingsCollection");
        /// <summary>
        /// Each enum group lists its member atoms first and its type-name atom last. Every member
        /// atom is the type name plus a dot and the member, for example CheckStateTypeName
        /// "System.Windows.Forms.CheckState" plus ".Checked" gives CheckStateCheckedValue. Keep
        /// that pattern when adding a member so the two strings stay consistent.
        /// </summary>
        public static StringAtom CheckStateIndeterminateValue = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        public static StringAtom CheckStateUncheckedValue = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
        public static StringAtom CheckStateCheckedValue = new StringAtom("System.Windows.Forms.CheckState.Checked");
        public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
        /// <summary>
        /// Only the MiddleRight and MiddleLeft members of ContentAlignment have atoms here. Any
        /// other alignment would need a new atom in the same fully qualified form.
        /// </summary>
        public static StringAtom ContentAlignmentMiddleRightValue = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleRight");
        public static StringAtom ContentAlignmentMiddleLeftValue = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleLeft");
        public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Windows.Forms.ContentAlignment");
        /// <summary>
        /// All three ComboBoxStyle members (Simple, DropDown, DropDownList) are present as fully
        /// qualified names. The short-name and integer forms of the same members appear further
        /// down, next to DropDownStyleName.
        /// </summary>
        public static StringAtom ComboBoxStyleDropDownListValue = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDownList");
        public static StringAtom ComboBoxStyleDropDownValue = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDown");
        public static StringAtom ComboBoxStyleSimpleValue = new StringAtom("System.Windows.Forms.ComboBoxStyle.Simple");
        public static StringAtom ComboBoxStyleTypeName = new StringAtom("System.Windows.Forms.ComboBoxStyle");
        /// <summary>
        /// The Appearance member atoms are here, but AppearanceTypeName is declared further down
        /// beside the check box atoms, so this group breaks the members-then-type order used by its
        /// neighbours.
        /// </summary>
        public static StringAtom AppearanceButtonValue = new StringAtom("System.Windows.Forms.Appearance.Button");
        public static StringAtom AppearanceNormalValue = new StringAtom("System.Windows.Forms.Appearance.Normal");
        /// <summary>
        /// All four ScrollBars members (Vertical, None, Horizontal, Both) have atoms, followed by
        /// the type name.
        /// </summary>
        public static StringAtom ScrollBarsVerticalValue = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static StringAtom ScrollBarsNoneValue = new StringAtom("System.Windows.Forms.ScrollBars.None");
        public static StringAtom ScrollBarsHorizontalValue = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static StringAtom ScrollBarsBothValue = new StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static StringAtom ScrollBarsTypeName = new StringAtom("System.Windows.Forms.ScrollBars");
        public static StringAtom HorizontalAlignmentCenterValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static StringAtom HorizontalAlignmentRightValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static StringAtom HorizontalAlignmentLeftValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
        /// <summary>
        /// Only the None and Fixed3D members of BorderStyle are given atoms.
        /// </summary>
        public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// The SelectionMode atoms cover MultiSimple, One and MultiExtended, followed by the type
        /// name; SelectionModeName further down is the bare property name, not this type.
        /// </summary>
        public static StringAtom SelectionModeMultiSimpleValue = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
        public static StringAtom SelectionModeOneValue = new StringAtom("System.Windows.Forms.SelectionMode.One");
        public static StringAtom SelectionModeMultiExtendedValue = new StringAtom("System.Windows.Forms.SelectionMode.MultiExtended");
        public static StringAtom SelectionModeTypeName = new StringAtom("System.Windows.Forms.SelectionMode");
        /// <summary>
        /// The cursor atoms mix two forms. Most are fully qualified members of the Cursors class,
        /// such as "System.Windows.Forms.Cursors.UpArrow", while CursorSizePointerName,
        /// CursorIconPointerName, CursorDefaultName and CursorHelperName hold bare identifiers with
        /// no namespace. Code matching against this block has to know which form each atom uses.
        /// </summary>
        public static StringAtom CursorUpArrowValue = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static StringAtom CursorSizeNWSEValue = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static StringAtom CursorSizeNSValue = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static StringAtom CursorSizeNESWValue = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static StringAtom CursorSizeWEValue = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static StringAtom CursorSizeAllValue = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        /// <summary>
        /// Holds a bare identifier, unlike the qualified Cursors member paths around it; a
        /// comparison against a fully qualified string will not equal this value.
        /// </summary>
        public static StringAtom CursorSizePointerName = new StringAtom("CursorSizePointer");
        public static StringAtom CursorNoValue = new StringAtom("System.Windows.Forms.Cursors.No");
        public static StringAtom CursorIconPointerName = new StringAtom("CursorIconPointer");
        public static StringAtom CursorIBeamValue = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static StringAtom CursorWaitValue = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static StringAtom CursorDefaultName = new StringAtom("CursorDefault");
        public static StringAtom CursorHelperName = new StringAtom("CursorHelper");
        public static StringAtom CursorCrossValue = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static StringAtom CursorHelpValue = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static StringAtom CursorAppStartingValue = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static StringAtom CursorArrowValue = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        /// <summary>
        /// The type name is the singular Cursor class, while the member atoms above point at
        /// properties of the plural Cursors class, so the two prefixes differ by one letter:
        /// "System.Windows.Forms.Cursor" versus "System.Windows.Forms.Cursors".
        /// </summary>
        public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// PerformClick and Focused are plain member names with no type prefix. In Windows Forms,
        /// Button.PerformClick raises a click from code, and Control.Focused reports whether the
        /// control has input focus.
        /// </summary>
        public static StringAtom PerformClickMemberName = new StringAtom("PerformClick");
        public static StringAtom FocusedMemberName = new StringAtom("Focused");
        /// <summary>
        /// Each helper is named twice in this table: once as a type-name atom and once as a
        /// field-name atom with a lower-case first letter and a trailing 1. CommandButtonHelper
        /// pairs with commandButtonHelper1, CheckBoxHelper with checkBoxHelper1 and ListBoxHelper
        /// with listBoxHelper1. A rename must change both atoms of the pair.
        /// </summary>
        public static StringAtom CommandButtonHelperFieldName = new StringAtom("commandButtonHelper1");
        /// <summary>
        /// The picture atoms come in Set and Get pairs that share one stem, for example
        /// SetDownPictureProperty and GetDownPictureProperty.
        /// </summary>
        public static StringAtom SetDownPictureMemberName = new StringAtom("SetDownPictureProperty");
        public static StringAtom GetDownPictureMemberName = new StringAtom("GetDownPictureProperty");
        public static StringAtom SetDisabledPictureMemberName = new StringAtom("SetDisabledPictureProperty");
        public static StringAtom GetDisabledPictureMemberName = new StringAtom("GetDisabledPictureProperty");
        public static StringAtom CommandButtonHelperTypeName = new StringAtom("CommandButtonHelper");
        /// <summary>
        /// AcceptButton and CancelButton are the Windows Forms Form properties that pick the button
        /// triggered by Enter and Esc. Here they are held as bare names next to the Button type
        /// name.
        /// </summary>
        public static StringAtom AcceptButtonName = new StringAtom("AcceptButton");
        public static StringAtom CancelButtonName = new StringAtom("CancelButton");
        public static StringAtom EqualsMemberName = new StringAtom("Equals");
        public static StringAtom ButtonTypeName = new StringAtom("System.Windows.Forms.Button");
        /// <summary>
        /// These atoms pair ComboBoxStyle member names with integer values. In Windows Forms,
        /// DropDown is 1 and DropDownList is 2, which matches DropDownEnumValue and
        /// DropDownListEnumValue. Simple is 0 and has no dedicated integer atom; ZeroEnumValue
        /// below holds 0. Note that the declaration order here interleaves names and values rather
        /// than keeping each pair adjacent.
        /// </summary>
        public static StringAtom DropDownListEnumName = new StringAtom("DropDownList");
        public static IntegerAtom DropDownListEnumValue = new IntegerAtom(2L);
        public static StringAtom SimpleEnumName = new StringAtom("Simple");
        public static IntegerAtom DropDownEnumValue = new IntegerAtom(1L);
        public static StringAtom DropDownEnumName = new StringAtom("DropDown");
        public static StringAtom ComboBoxStyleEnumName = new StringAtom("ComboBoxStyle");
        /// <summary>
        /// The three namespace segments are stored separately, in reverse order. Joined as System,
        /// Windows, Forms with dots, they give "System.Windows.Forms", the prefix every fully
        /// qualified type atom in this table carries.
        /// </summary>
        public static StringAtom FormsNamespacePart = new StringAtom("Forms");
        public static StringAtom WindowsNamespacePart = new StringAtom("Windows");
        public static StringAtom SystemNamespacePart = new StringAtom("System");
        /// <summary>
        /// A shared integer atom for 0, declared apart from the 1 and 2 atoms above.
        /// </summary>
        public static IntegerAtom ZeroEnumValue = new IntegerAtom(0L);
        /// <summary>
        /// In Windows Forms, DropDownStyle is the ComboBox property whose type is ComboBoxStyle.
        /// That ties this atom to the ComboBoxStyle atoms above it.
        /// </summary>
        public static StringAtom DropDownStyleName = new StringAtom("DropDownStyle");
        /// <summary>
        /// These are ComboBox and list member names, stored bare: the selection text, start, length
        /// and index, plus Items and its Count. ComboBoxTypeName follows them as the qualified
        /// type.
        /// </summary>
        public static StringAtom SelectedTextName = new StringAtom("SelectedText");
        public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
        public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
        public static StringAtom SelectedIndexName = new StringAtom("SelectedIndex");
        public static StringAtom CountName = new StringAtom("Count");
        public static StringAtom ItemsName = new StringAtom("Items");
        public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
        /// <summary>
        /// CheckState, Style, Image and CheckAlign are bare member names kept beside the check box
        /// helper atoms. AppearanceTypeName here completes the Appearance member atoms declared
        /// earlier.
        /// </summary>
        public static StringAtom CheckStateName = new StringAtom("CheckState");
        public static StringAtom AppearanceTypeName = new StringAtom("System.Windows.Forms.Appearance");
        public static StringAtom StyleName = new StringAtom("Style");
        public static StringAtom CheckBoxHelperFieldName = new StringAtom("checkBoxHelper1");
        public static StringAtom CheckBoxHelperTypeName = new StringAtom("CheckBoxHelper");
        public static StringAtom ImageName = new StringAtom("Image");
        public static StringAtom CheckAlignName = new StringAtom("CheckAlign");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceMarkerName = new StringAtom("INHERITANCE");
        /// <summary>
        /// The type names for CheckBox and CheckedListBox sit side by side, and each is fully
        /// qualified.
        /// </summary>
        public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
        public static StringAtom CheckedListBoxTypeName = new StringAtom("System.Windows.Forms.CheckedListBox");
        /// <summary>
        /// RemoveItem, Clear and AddItem are list member names; only Clear is also a member name of
        /// the Windows Forms item collections. TopIndex, Sorted, SetSelected, GetSelected and
        /// FindForm follow as plain member names.
        /// </summary>
        public static StringAtom RemoveItemMemberName = new StringAtom("RemoveItem");
        public static StringAtom ClearMemberName = new StringAtom("Clear");
        public static StringAtom AddItemMemberName = new StringAtom("AddItem");
        public static StringAtom TopIndexMemberName = new StringAtom("TopIndex");
        public static StringAtom SortedMemberName = new StringAtom("Sorted");
        public static StringAtom SetSelectedMemberName = new StringAtom("SetSelected");
        public static StringAtom GetSelectedMemberName = new StringAtom("GetSelected");
        public static StringAtom FindFormMemberName = new StringAtom("FindForm");
        public static StringAtom GetNewIndexMemberName = new StringAtom("GetNewIndex");
        /// <summary>
        /// This field's own name starts with a lower-case letter, unlike its neighbours, and it
        /// holds the field-name form that pairs with ListBoxHelperTypeName below.
        /// </summary>
        public static StringAtom listBoxHelperFieldName = new StringAtom("listBoxHelper1");
        public static StringAtom SelectionModeName = new StringAtom("SelectionMode");
        public static StringAtom SetSelectedIndexMemberName = new StringAtom("SetSelectedIndex");
        public static StringAtom GetSelectedIndexMemberName = new StringAtom("GetSelectedIndex");
        public static StringAtom ListBoxHelperTypeName = new StringAtom("ListBoxHelper");
        /// <summary>
        /// More Set and Get pairs share a stem here (ItemData, ListItem), after SetSelectedIndex
        /// and GetSelectedIndex above. Adding an accessor should keep both halves of its pair.
        /// </summary>
        public static StringAtom SetItemDataMemberName = new StringAtom("SetItemData");
        public static StringAtom GetItemDataMemberName = new StringAtom("GetItemData");
        public static StringAtom SetListItemMemberName = new StringAtom("SetListItem");
        public static StringAtom GetListItemMemberName = new StringAtom("GetListItem");
        public static StringAtom ListControlExtendersName = new StringAtom("ListControlExtenders");
        public static StringAtom IntegralHeightName = new StringAtom("IntegralHeight");
        /// <summary>
        /// stdole is the OLE Automation type library and IFontDisp is its font dispatch interface.
        /// These names sit beside Font, ForeColor and ColorConstants as bare identifiers.
        /// </summary>
        public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
        public static StringAtom ForeColorName = new StringAtom("ForeColor");
        public static StringAtom IFontDispName = new StringAtom("IFontDisp");
        public static StringAtom StdoleName = new StringAtom("stdole");
        public static StringAtom FontName = new StringAtom("Font");
        /// <summary>
        /// ColumnWidth pairs with a Get accessor only; there is no Set counterpart in this table.
        /// </summary>
        public static StringAtom ColumnWidthName = new StringAtom("ColumnWidth");
        public static StringAtom GetColumnWidthMemberName = new StringAtom("GetColumnWidth");
        /// <summary>
        /// The ListBox and Panel type names are fully qualified like the other Windows Forms types.
        /// </summary>
        public static StringAtom ListBoxTypeName = new StringAtom("System.Windows.Forms.ListBox");
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
        /// <summary>
        /// In Windows Forms, SetToolTip and GetToolTip are the ToolTip component's methods that
        /// attach or read text for a control. ToolTipMain is a plain identifier.
        /// </summary>
        public static StringAtom SetToolTipMemberName = new StringAtom("SetToolTip");
        public static StringAtom GetToolTipMemberName = new StringAtom("GetToolTip");
        public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
        public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
        /// <summary>
        /// The text ValmeRia matches the file name. It is used as a plain name atom like the others.
        /// </summary>
        public static StringAtom ValmeRiaName = new StringAtom("ValmeRia");
        /// <summary>
        /// Cursor here is the bare member name, while CursorTypeName above holds the fully
        /// qualified type "System.Windows.Forms.Cursor". The two carry different strings and are
        /// not interchangeable.
        /// </summary>
        public static StringAtom CursorMemberName = new StringAtom("Cursor");
        /// <summary>
        /// Index, GetControlIndex and ControlArrayHelper are grouped together as bare names.
        /// </summary>
        public static StringAtom IndexName = new StringAtom("Index");
        public static StringAtom GetControlIndexMemberName = new StringAtom("GetControlIndex");
        public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
        public static StringAtom TextName = new StringAtom("Text");
        /// <summary>
        /// TYPEMAPS and ACTIVEXTOINTRINSIC, like INHERITANCE above, are all upper case, unlike the
        /// mixed-case member names. Any matching against them depends on that exact casing.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        /// <summary>
        /// GroupBox is the last fully qualified Windows Forms type name in the table.
        /// </summary>
        public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyTextValue = new StringAtom("");
    }
}
