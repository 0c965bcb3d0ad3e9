/*
 * Holds shared values for control mappings: a block of Compound slots plus many StringAtom and
 * IntegerAtom values that name Windows Forms types, their members, helper classes and a few
 * upper-case keys. Every member is a public static field, so one copy is shared by all users in
 * the process. None is readonly, so any code can replace a value. The atom fields get their values
 * from their initializers when the type is first used. The Compound fields start as null and this
 * class never assigns them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.ControlMaps
{
	/// <summary>
	/// The Serializable mark lets instances go through .NET serialization, but static fields are
	/// not part of a serialized object and the class declares no instance fields, so a serialized
	/// instance carries none of the values below.
	/// </summary>
	[Serializable]
	public class ControlMappings5
	{
		/// <summary>
		/// The empty constructor does nothing; every value lives in static fields, so no instance
		/// is needed to read them and creating one does not reset them.
		/// </summary>
		public ControlMappings5()
		{
		}
		/// <summary>
		/// Each MappingEntry field is a shared Compound slot that starts as null; reading one
		/// before something assigns it yields null, so code using these entries must check or
		/// ensure assignment first. This class gives the numbers in the names no meaning.
		/// </summary>
		public static Compound MappingEntry1804 = null;
		public static Compound MappingEntry11797 = null;
		public static Compound MappingEntry11777 = null;
		public static Compound MappingEntry1772 = null;
		public static Compound MappingEntry11761 = null;
		public static Compound MappingEntry1716 = null;
		public static Compound MappingEntry1692 = null;
		public static Compound MappingEntry11689 = null;
		public static Compound MappingEntry1672 = null;
		public static Compound MappingEntry1670 = null;
		public static Compound MappingEntry1668 = null;
		public static Compound MappingEntry1566 = null;
		public static Compound MappingEntry1562 = null;
		public static Compound MappingEntry1558 = null;
		public static Compound MappingEntry1556 = null;
		public static Compound MappingEntry1554 = null;
		public static Compound MappingEntry1552 = null;
		public static Compound MappingEntry1550 = null;
		public static Compound MappingEntry11537 = null;
		public static Compound MappingEntry11491 = null;
		public static Compound MappingEntry11477 = null;
		public static Compound MappingEntry11475 = null;
		public static Compound MappingEntry11385 = null;
		public static Compound MappingEntry11383 = null;
		public static Compound MappingEntry11381 = null;
		public static Compound MappingEntry11333 = null;
		public static Compound MappingEntry11313 = null;
		public static Compound MappingEntry1306 = null;
		public static Compound MappingEntry11293 = null;
		public static Compound MappingEntry11261 = null;
		public static Compound MappingEntry11259 = null;
		public static Compound MappingEntry11255 = null;
		public static Compound MappingEntry11147 = null;
		public static Compound MappingEntry11139 = null;
		public static Compound MappingEntry11133 = null;
		public static Compound MappingEntry1132 = null;
		public static Compound MappingEntry1116 = null;
		public static Compound MappingEntry11063 = null;
		public static Compound MappingEntry1032 = null;
		public static Compound MappingEntry11023 = null;
		public static Compound MappingEntry11015 = null;
		public static Compound MappingEntry1014 = null;
		public static Compound MappingEntry1008 = null;
		public static Compound MappingEntry908 = null;
		public static Compound MappingEntry900 = null;
		public static Compound MappingEntry882 = null;
		public static Compound MappingEntry1875 = null;
		public static Compound MappingEntry1867 = null;
		public static Compound MappingEntry866 = null;
		public static Compound MappingEntry858 = null;
		public static Compound MappingEntry1845 = null;
		public static Compound MappingEntry836 = null;
		public static Compound MappingEntry816 = null;
		public static Compound MappingEntry814 = null;
		public static Compound MappingEntry1703 = null;
		public static Compound MappingEntry694 = null;
		public static Compound MappingEntry688 = null;
		public static Compound MappingEntry1687 = null;
		public static Compound MappingEntry1671 = null;
		public static Compound MappingEntry1615 = null;
		public static Compound MappingEntry1587 = null;
		public static Compound MappingEntry586 = null;
		public static Compound MappingEntry580 = null;
		public static Compound MappingEntry566 = null;
		public static Compound MappingEntry1557 = null;
		public static Compound MappingEntry448 = null;
		public static Compound MappingEntry1439 = null;
		public static Compound MappingEntry1421 = null;
		public static Compound MappingEntry1413 = null;
		public static Compound MappingEntry404 = null;
		public static Compound MappingEntry402 = null;
		public static Compound MappingEntry1393 = null;
		public static Compound MappingEntry1379 = null;
		public static Compound MappingEntry1369 = null;
		public static Compound MappingEntry348 = null;
		public static Compound MappingEntry346 = null;
		public static Compound MappingEntry298 = null;
		public static Compound MappingEntry292 = null;
		public static Compound MappingEntry1291 = null;
		public static Compound MappingEntry1279 = null;
		public static Compound MappingEntry278 = null;
		public static Compound MappingEntry270 = null;
		public static Compound MappingEntry1261 = null;
		public static Compound MappingEntry224 = null;
		public static Compound MappingEntry202 = null;
		public static Compound MappingEntry200 = null;
		public static Compound MappingEntry152 = null;
		public static Compound MappingEntry1145 = null;
		public static Compound MappingEntry1143 = null;
		public static Compound MappingEntry130 = null;
		public static Compound MappingEntry128 = null;
		public static Compound MappingEntry1119 = null;
		public static Compound MappingEntry1109 = null;
		public static Compound MappingEntry169 = null;
		public static Compound MappingEntry46 = null;
		public static Compound MappingEntry143 = null;
		/// <summary>
		/// From here on each field wraps one literal name in an atom built once at type
		/// initialization, so every reader gets the same object rather than a new atom per use.
		/// This first group holds names tied to command buttons, starting with PerformClick and
		/// Focused.
		/// </summary>
		public static StringAtom PerformClickName = new StringAtom("PerformClick");
		public static StringAtom FocusedName = new StringAtom("Focused");
		/// <summary>
		/// The helper field name commandButtonHelper1 and the helper class name on
		/// CommandButtonHelperName are separate atoms, one naming a field and one a type; the same
		/// pairing repeats for the check box and list box helpers below.
		/// </summary>
		public static StringAtom CommandButtonHelperFieldName = new StringAtom("commandButtonHelper1");
		/// <summary>
		/// Down and disabled pictures are reached through paired Set and Get method names rather
		/// than one property name, so each picture needs two atoms.
		/// </summary>
		public static StringAtom SetDownPictureName = new StringAtom("SetDownPictureProperty");
		public static StringAtom GetDownPictureName = new StringAtom("GetDownPictureProperty");
		public static StringAtom SetDisabledPictureName = new StringAtom("SetDisabledPictureProperty");
		public static StringAtom GetDisabledPictureName = new StringAtom("GetDisabledPictureProperty");
		public static StringAtom CommandButtonHelperName = new StringAtom("CommandButtonHelper");
		public static StringAtom AcceptButtonName = new StringAtom("AcceptButton");
		public static StringAtom CancelButtonName = new StringAtom("CancelButton");
		public static StringAtom EqualsName = new StringAtom("Equals");
		/// <summary>
		/// Type names like this one are stored as a single fully qualified string, unlike the
		/// namespace parts further down, which are split into separate atoms.
		/// </summary>
		public static StringAtom ButtonTypeName = new StringAtom("System.Windows.Forms.Button");
		/// <summary>
		/// The combo box style names, the enum name ComboBoxStyle and the integer atoms 2, 1 and 0
		/// are declared side by side, but this class itself pairs no number with any name.
		/// </summary>
		public static StringAtom DropDownListName = new StringAtom("DropDownList");
		/// <summary>
		/// IntegerAtom values are built from long literals (2L, 1L, 0L), so each holds a 64-bit
		/// integer.
		/// </summary>
		public static IntegerAtom TwoValue = new IntegerAtom(2L);
		public static StringAtom SimpleName = new StringAtom("Simple");
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		public static StringAtom DropDownName = new StringAtom("DropDown");
		public static StringAtom ComboBoxStyleName = new StringAtom("ComboBoxStyle");
		/// <summary>
		/// Forms, Windows and System are three separate atoms; read in reverse order of declaration
		/// they spell the System.Windows.Forms prefix that the fully qualified type names here
		/// carry as one string.
		/// </summary>
		public static StringAtom FormsName = new StringAtom("Forms");
		public static StringAtom WindowsName = new StringAtom("Windows");
		public static StringAtom SystemName = new StringAtom("System");
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom DropDownStyleName = new StringAtom("DropDownStyle");
		public static StringAtom SelectedTextName = new StringAtom("SelectedText");
		public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
		public static StringAtom SelectedIndexName = new StringAtom("SelectedIndex");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom ItemsName = new StringAtom("Items");
		public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
		/// <summary>
		/// Check box names: the CheckState property, the Appearance enum type, Style, the check box
		/// helper pair, and the Image and CheckAlign properties.
		/// </summary>
		public static StringAtom CheckStateName = new StringAtom("CheckState");
		public static StringAtom AppearanceTypeName = new StringAtom("System.Windows.Forms.Appearance");
		public static StringAtom StyleName = new StringAtom("Style");
		public static StringAtom CheckBoxHelperFieldName = new StringAtom("checkBoxHelper1");
		public static StringAtom CheckBoxHelperName = new StringAtom("CheckBoxHelper");
		public static StringAtom ImageName = new StringAtom("Image");
		public static StringAtom CheckAlignName = new StringAtom("CheckAlign");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// INHERITANCE is written in upper case, as are TYPEMAPS and ACTIVEXTOINTRINSIC at the end,
		/// unlike the mixed-case member and type names around them; changing the case changes the
		/// text each atom holds.
		/// </summary>
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
		public static StringAtom CheckedListBoxTypeName = new StringAtom("System.Windows.Forms.CheckedListBox");
		/// <summary>
		/// List box names follow: item editing with RemoveItem, Clear and AddItem, then TopIndex
		/// and Sorted, then selection through paired Get and Set names, and the list box helper
		/// pair.
		/// </summary>
		public static StringAtom RemoveItemName = new StringAtom("RemoveItem");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom AddItemName = new StringAtom("AddItem");
		public static StringAtom TopIndexName = new StringAtom("TopIndex");
		public static StringAtom SortedName = new StringAtom("Sorted");
		public static StringAtom SetSelectedName = new StringAtom("SetSelected");
		public static StringAtom GetSelectedName = new StringAtom("GetSelected");
		public static StringAtom FindFormName = new StringAtom("FindForm");
		public static StringAtom GetNewIndexName = new StringAtom("GetNewIndex");
		public static StringAtom ListBoxHelperFieldName = new StringAtom("listBoxHelper1");
		public static StringAtom SelectionModeName = new StringAtom("SelectionMode");
		public static StringAtom SetSelectedIndexName = new StringAtom("SetSelectedIndex");
		public static StringAtom GetSelectedIndexName = new StringAtom("GetSelectedIndex");
		public static StringAtom ListBoxHelperName = new StringAtom("ListBoxHelper");
		/// <summary>
		/// Item data and list items, like the pictures above, each use a Set and Get name pair
		/// rather than a single property name.
		/// </summary>
		public static StringAtom SetItemDataName = new StringAtom("SetItemData");
		public static StringAtom GetItemDataName = new StringAtom("GetItemData");
		public static StringAtom SetListItemName = new StringAtom("SetListItem");
		public static StringAtom GetListItemName = new StringAtom("GetListItem");
		public static StringAtom ListControlExtendersName = new StringAtom("ListControlExtenders");
		public static StringAtom IntegralHeightName = new StringAtom("IntegralHeight");
		/// <summary>
		/// ColorConstants, the stdole and IFontDisp pair, and MousePointerConstants sit beside the
		/// Windows Forms property names ForeColor, Font and Cursor.
		/// </summary>
		public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
		public static StringAtom ForeColorName = new StringAtom("ForeColor");
		public static StringAtom IFontDispName = new StringAtom("IFontDisp");
		public static StringAtom StdoleName = new StringAtom("stdole");
		public static StringAtom FontName = new StringAtom("Font");
		public static StringAtom ColumnWidthName = new StringAtom("ColumnWidth");
		public static StringAtom GetColumnWidthName = new StringAtom("GetColumnWidth");
		/// <summary>
		/// ListBox and Panel are again full type names in one string each.
		/// </summary>
		public static StringAtom ListBoxTypeName = new StringAtom("System.Windows.Forms.ListBox");
		public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
		/// <summary>
		/// Tool tip text uses a SetToolTip and GetToolTip pair, with ToolTipMain as a separate
		/// name.
		/// </summary>
		public static StringAtom SetToolTipName = new StringAtom("SetToolTip");
		public static StringAtom GetToolTipName = new StringAtom("GetToolTip");
		public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
		public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
		public static StringAtom ValmeRiaName = new StringAtom("ValmeRia");
		public static StringAtom CursorName = new StringAtom("Cursor");
		/// <summary>
		/// Index and GetControlIndex are declared next to ControlArrayHelper, and Text follows as a
		/// plain property name.
		/// </summary>
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom GetControlIndexName = new StringAtom("GetControlIndex");
		public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
		public static StringAtom TextName = new StringAtom("Text");
		/// <summary>
		/// TYPEMAPS and ACTIVEXTOINTRINSIC are upper-case keys placed around the GroupBox type
		/// name.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom ReservedAtom = new StringAtom("");
	}
}
