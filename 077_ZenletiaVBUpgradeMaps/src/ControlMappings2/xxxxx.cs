/*
 * Holds a flat table of shared values, all as public static fields of one class with no methods,
 * so no call order applies. There are two kinds of field. Compound slots are grouped by control
 * family, and each one starts as null. Atom constants carry the text or integers themselves and
 * are built once when the class initialises. Most slots have an atom with the same name stem, such
 * as CheckStateCheckedMap beside CheckStateCheckedName, but nothing in the code links a pair, and
 * some slots have no matching atom at all.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings2
{

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

/// <summary>
/// This class stores all compounds (defined by <see cref="Compound"/>) and atoms
/// used by the control mappings.
/// </summary>
[System.Serializable()]
public class xxxxx
{
    #region Compound Objects

    #region Fields Definition

    //CheckState, ContentAlignment and ComboBoxStyle values
    public static Compound ControlBindingsCollectionMap = null;
    /// <summary>
    /// Every Compound field here is initialised to null, and nothing in this class assigns one, so
    /// a reader gets null until other code stores a value. The fields are static and not readonly,
    /// so any assignment replaces the single shared value seen by every user. Because they are
    /// static, serializing an instance of the Serializable class carries none of them.
    /// </summary>
    public static Compound CheckStateIndeterminateMap = null;
    public static Compound CheckStateUncheckedMap = null;
    public static Compound CheckStateCheckedMap = null;
    /// <summary>
    /// CheckStateValueMap and ContentAlignmentValueMap have no atom with the same stem below.
    /// ComboBoxStyleValueMap does have one: ComboBoxStyleValueName, which holds only the bare text
    /// "ComboBoxStyle".
    /// </summary>
    public static Compound CheckStateValueMap = null;
    public static Compound CheckStateTypeMap = null;
    public static Compound ContentAlignmentMiddleRightMap = null;
    public static Compound ContentAlignmentMiddleLeftMap = null;
    public static Compound ContentAlignmentValueMap = null;
    public static Compound ContentAlignmentTypeMap = null;
    public static Compound ComboBoxStyleDropDownListMap = null;
    public static Compound ComboBoxStyleDropDownMap = null;
    public static Compound ComboBoxStyleSimpleMap = null;
    public static Compound ComboBoxStyleValueMap = null;
    public static Compound ComboBoxStyleTypeMap = null;
    //Appearance, ScrollBars, HorizontalAlignment and BorderStyle values
    public static Compound AppearanceButtonMap = null;
    /// <summary>
    /// Each Appearance, ScrollBars, HorizontalAlignment and BorderStyle slot has an atom with the
    /// same stem. That atom holds the fully qualified enum member, for example ScrollBarsBothName
    /// holds "System.Windows.Forms.ScrollBars.Both".
    /// </summary>
    public static Compound AppearanceNormalMap = null;
    public static Compound ScrollBarsVerticalMap = null;
    public static Compound ScrollBarsNoneMap = null;
    public static Compound ScrollBarsHorizontalMap = null;
    public static Compound ScrollBarsBothMap = null;
    public static Compound ScrollBarsTypeMap = null;
    public static Compound HorizontalAlignmentCenterMap = null;
    public static Compound HorizontalAlignmentRightMap = null;
    public static Compound HorizontalAlignmentLeftMap = null;
    public static Compound HorizontalAlignmentTypeMap = null;
    public static Compound BorderStyleNoneMap = null;
    public static Compound BorderStyleFixed3DMap = null;
    public static Compound BorderStyleTypeMap = null;
    //SelectionMode values
    public static Compound SelectionModeMultiSimpleMap = null;
    /// <summary>
    /// The selection-mode slots match atoms whose text ends in One, MultiSimple or MultiExtended.
    /// SelectionModeTypeMap matches the type-only name "System.Windows.Forms.SelectionMode".
    /// </summary>
    public static Compound SelectionModeOneMap = null;
    public static Compound SelectionModeMultiExtendedMap = null;
    public static Compound SelectionModeTypeMap = null;
    //Cursors
    public static Compound CursorsUpArrowMap = null;
    /// <summary>
    /// Most cursor slots match an atom qualified under System.Windows.Forms.Cursors. The stems do
    /// not always line up: CursorsWaitMap sits beside the atom CursorsWaitCursorName, whose text
    /// ends in "WaitCursor".
    /// </summary>
    public static Compound CursorsSizeNWSEMap = null;
    public static Compound CursorsSizeNSMap = null;
    public static Compound CursorsSizeNESWMap = null;
    public static Compound CursorsSizeWEMap = null;
    public static Compound CursorsSizeAllMap = null;
    /// <summary>
    /// Slots ending in NameMap here (CursorIconPointerNameMap, CursorSizePointerNameMap,
    /// CursorDefaultNameMap, CursorHelperNameMap) match atoms holding bare, unqualified words such
    /// as "CursorIconPointer", not Cursors members.
    /// </summary>
    public static Compound CursorIconPointerNameMap = null;
    public static Compound CursorsNoMap = null;
    public static Compound CursorSizePointerNameMap = null;
    public static Compound CursorsIBeamMap = null;
    public static Compound CursorsWaitMap = null;
    public static Compound CursorDefaultNameMap = null;
    public static Compound CursorHelperNameMap = null;
    public static Compound CursorsCrossMap = null;
    public static Compound CursorsHelpMap = null;
    public static Compound CursorsAppStartingMap = null;
    public static Compound CursorsArrowMap = null;
    public static Compound CursorTypeMap = null;
    /// <summary>
    /// Neither CursorRootMap nor ButtonRootMap has an atom with a matching stem in this class.
    /// </summary>
    public static Compound CursorRootMap = null;
    //Button
    public static Compound ButtonPerformClickMap = null;
    /// <summary>
    /// The button slots mix method names, property names and helper names. Their atoms hold bare
    /// member text such as "PerformClick" and "Focused" rather than qualified names.
    /// </summary>
    public static Compound ButtonFocusedMap = null;
    public static Compound ButtonCommandHelperMap = null;
    public static Compound ButtonPictureAccessorMap = null;
    public static Compound ButtonHelperMap = null;
    public static Compound ButtonTypeMap = null;
    public static Compound ButtonAcceptMap = null;
    public static Compound ButtonCancelMap = null;
    public static Compound ButtonEqualsMap = null;
    /// <summary>
    /// ButtonHelperInstanceMap does not share its stem with an atom. The closest atoms are
    /// ButtonCommandHelperInstanceName ("commandButtonHelper1") and ButtonHelperTypeName
    /// ("CommandButtonHelper"), which keep the instance spelling and the type spelling apart.
    /// </summary>
    public static Compound ButtonHelperInstanceMap = null;
    /// <summary>
    /// ButtonPictureMap and ButtonDisabledPictureMap are single slots, but the atoms come in
    /// Set/Get pairs for each picture property. An example is SetDisabledPictureProperty with
    /// GetDisabledPictureProperty.
    /// </summary>
    public static Compound ButtonPictureMap = null;
    public static Compound ButtonDisabledPictureMap = null;
    public static Compound ButtonMethodsMap = null;
    public static Compound ButtonRootMap = null;
    //ListBox and ComboBox
    public static Compound ListBoxSelectedTextMap = null;
    /// <summary>
    /// These ListBox slots match atoms holding bare property names such as "SelectionStart",
    /// "SelectionLength" and "Items", not names qualified with the ListBox type.
    /// </summary>
    public static Compound ListBoxSelectionStartMap = null;
    public static Compound ListBoxSelectionLengthMap = null;
    public static Compound ListBoxSelectedIndexMap = null;
    public static Compound ListBoxCountMap = null;
    public static Compound ListBoxItemsMap = null;
    public static Compound ComboBoxTypeMap = null;
    public static Compound ComboBoxDropDownStyleMap = null;
    public static Compound ComboBoxSelectionMap = null;
    public static Compound ComboBoxItemsMap = null;
    /// <summary>
    /// The ComboBox*NameMap slots match atoms holding bare style words ("DropDownList", "Simple",
    /// "DropDown", "ComboBoxStyle"). This is a second spelling beside the fully qualified
    /// ComboBoxStyle atoms declared earlier.
    /// </summary>
    public static Compound ComboBoxDropDownListNameMap = null;
    public static Compound ComboBoxSimpleNameMap = null;
    public static Compound ComboBoxDropDownNameMap = null;
    public static Compound ComboBoxStyleNameMap = null;
    //CheckBox
    public static Compound CheckStateNameMap = null;
    public static Compound CheckBoxAppearanceMap = null;
    public static Compound CheckBoxStyleMap = null;
    public static Compound CheckBoxImageMap = null;
    public static Compound CheckBoxAppearanceTypeMap = null;
    public static Compound CheckBoxHelperMap = null;
    public static Compound CheckBoxTypeMap = null;
    public static Compound CheckBoxAlignMap = null;
    public static Compound CheckBoxInheritanceMap = null;
    public static Compound CheckBoxClassMap = null;
    //CheckedListBox and ListBox
    public static Compound CheckedListBoxMap = null;
    /// <summary>
    /// The remove, clear and add-item slots match atoms holding "RemoveItem", "Clear" and
    /// "AddItem".
    /// </summary>
    public static Compound CheckedListBoxRemoveMap = null;
    public static Compound CheckedListBoxClearMap = null;
    public static Compound ListBoxAddItemMap = null;
    public static Compound ListBoxSortedMap = null;
    public static Compound ListBoxTopIndexMap = null;
    public static Compound ListBoxSetSelectedMap = null;
    public static Compound ListBoxGetSelectedMap = null;
    public static Compound ListBoxFindFormMap = null;
    public static Compound ListBoxSelectionModeMap = null;
    public static Compound ListBoxSetSelectedIndexMap = null;
    public static Compound ListBoxGetSelectedIndexMap = null;
    public static Compound ListBoxHelperMap = null;
    /// <summary>
    /// Item data and list item each have one slot for setting and one for getting. Their atoms hold
    /// SetItemData/GetItemData and SetListItem/GetListItem respectively.
    /// </summary>
    public static Compound ListBoxItemDataMap = null;
    public static Compound ListBoxSetItemDataMap = null;
    public static Compound ListBoxListItemMap = null;
    public static Compound ListBoxGetListItemMap = null;
    public static Compound ListControlExtendersMap = null;
    public static Compound ListBoxIntegralHeightMap = null;
    //Font and colors
    public static Compound ColorConstantsMap = null;
    public static Compound ForeColorMap = null;
    /// <summary>
    /// FontInterfaceMap and StdoleMap match "IFontDisp" and "stdole", which are the OLE Automation
    /// font interface and its type library name.
    /// </summary>
    public static Compound FontInterfaceMap = null;
    public static Compound StdoleMap = null;
    public static Compound ColumnWidthMap = null;
    public static Compound GetColumnWidthMap = null;
    /// <summary>
    /// ListBoxTypeMap and PanelTypeMap sit under the font heading, yet their atoms hold the type
    /// names "System.Windows.Forms.ListBox" and "System.Windows.Forms.Panel".
    /// </summary>
    public static Compound ListBoxTypeMap = null;
    public static Compound PanelTypeMap = null;
    //ToolTip
    public static Compound ToolTipSetMap = null;
    /// <summary>
    /// The fields from this tooltip group onward also cover cursor, index, text, type-map, ActiveX,
    /// font, picture and form slots, not only tooltip ones.
    /// </summary>
    public static Compound ToolTipGetMap = null;
    public static Compound ToolTipMainMap = null;
    public static Compound MousePointerConstantsMap = null;
    /// <summary>
    /// ValmeRiaMap has a same-stem atom, ValmeRiaName, whose text is "ValmeRia".
    /// </summary>
    public static Compound ValmeRiaMap = null;
    public static Compound CursorPropertyMap = null;
    public static Compound IndexPropertyMap = null;
    public static Compound GetControlIndexMap = null;
    public static Compound ControlArrayHelperMap = null;
    public static Compound TextPropertyMap = null;
    /// <summary>
    /// TypeMapsMap matches an atom whose text is upper case ("TYPEMAPS"), unlike the mixed-case
    /// member names around it.
    /// </summary>
    public static Compound TypeMapsMap = null;
    public static Compound GroupBoxTypeMap = null;
    public static Compound AcceptanceMap = null;
    public static Compound ActiveXIntrinsicMap = null;
    public static Compound ActiveXMap = null;
    public static Compound FontMap = null;
    public static Compound GroupBoxMap = null;
    public static Compound ControlFontMap = null;
    /// <summary>
    /// ControlTextMap, ControlTextMap2 and TextPropertyMap are three independent slots. Assigning
    /// one leaves the other two unchanged.
    /// </summary>
    public static Compound ControlTextMap = null;
    public static Compound PictureMap = null;
    public static Compound ImageMap = null;
    public static Compound CheckAlignMap = null;
    public static Compound CheckBoxCheckMap = null;
    public static Compound CheckBoxClassicMap = null;
    public static Compound ButtonSetMap = null;
    public static Compound ButtonGetMap = null;
    public static Compound ButtonPropertiesMap = null;
    public static Compound ControlCursorMap = null;
    public static Compound ToolTipTextMap = null;
    public static Compound ToolTipMap = null;
    public static Compound ControlIndexMap = null;
    public static Compound ControlArrayMap = null;
    public static Compound ControlTextMap2 = null;
    public static Compound ControlNameMap = null;
    public static Compound FormMap = null;
    public static Compound TypeMap = null;
    /// <summary>
    /// ActiveXTypeMap, ActiveXMap and ActiveXIntrinsicMap have no atom with the same stem. The
    /// ActiveX-related atoms are ActiveXToIntrinsicName and VbControlExtenderIntrinsicName.
    /// </summary>
    public static Compound ActiveXTypeMap = null;

    #endregion

    #region Atoms

    /// <summary>
    /// Each atom is created once by its field initializer, when the class is first initialised.
    /// None of these initializers reads another field, so their textual order does not affect the
    /// values. Each field holds its own atom object even where two texts overlap.
    /// </summary>
    public static StringAtom ControlBindingsCollectionName = new StringAtom("System.Windows.Forms.ControlBindingsCollection");
    public static StringAtom CheckStateIndeterminateName = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
    public static StringAtom CheckStateUncheckedName = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
    public static StringAtom CheckStateCheckedName = new StringAtom("System.Windows.Forms.CheckState.Checked");
    /// <summary>
    /// Each CheckState member atom above is this type name plus a dot and the member. For example,
    /// "System.Windows.Forms.CheckState" + ".Checked" gives CheckStateCheckedName.
    /// ContentAlignment, ComboBoxStyle and the other enum groups follow the same pattern.
    /// </summary>
    public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
    public static StringAtom ContentAlignmentMiddleRightName = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleRight");
    public static StringAtom ContentAlignmentMiddleLeftName = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleLeft");
    public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Windows.Forms.ContentAlignment");
    public static StringAtom ComboBoxStyleDropDownListName = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDownList");
    public static StringAtom ComboBoxStyleDropDownName = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDown");
    public static StringAtom ComboBoxStyleSimpleName = new StringAtom("System.Windows.Forms.ComboBoxStyle.Simple");
    public static StringAtom ComboBoxStyleTypeName = new StringAtom("System.Windows.Forms.ComboBoxStyle");
    public static StringAtom AppearanceButtonName = new StringAtom("System.Windows.Forms.Appearance.Button");
    public static StringAtom AppearanceNormalName = new StringAtom("System.Windows.Forms.Appearance.Normal");
    public static StringAtom ScrollBarsVerticalName = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
    public static StringAtom ScrollBarsNoneName = new StringAtom("System.Windows.Forms.ScrollBars.None");
    public static StringAtom ScrollBarsHorizontalName = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
    public static StringAtom ScrollBarsBothName = new StringAtom("System.Windows.Forms.ScrollBars.Both");
    public static StringAtom ScrollBarsTypeName = new StringAtom("System.Windows.Forms.ScrollBars");
    public static StringAtom HorizontalAlignmentCenterName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
    public static StringAtom HorizontalAlignmentRightName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
    public static StringAtom HorizontalAlignmentLeftName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
    public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
    public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
    public static StringAtom BorderStyleFixed3DName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
    public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
    public static StringAtom SelectionModeMultiSimpleName = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
    public static StringAtom SelectionModeOneName = new StringAtom("System.Windows.Forms.SelectionMode.One");
    public static StringAtom SelectionModeMultiExtendedName = new StringAtom("System.Windows.Forms.SelectionMode.MultiExtended");
    public static StringAtom SelectionModeTypeName = new StringAtom("System.Windows.Forms.SelectionMode");
    /// <summary>
    /// Cursor values are qualified under the plural System.Windows.Forms.Cursors class.
    /// CursorTypeName, further down, holds the singular "System.Windows.Forms.Cursor" type.
    /// </summary>
    public static StringAtom CursorsUpArrowName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
    public static StringAtom CursorsSizeNWSEName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
    public static StringAtom CursorsSizeNSName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
    public static StringAtom CursorsSizeNESWName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
    public static StringAtom CursorsSizeWEName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
    public static StringAtom CursorsSizeAllName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
    /// <summary>
    /// CursorSizePointerName, CursorIconPointerName, CursorDefaultName and CursorHelperName are the
    /// cursor atoms with no namespace prefix in their text.
    /// </summary>
    public static StringAtom CursorSizePointerName = new StringAtom("CursorSizePointer");
    public static StringAtom CursorsNoName = new StringAtom("System.Windows.Forms.Cursors.No");
    public static StringAtom CursorIconPointerName = new StringAtom("CursorIconPointer");
    public static StringAtom CursorsIBeamName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
    public static StringAtom CursorsWaitCursorName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
    public static StringAtom CursorDefaultName = new StringAtom("CursorDefault");
    public static StringAtom CursorHelperName = new StringAtom("CursorHelper");
    public static StringAtom CursorsCrossName = new StringAtom("System.Windows.Forms.Cursors.Cross");
    public static StringAtom CursorsHelpName = new StringAtom("System.Windows.Forms.Cursors.Help");
    public static StringAtom CursorsAppStartingName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
    public static StringAtom CursorsArrowName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
    public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
    public static StringAtom ButtonPerformClickName = new StringAtom("PerformClick");
    public static StringAtom ButtonFocusedName = new StringAtom("Focused");
    /// <summary>
    /// Instance-style names in lower camel case with a trailing 1 sit beside a separate type-name
    /// atom. The pairs are commandButtonHelper1/CommandButtonHelper, checkBoxHelper1/CheckBoxHelper
    /// and listBoxHelper1/ListBoxHelper.
    /// </summary>
    public static StringAtom ButtonCommandHelperInstanceName = new StringAtom("commandButtonHelper1");
    public static StringAtom ButtonSetDownPictureName = new StringAtom("SetDownPictureProperty");
    public static StringAtom ButtonGetDownPictureName = new StringAtom("GetDownPictureProperty");
    public static StringAtom ButtonSetDisabledPictureName = new StringAtom("SetDisabledPictureProperty");
    public static StringAtom ButtonGetDisabledPictureName = new StringAtom("GetDisabledPictureProperty");
    public static StringAtom ButtonHelperTypeName = new StringAtom("CommandButtonHelper");
    /// <summary>
    /// These hold the bare form property names "AcceptButton" and "CancelButton". Their nearest
    /// slots are ButtonAcceptMap and ButtonCancelMap, which use a different stem.
    /// </summary>
    public static StringAtom FormAcceptButtonName = new StringAtom("AcceptButton");
    public static StringAtom FormCancelButtonName = new StringAtom("CancelButton");
    public static StringAtom ObjectEqualsName = new StringAtom("Equals");
    public static StringAtom ButtonTypeName = new StringAtom("System.Windows.Forms.Button");
    public static StringAtom ComboBoxDropDownListValueName = new StringAtom("DropDownList");
    /// <summary>
    /// IntegerAtom rather than StringAtom. ComboBoxDropDownListIndex, ComboBoxDropDownIndex and
    /// ComboBoxDefaultIndex are the only integer atoms here, holding 2, 1 and 0.
    /// </summary>
    public static IntegerAtom ComboBoxDropDownListIndex = new IntegerAtom(2);
    public static StringAtom ComboBoxSimpleValueName = new StringAtom("Simple");
    public static IntegerAtom ComboBoxDropDownIndex = new IntegerAtom(1);
    public static StringAtom ComboBoxDropDownValueName = new StringAtom("DropDown");
    public static StringAtom ComboBoxStyleValueName = new StringAtom("ComboBoxStyle");
    /// <summary>
    /// Each of these three atoms holds one dot-free segment. Read in the order System, Windows,
    /// Forms and joined with dots, they give the "System.Windows.Forms" prefix that the qualified
    /// atoms spell out whole. They are declared in the reverse order.
    /// </summary>
    public static StringAtom FormsSegment = new StringAtom("Forms");
    public static StringAtom WindowsSegment = new StringAtom("Windows");
    public static StringAtom SystemSegment = new StringAtom("System");
    public static IntegerAtom ComboBoxDefaultIndex = new IntegerAtom(0);
    public static StringAtom ComboBoxDropDownStyleName = new StringAtom("DropDownStyle");
    public static StringAtom ListBoxSelectedTextName = new StringAtom("SelectedText");
    public static StringAtom ListBoxSelectionStartName = new StringAtom("SelectionStart");
    public static StringAtom ListBoxSelectionLengthName = new StringAtom("SelectionLength");
    public static StringAtom ListBoxSelectedIndexName = new StringAtom("SelectedIndex");
    public static StringAtom ListBoxCountName = new StringAtom("Count");
    public static StringAtom ListBoxItemsName = new StringAtom("Items");
    public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
    /// <summary>
    /// CheckBoxCheckStateName is the bare property text "CheckState". It differs from
    /// CheckStateTypeName, which holds the fully qualified enum type.
    /// </summary>
    public static StringAtom CheckBoxCheckStateName = new StringAtom("CheckState");
    public static StringAtom CheckBoxAppearanceTypeName = new StringAtom("System.Windows.Forms.Appearance");
    public static StringAtom CheckBoxStyleName = new StringAtom("Style");
    public static StringAtom CheckBoxHelperInstanceName = new StringAtom("checkBoxHelper1");
    public static StringAtom CheckBoxHelperTypeName = new StringAtom("CheckBoxHelper");
    public static StringAtom CheckBoxImageName = new StringAtom("Image");
    public static StringAtom CheckBoxCheckAlignName = new StringAtom("CheckAlign");
    /// <summary>
    /// The text keeps its leading underscore exactly as written.
    /// </summary>
    public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
    /// <summary>
    /// INHERITANCE, TYPEMAPS and ACTIVEXTOINTRINSIC are the atoms written wholly in upper case.
    /// Changing their case changes the string each atom holds.
    /// </summary>
    public static StringAtom InheritanceKeywordName = new StringAtom("INHERITANCE");
    public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
    public static StringAtom CheckedListBoxTypeName = new StringAtom("System.Windows.Forms.CheckedListBox");
    public static StringAtom ListBoxRemoveItemName = new StringAtom("RemoveItem");
    public static StringAtom ListBoxClearName = new StringAtom("Clear");
    public static StringAtom ListBoxAddItemName = new StringAtom("AddItem");
    public static StringAtom ListBoxTopIndexName = new StringAtom("TopIndex");
    public static StringAtom ListBoxSortedName = new StringAtom("Sorted");
    public static StringAtom ListBoxSetSelectedName = new StringAtom("SetSelected");
    public static StringAtom ListBoxGetSelectedName = new StringAtom("GetSelected");
    /// <summary>
    /// ControlFindFormName holds "FindForm", matching the slot ListBoxFindFormMap despite the
    /// different prefix.
    /// </summary>
    public static StringAtom ControlFindFormName = new StringAtom("FindForm");
    /// <summary>
    /// ListBoxGetNewIndexName has no Compound slot with the same stem.
    /// </summary>
    public static StringAtom ListBoxGetNewIndexName = new StringAtom("GetNewIndex");
    public static StringAtom ListBoxHelperInstanceName = new StringAtom("listBoxHelper1");
    public static StringAtom ListBoxSelectionModeName = new StringAtom("SelectionMode");
    public static StringAtom ListBoxSetSelectedIndexName = new StringAtom("SetSelectedIndex");
    public static StringAtom ListBoxGetSelectedIndexName = new StringAtom("GetSelectedIndex");
    public static StringAtom ListBoxHelperTypeName = new StringAtom("ListBoxHelper");
    public static StringAtom ListBoxSetItemDataName = new StringAtom("SetItemData");
    public static StringAtom ListBoxGetItemDataName = new StringAtom("GetItemData");
    public static StringAtom ListBoxSetListItemName = new StringAtom("SetListItem");
    public static StringAtom ListBoxGetListItemName = new StringAtom("GetListItem");
    /// <summary>
    /// ListControlExtendersName and ListBoxIntegralHeightName match the slots
    /// ListControlExtendersMap and ListBoxIntegralHeightMap by stem.
    /// </summary>
    public static StringAtom ListControlExtendersName = new StringAtom("ListControlExtenders");
    public static StringAtom ListBoxIntegralHeightName = new StringAtom("IntegralHeight");
    public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
    /// <summary>
    /// FontForeColorName holds "ForeColor" and sits beside the slot ForeColorMap. FontName ("Font")
    /// matches FontMap and ControlFontMap by text only.
    /// </summary>
    public static StringAtom FontForeColorName = new StringAtom("ForeColor");
    public static StringAtom FontInterfaceName = new StringAtom("IFontDisp");
    public static StringAtom StdoleLibraryName = new StringAtom("stdole");
    public static StringAtom FontName = new StringAtom("Font");
    public static StringAtom ColumnWidthName = new StringAtom("ColumnWidth");
    public static StringAtom GetColumnWidthName = new StringAtom("GetColumnWidth");
    public static StringAtom ListBoxTypeName = new StringAtom("System.Windows.Forms.ListBox");
    public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
    /// <summary>
    /// "SetToolTip" and "GetToolTip" are the Windows Forms ToolTip method names. ToolTipMainName is
    /// a bare word with no namespace.
    /// </summary>
    public static StringAtom ToolTipSetName = new StringAtom("SetToolTip");
    public static StringAtom ToolTipGetName = new StringAtom("GetToolTip");
    public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
    public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
    public static StringAtom ValmeRiaName = new StringAtom("ValmeRia");
    /// <summary>
    /// CursorPropertyName ("Cursor") shares its last segment with CursorTypeName, but it holds the
    /// bare property text, not the qualified type.
    /// </summary>
    public static StringAtom CursorPropertyName = new StringAtom("Cursor");
    public static StringAtom IndexPropertyName = new StringAtom("Index");
    /// <summary>
    /// GetControlIndexName and ControlArrayHelperName match GetControlIndexMap and
    /// ControlArrayHelperMap. IndexPropertyName matches IndexPropertyMap.
    /// </summary>
    public static StringAtom GetControlIndexName = new StringAtom("GetControlIndex");
    public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
    public static StringAtom TextPropertyName = new StringAtom("Text");
    public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
    /// <summary>
    /// GroupBoxTypeName matches GroupBoxTypeMap and is the only GroupBox atom.
    /// </summary>
    public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
    public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom PlaceholderValue = new StringAtom("");

    #endregion

    #endregion
}
}
