/*
 * Holds a shared set of prebuilt s-expression atoms (string, integer and character) so that rules
 * can compare against or splice in one existing instance instead of building a new atom on every
 * use. The atoms name VB6 controls and ADO types, members and events, along with the .NET and
 * UpgradeHelpers types and expressions written next to them. Each atom is created once, by a
 * static field initializer, when the type is first initialized. Each Compound field starts as
 * null, and nothing here assigns one, so a reader must make sure it has been set before
 * dereferencing it. Every field is public, static and writable, so any reassignment is seen by all
 * users of the class.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    [System.Serializable]
    public partial class CompoundCache {
        
        /// <summary>
        /// The SqlClient error type name is held as one whole string atom, dots included, rather
        /// than as separate name segments.
        /// </summary>
        public static StringAtom SqlErrorType = new StringAtom("System.Data.SqlClient.SqlError");
        
        /// <summary>
        /// This field is null at type initialization and stays null until some code assigns it, so
        /// dereferencing it unguarded throws a NullReferenceException.
        /// </summary>
        public static Compound SqlErrorTypeCompound = null;
        
        /// <summary>
        /// The control name and the library name on the next line are separate atoms, so code that
        /// needs both has to reference both fields.
        /// </summary>
        public static StringAtom AdodcName = new StringAtom("Adodc");
        
        public static StringAtom MSAdodcLibName = new StringAtom("MSAdodcLib");
        
        public static StringAtom AccessName = new StringAtom("Access");
        
        /// <summary>
        /// This is a key atom, not a value; it holds the text FactoryName.
        /// </summary>
        public static StringAtom FactoryNameKey = new StringAtom("FactoryName");
        
        /// <summary>
        /// This field is null until assigned, like every other Compound field in the class.
        /// </summary>
        public static Compound AccessNameCompound = null;
        
        public static StringAtom RefreshName = new StringAtom("Refresh");
        
        public static Compound RefreshNameCompound = null;
        
        /// <summary>
        /// The text keeps its trailing exclamation mark, so it is not equal in text to a plain
        /// match-case string.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        
        /// <summary>
        /// The fully qualified enum member path is stored as one string, not as separate segments.
        /// </summary>
        public static StringAtom OnPropertyChangedMode = new StringAtom("System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged");
        
        public static StringAtom AddName = new StringAtom("Add");
        
        public static StringAtom DataBindingsName = new StringAtom("DataBindings");
        
        /// <summary>
        /// These three Compound fields are declared after the atoms they are named for and all
        /// start as null.
        /// </summary>
        public static Compound OnPropertyChangedModeCompound = null;
        
        public static Compound AddNameCompound = null;
        
        public static Compound DataBindingsNameCompound = null;
        
        public static StringAtom ValueMemberName = new StringAtom("ValueMember");
        
        public static StringAtom DataSourceName = new StringAtom("DataSource");
        
        public static Compound ValueMemberNameCompound = null;
        
        public static Compound DataSourceNameCompound = null;
        
        /// <summary>
        /// The control type names from here to DTPickerType keep their VB6 library prefixes, such
        /// as VB. or MSMask., as part of the text.
        /// </summary>
        public static StringAtom DataComboType = new StringAtom("MSDataListLib.DataCombo");
        
        public static StringAtom ComboBoxType = new StringAtom("VB.ComboBox");
        
        public static StringAtom MaskEdBoxType = new StringAtom("MSMask.MaskEdBox");
        
        public static StringAtom LabelType = new StringAtom("VB.Label");
        
        public static StringAtom TextBoxType = new StringAtom("VB.TextBox");
        
        /// <summary>
        /// The property names Text, Checked and Value sit between the control types they are
        /// written beside.
        /// </summary>
        public static StringAtom TextName = new StringAtom("Text");
        
        public static StringAtom CheckBoxType = new StringAtom("VB.CheckBox");
        
        public static StringAtom CheckedName = new StringAtom("Checked");
        
        public static StringAtom DTPickerType = new StringAtom("MSComCtl2.DTPicker");
        
        public static StringAtom ValueName = new StringAtom("Value");
        
        public static StringAtom ErrorName = new StringAtom("Error");
        
        public static Compound ErrorNameCompound = null;
        
        public static StringAtom AdStatusOKName = new StringAtom("adStatusOK");
        
        public static Compound AdStatusOKNameCompound = null;
        
        public static StringAtom EventStatusEnumName = new StringAtom("EventStatusEnum");
        
        public static Compound EventStatusEnumNameCompound = null;
        
        public static StringAtom SenderName = new StringAtom("sender");
        
        public static Compound SenderNameCompound = null;
        
        public static StringAtom ConnectionName = new StringAtom("Connection");
        
        public static Compound ConnectionNameCompound = null;
        
        public static StringAtom AdodbName = new StringAtom("ADODB");
        
        public static Compound AdodbNameCompound = null;
        
        /// <summary>
        /// The member access is stored as text starting with e., which matches the text of
        /// EventArgsParameterName; changing that atom alone would leave expressions like this one
        /// out of step with it.
        /// </summary>
        public static StringAtom CurrentStateExpression = new StringAtom("e.CurrentState");
        
        /// <summary>
        /// This holds the integer 3 as an IntegerAtom, which is a different atom kind from a
        /// StringAtom with the text 3.
        /// </summary>
        public static IntegerAtom IntegerThree = new IntegerAtom(3);
        
        public static Compound CurrentStateExpressionCompound = null;
        
        public static StringAtom DisconnectName = new StringAtom("Disconnect");
        
        public static StringAtom ConnectCompleteName = new StringAtom("ConnectComplete");
        
        public static StringAtom StateChangeEventArgsType = new StringAtom("System.Data.StateChangeEventArgs");
        
        public static StringAtom ConnectionStateOpen = new StringAtom("System.Data.ConnectionState.Open");
        
        public static Compound StateChangeEventArgsTypeCompound = null;
        
        public static StringAtom ConnectionStateClosed = new StringAtom("System.Data.ConnectionState.Closed");
        
        public static Compound ConnectionStateOpenCompound = null;
        
        public static Compound ConnectionStateClosedCompound = null;
        
        public static StringAtom StatusName = new StringAtom("Status");
        
        public static Compound StatusNameCompound = null;
        
        /// <summary>
        /// This is a CharacterAtom, a different atom kind from a StringAtom containing a single
        /// underscore.
        /// </summary>
        public static CharacterAtom Underscore = new CharacterAtom('_');
        
        /// <summary>
        /// From here on, each ADO event name is followed by the UpgradeHelpers event-args type that
        /// shares its name. For example, EndOfRecordset is followed by EndOfRecordsetEventArgs.
        /// MoveCompleteName breaks the pattern, because EventArgsParameterName sits between it and
        /// its type.
        /// </summary>
        public static StringAtom EndOfRecordsetName = new StringAtom("EndOfRecordset");
        
        public static StringAtom EndOfRecordsetEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.EndOfRecordsetEventArgs");
        
        public static StringAtom WillChangeFieldName = new StringAtom("WillChangeField");
        
        public static StringAtom FieldChangeEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.FieldChangeEventArgs");
        
        public static StringAtom FieldChangeCompleteName = new StringAtom("FieldChangeComplete");
        
        public static StringAtom FieldChangeCompleteEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.FieldChangeCompleteEventArgs");
        
        public static StringAtom WillChangeRecordName = new StringAtom("WillChangeRecord");
        
        public static StringAtom RecordChangeEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.RecordChangeEventArgs");
        
        public static StringAtom RecordChangeCompleteName = new StringAtom("RecordChangeComplete");
        
        public static StringAtom RecordChangeCompleteEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.RecordChangeCompleteEventArgs");
        
        public static StringAtom WillChangeRecordSetName = new StringAtom("WillChangeRecordSet");
        
        public static StringAtom RecordSetChangeEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.RecordSetChangeEventArgs");
        
        public static StringAtom RecordSetChangeCompleteName = new StringAtom("RecordSetChangeComplete");
        
        public static StringAtom RecordSetChangeCompleteEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.RecordSetChangeCompleteEventArgs");
        
        public static StringAtom WillMoveName = new StringAtom("WillMove");
        
        public static StringAtom MoveEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.MoveEventArgs");
        
        public static StringAtom MoveCompleteName = new StringAtom("MoveComplete");
        
        /// <summary>
        /// The text e matches the prefix of every expression atom here, such as e.CurrentState,
        /// e.Reason and e.Status.
        /// </summary>
        public static StringAtom EventArgsParameterName = new StringAtom("e");
        
        public static StringAtom MoveCompleteEventArgsType = new StringAtom("UpgradeHelpers.DB.ADO.Events.MoveCompleteEventArgs");
        
        /// <summary>
        /// Only MoveComplete has its args-type Compound declared right after its type atom; the
        /// other event-args Compounds follow later as a group.
        /// </summary>
        public static Compound MoveCompleteEventArgsTypeCompound = null;
        
        public static StringAtom ObjectType = new StringAtom("System.Object");
        
        public static Compound ObjectTypeCompound = null;
        
        public static Compound EndOfRecordsetEventArgsTypeCompound = null;
        
        /// <summary>
        /// This holds the text eventSender, which is distinct from SenderName, whose text is
        /// sender; the two are not interchangeable.
        /// </summary>
        public static StringAtom EventSenderName = new StringAtom("eventSender");
        
        public static Compound FieldChangeEventArgsTypeCompound = null;
        
        public static Compound FieldChangeCompleteEventArgsTypeCompound = null;
        
        public static Compound RecordChangeEventArgsTypeCompound = null;
        
        public static Compound RecordChangeCompleteEventArgsTypeCompound = null;
        
        public static Compound RecordSetChangeEventArgsTypeCompound = null;
        
        public static Compound RecordSetChangeCompleteEventArgsTypeCompound = null;
        
        public static Compound MoveEventArgsTypeCompound = null;
        
        /// <summary>
        /// The expression atoms from here to StatusExpression each pair a StringAtom with a
        /// Compound declared just after it that starts as null.
        /// </summary>
        public static StringAtom NumberOfRecordsExpression = new StringAtom("e.NumberOfRecords");
        
        public static Compound NumberOfRecordsExpressionCompound = null;
        
        public static StringAtom ReasonExpression = new StringAtom("e.Reason");
        
        public static Compound ReasonExpressionCompound = null;
        
        /// <summary>
        /// The EventReasonEnum type name is stored with its full namespace, in the same form as the
        /// event-args type names above.
        /// </summary>
        public static StringAtom EventReasonEnumType = new StringAtom("UpgradeHelpers.DB.ADO.Events.EventReasonEnum");
        
        public static Compound EventReasonEnumTypeCompound = null;
        
        public static StringAtom ErrorsExpression = new StringAtom("e.Errors");
        
        public static Compound ErrorsExpressionCompound = null;
        
        public static StringAtom FieldValuesExpression = new StringAtom("e.FieldValues");
        
        public static StringAtom NumberOfFieldsExpression = new StringAtom("e.NumberOfFields");
        
        public static Compound FieldValuesExpressionCompound = null;
        
        public static Compound NumberOfFieldsExpressionCompound = null;
        
        public static StringAtom MoreDataExpression = new StringAtom("e.MoreData");
        
        public static Compound MoreDataExpressionCompound = null;
        
        /// <summary>
        /// This is the fully qualified EventStatusEnum type; EventStatusEnumName, declared earlier,
        /// holds the short name without its namespace.
        /// </summary>
        public static StringAtom EventStatusEnumType = new StringAtom("UpgradeHelpers.DB.ADO.Events.EventStatusEnum");
        
        public static Compound EventStatusEnumTypeCompound = null;
        
        public static StringAtom RecordSetHelperType = new StringAtom("UpgradeHelpers.DB.RecordSetHelper");
        
        /// <summary>
        /// IntegerOne and IntegerTwo, like IntegerThree, are shared IntegerAtom instances rather
        /// than newly built numbers.
        /// </summary>
        public static IntegerAtom IntegerOne = new IntegerAtom(1);
        
        public static Compound RecordSetHelperTypeCompound = null;
        
        public static StringAtom StatusExpression = new StringAtom("e.Status");
        
        public static IntegerAtom IntegerTwo = new IntegerAtom(2);
        
        public static Compound StatusExpressionCompound = null;
        
        /// <summary>
        /// CType is held as a plain string atom, so it carries no information about what it is
        /// called with.
        /// </summary>
        public static StringAtom CTypeName = new StringAtom("CType");
        
        public static StringAtom AdodbConnectionType = new StringAtom("ADODB.Connection");
        
        public static StringAtom ExecuteName = new StringAtom("Execute");
        
        /// <summary>
        /// The interface name with its underscore and the class name are kept as separate atoms,
        /// with different text.
        /// </summary>
        public static StringAtom AdodbRecordsetInterfaceType = new StringAtom("ADODB._Recordset");
        
        public static StringAtom AdodbRecordsetType = new StringAtom("ADODB.Recordset");
        
        public static Compound CTypeNameCompound = null;
        
        /// <summary>
        /// The angle brackets are part of the stored text.
        /// </summary>
        public static StringAtom DummyName = new StringAtom("<dummy>");
        
        public static Compound DummyNameCompound = null;
        
        /// <summary>
        /// Each FieldMetadata target name below sits near the ADO constant names and integer atoms
        /// declared around it; those integers are kept only as IntegerAtom instances.
        /// </summary>
        public static StringAtom ReadOnlyMetadata = new StringAtom("FieldMetadata.ReadOnly");
        
        public static StringAtom DbAutoIncrFieldName = new StringAtom("dbAutoIncrField");
        
        public static StringAtom AutoIncrementMetadata = new StringAtom("FieldMetadata.AutoIncrement");
        
        public static IntegerAtom Integer32768 = new IntegerAtom(32768);
        
        public static StringAtom AdFldKeyColumnName = new StringAtom("adFldKeyColumn");
        
        public static StringAtom UniqueMetadata = new StringAtom("FieldMetadata.Unique");
        
        public static IntegerAtom Integer64 = new IntegerAtom(64);
        
        public static IntegerAtom Integer32 = new IntegerAtom(32);
        
        /// <summary>
        /// The two nullability constant names differ in text and are kept as separate atoms.
        /// </summary>
        public static StringAtom AdFldIsNullableName = new StringAtom("adFldIsNullable");
        
        public static StringAtom AdFldMayBeNullName = new StringAtom("adFldMayBeNull");
        
        public static StringAtom AllowDBNullMetadata = new StringAtom("FieldMetadata.AllowDBNull");
        
        /// <summary>
        /// Like every atom here, this is a single shared instance that any caller can replace.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");

    }
}
