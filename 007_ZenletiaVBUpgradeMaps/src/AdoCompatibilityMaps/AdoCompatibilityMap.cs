/*
 * Declares a process-wide table of s-expression values with no methods, built from the atom and
 * compound types imported from the parser's s-expression namespaces. There are two groups of
 * public static fields. The Compound slots all start out null and are never assigned in this
 * class. The StringAtom and IntegerAtom values are each built once from a literal. Callers read
 * and overwrite these fields directly, so a value stored by one caller is the value every other
 * caller sees. No field initializer reads another field, so the order of the declarations has no
 * effect on any value.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.Maps.AdoCompatibilityMaps
{
	/// <summary>
	/// [Serializable] covers only instance state, and every member here is static. A serialized
	/// instance therefore carries none of these values; they exist once per loaded copy of the type
	/// and are reached through the class name. The class declares no constructor, so the compiler's
	/// default public one lets it be instantiated even though an instance holds nothing.
	/// </summary>
	[Serializable]
	public class AdoCompatibilityMap
	{
		#region Mappings

		#region Compounds
		/// <summary>
		/// Each slot is set to null, which is also the default for a reference field. Until a value
		/// is stored, reading a slot yields null, and calling a member through it throws
		/// NullReferenceException. The fields are not readonly, so one assignment replaces the
		/// value for every reader at once. Nothing here stops a slot from being set twice or reset
		/// to null, and the class does no locking of its own.
		/// </summary>
		public static Compound RefreshCompound3 = null;
		/// <summary>
		/// Numbered slots such as RefreshCompound2 and RefreshCompound3 are independent fields of
		/// the same type, linked to RefreshCompound only by name. The Atoms region has a single
		/// RefreshName and no numbered RefreshName2 or RefreshName3.
		/// </summary>
		public static Compound RefreshCompound2 = null;
		public static Compound RefreshCompound = null;
		public static Compound RemoveAtCompound = null;
		public static Compound CountCompound2 = null;
		public static Compound CountCompound = null;
		public static Compound AddCompound2 = null;
		public static Compound AddCompound = null;
		/// <summary>
		/// FieldsMetadataCompound and FieldsMetadataAddCompound are separate slots. Their atoms are
		/// FieldsMetadata and the one dotted literal FieldsMetadata.Add, and nothing here derives
		/// one from the other.
		/// </summary>
		public static Compound FieldsMetadataCompound = null;
		public static Compound FieldsMetadataAddCompound = null;
		public static Compound FieldAttributeEnumCompound = null;
		public static Compound AppendCompound = null;
		public static Compound DataTypeEnumCompound = null;
		public static Compound FieldsHelperCompound3 = null;
		public static Compound FieldsHelperCompound2 = null;
		public static Compound FieldsHelperCompound = null;
		public static Compound UnderlyingValueCompound = null;
		public static Compound FieldMetadataDataTypeCompound = null;
		public static Compound PrecisionCompound3 = null;
		public static Compound PrecisionCompound2 = null;
		public static Compound PrecisionCompound = null;
		public static Compound NumericScaleCompound = null;
		public static Compound GetChunkCompound = null;
		public static Compound FieldMetadataMaxLengthCompound = null;
		public static Compound DataFormatCompound = null;
		public static Compound AppendChunkCompound = null;
		public static Compound ActualSizeCompound = null;
		public static Compound FieldHelperCompound2 = null;
		public static Compound FieldHelperCompound = null;
		/// <summary>
		/// The nineteen DbType*Compound slots from DbTypeByteCompound through DbTypeObjectCompound
		/// match, one for one by name, the nineteen DbType*Name atoms that hold System.Data.DbType
		/// member paths. Nothing in the class enforces that pairing, so a slot added to one group
		/// has no effect on the other.
		/// </summary>
		public static Compound DbTypeByteCompound = null;
		public static Compound DbTypeUInt16Compound = null;
		public static Compound DbTypeUInt32Compound = null;
		public static Compound DbTypeUInt64Compound = null;
		public static Compound DbTypeSByteCompound = null;
		public static Compound DbTypeInt16Compound = null;
		public static Compound DbTypeSingleCompound = null;
		public static Compound DbTypeGuidCompound = null;
		public static Compound DbTypeInt32Compound = null;
		public static Compound DbTypeDoubleCompound = null;
		public static Compound DbTypeTimeCompound = null;
		public static Compound DbTypeDateCompound = null;
		public static Compound DbTypeDateTimeCompound = null;
		public static Compound DbTypeCurrencyCompound = null;
		public static Compound DbTypeStringCompound = null;
		public static Compound DbTypeBooleanCompound = null;
		public static Compound DbTypeBinaryCompound = null;
		public static Compound DbTypeDecimalCompound = null;
		public static Compound DbTypeObjectCompound = null;
		/// <summary>
		/// Three numbered slots share the one DbTypeName atom, which holds the bare enum path
		/// System.Data.DbType rather than one of its members.
		/// </summary>
		public static Compound DbTypeCompound3 = null;
		public static Compound DbTypeCompound2 = null;
		public static Compound DbTypeCompound = null;
		public static Compound VersionCompound = null;
		public static Compound RollbackCompound = null;
		public static Compound ProviderCompound = null;
		public static Compound OpenSchemaCompound2 = null;
		public static Compound OpenSchemaCompound = null;
		public static Compound ModeCompound2 = null;
		public static Compound ModeCompound = null;
		public static Compound IsolationLevelCompound = null;
		public static Compound ExecuteNonQueryCompound = null;
		/// <summary>
		/// The command-related slots here (DbCommand, CreateCommand, CommandText, CommandTypeEnum,
		/// CommandType, TempCommand) each have an atom of the same stem. Atoms such as
		/// SetCommandTransactionName and ResetCommandTimeOutName have no slot of their own.
		/// </summary>
		public static Compound DbCommandCompound = null;
		public static Compound CreateCommandCompound = null;
		public static Compound CommandTextCompound = null;
		public static Compound CommandTypeEnumCompound = null;
		public static Compound CommandTypeCompound2 = null;
		public static Compound CommandTypeCompound = null;
		public static Compound TempCommandCompound = null;
		public static Compound ErrorsCompound = null;
		public static Compound ChangeDatabaseCompound = null;
		public static Compound DatabaseCompound = null;
		public static Compound ConnectionTimeoutCompound2 = null;
		public static Compound ConnectionTimeoutCompound = null;
		public static Compound CommitCompound = null;
		/// <summary>
		/// SetCommandTimeOutCompound and GetCommandTimeOutCompound pair by name with atoms that
		/// hold a full dotted path, not a bare member name like the one CommitCompound's atom
		/// holds.
		/// </summary>
		public static Compound SetCommandTimeOutCompound = null;
		public static Compound GetCommandTimeOutCompound = null;
		public static Compound DeEnlistCompound = null;
		public static Compound BeginTransactionCompound2 = null;
		public static Compound BeginTransactionCompound = null;
		public static Compound AttributesCompound = null;
		public static Compound CreateConnectionCompound = null;
		public static Compound GetFactoryCompound = null;
		/// <summary>
		/// Three numbered DbConnection slots share one atom, DbConnectionName, whose text is the
		/// fully qualified System.Data.Common.DbConnection type name.
		/// </summary>
		public static Compound DbConnectionCompound3 = null;
		public static Compound DbConnectionCompound2 = null;
		public static Compound DbConnectionCompound = null;
		/// <summary>
		/// This run mixes two naming styles. AdCmdUnknown, AdCmdFile and AdCmdUnspecified take
		/// their atom text as bare lower-case ad-prefixed constants, while the CommandType* and
		/// DataCommandType slots pair with System.Data.CommandType paths. The three DataCommandType
		/// slots share the one DataCommandTypeName atom.
		/// </summary>
		public static Compound AdCmdUnknownCompound = null;
		public static Compound CommandTypeTextCompound = null;
		public static Compound CommandTypeTableDirectCompound = null;
		public static Compound CommandTypeStoredProcedureCompound = null;
		public static Compound AdCmdFileCompound = null;
		public static Compound AdCmdUnspecifiedCompound = null;
		public static Compound DataCommandTypeCompound3 = null;
		public static Compound DataCommandTypeCompound2 = null;
		public static Compound DataCommandTypeCompound = null;
		/// <summary>
		/// The eighteen slots from MoveCompleteEventHandler through EndOfRecordsetEventArgs form
		/// nine handler and args pairs. Each pair has a matching pair of atoms, in the same order,
		/// further down.
		/// </summary>
		public static Compound MoveCompleteEventHandlerCompound = null;
		public static Compound MoveCompleteEventArgsCompound = null;
		public static Compound MoveEventHandlerCompound = null;
		public static Compound MoveEventArgsCompound = null;
		public static Compound RecordSetChangeCompleteEventHandlerCompound = null;
		public static Compound RecordSetChangeCompleteEventArgsCompound = null;
		public static Compound RecordSetChangeEventHandlerCompound = null;
		public static Compound RecordSetChangeEventArgsCompound = null;
		public static Compound RecordChangeCompleteEventHandlerCompound = null;
		public static Compound RecordChangeCompleteEventArgsCompound = null;
		public static Compound RecordChangeEventHandlerCompound = null;
		public static Compound RecordChangeEventArgsCompound = null;
		public static Compound FieldChangeCompleteEventHandlerCompound = null;
		public static Compound FieldChangeCompleteEventArgsCompound = null;
		public static Compound FieldChangeEventHandlerCompound = null;
		public static Compound FieldChangeEventArgsCompound = null;
		public static Compound EndOfRecordsetEventHandlerCompound = null;
		public static Compound EndOfRecordsetEventArgsCompound = null;
		/// <summary>
		/// The recordset operation slots from Open to MoveFirst each pair by name with a single
		/// bare-member atom, such as "MoveNext". None of them has a numbered variant.
		/// </summary>
		public static Compound OpenCompound = null;
		public static Compound RequeryCompound = null;
		public static Compound NextRecordSetCompound = null;
		public static Compound UpdateCompound = null;
		public static Compound UpdateBatchCompound = null;
		public static Compound CancelUpdateCompound = null;
		public static Compound CancelBatchCompound = null;
		public static Compound AddNewCompound = null;
		public static Compound MoveNextCompound = null;
		public static Compound MovePreviousCompound = null;
		public static Compound MoveLastCompound = null;
		public static Compound MoveFirstCompound = null;
		public static Compound SupportsCompound = null;
		public static Compound StayInSyncCompound = null;
		public static Compound StatusCompound = null;
		public static Compound SeekCompound = null;
		public static Compound SaveCompound = null;
		/// <summary>
		/// DomDocumentCompound and IXmlDomDocumentCompound are distinct slots. Their atom texts,
		/// "DOMDocument" and "IXMLDOMDocument", differ by the IXML prefix, and neither atom is
		/// built from the other.
		/// </summary>
		public static Compound DomDocumentCompound = null;
		public static Compound IXmlDomDocumentCompound = null;
		public static Compound SortCompound = null;
		public static Compound PropertiesCompound = null;
		public static Compound StateCompound = null;
		public static Compound SourceCompound = null;
		public static Compound RecordCountCompound = null;
		public static Compound MaxRecordsCompound = null;
		public static Compound MarshalOptionsCompound = null;
		public static Compound LockTypeEnumCompound = null;
		public static Compound LockTypeCompound = null;
		public static Compound GetStringCompound = null;
		public static Compound GetRowsCompound = null;
		/// <summary>
		/// MinusOneCompound is the only slot whose same-stem counterpart is an IntegerAtom
		/// (MinusOneValue) rather than a StringAtom.
		/// </summary>
		public static Compound MinusOneCompound = null;
		public static Compound FindCompound = null;
		public static Compound PageSizeCompound = null;
		public static Compound PageCountCompound = null;
		public static Compound IndexCompound = null;
		public static Compound FilterCompound = null;
		public static Compound FieldsCompound = null;
		public static Compound EofCompound = null;
		public static Compound EditModeCompound = null;
		public static Compound DataMemberCompound = null;
		public static Compound DataSourceCompound = null;
		public static Compound CursorTypeCompound = null;
		public static Compound CursorLocationEnumCompound = null;
		public static Compound CursorLocationCompound = null;
		public static Compound ResyncCompound = null;
		public static Compound DeleteCompound = null;
		public static Compound CloseCompound = null;
		public static Compound CompareBookmarksCompound = null;
		public static Compound CacheSizeCompound = null;
		/// <summary>
		/// RecordsetCompound and DataRowCompound pair with atoms of different shapes. RecordsetName
		/// is a bare "Recordset", while DataRowName holds the qualified System.Data.DataRow type
		/// name.
		/// </summary>
		public static Compound RecordsetCompound = null;
		public static Compound CloneCompound = null;
		public static Compound DataRowCompound = null;
		public static Compound BofCompound = null;
		public static Compound ConnectionStringCompound = null;
		public static Compound ActiveConnectionCompound = null;
		public static Compound MoveCompound = null;
		public static Compound CancelCompound = null;
		public static Compound ActiveCommandCompound = null;
		public static Compound AbsolutePositionCompound = null;
		public static Compound PositionEnumCompound = null;
		public static Compound AdodbCompound = null;
		public static Compound AbsolutePageCompound = null;
		/// <summary>
		/// The two AdoRecordSetHelper slots share AdoRecordSetHelperName, whose text is spelled
		/// with upper-case ADO.
		/// </summary>
		public static Compound AdoRecordSetHelperCompound2 = null;
		public static Compound AdoRecordSetHelperCompound = null;
		/// <summary>
		/// The two bevel slots pair with atoms that keep the lower-case ad prefix, "adFlatBevel"
		/// and "ad3DBevel".
		/// </summary>
		public static Compound AdFlatBevelCompound = null;
		public static Compound Ad3DBevelCompound = null;
		/// <summary>
		/// TypeMapsCompound pairs with an all-upper-case atom, "TYPEMAPS". NoMapCompound below
		/// pairs with an all-lower-case one, "nomap". The class applies no case folding, so each
		/// atom keeps exactly the text given.
		/// </summary>
		public static Compound TypeMapsCompound = null;
		public static Compound VbControlExtenderIntrinsicCompound = null;
		public static Compound NoMapCompound = null;
		#endregion

		#region Atoms
		/// <summary>
		/// Each atom is built once, from the literal passed to its constructor, when the runtime
		/// runs the static initializers; without a static constructor, that happens at some point
		/// before the first static field access. These fields are not readonly either, so assigning
		/// a new atom to one changes it for every later reader.
		/// </summary>
		public static StringAtom RefreshName = new StringAtom("Refresh");
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom FieldsMetadataName = new StringAtom("FieldsMetadata");
		/// <summary>
		/// Dotted names such as FieldsMetadata.Add, FieldMetadata.DataType,
		/// FieldMetadata.ColumnName and FieldMetadata.MaxLength are each a single literal, and this
		/// class never splits them at the dot. FieldMetadataColumnNameName has no Compound slot of
		/// its own.
		/// </summary>
		public static StringAtom FieldsMetadataAddName = new StringAtom("FieldsMetadata.Add");
		public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum");
		public static StringAtom AppendName = new StringAtom("Append");
		public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
		public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper");
		public static StringAtom UnderlyingValueName = new StringAtom("UnderlyingValue");
		/// <summary>
		/// GetTypeName, DbUtilsName and GetDbTypeName have no Compound slot with a matching stem.
		/// They sit between atoms that do.
		/// </summary>
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom DbUtilsName = new StringAtom("DBUtils");
		public static StringAtom FieldMetadataDataTypeName = new StringAtom("FieldMetadata.DataType");
		public static StringAtom GetDbTypeName = new StringAtom("GetDBType");
		/// <summary>
		/// PrecisionName is a single atom, although three Precision slots exist. OriginalValueName,
		/// just below, has no slot at all.
		/// </summary>
		public static StringAtom PrecisionName = new StringAtom("Precision");
		public static StringAtom OriginalValueName = new StringAtom("OriginalValue");
		public static StringAtom NumericScaleName = new StringAtom("NumericScale");
		public static StringAtom FieldMetadataColumnNameName = new StringAtom("FieldMetadata.ColumnName");
		public static StringAtom GetChunkName = new StringAtom("GetChunk");
		public static StringAtom FieldMetadataMaxLengthName = new StringAtom("FieldMetadata.MaxLength");
		public static StringAtom DataFormatName = new StringAtom("DataFormat");
		public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
		public static StringAtom ActualSizeName = new StringAtom("ActualSize");
		public static StringAtom FieldHelperName = new StringAtom("FieldHelper");
		/// <summary>
		/// Unlike most atoms here, which hold a bare member name like "Count", the DbType atoms
		/// hold the full System.Data.DbType member path as one string. For example,
		/// DbTypeInt32Name's text is "System.Data.DbType.Int32", not "Int32".
		/// </summary>
		public static StringAtom DbTypeByteName = new StringAtom("System.Data.DbType.Byte");
		public static StringAtom DbTypeUInt16Name = new StringAtom("System.Data.DbType.UInt16");
		public static StringAtom DbTypeUInt32Name = new StringAtom("System.Data.DbType.UInt32");
		public static StringAtom DbTypeUInt64Name = new StringAtom("System.Data.DbType.UInt64");
		public static StringAtom DbTypeSByteName = new StringAtom("System.Data.DbType.SByte");
		public static StringAtom DbTypeInt16Name = new StringAtom("System.Data.DbType.Int16");
		public static StringAtom DbTypeSingleName = new StringAtom("System.Data.DbType.Single");
		public static StringAtom DbTypeGuidName = new StringAtom("System.Data.DbType.Guid");
		public static StringAtom DbTypeInt32Name = new StringAtom("System.Data.DbType.Int32");
		public static StringAtom DbTypeDoubleName = new StringAtom("System.Data.DbType.Double");
		public static StringAtom DbTypeTimeName = new StringAtom("System.Data.DbType.Time");
		public static StringAtom DbTypeDateName = new StringAtom("System.Data.DbType.Date");
		public static StringAtom DbTypeDateTimeName = new StringAtom("System.Data.DbType.DateTime");
		public static StringAtom DbTypeCurrencyName = new StringAtom("System.Data.DbType.Currency");
		public static StringAtom DbTypeStringName = new StringAtom("System.Data.DbType.String");
		public static StringAtom DbTypeBooleanName = new StringAtom("System.Data.DbType.Boolean");
		public static StringAtom DbTypeBinaryName = new StringAtom("System.Data.DbType.Binary");
		public static StringAtom DbTypeDecimalName = new StringAtom("System.Data.DbType.Decimal");
		public static StringAtom DbTypeObjectName = new StringAtom("System.Data.DbType.Object");
		/// <summary>
		/// DbTypeName stops at the enum's qualified type name with no member. It is the only atom
		/// whose stem matches the three numbered DbTypeCompound slots.
		/// </summary>
		public static StringAtom DbTypeName = new StringAtom("System.Data.DbType");
		public static StringAtom VersionName = new StringAtom("Version");
		public static StringAtom RollbackName = new StringAtom("Rollback");
		public static StringAtom ProviderName = new StringAtom("Provider");
		public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
		public static StringAtom ModeName = new StringAtom("Mode");
		public static StringAtom IsolationLevelName = new StringAtom("IsolationLevel");
		public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
		/// <summary>
		/// DbCommandName holds the fully qualified System.Data.Common.DbCommand name.
		/// ResetCommandTimeOutName and DbConnectionHelperName right after it have no Compound slot.
		/// </summary>
		public static StringAtom DbCommandName = new StringAtom("System.Data.Common.DbCommand");
		public static StringAtom ResetCommandTimeOutName = new StringAtom("ResetCommandTimeOut");
		public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
		public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
		public static StringAtom CommandTextName = new StringAtom("CommandText");
		public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum");
		public static StringAtom CommandTypeName = new StringAtom("CommandType");
		/// <summary>
		/// SetCommandTransactionName is placed among command atoms but has no same-stem Compound
		/// slot.
		/// </summary>
		public static StringAtom SetCommandTransactionName = new StringAtom("SetCommandTransaction");
		public static StringAtom TempCommandName = new StringAtom("TempCommand");
		public static StringAtom ErrorsName = new StringAtom("Errors");
		public static StringAtom ChangeDatabaseName = new StringAtom("ChangeDatabase");
		public static StringAtom DatabaseName = new StringAtom("Database");
		public static StringAtom ConnectionTimeoutName = new StringAtom("ConnectionTimeout");
		public static StringAtom CommitName = new StringAtom("Commit");
		/// <summary>
		/// These two atoms carry a complete namespace, class and method path in one literal, such
		/// as UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut. The nearby
		/// DbConnectionHelperName holds only the class name.
		/// </summary>
		public static StringAtom SetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static StringAtom GetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		public static StringAtom DeEnlistName = new StringAtom("DeEnlist");
		public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
		/// <summary>
		/// EnlistName and TransactionManagerName have no Compound slot, whereas DeEnlistName and
		/// BeginTransactionName beside them do.
		/// </summary>
		public static StringAtom EnlistName = new StringAtom("Enlist");
		public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");
		public static StringAtom AttributesName = new StringAtom("Attributes");
		public static StringAtom CreateConnectionName = new StringAtom("CreateConnection");
		public static StringAtom GetFactoryName = new StringAtom("GetFactory");
		/// <summary>
		/// AdoFactoryManagerName has no slot. SpecialConstructorName is written all in upper case
		/// and also has no slot.
		/// </summary>
		public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
		public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom DbConnectionName = new StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// The command-type atoms mix styles to match their slots. adCmdUnknown, adCmdFile and
		/// adCmdUnspecified are bare lower-case constants; the other three are full
		/// System.Data.CommandType member paths; and DataCommandTypeName is the enum path alone.
		/// </summary>
		public static StringAtom AdCmdUnknownName = new StringAtom("adCmdUnknown");
		public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
		public static StringAtom CommandTypeTableDirectName = new StringAtom("System.Data.CommandType.TableDirect");
		public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom AdCmdFileName = new StringAtom("adCmdFile");
		public static StringAtom AdCmdUnspecifiedName = new StringAtom("adCmdUnspecified");
		public static StringAtom DataCommandTypeName = new StringAtom("System.Data.CommandType");
		/// <summary>
		/// These eighteen atoms repeat, in the same order, the nine handler and args pairs of the
		/// event Compound slots. Each text is the bare type name, with no namespace.
		/// </summary>
		public static StringAtom MoveCompleteEventHandlerName = new StringAtom("MoveCompleteEventHandler");
		public static StringAtom MoveCompleteEventArgsName = new StringAtom("MoveCompleteEventArgs");
		public static StringAtom MoveEventHandlerName = new StringAtom("MoveEventHandler");
		public static StringAtom MoveEventArgsName = new StringAtom("MoveEventArgs");
		public static StringAtom RecordSetChangeCompleteEventHandlerName = new StringAtom("RecordSetChangeCompleteEventHandler");
		public static StringAtom RecordSetChangeCompleteEventArgsName = new StringAtom("RecordSetChangeCompleteEventArgs");
		public static StringAtom RecordSetChangeEventHandlerName = new StringAtom("RecordSetChangeEventHandler");
		public static StringAtom RecordSetChangeEventArgsName = new StringAtom("RecordSetChangeEventArgs");
		public static StringAtom RecordChangeCompleteEventHandlerName = new StringAtom("RecordChangeCompleteEventHandler");
		public static StringAtom RecordChangeCompleteEventArgsName = new StringAtom("RecordChangeCompleteEventArgs");
		public static StringAtom RecordChangeEventHandlerName = new StringAtom("RecordChangeEventHandler");
		public static StringAtom RecordChangeEventArgsName = new StringAtom("RecordChangeEventArgs");
		public static StringAtom FieldChangeCompleteEventHandlerName = new StringAtom("FieldChangeCompleteEventHandler");
		public static StringAtom FieldChangeCompleteEventArgsName = new StringAtom("FieldChangeCompleteEventArgs");
		public static StringAtom FieldChangeEventHandlerName = new StringAtom("FieldChangeEventHandler");
		public static StringAtom FieldChangeEventArgsName = new StringAtom("FieldChangeEventArgs");
		public static StringAtom EndOfRecordsetEventHandlerName = new StringAtom("EndOfRecordsetEventHandler");
		public static StringAtom EndOfRecordsetEventArgsName = new StringAtom("EndOfRecordsetEventArgs");
		/// <summary>
		/// StringParameterTypeName has no Compound slot and stands apart from the recordset atoms
		/// that follow it.
		/// </summary>
		public static StringAtom StringParameterTypeName = new StringAtom("StringParameterType");
		public static StringAtom OpenName = new StringAtom("Open");
		public static StringAtom RequeryName = new StringAtom("Requery");
		public static StringAtom NextRecordSetName = new StringAtom("NextRecordSet");
		public static StringAtom UpdateName = new StringAtom("Update");
		public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch");
		public static StringAtom CancelUpdateName = new StringAtom("CancelUpdate");
		public static StringAtom CancelBatchName = new StringAtom("CancelBatch");
		public static StringAtom AddNewName = new StringAtom("AddNew");
		public static StringAtom MoveNextName = new StringAtom("MoveNext");
		public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
		public static StringAtom MoveLastName = new StringAtom("MoveLast");
		public static StringAtom MoveFirstName = new StringAtom("MoveFirst");
		public static StringAtom SupportsName = new StringAtom("Supports");
		public static StringAtom StayInSyncName = new StringAtom("StayInSync");
		public static StringAtom StatusName = new StringAtom("Status");
		public static StringAtom SeekName = new StringAtom("Seek");
		public static StringAtom SaveName = new StringAtom("Save");
		/// <summary>
		/// AdPersistXmlName holds a three-part ADODB enum member path as one literal and has no
		/// Compound slot. It is built separately from AdodbName, not from it.
		/// </summary>
		public static StringAtom AdPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
		public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		public static StringAtom SortName = new StringAtom("Sort");
		public static StringAtom PropertiesName = new StringAtom("Properties");
		public static StringAtom StateName = new StringAtom("State");
		public static StringAtom SourceName = new StringAtom("Source");
		public static StringAtom RecordCountName = new StringAtom("RecordCount");
		public static StringAtom MaxRecordsName = new StringAtom("MaxRecords");
		public static StringAtom MarshalOptionsName = new StringAtom("MarshalOptions");
		public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum");
		public static StringAtom LockTypeName = new StringAtom("LockType");
		public static StringAtom GetStringName = new StringAtom("GetString");
		public static StringAtom GetRowsName = new StringAtom("GetRows");
		/// <summary>
		/// GetRowsOptionEnumName is a qualified ADODB enum path with no Compound slot, unlike
		/// GetRowsName just above it, which has one.
		/// </summary>
		public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
		/// <summary>
		/// MinusOneValue and ZeroValue are the only integer atoms in the class. Each is created
		/// from a long literal, here -1L.
		/// </summary>
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
		public static StringAtom FindName = new StringAtom("Find");
		public static StringAtom PageSizeName = new StringAtom("PageSize");
		public static StringAtom PageCountName = new StringAtom("PageCount");
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom FilterName = new StringAtom("Filter");
		/// <summary>
		/// ZeroValue holds 0L and, unlike MinusOneValue, has no Compound slot with a matching stem.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom FieldsName = new StringAtom("Fields");
		public static StringAtom EofName = new StringAtom("EOF");
		public static StringAtom EditModeName = new StringAtom("EditMode");
		public static StringAtom DataMemberName = new StringAtom("DataMember");
		public static StringAtom DataSourceName = new StringAtom("DataSource");
		public static StringAtom CursorTypeName = new StringAtom("CursorType");
		public static StringAtom CursorLocationEnumName = new StringAtom("CursorLocationEnum");
		public static StringAtom CursorLocationName = new StringAtom("CursorLocation");
		public static StringAtom ResyncName = new StringAtom("Resync");
		public static StringAtom DeleteName = new StringAtom("Delete");
		public static StringAtom CloseName = new StringAtom("Close");
		public static StringAtom CompareBookmarksName = new StringAtom("CompareBookmarks");
		public static StringAtom CacheSizeName = new StringAtom("CacheSize");
		public static StringAtom RecordsetName = new StringAtom("Recordset");
		public static StringAtom CloneName = new StringAtom("Clone");
		/// <summary>
		/// MatchCaseName holds the text "match-case!", hyphen and exclamation mark included, as one
		/// literal. Neither it nor BookmarkName has a Compound slot.
		/// </summary>
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		public static StringAtom DataRowName = new StringAtom("System.Data.DataRow");
		public static StringAtom BookmarkName = new StringAtom("Bookmark");
		public static StringAtom BofName = new StringAtom("BOF");
		public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
		public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
		public static StringAtom MoveName = new StringAtom("Move");
		public static StringAtom CancelName = new StringAtom("Cancel");
		public static StringAtom ActiveCommandName = new StringAtom("ActiveCommand");
		public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition");
		public static StringAtom PositionEnumName = new StringAtom("PositionEnum");
		/// <summary>
		/// AdodbName holds the bare "ADODB". Other atoms that start with the same prefix spell it
		/// out in their own literals.
		/// </summary>
		public static StringAtom AdodbName = new StringAtom("ADODB");
		public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
		public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
		public static StringAtom AdFlatBevelName = new StringAtom("adFlatBevel");
		public static StringAtom Ad3DBevelName = new StringAtom("ad3DBevel");
		/// <summary>
		/// TypeMapsName, InheritanceName and ActiveXToIntrinsicName are all upper case. Only
		/// TypeMapsName has a matching Compound slot.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		/// <summary>
		/// NoMapName is all lower case, unlike the upper-case atoms around it. No case conversion
		/// happens here, so its text stays "nomap".
		/// </summary>
		public static StringAtom NoMapName = new StringAtom("nomap");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// MappingName is the last field initialized and has no Compound slot.
		/// </summary>
		public static StringAtom MappingName = new StringAtom("ADODBCommonMapping");
		#endregion

		#endregion
	}
}
