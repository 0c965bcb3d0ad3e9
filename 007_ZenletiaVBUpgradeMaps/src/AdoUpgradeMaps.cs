/*
 * Holds a fixed table of named atoms, each a StringAtom wrapping one text literal or an
 * IntegerAtom wrapping a long. Every field is public and static, so every reader of a field gets
 * the same shared object. The texts fall into groups: fully qualified System.Data enum members
 * (isolation levels, DbType, CommandType), ADO names with the ad prefix, bare member names of
 * recordsets, connections, commands and fields, paired event handler and event argument type
 * names, and a few all-capital texts. The class has no methods, so no call order applies. Static
 * field initializers fill the table once per application domain, before the first read of any
 * field.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    #region "class AdoUpgradeMaps"
    /// <summary>
    /// The class holds no instance fields. The Serializable attribute therefore covers only
    /// instances, which carry no data, because static fields are not part of an object's serialized
    /// state.
    /// </summary>
    [System.Serializable] public class AdoUpgradeMaps {
    /// <summary>
    /// The parameterless constructor does nothing. No instance is needed to read any field here,
    /// since every field is static.
    /// </summary>
    public AdoUpgradeMaps() {
    }
    /// <summary>
    /// These six texts are complete dotted System.Data.IsolationLevel member names. Each is stored
    /// as one literal, not built at run time from SystemIsolationLevelAtom plus a member name.
    /// </summary>
    static public StringAtom IsolationLevelUnspecifiedAtom = new StringAtom("System.Data.IsolationLevel.Unspecified");
    static public StringAtom IsolationLevelSerializableAtom = new StringAtom("System.Data.IsolationLevel.Serializable");
    static public StringAtom IsolationLevelRepeatableReadAtom = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
    static public StringAtom IsolationLevelReadUncommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
    static public StringAtom IsolationLevelReadCommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
    static public StringAtom IsolationLevelChaosAtom = new StringAtom("System.Data.IsolationLevel.Chaos");
    /// <summary>
    /// These three hold adXact-prefixed names as plain identifiers with no namespace qualifier,
    /// unlike the six System.Data texts above them.
    /// </summary>
    static public StringAtom XactIsolatedAtom = new StringAtom("adXactIsolated");
    static public StringAtom XactCursorStabilityAtom = new StringAtom("adXactCursorStability");
    static public StringAtom XactBrowseAtom = new StringAtom("adXactBrowse");
    /// <summary>
    /// Holds only the enum type name, which is the common prefix of the six isolation level texts.
    /// For example, this text plus ".Chaos" gives the text of IsolationLevelChaosAtom.
    /// </summary>
    static public StringAtom SystemIsolationLevelAtom = new StringAtom("System.Data.IsolationLevel");
    /// <summary>
    /// From here most texts are bare member names such as Refresh, RemoveAt, Count and Add, with no
    /// type or namespace prefix. The text alone does not say which type owns the member.
    /// </summary>
    static public StringAtom RefreshAtom = new StringAtom("Refresh");
    static public StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
    static public StringAtom CountAtom = new StringAtom("Count");
    static public StringAtom AddAtom = new StringAtom("Add");
    static public StringAtom FieldsMetadataAtom = new StringAtom("FieldsMetadata");
    /// <summary>
    /// The dot is part of this single text. It is a separate string from FieldsMetadataAtom and
    /// AddAtom, not made by joining them.
    /// </summary>
    static public StringAtom FieldsMetadataAddAtom = new StringAtom("FieldsMetadata.Add");
    static public StringAtom FieldAttributeEnumAtom = new StringAtom("FieldAttributeEnum");
    static public StringAtom AppendAtom = new StringAtom("Append");
    static public StringAtom DataTypeEnumAtom = new StringAtom("DataTypeEnum");
    static public StringAtom FieldsHelperAtom = new StringAtom("FieldsHelper");
    static public StringAtom UnderlyingValueAtom = new StringAtom("UnderlyingValue");
    static public StringAtom GetTypeAtom = new StringAtom("GetType");
    /// <summary>
    /// The text is spelled "DBUtils" with two capitals, which differs from the field name's casing.
    /// The same holds for GetDbTypeAtom, whose text is "GetDBType". Anything comparing texts sees
    /// these spellings, not the field names.
    /// </summary>
    static public StringAtom DbUtilsAtom = new StringAtom("DBUtils");
    /// <summary>
    /// Like FieldsMetadata.Add, this and the ColumnName and MaxLength fields below each keep a
    /// dotted FieldMetadata path inside one text.
    /// </summary>
    static public StringAtom FieldMetadataDataTypeAtom = new StringAtom("FieldMetadata.DataType");
    static public StringAtom GetDbTypeAtom = new StringAtom("GetDBType");
    static public StringAtom PrecisionAtom = new StringAtom("Precision");
    static public StringAtom OriginalValueAtom = new StringAtom("OriginalValue");
    static public StringAtom NumericScaleAtom = new StringAtom("NumericScale");
    static public StringAtom FieldMetadataColumnNameAtom = new StringAtom("FieldMetadata.ColumnName");
    static public StringAtom GetChunkAtom = new StringAtom("GetChunk");
    static public StringAtom FieldMetadataMaxLengthAtom = new StringAtom("FieldMetadata.MaxLength");
    static public StringAtom DataFormatAtom = new StringAtom("DataFormat");
    static public StringAtom AppendChunkAtom = new StringAtom("AppendChunk");
    static public StringAtom ActualSizeAtom = new StringAtom("ActualSize");
    static public StringAtom FieldHelperAtom = new StringAtom("FieldHelper");
    /// <summary>
    /// The next nineteen fields are complete System.Data.DbType member names, from Byte through
    /// Object, each written out in full.
    /// </summary>
    static public StringAtom DbTypeByteAtom = new StringAtom("System.Data.DbType.Byte");
    static public StringAtom DbTypeUInt16Atom = new StringAtom("System.Data.DbType.UInt16");
    static public StringAtom DbTypeUInt32Atom = new StringAtom("System.Data.DbType.UInt32");
    static public StringAtom DbTypeUInt64Atom = new StringAtom("System.Data.DbType.UInt64");
    static public StringAtom DbTypeSByteAtom = new StringAtom("System.Data.DbType.SByte");
    static public StringAtom DbTypeInt16Atom = new StringAtom("System.Data.DbType.Int16");
    static public StringAtom DbTypeSingleAtom = new StringAtom("System.Data.DbType.Single");
    static public StringAtom DbTypeGuidAtom = new StringAtom("System.Data.DbType.Guid");
    static public StringAtom DbTypeInt32Atom = new StringAtom("System.Data.DbType.Int32");
    static public StringAtom DbTypeDoubleAtom = new StringAtom("System.Data.DbType.Double");
    static public StringAtom DbTypeTimeAtom = new StringAtom("System.Data.DbType.Time");
    static public StringAtom DbTypeDateAtom = new StringAtom("System.Data.DbType.Date");
    static public StringAtom DbTypeDateTimeAtom = new StringAtom("System.Data.DbType.DateTime");
    static public StringAtom DbTypeCurrencyAtom = new StringAtom("System.Data.DbType.Currency");
    static public StringAtom DbTypeStringAtom = new StringAtom("System.Data.DbType.String");
    static public StringAtom DbTypeBooleanAtom = new StringAtom("System.Data.DbType.Boolean");
    static public StringAtom DbTypeBinaryAtom = new StringAtom("System.Data.DbType.Binary");
    static public StringAtom DbTypeDecimalAtom = new StringAtom("System.Data.DbType.Decimal");
    static public StringAtom DbTypeObjectAtom = new StringAtom("System.Data.DbType.Object");
    /// <summary>
    /// Holds the prefix shared by the nineteen DbType texts above. For example,
    /// "System.Data.DbType" plus ".Guid" equals the text of DbTypeGuidAtom.
    /// </summary>
    static public StringAtom SystemDbTypeAtom = new StringAtom("System.Data.DbType");
    static public StringAtom VersionAtom = new StringAtom("Version");
    static public StringAtom RollbackAtom = new StringAtom("Rollback");
    static public StringAtom ProviderAtom = new StringAtom("Provider");
    static public StringAtom OpenSchemaAtom = new StringAtom("OpenSchema");
    static public StringAtom ModeAtom = new StringAtom("Mode");
    static public StringAtom IsolationLevelAtom = new StringAtom("IsolationLevel");
    static public StringAtom ExecuteNonQueryAtom = new StringAtom("ExecuteNonQuery");
    /// <summary>
    /// Holds a fully qualified System.Data.Common type name. DbConnectionAtom further down is the
    /// matching connection type, while most neighbouring fields hold bare member names.
    /// </summary>
    static public StringAtom DbCommandAtom = new StringAtom("System.Data.Common.DbCommand");
    static public StringAtom ResetCommandTimeOutAtom = new StringAtom("ResetCommandTimeOut");
    static public StringAtom DbConnectionHelperAtom = new StringAtom("DbConnectionHelper");
    static public StringAtom CreateCommandAtom = new StringAtom("CreateCommand");
    static public StringAtom CommandTextAtom = new StringAtom("CommandText");
    static public StringAtom CommandTypeEnumAtom = new StringAtom("CommandTypeEnum");
    static public StringAtom CommandTypeAtom = new StringAtom("CommandType");
    static public StringAtom SetCommandTransactionAtom = new StringAtom("SetCommandTransaction");
    static public StringAtom TempCommandAtom = new StringAtom("TempCommand");
    static public StringAtom ErrorsAtom = new StringAtom("Errors");
    static public StringAtom ChangeDatabaseAtom = new StringAtom("ChangeDatabase");
    static public StringAtom DatabaseAtom = new StringAtom("Database");
    static public StringAtom ConnectionTimeoutAtom = new StringAtom("ConnectionTimeout");
    static public StringAtom CommitAtom = new StringAtom("Commit");
    /// <summary>
    /// These two texts carry the UpgradeHelpers.DB namespace and the DbConnectionHelper class
    /// before the member name. DbConnectionHelperAtom holds only "DbConnectionHelper", so the
    /// qualified and short forms are distinct strings.
    /// </summary>
    static public StringAtom SetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
    static public StringAtom GetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
    static public StringAtom DeEnlistAtom = new StringAtom("DeEnlist");
    static public StringAtom BeginTransactionAtom = new StringAtom("BeginTransaction");
    static public StringAtom EnlistAtom = new StringAtom("Enlist");
    static public StringAtom TransactionManagerAtom = new StringAtom("TransactionManager");
    static public StringAtom AttributesAtom = new StringAtom("Attributes");
    static public StringAtom CreateConnectionAtom = new StringAtom("CreateConnection");
    static public StringAtom GetFactoryAtom = new StringAtom("GetFactory");
    static public StringAtom AdoFactoryManagerAtom = new StringAtom("AdoFactoryManager");
    /// <summary>
    /// The text is written in all capitals, like TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near
    /// the end of the list.
    /// </summary>
    static public StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");
    static public StringAtom DbConnectionAtom = new StringAtom("System.Data.Common.DbConnection");
    /// <summary>
    /// The CommandType group mixes ad-prefixed names (adCmdUnknown, adCmdFile, adCmdUnspecified)
    /// with complete System.Data.CommandType member names. SystemCommandTypeAtom, after the group,
    /// holds their shared prefix.
    /// </summary>
    static public StringAtom CmdUnknownAtom = new StringAtom("adCmdUnknown");
    static public StringAtom CommandTypeTextAtom = new StringAtom("System.Data.CommandType.Text");
    static public StringAtom CommandTypeTableDirectAtom = new StringAtom("System.Data.CommandType.TableDirect");
    static public StringAtom CommandTypeStoredProcedureAtom = new StringAtom("System.Data.CommandType.StoredProcedure");
    static public StringAtom CmdFileAtom = new StringAtom("adCmdFile");
    static public StringAtom CmdUnspecifiedAtom = new StringAtom("adCmdUnspecified");
    static public StringAtom SystemCommandTypeAtom = new StringAtom("System.Data.CommandType");
    /// <summary>
    /// Event type names come in pairs, each EventHandler text followed by its EventArgs text. The
    /// pairs cover Move, RecordSetChange, RecordChange and FieldChange, each in plain and Complete
    /// forms, then EndOfRecordset. The texts use both the "RecordSet" and "Recordset" spellings, so
    /// these are different strings.
    /// </summary>
    static public StringAtom MoveCompleteEventHandlerAtom = new StringAtom("MoveCompleteEventHandler");
    static public StringAtom MoveCompleteEventArgsAtom = new StringAtom("MoveCompleteEventArgs");
    static public StringAtom MoveEventHandlerAtom = new StringAtom("MoveEventHandler");
    static public StringAtom MoveEventArgsAtom = new StringAtom("MoveEventArgs");
    static public StringAtom RecordSetChangeCompleteEventHandlerAtom = new StringAtom("RecordSetChangeCompleteEventHandler");
    static public StringAtom RecordSetChangeCompleteEventArgsAtom = new StringAtom("RecordSetChangeCompleteEventArgs");
    static public StringAtom RecordSetChangeEventHandlerAtom = new StringAtom("RecordSetChangeEventHandler");
    static public StringAtom RecordSetChangeEventArgsAtom = new StringAtom("RecordSetChangeEventArgs");
    static public StringAtom RecordChangeCompleteEventHandlerAtom = new StringAtom("RecordChangeCompleteEventHandler");
    static public StringAtom RecordChangeCompleteEventArgsAtom = new StringAtom("RecordChangeCompleteEventArgs");
    static public StringAtom RecordChangeEventHandlerAtom = new StringAtom("RecordChangeEventHandler");
    static public StringAtom RecordChangeEventArgsAtom = new StringAtom("RecordChangeEventArgs");
    static public StringAtom FieldChangeCompleteEventHandlerAtom = new StringAtom("FieldChangeCompleteEventHandler");
    static public StringAtom FieldChangeCompleteEventArgsAtom = new StringAtom("FieldChangeCompleteEventArgs");
    static public StringAtom FieldChangeEventHandlerAtom = new StringAtom("FieldChangeEventHandler");
    static public StringAtom FieldChangeEventArgsAtom = new StringAtom("FieldChangeEventArgs");
    static public StringAtom EndOfRecordsetEventHandlerAtom = new StringAtom("EndOfRecordsetEventHandler");
    static public StringAtom EndOfRecordsetEventArgsAtom = new StringAtom("EndOfRecordsetEventArgs");
    static public StringAtom StringParameterTypeAtom = new StringAtom("StringParameterType");
    /// <summary>
    /// Recordset operation names follow as bare texts: opening, requerying, updating, cancelling
    /// and moving. The four Move variants are separate atoms from the plain "Move" text held by
    /// MoveAtom further down.
    /// </summary>
    static public StringAtom OpenAtom = new StringAtom("Open");
    static public StringAtom RequeryAtom = new StringAtom("Requery");
    static public StringAtom NextRecordSetAtom = new StringAtom("NextRecordSet");
    static public StringAtom UpdateAtom = new StringAtom("Update");
    static public StringAtom UpdateBatchAtom = new StringAtom("UpdateBatch");
    static public StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");
    static public StringAtom CancelBatchAtom = new StringAtom("CancelBatch");
    static public StringAtom AddNewAtom = new StringAtom("AddNew");
    static public StringAtom MoveNextAtom = new StringAtom("MoveNext");
    static public StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
    static public StringAtom MoveLastAtom = new StringAtom("MoveLast");
    static public StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
    static public StringAtom SupportsAtom = new StringAtom("Supports");
    static public StringAtom StayInSyncAtom = new StringAtom("StayInSync");
    static public StringAtom StatusAtom = new StringAtom("Status");
    static public StringAtom SeekAtom = new StringAtom("Seek");
    static public StringAtom SaveAtom = new StringAtom("Save");
    /// <summary>
    /// This text carries the full ADODB.PersistFormatEnum path to one member. AdodbAtom holds only
    /// "ADODB".
    /// </summary>
    static public StringAtom PersistXmlAtom = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
    /// <summary>
    /// DOMDocument and IXMLDOMDocument are kept as two unrelated texts. Neither is derived from the
    /// other.
    /// </summary>
    static public StringAtom DomDocumentAtom = new StringAtom("DOMDocument");
    static public StringAtom XmlDomDocumentInterfaceAtom = new StringAtom("IXMLDOMDocument");
    static public StringAtom SortAtom = new StringAtom("Sort");
    static public StringAtom PropertiesAtom = new StringAtom("Properties");
    static public StringAtom StateAtom = new StringAtom("State");
    static public StringAtom SourceAtom = new StringAtom("Source");
    static public StringAtom RecordCountAtom = new StringAtom("RecordCount");
    static public StringAtom MaxRecordsAtom = new StringAtom("MaxRecords");
    static public StringAtom MarshalOptionsAtom = new StringAtom("MarshalOptions");
    static public StringAtom LockTypeEnumAtom = new StringAtom("LockTypeEnum");
    static public StringAtom LockTypeAtom = new StringAtom("LockType");
    static public StringAtom GetStringAtom = new StringAtom("GetString");
    static public StringAtom GetRowsAtom = new StringAtom("GetRows");
    /// <summary>
    /// Unlike GetRowsAtom just above, this text is qualified with the ADODB prefix.
    /// </summary>
    static public StringAtom GetRowsOptionEnumAtom = new StringAtom("ADODB.GetRowsOptionEnum");
    /// <summary>
    /// Built from the long literal -1L. This field and ZeroAtom are the only two declared as
    /// IntegerAtom rather than StringAtom, so they cannot stand where a StringAtom-typed value is
    /// required.
    /// </summary>
    static public IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
    static public StringAtom FindAtom = new StringAtom("Find");
    static public StringAtom PageSizeAtom = new StringAtom("PageSize");
    static public StringAtom PageCountAtom = new StringAtom("PageCount");
    static public StringAtom IndexAtom = new StringAtom("Index");
    static public StringAtom FilterAtom = new StringAtom("Filter");
    /// <summary>
    /// Built from 0L and placed among string atoms. The field's declared type still sets it apart
    /// from FilterAtom and FieldsAtom around it.
    /// </summary>
    static public IntegerAtom ZeroAtom = new IntegerAtom(0L);
    static public StringAtom FieldsAtom = new StringAtom("Fields");
    /// <summary>
    /// The texts "EOF" and "BOF" (BofAtom below) are upper case, while most neighbouring member
    /// names use mixed case.
    /// </summary>
    static public StringAtom EofAtom = new StringAtom("EOF");
    static public StringAtom EditModeAtom = new StringAtom("EditMode");
    static public StringAtom DataMemberAtom = new StringAtom("DataMember");
    static public StringAtom DataSourceAtom = new StringAtom("DataSource");
    static public StringAtom CursorTypeAtom = new StringAtom("CursorType");
    static public StringAtom CursorLocationEnumAtom = new StringAtom("CursorLocationEnum");
    static public StringAtom CursorLocationAtom = new StringAtom("CursorLocation");
    static public StringAtom ResyncAtom = new StringAtom("Resync");
    static public StringAtom DeleteAtom = new StringAtom("Delete");
    static public StringAtom CloseAtom = new StringAtom("Close");
    static public StringAtom CompareBookmarksAtom = new StringAtom("CompareBookmarks");
    static public StringAtom CacheSizeAtom = new StringAtom("CacheSize");
    static public StringAtom RecordsetAtom = new StringAtom("Recordset");
    static public StringAtom CloneAtom = new StringAtom("Clone");
    /// <summary>
    /// Its text is lowercase words joined by a hyphen and ending in an exclamation mark, a spelling
    /// no other field here shares.
    /// </summary>
    static public StringAtom MatchCaseAtom = new StringAtom("match-case!");
    /// <summary>
    /// This is a complete System.Data type name amid bare member names, like DbCommandAtom and
    /// DbConnectionAtom earlier.
    /// </summary>
    static public StringAtom DataRowAtom = new StringAtom("System.Data.DataRow");
    static public StringAtom BookmarkAtom = new StringAtom("Bookmark");
    static public StringAtom BofAtom = new StringAtom("BOF");
    static public StringAtom ConnectionStringAtom = new StringAtom("ConnectionString");
    static public StringAtom ActiveConnectionAtom = new StringAtom("ActiveConnection");
    static public StringAtom MoveAtom = new StringAtom("Move");
    static public StringAtom CancelAtom = new StringAtom("Cancel");
    static public StringAtom ActiveCommandAtom = new StringAtom("ActiveCommand");
    /// <summary>
    /// AbsolutePosition, PositionEnum and AbsolutePage are separate bare texts. PositionEnum
    /// carries no ADODB prefix even though AdodbAtom follows it.
    /// </summary>
    static public StringAtom AbsolutePositionAtom = new StringAtom("AbsolutePosition");
    static public StringAtom PositionEnumAtom = new StringAtom("PositionEnum");
    static public StringAtom AdodbAtom = new StringAtom("ADODB");
    static public StringAtom AbsolutePageAtom = new StringAtom("AbsolutePage");
    /// <summary>
    /// The text keeps the "ADORecordSet" capitalization, with a capital S, different from
    /// RecordsetAtom's "Recordset".
    /// </summary>
    static public StringAtom AdoRecordSetHelperAtom = new StringAtom("ADORecordSetHelper");
    /// <summary>
    /// Two ad-prefixed names. The second begins with a digit after the prefix ("ad3DBevel"), so it
    /// is not a valid identifier on its own in C#.
    /// </summary>
    static public StringAtom FlatBevelAtom = new StringAtom("adFlatBevel");
    static public StringAtom ThreeDBevelAtom = new StringAtom("ad3DBevel");
    /// <summary>
    /// The last group mixes all-capital texts (TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC) with the
    /// lowercase "nomap". Their spelling matters if any comparison is case-sensitive.
    /// </summary>
    static public StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
    /// <summary>
    /// The text starts with an underscore and joins two names with another underscore. It is one
    /// string, not built from separate atoms.
    /// </summary>
    static public StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
    static public StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
    static public StringAtom NoMapAtom = new StringAtom("nomap");
    static public StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
    static public StringAtom EmptyAtom = new StringAtom("");
} //end class AdoUpgradeMaps
    #endregion 
