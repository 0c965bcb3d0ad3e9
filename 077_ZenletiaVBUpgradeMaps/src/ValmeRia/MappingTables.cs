/*
 * Declares a set of process-wide static values built from the S-expression atom and compound types
 * imported above, grouped in one serializable class with no methods. The first block is 185
 * Compound slots, Expression185 down to Expression1, each starting as null. The rest are
 * StringAtom and IntegerAtom instances holding fixed text or numbers: Windows Forms type names,
 * fully qualified enum members, property and method names, helper type and instance names, three
 * upper-case key strings and the integers 0, 1 and 2. Since every field is public, static and not
 * readonly, any caller reads and may replace the same shared instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.ValmeRia
{
    /// <summary>
    /// The attribute marks the type as serializable, but every field here is static, and
    /// serializing an instance writes only instance state, so a serialized MappingTables carries
    /// none of these values.
    /// </summary>
    [Serializable()]
    public class MappingTables 
    {
		/// <summary>
		/// The Compound slots run in descending order from 185 to 1, and every one starts as null.
		/// Code that reads a slot before anything assigns it gets null, so a reader must check for
		/// null before walking the expression. The number in each name is only a label, and nothing
		/// here ties one slot to another.
		/// </summary>
		public static Compound Expression185 = null;
		public static Compound Expression184 = null;
		public static Compound Expression183 = null;
		public static Compound Expression182 = null;
		public static Compound Expression181 = null;
		public static Compound Expression180 = null;
		public static Compound Expression179 = null;
		public static Compound Expression178 = null;
		public static Compound Expression177 = null;
		public static Compound Expression176 = null;
		public static Compound Expression175 = null;
		public static Compound Expression174 = null;
		public static Compound Expression173 = null;
		public static Compound Expression172 = null;
		public static Compound Expression171 = null;
		public static Compound Expression170 = null;
		public static Compound Expression169 = null;
		public static Compound Expression168 = null;
		public static Compound Expression167 = null;
		public static Compound Expression166 = null;
		public static Compound Expression165 = null;
		public static Compound Expression164 = null;
		public static Compound Expression163 = null;
		public static Compound Expression162 = null;
		public static Compound Expression161 = null;
		public static Compound Expression160 = null;
		public static Compound Expression159 = null;
		public static Compound Expression158 = null;
		public static Compound Expression157 = null;
		public static Compound Expression156 = null;
		public static Compound Expression155 = null;
		public static Compound Expression154 = null;
		public static Compound Expression153 = null;
		public static Compound Expression152 = null;
		public static Compound Expression151 = null;
		public static Compound Expression150 = null;
		public static Compound Expression149 = null;
		public static Compound Expression148 = null;
		public static Compound Expression147 = null;
		public static Compound Expression146 = null;
		public static Compound Expression145 = null;
		public static Compound Expression144 = null;
		public static Compound Expression143 = null;
		public static Compound Expression142 = null;
		public static Compound Expression141 = null;
		public static Compound Expression140 = null;
		public static Compound Expression139 = null;
		public static Compound Expression138 = null;
		public static Compound Expression137 = null;
		public static Compound Expression136 = null;
		public static Compound Expression135 = null;
		public static Compound Expression134 = null;
		public static Compound Expression133 = null;
		public static Compound Expression132 = null;
		public static Compound Expression131 = null;
		public static Compound Expression130 = null;
		public static Compound Expression129 = null;
		public static Compound Expression128 = null;
		public static Compound Expression127 = null;
		public static Compound Expression126 = null;
		public static Compound Expression125 = null;
		public static Compound Expression124 = null;
		public static Compound Expression123 = null;
		public static Compound Expression122 = null;
		public static Compound Expression121 = null;
		public static Compound Expression120 = null;
		public static Compound Expression119 = null;
		public static Compound Expression118 = null;
		public static Compound Expression117 = null;
		public static Compound Expression116 = null;
		public static Compound Expression115 = null;
		public static Compound Expression114 = null;
		public static Compound Expression113 = null;
		public static Compound Expression112 = null;
		public static Compound Expression111 = null;
		public static Compound Expression110 = null;
		public static Compound Expression109 = null;
		public static Compound Expression108 = null;
		public static Compound Expression107 = null;
		public static Compound Expression106 = null;
		public static Compound Expression105 = null;
		public static Compound Expression104 = null;
		public static Compound Expression103 = null;
		public static Compound Expression102 = null;
		public static Compound Expression101 = null;
		public static Compound Expression100 = null;
		public static Compound Expression99 = null;
		public static Compound Expression98 = null;
		public static Compound Expression97 = null;
		public static Compound Expression96 = null;
		public static Compound Expression95 = null;
		public static Compound Expression94 = null;
		public static Compound Expression93 = null;
		public static Compound Expression92 = null;
		public static Compound Expression91 = null;
		public static Compound Expression90 = null;
		public static Compound Expression89 = null;
		public static Compound Expression88 = null;
		public static Compound Expression87 = null;
		public static Compound Expression86 = null;
		public static Compound Expression85 = null;
		public static Compound Expression84 = null;
		public static Compound Expression83 = null;
		public static Compound Expression82 = null;
		public static Compound Expression81 = null;
		public static Compound Expression80 = null;
		public static Compound Expression79 = null;
		public static Compound Expression78 = null;
		public static Compound Expression77 = null;
		public static Compound Expression76 = null;
		public static Compound Expression75 = null;
		public static Compound Expression74 = null;
		public static Compound Expression73 = null;
		public static Compound Expression72 = null;
		public static Compound Expression71 = null;
		public static Compound Expression70 = null;
		public static Compound Expression69 = null;
		public static Compound Expression68 = null;
		public static Compound Expression67 = null;
		public static Compound Expression66 = null;
		public static Compound Expression65 = null;
		public static Compound Expression64 = null;
		public static Compound Expression63 = null;
		public static Compound Expression62 = null;
		public static Compound Expression61 = null;
		public static Compound Expression60 = null;
		public static Compound Expression59 = null;
		public static Compound Expression58 = null;
		public static Compound Expression57 = null;
		public static Compound Expression56 = null;
		public static Compound Expression55 = null;
		public static Compound Expression54 = null;
		public static Compound Expression53 = null;
		public static Compound Expression52 = null;
		public static Compound Expression51 = null;
		public static Compound Expression50 = null;
		public static Compound Expression49 = null;
		public static Compound Expression48 = null;
		public static Compound Expression47 = null;
		public static Compound Expression46 = null;
		public static Compound Expression45 = null;
		public static Compound Expression44 = null;
		public static Compound Expression43 = null;
		public static Compound Expression42 = null;
		public static Compound Expression41 = null;
		public static Compound Expression40 = null;
		public static Compound Expression39 = null;
		public static Compound Expression38 = null;
		public static Compound Expression37 = null;
		public static Compound Expression36 = null;
		public static Compound Expression35 = null;
		public static Compound Expression34 = null;
		public static Compound Expression33 = null;
		public static Compound Expression32 = null;
		public static Compound Expression31 = null;
		public static Compound Expression30 = null;
		public static Compound Expression29 = null;
		public static Compound Expression28 = null;
		public static Compound Expression27 = null;
		public static Compound Expression26 = null;
		public static Compound Expression25 = null;
		public static Compound Expression24 = null;
		public static Compound Expression23 = null;
		public static Compound Expression22 = null;
		public static Compound Expression21 = null;
		public static Compound Expression20 = null;
		public static Compound Expression19 = null;
		public static Compound Expression18 = null;
		public static Compound Expression17 = null;
		public static Compound Expression16 = null;
		public static Compound Expression15 = null;
		public static Compound Expression14 = null;
		public static Compound Expression13 = null;
		public static Compound Expression12 = null;
		public static Compound Expression11 = null;
		public static Compound Expression10 = null;
		public static Compound Expression9 = null;
		public static Compound Expression8 = null;
		public static Compound Expression7 = null;
		public static Compound Expression6 = null;
		public static Compound Expression5 = null;
		public static Compound Expression4 = null;
		public static Compound Expression3 = null;
		public static Compound Expression2 = null;
		/// <summary>
		/// This is the last of the 185 null slots. C# runs static field initializers in textual
		/// order, so all of these are set to null before any atom below is built, and none of the
		/// initializers depend on each other.
		/// </summary>
		public static Compound Expression1 = null;
		/// <summary>
		/// From here on, each field gets its own new atom, built once when the class's static
		/// fields are initialized. The text is stored exactly as written, so some names carry the
		/// System.Windows.Forms prefix and others are bare, and a comparison against an atom sees
		/// that exact form.
		/// </summary>
		public static StringAtom VScrollBarTypeName = new StringAtom("System.Windows.Forms.VScrollBar");
		public static StringAtom ScrollBarsPropertyName = new StringAtom("ScrollBars");
		/// <summary>
		/// The ChrW name includes its Microsoft.VisualBasic prefix, while the CStr and CChar names
		/// next to it are bare, so these three function names are not in one uniform form.
		/// </summary>
		public static StringAtom ChrWFunctionName = new StringAtom("Microsoft.VisualBasic.ChrW");
		public static StringAtom CStrFunctionName = new StringAtom("CStr");
		public static StringAtom CCharFunctionName = new StringAtom("CChar");
		/// <summary>
		/// The TextBox property names from PasswordChar down to TextAlign come just before
		/// TextBoxTypeName. BorderStyle is defined here as a property name and again further down
		/// as a qualified type name with its None and Fixed3D members.
		/// </summary>
		public static StringAtom PasswordCharPropertyName = new StringAtom("PasswordChar");
		public static StringAtom MultilinePropertyName = new StringAtom("Multiline");
		public static StringAtom MaxLengthPropertyName = new StringAtom("MaxLength");
		public static StringAtom ReadOnlyPropertyName = new StringAtom("ReadOnly");
		public static StringAtom HideSelectionPropertyName = new StringAtom("HideSelection");
		public static StringAtom BorderStylePropertyName = new StringAtom("BorderStyle");
		public static StringAtom TextAlignPropertyName = new StringAtom("TextAlign");
		public static StringAtom TextBoxTypeName = new StringAtom("System.Windows.Forms.TextBox");
		public static StringAtom CheckedPropertyName = new StringAtom("Checked");
		/// <summary>
		/// Helper names come in pairs of a lower-camel instance name ending in 1 and a type name:
		/// optionButtonHelper1 with OptionButtonHelper here, and later commandButtonHelper1,
		/// checkBoxHelper1 and listBoxHelper1 with their matching helper types.
		/// </summary>
		public static StringAtom OptionButtonHelperInstanceName = new StringAtom("optionButtonHelper1");
		public static StringAtom OptionButtonHelperTypeName = new StringAtom("OptionButtonHelper");
		public static StringAtom RadioButtonTypeName = new StringAtom("System.Windows.Forms.RadioButton");
		/// <summary>
		/// Value, SmallChange, Minimum, Maximum and LargeChange are bare property names that sit
		/// next to the qualified HScrollBar type name. The VScrollBar type name is declared
		/// separately near the top of the atom block.
		/// </summary>
		public static StringAtom ValuePropertyName = new StringAtom("Value");
		public static StringAtom SmallChangePropertyName = new StringAtom("SmallChange");
		public static StringAtom MinimumPropertyName = new StringAtom("Minimum");
		public static StringAtom MaximumPropertyName = new StringAtom("Maximum");
		public static StringAtom LargeChangePropertyName = new StringAtom("LargeChange");
		public static StringAtom HScrollBarTypeName = new StringAtom("System.Windows.Forms.HScrollBar");
		public static StringAtom ControlBindingsCollectionTypeName = new StringAtom("System.Windows.Forms.ControlBindingsCollection");
		/// <summary>
		/// Each enum member atom is its type name plus a dot and the member name. For example,
		/// CheckStateTypeName plus ".Checked" gives the text of CheckStateCheckedName. All three
		/// CheckState members appear, followed by the type name.
		/// </summary>
		public static StringAtom CheckStateIndeterminateName = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
		public static StringAtom CheckStateUncheckedName = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
		public static StringAtom CheckStateCheckedName = new StringAtom("System.Windows.Forms.CheckState.Checked");
		public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
		/// <summary>
		/// For ContentAlignment this class holds just the MiddleRight and MiddleLeft members, so
		/// any other alignment member has no atom here.
		/// </summary>
		public static StringAtom ContentAlignmentMiddleRightName = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleRight");
		public static StringAtom ContentAlignmentMiddleLeftName = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleLeft");
		public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Windows.Forms.ContentAlignment");
		/// <summary>
		/// ComboBoxStyle appears twice: as qualified members with a qualified type name here, and
		/// further down as the bare names DropDownList, Simple, DropDown and ComboBoxStyle.
		/// </summary>
		public static StringAtom ComboBoxStyleDropDownListName = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDownList");
		public static StringAtom ComboBoxStyleDropDownName = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDown");
		public static StringAtom ComboBoxStyleSimpleName = new StringAtom("System.Windows.Forms.ComboBoxStyle.Simple");
		public static StringAtom ComboBoxStyleTypeName = new StringAtom("System.Windows.Forms.ComboBoxStyle");
		/// <summary>
		/// Only the Button and Normal members of Appearance are held here. The qualified Appearance
		/// type name is declared later, next to the CheckState and Style property names.
		/// </summary>
		public static StringAtom AppearanceButtonName = new StringAtom("System.Windows.Forms.Appearance.Button");
		public static StringAtom AppearanceNormalName = new StringAtom("System.Windows.Forms.Appearance.Normal");
		/// <summary>
		/// All four ScrollBars members are listed before the type name. The matching ScrollBars
		/// property name is near the top of the atom block.
		/// </summary>
		public static StringAtom ScrollBarsVerticalName = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom ScrollBarsNoneName = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom ScrollBarsHorizontalName = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom ScrollBarsBothName = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom ScrollBarsTypeName = new StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// HorizontalAlignment has Center, Right and Left members followed by its type name. In
		/// this class, TextAlign is the property name that sits alongside them.
		/// </summary>
		public static StringAtom HorizontalAlignmentCenterName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentRightName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom HorizontalAlignmentLeftName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixed3DName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// Three SelectionMode members and the type name appear here. The SelectionMode property
		/// name comes later among the ListBox helper names.
		/// </summary>
		public static StringAtom SelectionModeMultiSimpleName = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
		public static StringAtom SelectionModeOneName = new StringAtom("System.Windows.Forms.SelectionMode.One");
		public static StringAtom SelectionModeMultiExtendedName = new StringAtom("System.Windows.Forms.SelectionMode.MultiExtended");
		public static StringAtom SelectionModeTypeName = new StringAtom("System.Windows.Forms.SelectionMode");
		/// <summary>
		/// The Cursors block mixes qualified members of the plural Cursors class with the bare
		/// names CursorSizePointer, CursorIconPointer, CursorDefault and CursorHelper.
		/// CursorTypeName uses the singular Cursor class, so comparisons must not treat the two
		/// prefixes as one.
		/// </summary>
		public static StringAtom CursorsUpArrowName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
		public static StringAtom CursorsSizeNWSEName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static StringAtom CursorsSizeNSName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static StringAtom CursorsSizeNESWName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static StringAtom CursorsSizeWEName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
		public static StringAtom CursorsSizeAllName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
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
		/// <summary>
		/// PerformClick and Focused are bare member names, and the command button helper names
		/// follow them.
		/// </summary>
		public static StringAtom PerformClickName = new StringAtom("PerformClick");
		public static StringAtom FocusedPropertyName = new StringAtom("Focused");
		public static StringAtom CommandButtonHelperInstanceName = new StringAtom("commandButtonHelper1");
		/// <summary>
		/// The picture accessors come in Set and Get pairs, one pair for the down picture and one
		/// for the disabled picture, and each text ends in Property.
		/// </summary>
		public static StringAtom SetDownPicturePropertyName = new StringAtom("SetDownPictureProperty");
		public static StringAtom GetDownPicturePropertyName = new StringAtom("GetDownPictureProperty");
		public static StringAtom SetDisabledPicturePropertyName = new StringAtom("SetDisabledPictureProperty");
		public static StringAtom GetDisabledPicturePropertyName = new StringAtom("GetDisabledPictureProperty");
		public static StringAtom CommandButtonHelperTypeName = new StringAtom("CommandButtonHelper");
		/// <summary>
		/// AcceptButton and CancelButton are bare property names. Equals and the qualified Button
		/// type name follow them.
		/// </summary>
		public static StringAtom AcceptButtonPropertyName = new StringAtom("AcceptButton");
		public static StringAtom CancelButtonPropertyName = new StringAtom("CancelButton");
		public static StringAtom EqualsName = new StringAtom("Equals");
		public static StringAtom ButtonTypeName = new StringAtom("System.Windows.Forms.Button");
		public static StringAtom DropDownListName = new StringAtom("DropDownList");
		/// <summary>
		/// The integer atoms are built from long literals, and TwoValue, OneValue and ZeroValue are
		/// placed between the bare ComboBox style names. Their placement alone does not pair any
		/// number with a style name.
		/// </summary>
		public static IntegerAtom TwoValue = new IntegerAtom(2L);
		public static StringAtom SimpleName = new StringAtom("Simple");
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		public static StringAtom DropDownName = new StringAtom("DropDown");
		public static StringAtom ComboBoxStyleName = new StringAtom("ComboBoxStyle");
		/// <summary>
		/// These three atoms are the separate segments Forms, Windows and System, which together
		/// make up the prefix that many other atoms here already carry whole.
		/// </summary>
		public static StringAtom FormsNamespaceName = new StringAtom("Forms");
		public static StringAtom WindowsNamespaceName = new StringAtom("Windows");
		public static StringAtom SystemNamespaceName = new StringAtom("System");
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		/// <summary>
		/// DropDownStyle, SelectedText, SelectionStart, SelectionLength, SelectedIndex, Count and
		/// Items are bare property names that come just before the qualified ComboBox type name.
		/// </summary>
		public static StringAtom DropDownStylePropertyName = new StringAtom("DropDownStyle");
		public static StringAtom SelectedTextPropertyName = new StringAtom("SelectedText");
		public static StringAtom SelectionStartPropertyName = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthPropertyName = new StringAtom("SelectionLength");
		public static StringAtom SelectedIndexPropertyName = new StringAtom("SelectedIndex");
		public static StringAtom CountPropertyName = new StringAtom("Count");
		public static StringAtom ItemsPropertyName = new StringAtom("Items");
		public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
		public static StringAtom CheckStatePropertyName = new StringAtom("CheckState");
		public static StringAtom AppearanceTypeName = new StringAtom("System.Windows.Forms.Appearance");
		public static StringAtom StylePropertyName = new StringAtom("Style");
		/// <summary>
		/// The check box helper instance and type names follow the same pair pattern as the other
		/// helpers, and the Image and CheckAlign property names come after them.
		/// </summary>
		public static StringAtom CheckBoxHelperInstanceName = new StringAtom("checkBoxHelper1");
		public static StringAtom CheckBoxHelperTypeName = new StringAtom("CheckBoxHelper");
		public static StringAtom ImagePropertyName = new StringAtom("Image");
		public static StringAtom CheckAlignPropertyName = new StringAtom("CheckAlign");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// InheritanceKey, TypeMapsKey and ActiveXToIntrinsicKey are the only atoms here written
		/// fully in upper case, which sets them apart from the type, member and property names.
		/// </summary>
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
		/// <summary>
		/// CheckedListBox is followed by the bare list method names RemoveItem, Clear and AddItem
		/// and the TopIndex and Sorted property names.
		/// </summary>
		public static StringAtom CheckedListBoxTypeName = new StringAtom("System.Windows.Forms.CheckedListBox");
		public static StringAtom RemoveItemName = new StringAtom("RemoveItem");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom AddItemName = new StringAtom("AddItem");
		public static StringAtom TopIndexPropertyName = new StringAtom("TopIndex");
		public static StringAtom SortedPropertyName = new StringAtom("Sorted");
		/// <summary>
		/// Selection and item accessors come in Set and Get pairs: SetSelected with GetSelected,
		/// SetSelectedIndex with GetSelectedIndex, SetItemData with GetItemData and SetListItem
		/// with GetListItem. GetNewIndex and FindForm have no matching partner here.
		/// </summary>
		public static StringAtom SetSelectedName = new StringAtom("SetSelected");
		public static StringAtom GetSelectedName = new StringAtom("GetSelected");
		public static StringAtom FindFormName = new StringAtom("FindForm");
		public static StringAtom GetNewIndexName = new StringAtom("GetNewIndex");
		public static StringAtom ListBoxHelperInstanceName = new StringAtom("listBoxHelper1");
		public static StringAtom SelectionModePropertyName = new StringAtom("SelectionMode");
		public static StringAtom SetSelectedIndexName = new StringAtom("SetSelectedIndex");
		public static StringAtom GetSelectedIndexName = new StringAtom("GetSelectedIndex");
		public static StringAtom ListBoxHelperTypeName = new StringAtom("ListBoxHelper");
		public static StringAtom SetItemDataName = new StringAtom("SetItemData");
		public static StringAtom GetItemDataName = new StringAtom("GetItemData");
		public static StringAtom SetListItemName = new StringAtom("SetListItem");
		public static StringAtom GetListItemName = new StringAtom("GetListItem");
		public static StringAtom ListControlExtendersName = new StringAtom("ListControlExtenders");
		public static StringAtom IntegralHeightPropertyName = new StringAtom("IntegralHeight");
		/// <summary>
		/// ColorConstants, ForeColor, IFontDisp, stdole and Font are kept as separate bare atoms,
		/// so a name such as stdole.IFontDisp has no single atom of its own here.
		/// </summary>
		public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
		public static StringAtom ForeColorPropertyName = new StringAtom("ForeColor");
		public static StringAtom IFontDispName = new StringAtom("IFontDisp");
		public static StringAtom StdoleName = new StringAtom("stdole");
		public static StringAtom FontPropertyName = new StringAtom("Font");
		/// <summary>
		/// The ColumnWidth property name and the GetColumnWidth method name are separate atoms,
		/// placed just before the qualified ListBox type name.
		/// </summary>
		public static StringAtom ColumnWidthPropertyName = new StringAtom("ColumnWidth");
		public static StringAtom GetColumnWidthName = new StringAtom("GetColumnWidth");
		public static StringAtom ListBoxTypeName = new StringAtom("System.Windows.Forms.ListBox");
		public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
		/// <summary>
		/// The tool tip accessors form another Set and Get pair, with ToolTipMain beside them,
		/// followed by the MousePointerConstants name.
		/// </summary>
		public static StringAtom SetToolTipName = new StringAtom("SetToolTip");
		public static StringAtom GetToolTipName = new StringAtom("GetToolTip");
		public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
		public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
		/// <summary>
		/// The text of LibraryName is the same as the last segment of this class's own namespace.
		/// </summary>
		public static StringAtom LibraryName = new StringAtom("ValmeRia");
		public static StringAtom CursorPropertyName = new StringAtom("Cursor");
		/// <summary>
		/// Index, GetControlIndex and ControlArrayHelper are bare names grouped together. Text and
		/// the qualified GroupBox type name follow them.
		/// </summary>
		public static StringAtom IndexPropertyName = new StringAtom("Index");
		public static StringAtom GetControlIndexName = new StringAtom("GetControlIndex");
		public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
		public static StringAtom TextPropertyName = new StringAtom("Text");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyString = new StringAtom("");
    }
}
