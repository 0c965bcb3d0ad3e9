/*
 * Holds a flat set of shared, process-wide s-expression values for translating form controls.
 * There are 176 numbered Compound slots that start out null, followed by a long run of StringAtom
 * and IntegerAtom constants. The constants are built from Windows Forms type names, enum member
 * paths, property and method names, helper names and a few upper-case marker words. Nothing here
 * computes, links or checks these values. Every member is a public static field, so readers reach
 * each one directly through the class name. The atoms are created by field initializers when the
 * type is initialized, while the Compound slots read as null unless some code assigns them.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings4
{
	
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	/// <summary>
	/// Serializable has no practical effect on the data here. Formatter-based serialization writes
	/// instance fields, and every field of this class is static, so a serialized instance carries
	/// nothing. With no declared constructor the compiler supplies a public parameterless one, so
	/// instances can be created even though no member needs an instance.
	/// </summary>
	[Serializable()]
	public class ControlMappingTable
	{
		
		/// <summary>
		/// The numbered slots run from 1 to 176 with no array or index behind them, so each is
		/// reached only by its own name. A caller wanting slot 42 must write CompoundSlot42 and
		/// cannot select a slot by number without reflection. All start null and nothing in this
		/// class fills them, so a reader has to allow for null before calling into a slot.
		/// </summary>
		public static Compound CompoundSlot1 = null;
		/// <summary>
		/// The slots are not readonly. Assigning one replaces the value for every later reader in
		/// the same application domain, since a static field has a single storage location shared
		/// by all callers.
		/// </summary>
		public static Compound CompoundSlot2 = null;
		public static Compound CompoundSlot3 = null;
		public static Compound CompoundSlot4 = null;
		public static Compound CompoundSlot5 = null;
		public static Compound CompoundSlot6 = null;
		public static Compound CompoundSlot7 = null;
		public static Compound CompoundSlot8 = null;
		public static Compound CompoundSlot9 = null;
		public static Compound CompoundSlot10 = null;
		public static Compound CompoundSlot11 = null;
		public static Compound CompoundSlot12 = null;
		public static Compound CompoundSlot13 = null;
		public static Compound CompoundSlot14 = null;
		public static Compound CompoundSlot15 = null;
		public static Compound CompoundSlot16 = null;
		public static Compound CompoundSlot17 = null;
		public static Compound CompoundSlot18 = null;
		public static Compound CompoundSlot19 = null;
		public static Compound CompoundSlot20 = null;
		public static Compound CompoundSlot21 = null;
		public static Compound CompoundSlot22 = null;
		public static Compound CompoundSlot23 = null;
		public static Compound CompoundSlot24 = null;
		public static Compound CompoundSlot25 = null;
		public static Compound CompoundSlot26 = null;
		public static Compound CompoundSlot27 = null;
		public static Compound CompoundSlot28 = null;
		public static Compound CompoundSlot29 = null;
		public static Compound CompoundSlot30 = null;
		public static Compound CompoundSlot31 = null;
		public static Compound CompoundSlot32 = null;
		public static Compound CompoundSlot33 = null;
		public static Compound CompoundSlot34 = null;
		public static Compound CompoundSlot35 = null;
		public static Compound CompoundSlot36 = null;
		public static Compound CompoundSlot37 = null;
		public static Compound CompoundSlot38 = null;
		public static Compound CompoundSlot39 = null;
		public static Compound CompoundSlot40 = null;
		public static Compound CompoundSlot41 = null;
		public static Compound CompoundSlot42 = null;
		public static Compound CompoundSlot43 = null;
		public static Compound CompoundSlot44 = null;
		public static Compound CompoundSlot45 = null;
		public static Compound CompoundSlot46 = null;
		public static Compound CompoundSlot47 = null;
		public static Compound CompoundSlot48 = null;
		public static Compound CompoundSlot49 = null;
		public static Compound CompoundSlot50 = null;
		public static Compound CompoundSlot51 = null;
		public static Compound CompoundSlot52 = null;
		public static Compound CompoundSlot53 = null;
		public static Compound CompoundSlot54 = null;
		public static Compound CompoundSlot55 = null;
		public static Compound CompoundSlot56 = null;
		public static Compound CompoundSlot57 = null;
		public static Compound CompoundSlot58 = null;
		public static Compound CompoundSlot59 = null;
		public static Compound CompoundSlot60 = null;
		public static Compound CompoundSlot61 = null;
		public static Compound CompoundSlot62 = null;
		public static Compound CompoundSlot63 = null;
		public static Compound CompoundSlot64 = null;
		public static Compound CompoundSlot65 = null;
		public static Compound CompoundSlot66 = null;
		public static Compound CompoundSlot67 = null;
		public static Compound CompoundSlot68 = null;
		public static Compound CompoundSlot69 = null;
		public static Compound CompoundSlot70 = null;
		public static Compound CompoundSlot71 = null;
		public static Compound CompoundSlot72 = null;
		public static Compound CompoundSlot73 = null;
		public static Compound CompoundSlot74 = null;
		public static Compound CompoundSlot75 = null;
		public static Compound CompoundSlot76 = null;
		public static Compound CompoundSlot77 = null;
		public static Compound CompoundSlot78 = null;
		public static Compound CompoundSlot79 = null;
		public static Compound CompoundSlot80 = null;
		public static Compound CompoundSlot81 = null;
		public static Compound CompoundSlot82 = null;
		public static Compound CompoundSlot83 = null;
		public static Compound CompoundSlot84 = null;
		public static Compound CompoundSlot85 = null;
		public static Compound CompoundSlot86 = null;
		public static Compound CompoundSlot87 = null;
		public static Compound CompoundSlot88 = null;
		public static Compound CompoundSlot89 = null;
		public static Compound CompoundSlot90 = null;
		public static Compound CompoundSlot91 = null;
		public static Compound CompoundSlot92 = null;
		public static Compound CompoundSlot93 = null;
		public static Compound CompoundSlot94 = null;
		public static Compound CompoundSlot95 = null;
		public static Compound CompoundSlot96 = null;
		public static Compound CompoundSlot97 = null;
		public static Compound CompoundSlot98 = null;
		public static Compound CompoundSlot99 = null;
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
		public static Compound CompoundSlot156 = null;
		public static Compound CompoundSlot157 = null;
		public static Compound CompoundSlot158 = null;
		public static Compound CompoundSlot159 = null;
		public static Compound CompoundSlot160 = null;
		public static Compound CompoundSlot161 = null;
		public static Compound CompoundSlot162 = null;
		public static Compound CompoundSlot163 = null;
		public static Compound CompoundSlot164 = null;
		public static Compound CompoundSlot165 = null;
		public static Compound CompoundSlot166 = null;
		public static Compound CompoundSlot167 = null;
		public static Compound CompoundSlot168 = null;
		public static Compound CompoundSlot169 = null;
		public static Compound CompoundSlot170 = null;
		public static Compound CompoundSlot171 = null;
		public static Compound CompoundSlot172 = null;
		public static Compound CompoundSlot173 = null;
		public static Compound CompoundSlot174 = null;
		public static Compound CompoundSlot175 = null;
		/// <summary>
		/// This is the last numbered slot, so the count of 176 is fixed at compile time. Nothing in
		/// the class enumerates the slots, so a new slot would be a new named field,
		/// CompoundSlot177, rather than a larger collection.
		/// </summary>
		public static Compound CompoundSlot176 = null;

        /// <summary>
        /// From here on, each field holds an atom built once by its initializer, in declaration
        /// order, when the type is initialized. These fields are not readonly either, so replacing
        /// an atom changes what every later reader of that field sees, while code that copied the
        /// old reference keeps the old atom.
        /// </summary>
        public static StringAtom ScrollBarsProperty = new StringAtom("ScrollBars");
        /// <summary>
        /// Unlike CStr and CChar on the next two lines, ChrW is stored with its full
        /// Microsoft.VisualBasic namespace. The three function-name atoms therefore do not share
        /// one naming form, and a bare ChrW is a different text from this atom's text.
        /// </summary>
        public static StringAtom ChrWFunctionName = new StringAtom("Microsoft.VisualBasic.ChrW");
        public static StringAtom CStrFunctionName = new StringAtom("CStr");
        public static StringAtom CCharFunctionName = new StringAtom("CChar");
        /// <summary>
        /// Property-name atoms such as this one hold only the member name, with no owning type. The
        /// text alone does not tie PasswordChar, Multiline or MaxLength to TextBox or to any other
        /// control type.
        /// </summary>
        public static StringAtom PasswordCharProperty = new StringAtom("PasswordChar");
        public static StringAtom MultilineProperty = new StringAtom("Multiline");
        public static StringAtom MaxLengthProperty = new StringAtom("MaxLength");
        public static StringAtom ReadOnlyProperty = new StringAtom("ReadOnly");
        public static StringAtom HideSelectionProperty = new StringAtom("HideSelection");
        public static StringAtom BorderStyleProperty = new StringAtom("BorderStyle");
        public static StringAtom TextAlignProperty = new StringAtom("TextAlign");
        /// <summary>
        /// Control type-name atoms are fully qualified with the System.Windows.Forms namespace. In
        /// contrast, helper type names such as OptionButtonHelper and CommandButtonHelper further
        /// down carry no namespace at all.
        /// </summary>
        public static StringAtom TextBoxTypeName = new StringAtom("System.Windows.Forms.TextBox");
        public static StringAtom CheckedProperty = new StringAtom("Checked");
        /// <summary>
        /// Helper atoms come in pairs: an instance name in lower camel case ending in 1, like
        /// optionButtonHelper1, and a bare type name starting with a capital, like
        /// OptionButtonHelper. The same pairing repeats for the command button, check box and list
        /// box helpers below.
        /// </summary>
        public static StringAtom OptionButtonHelperInstanceName = new StringAtom("optionButtonHelper1");
        public static StringAtom OptionButtonHelperTypeName = new StringAtom("OptionButtonHelper");
        public static StringAtom RadioButtonTypeName = new StringAtom("System.Windows.Forms.RadioButton");
        public static StringAtom ValueProperty = new StringAtom("Value");
        public static StringAtom SmallChangeProperty = new StringAtom("SmallChange");
        public static StringAtom MinimumProperty = new StringAtom("Minimum");
        public static StringAtom MaximumProperty = new StringAtom("Maximum");
        public static StringAtom LargeChangeProperty = new StringAtom("LargeChange");
        public static StringAtom HScrollBarTypeName = new StringAtom("System.Windows.Forms.HScrollBar");
        public static StringAtom ControlBindingsCollectionTypeName = new StringAtom("System.Windows.Forms.ControlBindingsCollection");
        /// <summary>
        /// Enum value atoms spell out the whole path of namespace, enum type and member, for
        /// example System.Windows.Forms.CheckState.Checked. In most groups the member atoms are
        /// followed directly by an atom holding just the enum's type name, as CheckStateTypeName
        /// follows the three CheckState members here.
        /// </summary>
        public static StringAtom CheckStateIndeterminateValue = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        public static StringAtom CheckStateUncheckedValue = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
        public static StringAtom CheckStateCheckedValue = new StringAtom("System.Windows.Forms.CheckState.Checked");
        public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
        /// <summary>
        /// ContentAlignment has atoms only for MiddleRight and MiddleLeft. No other alignment
        /// member of that enum has an atom in this class.
        /// </summary>
        public static StringAtom ContentAlignmentMiddleRightValue = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleRight");
        public static StringAtom ContentAlignmentMiddleLeftValue = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleLeft");
        public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Windows.Forms.ContentAlignment");
        public static StringAtom ComboBoxStyleDropDownListValue = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDownList");
        public static StringAtom ComboBoxStyleDropDownValue = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDown");
        public static StringAtom ComboBoxStyleSimpleValue = new StringAtom("System.Windows.Forms.ComboBoxStyle.Simple");
        public static StringAtom ComboBoxStyleTypeName = new StringAtom("System.Windows.Forms.ComboBoxStyle");
        /// <summary>
        /// The Appearance type-name atom is not beside its two members, breaking the pattern of the
        /// other enum groups. It sits further down as AppearanceTypeName, among the check box
        /// atoms.
        /// </summary>
        public static StringAtom AppearanceButtonValue = new StringAtom("System.Windows.Forms.Appearance.Button");
        public static StringAtom AppearanceNormalValue = new StringAtom("System.Windows.Forms.Appearance.Normal");
        /// <summary>
        /// All four ScrollBars members have atoms: None, Horizontal, Vertical and Both. The
        /// property of the same name is the separate ScrollBarsProperty atom at the start of the
        /// list, whose text is just ScrollBars.
        /// </summary>
        public static StringAtom ScrollBarsVerticalValue = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static StringAtom ScrollBarsNoneValue = new StringAtom("System.Windows.Forms.ScrollBars.None");
        public static StringAtom ScrollBarsHorizontalValue = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static StringAtom ScrollBarsBothValue = new StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static StringAtom ScrollBarsTypeName = new StringAtom("System.Windows.Forms.ScrollBars");
        /// <summary>
        /// All three HorizontalAlignment members, Left, Right and Center, are present, listed here
        /// in the order Center, Right, Left.
        /// </summary>
        public static StringAtom HorizontalAlignmentCenterValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static StringAtom HorizontalAlignmentRightValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static StringAtom HorizontalAlignmentLeftValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
        /// <summary>
        /// Only the None and Fixed3D members of BorderStyle are present; BorderStyle.FixedSingle
        /// has no atom in this class.
        /// </summary>
        public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// SelectionMode appears with One, MultiSimple and MultiExtended; SelectionMode.None has no
        /// atom here.
        /// </summary>
        public static StringAtom SelectionModeMultiSimpleValue = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
        public static StringAtom SelectionModeOneValue = new StringAtom("System.Windows.Forms.SelectionMode.One");
        public static StringAtom SelectionModeMultiExtendedValue = new StringAtom("System.Windows.Forms.SelectionMode.MultiExtended");
        public static StringAtom SelectionModeTypeName = new StringAtom("System.Windows.Forms.SelectionMode");
        /// <summary>
        /// Cursor atoms mix two naming forms in the same run. Members of the Cursors class are
        /// written with their full path, while short names such as CursorSizePointer,
        /// CursorIconPointer, CursorDefault and CursorHelper carry no namespace. The type atom at
        /// the end of the run names Cursor, singular, although the members belong to Cursors.
        /// </summary>
        public static StringAtom CursorsUpArrowValue = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static StringAtom CursorsSizeNWSEValue = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static StringAtom CursorsSizeNSValue = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static StringAtom CursorsSizeNESWValue = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static StringAtom CursorsSizeWEValue = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static StringAtom CursorsSizeAllValue = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static StringAtom CursorSizePointerName = new StringAtom("CursorSizePointer");
        public static StringAtom CursorsNoValue = new StringAtom("System.Windows.Forms.Cursors.No");
        public static StringAtom CursorIconPointerName = new StringAtom("CursorIconPointer");
        public static StringAtom CursorsIBeamValue = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static StringAtom CursorsWaitCursorValue = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static StringAtom CursorDefaultName = new StringAtom("CursorDefault");
        public static StringAtom CursorHelperName = new StringAtom("CursorHelper");
        public static StringAtom CursorsCrossValue = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static StringAtom CursorsHelpValue = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static StringAtom CursorsAppStartingValue = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static StringAtom CursorsArrowValue = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// PerformClick, and Equals further down, are method names stored without parentheses,
        /// arguments or an owning type. This is the same bare form the property atoms use.
        /// </summary>
        public static StringAtom PerformClickName = new StringAtom("PerformClick");
        public static StringAtom FocusedProperty = new StringAtom("Focused");
        public static StringAtom CommandButtonHelperInstanceName = new StringAtom("commandButtonHelper1");
        /// <summary>
        /// These four atoms hold texts that themselves end in Property, such as
        /// SetDownPictureProperty, so field name and stored text are identical. Other property
        /// atoms differ: their field adds a Property suffix to a text that lacks it, as
        /// ReadOnlyProperty holds ReadOnly.
        /// </summary>
        public static StringAtom SetDownPictureProperty = new StringAtom("SetDownPictureProperty");
        public static StringAtom GetDownPictureProperty = new StringAtom("GetDownPictureProperty");
        public static StringAtom SetDisabledPictureProperty = new StringAtom("SetDisabledPictureProperty");
        public static StringAtom GetDisabledPictureProperty = new StringAtom("GetDisabledPictureProperty");
        public static StringAtom CommandButtonHelperTypeName = new StringAtom("CommandButtonHelper");
        public static StringAtom AcceptButtonProperty = new StringAtom("AcceptButton");
        public static StringAtom CancelButtonProperty = new StringAtom("CancelButton");
        public static StringAtom EqualsName = new StringAtom("Equals");
        public static StringAtom ButtonTypeName = new StringAtom("System.Windows.Forms.Button");
        /// <summary>
        /// Combo box style appears in two forms: bare member names such as DropDownList, DropDown
        /// and Simple, and integer atoms. The values 1 and 2 match the underlying values of
        /// ComboBoxStyle.DropDown and ComboBoxStyle.DropDownList in Windows Forms, so the number 2
        /// and the text DropDownList describe the same style. ComboBoxStyle.Simple is 0 in Windows
        /// Forms. No integer atom here is named for it, though ZeroIntegerValue holds the same
        /// number.
        /// </summary>
        public static StringAtom DropDownListName = new StringAtom("DropDownList");
        public static IntegerAtom ComboBoxStyleDropDownListIntegerValue = new IntegerAtom(2);
        public static StringAtom ComboBoxStyleSimpleName = new StringAtom("Simple");
        public static IntegerAtom ComboBoxStyleDropDownIntegerValue = new IntegerAtom(1);
        public static StringAtom DropDownName = new StringAtom("DropDown");
        public static StringAtom ComboBoxStyleName = new StringAtom("ComboBoxStyle");
        /// <summary>
        /// The namespace parts are kept as separate one-word atoms rather than one dotted name.
        /// They are listed as Forms, Windows, System, so the last segment of System.Windows.Forms
        /// comes first. The stdole atom further down follows the same one-segment form.
        /// </summary>
        public static StringAtom FormsNamespacePart = new StringAtom("Forms");
        public static StringAtom WindowsNamespacePart = new StringAtom("Windows");
        public static StringAtom SystemNamespacePart = new StringAtom("System");
        public static IntegerAtom ZeroIntegerValue = new IntegerAtom(0);
        /// <summary>
        /// DropDownStyle holds only the property name. The style value atoms, the bare style names
        /// and the ComboBoxStyle type name are all separate fields with their own texts.
        /// </summary>
        public static StringAtom DropDownStyleProperty = new StringAtom("DropDownStyle");
        public static StringAtom SelectedTextProperty = new StringAtom("SelectedText");
        public static StringAtom SelectionStartProperty = new StringAtom("SelectionStart");
        public static StringAtom SelectionLengthProperty = new StringAtom("SelectionLength");
        public static StringAtom SelectedIndexProperty = new StringAtom("SelectedIndex");
        /// <summary>
        /// Count and Items are generic member names. Their texts carry no hint of which collection
        /// or control they belong to, so one atom fits any control that exposes a member by that
        /// name.
        /// </summary>
        public static StringAtom CountProperty = new StringAtom("Count");
        public static StringAtom ItemsProperty = new StringAtom("Items");
        public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
        /// <summary>
        /// CheckStateName holds the bare text CheckState, while CheckStateTypeName above holds
        /// System.Windows.Forms.CheckState. They are different texts even though both name the same
        /// enum.
        /// </summary>
        public static StringAtom CheckStateName = new StringAtom("CheckState");
        public static StringAtom AppearanceTypeName = new StringAtom("System.Windows.Forms.Appearance");
        public static StringAtom StyleProperty = new StringAtom("Style");
        public static StringAtom CheckBoxHelperInstanceName = new StringAtom("checkBoxHelper1");
        public static StringAtom CheckBoxHelperTypeName = new StringAtom("CheckBoxHelper");
        public static StringAtom ImageProperty = new StringAtom("Image");
        public static StringAtom CheckAlignProperty = new StringAtom("CheckAlign");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// INHERITANCE, like TYPEMAPS and ACTIVEXTOINTRINSIC further down, is stored in upper case.
        /// The class applies no case folding, so each text differs from any mixed-case spelling of
        /// the same word.
        /// </summary>
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
        public static StringAtom CheckedListBoxTypeName = new StringAtom("System.Windows.Forms.CheckedListBox");
        /// <summary>
        /// RemoveItem, Clear and AddItem are stored as plain method names. In the Get and Set pairs
        /// that follow, each Set name sits directly above its Get name, as in SetSelected and
        /// GetSelected. GetNewIndex, GetColumnWidth and GetControlIndex have no Set partner in this
        /// class.
        /// </summary>
        public static StringAtom RemoveItemName = new StringAtom("RemoveItem");
        public static StringAtom ClearName = new StringAtom("Clear");
        public static StringAtom AddItemName = new StringAtom("AddItem");
        public static StringAtom TopIndexProperty = new StringAtom("TopIndex");
        public static StringAtom SortedProperty = new StringAtom("Sorted");
        public static StringAtom SetSelectedName = new StringAtom("SetSelected");
        public static StringAtom GetSelectedName = new StringAtom("GetSelected");
        public static StringAtom FindFormName = new StringAtom("FindForm");
        public static StringAtom GetNewIndexName = new StringAtom("GetNewIndex");
        public static StringAtom ListBoxHelperInstanceName = new StringAtom("listBoxHelper1");
        public static StringAtom SelectionModeProperty = new StringAtom("SelectionMode");
        public static StringAtom SetSelectedIndexName = new StringAtom("SetSelectedIndex");
        public static StringAtom GetSelectedIndexName = new StringAtom("GetSelectedIndex");
        public static StringAtom ListBoxHelperTypeName = new StringAtom("ListBoxHelper");
        public static StringAtom SetItemDataName = new StringAtom("SetItemData");
        public static StringAtom GetItemDataName = new StringAtom("GetItemData");
        public static StringAtom SetListItemName = new StringAtom("SetListItem");
        public static StringAtom GetListItemName = new StringAtom("GetListItem");
        public static StringAtom ListControlExtendersName = new StringAtom("ListControlExtenders");
        public static StringAtom IntegralHeightProperty = new StringAtom("IntegralHeight");
        public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
        public static StringAtom ForeColorProperty = new StringAtom("ForeColor");
        /// <summary>
        /// IFontDisp and stdole are separate atoms rather than one dotted name such as
        /// stdole.IFontDisp. They follow the same one-segment form as the System, Windows and Forms
        /// parts.
        /// </summary>
        public static StringAtom IFontDispName = new StringAtom("IFontDisp");
        public static StringAtom StdoleNamespacePart = new StringAtom("stdole");
        public static StringAtom FontProperty = new StringAtom("Font");
        public static StringAtom ColumnWidthProperty = new StringAtom("ColumnWidth");
        public static StringAtom GetColumnWidthName = new StringAtom("GetColumnWidth");
        public static StringAtom ListBoxTypeName = new StringAtom("System.Windows.Forms.ListBox");
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
        public static StringAtom SetToolTipName = new StringAtom("SetToolTip");
        public static StringAtom GetToolTipName = new StringAtom("GetToolTip");
        public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
        /// <summary>
        /// ColorConstants and MousePointerConstants are bare names. This class has no namespace or
        /// module atom paired with either of them.
        /// </summary>
        public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
        public static StringAtom ValmeRiaName = new StringAtom("ValmeRia");
        public static StringAtom CursorProperty = new StringAtom("Cursor");
        public static StringAtom IndexProperty = new StringAtom("Index");
        /// <summary>
        /// GetControlIndex and ControlArrayHelper are stored as separate atoms, a method name and a
        /// type name. Nothing in this class joins them into one qualified call.
        /// </summary>
        public static StringAtom GetControlIndexName = new StringAtom("GetControlIndex");
        public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
        public static StringAtom TextProperty = new StringAtom("Text");
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
        /// <summary>
        /// ACTIVEXTOINTRINSIC and TYPEMAPS are single upper-case words with no separators. Like
        /// every atom here, each is one shared instance that stays in place until a caller
        /// reassigns the field.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyStringAtom = new StringAtom("");
    }
}
