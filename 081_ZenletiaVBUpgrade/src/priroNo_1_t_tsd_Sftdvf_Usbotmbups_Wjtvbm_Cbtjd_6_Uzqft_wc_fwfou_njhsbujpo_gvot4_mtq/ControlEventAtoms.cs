/*
 * Builds a fixed, shared set of s-expression atoms from constant text and numbers. The atoms hold
 * event names such as Clicked, CheckedChanged, SelectedIndexChanged, Validating and Deactivate,
 * .NET and VB type names, property and member paths, a few symbol-prefixed keys, and the integers
 * -1, 0, 1 and 2. Every member is a public static field, so all code in the process reads the same
 * instances. The StringAtom, IntegerAtom and CharacterAtom values are created by field
 * initializers when the class is first initialized. The Compound fields sit alongside them but
 * start as null, and nothing here gives them a value.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
	/// <summary>
	/// Serialization covers instance fields, and every field in this class is static, so
	/// serializing an instance of it carries none of these atoms.
	/// </summary>
	[System.Serializable()]
	public class ControlEventAtoms
	{
		/// <summary>
		/// None of these fields is readonly. Assigning a new atom to one changes it for every
		/// reader in the process, because a static field has one copy per type rather than one per
		/// instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClickedEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clicked");
		/// <summary>
		/// Like every Compound field in this class, this starts as null. Reading it before some
		/// code assigns it yields null, so a caller has to check it before use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ClickedCompound = null;
		/// <summary>
		/// Unlike the event and type names here, this key and the ControlArray and Renamed keys
		/// begin with a character that cannot start a Visual Basic or C# identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~events");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@ControlArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventHandlerTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedChangedEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckedChanged");
		/// <summary>
		/// This is the event name with a leading dot. Appended to a control name such as "Check1",
		/// it reads "Check1.CheckedChanged".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedChangedSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CheckedChanged");
		/// <summary>
		/// This is the same event name with a leading underscore. After "Check1" it reads
		/// "Check1_CheckedChanged", which differs from the dotted form in CheckedChangedSuffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreCheckedChangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_CheckedChanged");
		/// <summary>
		/// The text has a leading underscore. After a control name such as "Check1", it reads
		/// "Check1_CheckedStatus".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedStatusFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_CheckedStatus");
		/// <summary>
		/// Each value is held as a 64-bit integer atom, as the L suffix on -1L, 0L, 1L and 2L
		/// shows. Each value has its own field, so one IntegerAtom instance per value is shared by
		/// all readers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventsCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// The atom holds exactly this fully qualified text, so a short spelling such as "CheckBox"
		/// would be a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValuePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupNumberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupNumber");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSRibbonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSRibbon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextChangedEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
		/// <summary>
		/// Placing this between "Check1" and "CheckedChanged" gives the same characters as joining
		/// "Check1" with CheckedChangedSuffix. The results are still separate atom objects.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashtableTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Hashtable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HashtableCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DotCompound = null;
		/// <summary>
		/// This method name carries its full namespace, as IsNothingMethodName also does.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayIndexOfMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array.IndexOf");
		/// <summary>
		/// This is a one-letter suffix. After "Check1" it reads "Check1s".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuffixS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IndexOfCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedIndexPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelectedIndexCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedIndexChangedEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndexChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreviousTabName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreviousTab");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeactivateEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Deactivate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FormCompound = null;
		/// <summary>
		/// The two member steps are held in one atom, not built from two names joined with
		/// DotSeparator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentParentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent.Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParentParentCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsMdiChildName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsMdiChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IsMdiChildCompound = null;
		/// <summary>
		/// Unlike ArrayIndexOfMethodName and IsNothingMethodName, this name has no "System."
		/// prefix. It is therefore a different atom from the text "System.Convert.ToString".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToStringMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConvertToStringCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsNothingMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.IsNothing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IsNothingCompound = null;
		/// <summary>
		/// This holds a plain field name, not a type or member path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveFormFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("myActiveForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivateHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActivateHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveFormCompound = null;
		/// <summary>
		/// The hyphen and exclamation mark mean this text is not a valid .NET identifier, though it
		/// is held as a StringAtom like the names around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MatchCaseCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RadioButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RadioButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CheckedCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RadioButtonCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		/// <summary>
		/// This short name and FormTypeName hold different text, "VB.Form" against
		/// "System.Windows.Forms.Form", so they are distinct atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VBFormTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventArgsCompound = null;
		/// <summary>
		/// The text equals EventArgsName, DotSeparator and SaveName joined: "eventArgs" + "." +
		/// "Save". This field already holds the joined form as a single atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveEventArgsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs.Save");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SaveEventArgsCompound = null;
		/// <summary>
		/// The text equals EventArgsName, DotSeparator and ActionName joined, giving
		/// "eventArgs.Action" in one atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionEventArgsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs.Action");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Action");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActionEventArgsCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SaveCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActionCompound = null;
		/// <summary>
		/// This handler type is namespace-qualified, while ValidatingArgsTypeName just below holds
		/// only the short type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValidatingHandlerTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.ValidatingEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValidatingArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidatingEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValidatingEventName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validating");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ValidatingCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitProperties");
		/// <summary>
		/// The text contains a space, so unlike the other names it cannot stand as a single
		/// identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitPropertiesEventLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControl_InitProperties event");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InitPropertiesCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControl");
		/// <summary>
		/// The underscore comes first here. After a name such as "Ctl1" it reads "Ctl1_Terminate".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TerminateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Terminate");
		/// <summary>
		/// The underscore comes last here. Followed by a name such as "Ctl1" it reads
		/// "fTerminateCalled_Ctl1".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TerminateCalledFlagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fTerminateCalled_");
		/// <summary>
		/// This holds the same underscore as UnderscoreSeparator, but as a CharacterAtom rather
		/// than a StringAtom. The two are different types and are not interchangeable where one
		/// specific atom type is expected.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemCheckArgsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ItemCheckEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventSenderCompound = null;
		/// <summary>
		/// This is a parameter-style name in lower camel case, matching the "eventSender" prefix
		/// style of EventArgsName and the eventArgs paths above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventSenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventSender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		/// <summary>
		/// This completes the set -1, 0, 1, 2 of shared integer atoms, each held as a 64-bit value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ItemCheckCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		/// <summary>
		/// This is the same text that opens SaveEventArgsPath and ActionEventArgsPath, kept here as
		/// a standalone atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventArgsIndexCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IndexCompound = null;
		/// <summary>
		/// This key begins with "@" like ControlArrayKey, a character that cannot start a Visual
		/// Basic or C# identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenamedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@Renamed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
