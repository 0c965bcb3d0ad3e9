/*
 * Holds, as public static fields of one class, the s-expression values that control mapping can
 * draw on. There are eighty-five compound slots that start out null, and a run of string and
 * integer atoms that name Windows Forms types, properties, methods, helper types and a few
 * upper-case tags. The class has no methods: the static initializer sets every field once, in the
 * order written, and the values are then shared by all code in the process. None of the fields is
 * readonly or const, so any assignment replaces a value for every caller at once. Callers reach
 * each value by its field name, so renaming a field breaks them even when the atom's text is
 * unchanged.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.ControlMappings
{
	/// <summary>
	/// Serializers that honour this attribute copy instance fields only, and the class has none, so
	/// a serialized instance carries none of these values. Each process gets them from its own
	/// static initializer instead.
	/// </summary>
	[Serializable]
	public class ControlMappingTable
	{
		/// <summary>
		/// The eighty-five compound slots, One through EightyFive, are all declared null, and
		/// nothing in this class assigns them. A read that comes before an assignment gets null, so
		/// callers must allow for that. The ordinal in each name is the only thing that tells the
		/// slots apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingOne = null;
		/// <summary>
		/// Each slot is a separate field rather than an array element, so no loop or index can
		/// reach the slots: code must name each one it touches.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThree = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFour = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFive = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSix = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeven = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEight = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingNine = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTen = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEleven = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwelve = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirteen = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFourteen = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFifteen = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixteen = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventeen = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEighteen = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingNineteen = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwenty = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentyOne = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentyTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentyThree = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentyFour = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentyFive = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentySix = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentySeven = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentyEight = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingTwentyNine = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirty = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtyOne = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtyTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtyThree = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtyFour = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtyFive = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtySix = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtySeven = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtyEight = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingThirtyNine = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingForty = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortyOne = null;
		/// <summary>
		/// The slots hold no default compound, so any code that assigns one replaces null for every
		/// reader in the process.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortyTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortyThree = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortyFour = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortyFive = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortySix = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortySeven = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortyEight = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFortyNine = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFifty = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftyOne = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftyTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftyThree = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftyFour = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftyFive = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftySix = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftySeven = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftyEight = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingFiftyNine = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixty = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtyOne = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtyTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtyThree = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtyFour = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtyFive = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtySix = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtySeven = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtyEight = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSixtyNine = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventy = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventyOne = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventyTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventyThree = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventyFour = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventyFive = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventySix = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventySeven = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventyEight = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingSeventyNine = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEighty = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEightyOne = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEightyTwo = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEightyThree = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEightyFour = null;
		/// <summary>
		/// EightyFive is the last slot. Adding another means declaring a new named field, because
		/// there is no collection whose length could grow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMappingEightyFive = null;
		/// <summary>
		/// The name atom comes before its numeric partner on the next line. DropDownListName and
		/// DropDownListStyleValue are linked only by their names, not by any structure.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownList");
		/// <summary>
		/// The constructor is given the 64-bit literal 2L. In Windows Forms,
		/// ComboBoxStyle.DropDownList has the value 2, which matches the name atom above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DropDownListStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		/// <summary>
		/// Simple has no value atom paired with it by name, unlike DropDownList and DropDown.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SimpleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Simple");
		/// <summary>
		/// Holds 1L, the value of ComboBoxStyle.DropDown in Windows Forms. Here the value is
		/// declared before its name atom on the next line, which is the reverse of the DropDownList
		/// pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DropDownStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDown");
		/// <summary>
		/// Holds the bare enum name with no namespace prefix. The namespace segments are kept as
		/// separate atoms just below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComboBoxStyle");
		/// <summary>
		/// The three namespace segments are declared in the order Forms, Windows, System. Joining
		/// them in declaration order gives "Forms.Windows.System", so anything that builds the
		/// dotted name from these atoms must take them in reverse to get "System.Windows.Forms".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		/// <summary>
		/// A plain integer zero. Unlike the style values above, its name ties it to no control or
		/// enum.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// DropDownStyle is the Windows Forms ComboBox property whose values are ComboBoxStyle
		/// members. The numeric atoms above match two of those members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
		/// <summary>
		/// SelectedText, SelectionStart and SelectionLength are stored as bare member names. The
		/// atom alone does not say which control type they belong to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
		/// <summary>
		/// SelectedIndex is kept separate from the GetSelectedIndex and SetSelectedIndex method
		/// atoms further down, so the property form and the method form of the same idea are
		/// different fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedIndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndex");
		/// <summary>
		/// Count and Items are separate atoms. A member path such as Items.Count is therefore two
		/// atoms, not one string with a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
		/// <summary>
		/// Unlike the namespace segments above, this atom holds the whole dotted type name in a
		/// single string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
		/// <summary>
		/// A full dotted enum type name. Matching it against other text needs the exact namespace
		/// path and case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Appearance");
		/// <summary>
		/// Style is a short name with no type attached. It differs from DropDownStyle above, which
		/// is a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		/// <summary>
		/// The helper field name carries a trailing "1", while the helper type name on the next
		/// line does not. The two strings differ even though they refer to the same helper.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxHelperFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("checkBoxHelper1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckBoxHelper");
		/// <summary>
		/// Image and CheckAlign sit among the check box atoms, but each is a bare member name with
		/// no owning type recorded.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckAlignProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckAlign");
		/// <summary>
		/// The leading underscore and the mixed case are part of the stored text. A comparison by
		/// ordinal string equality must match them exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// Stored all upper-case, like TYPEMAPS and ACTIVEXTOINTRINSIC further down. A
		/// case-sensitive comparison only matches that exact spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// CheckBox and CheckedListBox are separate full type names. Both begin with
		/// "System.Windows.Forms.Check", so a prefix test on that text would match either one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedListBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckedListBox");
		/// <summary>
		/// RemoveItem, Clear and AddItem are method names stored without an owning type or argument
		/// list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveItemMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		/// <summary>
		/// TopIndex and Sorted are bare property names. Sorted is a plain property name, not a
		/// method like the Set and Get atoms around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopIndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
		/// <summary>
		/// SetSelected and GetSelected are stored as two separate atoms. In Windows Forms they are
		/// ListBox methods that take an item index.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetSelectedMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSelectedMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSelected");
		/// <summary>
		/// FindForm is a method on every Windows Forms Control. It is stored here as a bare name
		/// like the other method atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
		/// <summary>
		/// GetNewIndex is a method name with no matching property atom in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetNewIndexMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNewIndex");
		/// <summary>
		/// Pairs with ListBoxHelperTypeName below. As with the check box helper, the field name
		/// carries a trailing "1" and the type name does not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxHelperFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("listBoxHelper1");
		/// <summary>
		/// SelectionMode is a bare property name. The atoms that follow are the helper's getter and
		/// setter names for the selected index.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetSelectedIndexMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelectedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSelectedIndexMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSelectedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBoxHelper");
		/// <summary>
		/// SetItemData and GetItemData form a setter and getter pair, as do SetListItem and
		/// GetListItem. Each name is kept as its own atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemDataMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetItemData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetItemDataMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetItemData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetListItemMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetListItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetListItemMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetListItem");
		/// <summary>
		/// ListControlExtenders is a single name with no namespace, stored apart from the helper
		/// type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListControlExtendersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListControlExtenders");
		/// <summary>
		/// IntegralHeight is a bare property name with no owning type recorded.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegralHeightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntegralHeight");
		/// <summary>
		/// ColorConstants and ForeColor are stored next to each other. The class itself records no
		/// link between them beyond their order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		/// <summary>
		/// IFontDisp and stdole are kept as two atoms. The qualified form stdole.IFontDisp, from
		/// the COM OLE type library, has to be built from both, with stdole kept in lower case as
		/// written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IFontDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		/// <summary>
		/// ColumnWidth is a property name and GetColumnWidth a method name. They are separate atoms
		/// rather than one value with a prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetColumnWidthMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumnWidth");
		/// <summary>
		/// ListBox and Panel are full dotted type names, like the ComboBox, CheckBox and
		/// CheckedListBox atoms above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
		/// <summary>
		/// SetToolTip and GetToolTip are methods of the Windows Forms ToolTip component, which take
		/// the control as an argument. ToolTipMain is a separate plain name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetToolTipMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetToolTipMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipMainName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipMain");
		/// <summary>
		/// MousePointerConstants sits just above Cursor. Nothing in the class links the two apart
		/// from their order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MousePointerConstants");
		/// <summary>
		/// The name ValmeRia is kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValmeRiaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValmeRia");
		/// <summary>
		/// Cursor is a bare property name with no owning type recorded.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
		/// <summary>
		/// Index, GetControlIndex and ControlArrayHelper are three separate atoms: a property name,
		/// a method name and a helper type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetControlIndexMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetControlIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlArrayHelper");
		/// <summary>
		/// Text is a bare member name, shared by every use that needs it rather than created per
		/// use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		/// <summary>
		/// Stored all upper-case, like INHERITANCE above and ACTIVEXTOINTRINSIC below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// GroupBox is the last of the full dotted Windows Forms type names in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
		/// <summary>
		/// The upper-case text must be matched exactly by any case-sensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyTextValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
