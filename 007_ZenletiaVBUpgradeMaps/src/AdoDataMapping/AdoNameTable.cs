/*
 * Holds a process-wide table of s-expression atoms and compound slots that other code reads by
 * field name. Each StringAtom field is built once by the type initializer from fixed text: ADO and
 * ADODB member names, System.Data type and enum member paths, recordset event handler and argument
 * type names, and a few uppercase marker words. Two IntegerAtom fields carry the numbers -1 and 0.
 * The Compound fields all start as null and this class never assigns them. All members are public,
 * static and writable, so an assignment to any of them is seen by every later reader, and a
 * Compound read before something stores a value in it yields null.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.AdoDataMapping
{
    /// <summary>
    /// Serialization of an instance covers only instance fields, and this class declares none. A
    /// serialized AdoNameTable therefore carries none of these atoms or compounds. In the receiving
    /// process the atoms come from that process's own type initializer, and the Compound slots are
    /// null until assigned there.
    /// </summary>
    [Serializable()]
    public class AdoNameTable
    {

        /// <summary>
        /// Each Compound slot starts as null and nothing in this class stores a compound in it, so
        /// a caller must expect null until some assignment has run. The numeric suffixes run in
        /// strictly descending order from 2053 down to 43 and are not consecutive. Nothing in this
        /// class reads them, so they act only as distinct field names.
        /// </summary>
        public static Compound Expression2053 = null;
        public static Compound Expression2041 = null;
        public static Compound Expression2030 = null;
        public static Compound Expression2026 = null;
        public static Compound Expression2022 = null;
        public static Compound Expression2013 = null;
        public static Compound Expression2003 = null;
        public static Compound Expression1998 = null;
        public static Compound Expression1992 = null;
        public static Compound Expression1922 = null;
        public static Compound Expression1917 = null;
        public static Compound Expression1909 = null;
        public static Compound Expression1907 = null;
        public static Compound Expression1845 = null;
        public static Compound Expression1840 = null;
        public static Compound Expression1835 = null;
        public static Compound Expression1830 = null;
        public static Compound Expression1825 = null;
        public static Compound Expression1820 = null;
        public static Compound Expression1815 = null;
        public static Compound Expression1789 = null;
        public static Compound Expression1781 = null;
        public static Compound Expression1773 = null;
        public static Compound Expression1759 = null;
        public static Compound Expression1754 = null;
        public static Compound Expression1749 = null;
        public static Compound Expression1744 = null;
        public static Compound Expression1733 = null;
        public static Compound Expression1728 = null;
        public static Compound Expression1723 = null;
        public static Compound Expression1718 = null;
        public static Compound Expression1713 = null;
        public static Compound Expression1705 = null;
        public static Compound Expression1703 = null;
        public static Compound Expression1701 = null;
        public static Compound Expression1571 = null;
        public static Compound Expression1566 = null;
        public static Compound Expression1547 = null;
        public static Compound Expression1542 = null;
        public static Compound Expression1538 = null;
        public static Compound Expression1525 = null;
        public static Compound Expression1500 = null;
        public static Compound Expression1495 = null;
        public static Compound Expression1477 = null;
        public static Compound Expression1470 = null;
        public static Compound Expression1464 = null;
        public static Compound Expression1460 = null;
        public static Compound Expression1448 = null;
        public static Compound Expression1446 = null;
        public static Compound Expression1443 = null;
        public static Compound Expression1427 = null;
        public static Compound Expression1402 = null;
        public static Compound Expression1396 = null;
        public static Compound Expression1389 = null;
        public static Compound Expression1380 = null;
        public static Compound Expression1365 = null;
        public static Compound Expression1356 = null;
        public static Compound Expression1334 = null;
        public static Compound Expression1325 = null;
        public static Compound Expression1315 = null;
        public static Compound Expression1296 = null;
        public static Compound Expression1292 = null;
        public static Compound Expression1264 = null;
        public static Compound Expression1257 = null;
        public static Compound Expression1254 = null;
        public static Compound Expression1246 = null;
        public static Compound Expression1244 = null;
        public static Compound Expression1242 = null;
        public static Compound Expression1188 = null;
        public static Compound Expression1183 = null;
        public static Compound Expression1175 = null;
        public static Compound Expression1170 = null;
        public static Compound Expression1164 = null;
        public static Compound Expression1159 = null;
        public static Compound Expression1152 = null;
        public static Compound Expression1150 = null;
        public static Compound Expression1148 = null;
        public static Compound Expression1087 = null;
        public static Compound Expression1085 = null;
        public static Compound Expression1074 = null;
        public static Compound Expression1072 = null;
        public static Compound Expression1061 = null;
        public static Compound Expression1059 = null;
        public static Compound Expression1048 = null;
        public static Compound Expression1046 = null;
        public static Compound Expression1035 = null;
        public static Compound Expression1033 = null;
        public static Compound Expression1022 = null;
        public static Compound Expression1020 = null;
        public static Compound Expression1009 = null;
        public static Compound Expression1007 = null;
        public static Compound Expression996 = null;
        public static Compound Expression994 = null;
        public static Compound Expression979 = null;
        public static Compound Expression977 = null;
        public static Compound Expression961 = null;
        public static Compound Expression900 = null;
        public static Compound Expression887 = null;
        public static Compound Expression867 = null;
        public static Compound Expression854 = null;
        public static Compound Expression841 = null;
        public static Compound Expression828 = null;
        public static Compound Expression775 = null;
        public static Compound Expression759 = null;
        public static Compound Expression746 = null;
        public static Compound Expression733 = null;
        public static Compound Expression720 = null;
        public static Compound Expression707 = null;
        public static Compound Expression702 = null;
        public static Compound Expression697 = null;
        public static Compound Expression692 = null;
        public static Compound Expression686 = null;
        public static Compound Expression669 = null;
        public static Compound Expression667 = null;
        public static Compound Expression651 = null;
        public static Compound Expression646 = null;
        public static Compound Expression641 = null;
        public static Compound Expression634 = null;
        public static Compound Expression622 = null;
        public static Compound Expression617 = null;
        public static Compound Expression612 = null;
        public static Compound Expression605 = null;
        public static Compound Expression603 = null;
        public static Compound Expression591 = null;
        public static Compound Expression540 = null;
        public static Compound Expression533 = null;
        public static Compound Expression491 = null;
        public static Compound Expression471 = null;
        public static Compound Expression461 = null;
        public static Compound Expression451 = null;
        public static Compound Expression444 = null;
        public static Compound Expression418 = null;
        public static Compound Expression413 = null;
        public static Compound Expression404 = null;
        public static Compound Expression399 = null;
        public static Compound Expression394 = null;
        public static Compound Expression389 = null;
        public static Compound Expression377 = null;
        public static Compound Expression375 = null;
        public static Compound Expression363 = null;
        public static Compound Expression348 = null;
        public static Compound Expression325 = null;
        public static Compound Expression312 = null;
        public static Compound Expression299 = null;
        public static Compound Expression285 = null;
        public static Compound Expression283 = null;
        public static Compound Expression253 = null;
        public static Compound Expression218 = null;
        public static Compound Expression202 = null;
        public static Compound Expression200 = null;
        public static Compound Expression185 = null;
        public static Compound Expression163 = null;
        public static Compound Expression158 = null;
        public static Compound Expression146 = null;
        public static Compound Expression127 = null;
        public static Compound Expression125 = null;
        public static Compound Expression121 = null;
        public static Compound Expression104 = null;
        public static Compound Expression102 = null;
        public static Compound Expression61 = null;
        public static Compound Expression56 = null;
        public static Compound Expression49 = null;
        public static Compound Expression47 = null;
        public static Compound Expression43 = null;
        /// <summary>
        /// From here on, each field is created once when the type initializer runs and wraps
        /// exactly the text shown. The initializers do not refer to one another, so their order has
        /// no effect on the values. None of these fields is readonly, so assigning a new atom to
        /// one changes what every later reader of that field receives for the rest of the run.
        /// </summary>
        public static StringAtom UnderlyingValueAtom = new StringAtom("UnderlyingValue");
        public static StringAtom GetTypeAtom = new StringAtom("GetType");
        public static StringAtom DBUtilsAtom = new StringAtom("DBUtils");
        /// <summary>
        /// Each FieldMetadata atom keeps the dot inside a single text value, so the whole dotted
        /// path is one atom rather than two. Neighbouring atoms such as Precision, NumericScale and
        /// GetChunk hold bare names without a prefix.
        /// </summary>
        public static StringAtom FieldMetadataDataTypeAtom = new StringAtom("FieldMetadata.DataType");
        public static StringAtom GetDBTypeAtom = new StringAtom("GetDBType");
        public static StringAtom PrecisionAtom = new StringAtom("Precision");
        public static StringAtom OriginalValueAtom = new StringAtom("OriginalValue");
        public static StringAtom NumericScaleAtom = new StringAtom("NumericScale");
        public static StringAtom FieldMetadataColumnNameAtom = new StringAtom("FieldMetadata.ColumnName");
        public static StringAtom GetChunkAtom = new StringAtom("GetChunk");
        public static StringAtom FieldMetadataMaxLengthAtom = new StringAtom("FieldMetadata.MaxLength");
        public static StringAtom DataFormatAtom = new StringAtom("DataFormat");
        public static StringAtom AppendChunkAtom = new StringAtom("AppendChunk");
        public static StringAtom ActualSizeAtom = new StringAtom("ActualSize");
        public static StringAtom FieldHelperAtom = new StringAtom("FieldHelper");
        /// <summary>
        /// The next nineteen atoms each spell a member of the System.Data.DbType enumeration in
        /// fully qualified form, for example System.Data.DbType.Int32. They are plain text, so the
        /// compiler does not tie them to the enum, and any renaming has to be done inside the
        /// string itself.
        /// </summary>
        public static StringAtom DbTypeByteAtom = new StringAtom("System.Data.DbType.Byte");
        public static StringAtom DbTypeUInt16Atom = new StringAtom("System.Data.DbType.UInt16");
        public static StringAtom DbTypeUInt32Atom = new StringAtom("System.Data.DbType.UInt32");
        public static StringAtom DbTypeUInt64Atom = new StringAtom("System.Data.DbType.UInt64");
        public static StringAtom DbTypeSByteAtom = new StringAtom("System.Data.DbType.SByte");
        public static StringAtom DbTypeInt16Atom = new StringAtom("System.Data.DbType.Int16");
        public static StringAtom DbTypeSingleAtom = new StringAtom("System.Data.DbType.Single");
        public static StringAtom DbTypeGuidAtom = new StringAtom("System.Data.DbType.Guid");
        public static StringAtom DbTypeInt32Atom = new StringAtom("System.Data.DbType.Int32");
        public static StringAtom DbTypeDoubleAtom = new StringAtom("System.Data.DbType.Double");
        public static StringAtom DbTypeTimeAtom = new StringAtom("System.Data.DbType.Time");
        public static StringAtom DbTypeDateAtom = new StringAtom("System.Data.DbType.Date");
        public static StringAtom DbTypeDateTimeAtom = new StringAtom("System.Data.DbType.DateTime");
        public static StringAtom DbTypeCurrencyAtom = new StringAtom("System.Data.DbType.Currency");
        public static StringAtom DbTypeStringAtom = new StringAtom("System.Data.DbType.String");
        public static StringAtom DbTypeBooleanAtom = new StringAtom("System.Data.DbType.Boolean");
        public static StringAtom DbTypeBinaryAtom = new StringAtom("System.Data.DbType.Binary");
        public static StringAtom DbTypeDecimalAtom = new StringAtom("System.Data.DbType.Decimal");
        public static StringAtom DbTypeObjectAtom = new StringAtom("System.Data.DbType.Object");
        /// <summary>
        /// Holds the qualified enumeration type name on its own, without a member. As text it
        /// differs from each of the nineteen member paths above it.
        /// </summary>
        public static StringAtom DbTypeAtom = new StringAtom("System.Data.DbType");
        /// <summary>
        /// This group mixes bare names with qualified type names. Bare names include Version,
        /// Rollback, Commit, BeginTransaction, ExecuteNonQuery and ChangeDatabase. Qualified names
        /// such as System.Data.Common.DbCommand and System.Data.Common.DbConnection carry a
        /// namespace. Only the qualified ones include dots in their text.
        /// </summary>
        public static StringAtom VersionAtom = new StringAtom("Version");
        public static StringAtom RollbackAtom = new StringAtom("Rollback");
        public static StringAtom ProviderAtom = new StringAtom("Provider");
        public static StringAtom OpenSchemaAtom = new StringAtom("OpenSchema");
        public static StringAtom ModeAtom = new StringAtom("Mode");
        public static StringAtom IsolationLevelAtom = new StringAtom("IsolationLevel");
        public static StringAtom ExecuteNonQueryAtom = new StringAtom("ExecuteNonQuery");
        /// <summary>
        /// Holds the full namespace path of the common command base type. It is therefore a
        /// different text from any bare command member name, such as CommandText or CommandType.
        /// </summary>
        public static StringAtom DbCommandAtom = new StringAtom("System.Data.Common.DbCommand");
        public static StringAtom ResetCommandTimeOutAtom = new StringAtom("ResetCommandTimeOut");
        public static StringAtom DbConnectionHelperAtom = new StringAtom("DbConnectionHelper");
        public static StringAtom CreateCommandAtom = new StringAtom("CreateCommand");
        public static StringAtom CommandTextAtom = new StringAtom("CommandText");
        public static StringAtom CommandTypeEnumAtom = new StringAtom("CommandTypeEnum");
        public static StringAtom CommandTypeAtom = new StringAtom("CommandType");
        public static StringAtom SetCommandTransactionAtom = new StringAtom("SetCommandTransaction");
        public static StringAtom TempCommandAtom = new StringAtom("TempCommand");
        public static StringAtom ErrorsAtom = new StringAtom("Errors");
        public static StringAtom ChangeDatabaseAtom = new StringAtom("ChangeDatabase");
        public static StringAtom DatabaseAtom = new StringAtom("Database");
        public static StringAtom ConnectionTimeoutAtom = new StringAtom("ConnectionTimeout");
        public static StringAtom CommitAtom = new StringAtom("Commit");
        /// <summary>
        /// Unlike the bare names around them, these two atoms hold a dotted path that ends in a
        /// method name under DbConnectionHelper. DbConnectionHelperAtom holds that class name
        /// alone, so a text comparison against one form will not match the other.
        /// </summary>
        public static StringAtom SetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static StringAtom GetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        public static StringAtom DeEnlistAtom = new StringAtom("DeEnlist");
        public static StringAtom BeginTransactionAtom = new StringAtom("BeginTransaction");
        public static StringAtom EnlistAtom = new StringAtom("Enlist");
        public static StringAtom TransactionManagerAtom = new StringAtom("TransactionManager");
        public static StringAtom AttributesAtom = new StringAtom("Attributes");
        public static StringAtom CreateConnectionAtom = new StringAtom("CreateConnection");
        public static StringAtom GetFactoryAtom = new StringAtom("GetFactory");
        public static StringAtom AdoFactoryManagerAtom = new StringAtom("AdoFactoryManager");
        /// <summary>
        /// Holds an all-uppercase marker text rather than a member or type name. Like TYPEMAPS,
        /// INHERITANCE and ACTIVEXTOINTRINSIC further down, its case is kept exactly as written.
        /// </summary>
        public static StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom DbConnectionAtom = new StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// The adCmd names keep a lowercase ad prefix, while the field names capitalise it. The
        /// CommandType atoms between them carry fully qualified member paths: Text, TableDirect and
        /// StoredProcedure. The bare type name follows separately in SystemDataCommandTypeAtom.
        /// </summary>
        public static StringAtom AdCmdUnknownAtom = new StringAtom("adCmdUnknown");
        public static StringAtom CommandTypeTextAtom = new StringAtom("System.Data.CommandType.Text");
        public static StringAtom CommandTypeTableDirectAtom = new StringAtom("System.Data.CommandType.TableDirect");
        public static StringAtom CommandTypeStoredProcedureAtom = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static StringAtom AdCmdFileAtom = new StringAtom("adCmdFile");
        public static StringAtom AdCmdUnspecifiedAtom = new StringAtom("adCmdUnspecified");
        public static StringAtom SystemDataCommandTypeAtom = new StringAtom("System.Data.CommandType");
        /// <summary>
        /// Nine pairs follow, each a handler type name directly followed by its matching event-args
        /// type name. They cover move, recordset-change, record-change and field-change events,
        /// each with a Complete variant, plus end-of-recordset. Within a pair the two texts differ
        /// only in the EventHandler or EventArgs suffix.
        /// </summary>
        public static StringAtom MoveCompleteEventHandlerAtom = new StringAtom("MoveCompleteEventHandler");
        public static StringAtom MoveCompleteEventArgsAtom = new StringAtom("MoveCompleteEventArgs");
        public static StringAtom MoveEventHandlerAtom = new StringAtom("MoveEventHandler");
        public static StringAtom MoveEventArgsAtom = new StringAtom("MoveEventArgs");
        public static StringAtom RecordSetChangeCompleteEventHandlerAtom = new StringAtom("RecordSetChangeCompleteEventHandler");
        public static StringAtom RecordSetChangeCompleteEventArgsAtom = new StringAtom("RecordSetChangeCompleteEventArgs");
        public static StringAtom RecordSetChangeEventHandlerAtom = new StringAtom("RecordSetChangeEventHandler");
        public static StringAtom RecordSetChangeEventArgsAtom = new StringAtom("RecordSetChangeEventArgs");
        public static StringAtom RecordChangeCompleteEventHandlerAtom = new StringAtom("RecordChangeCompleteEventHandler");
        public static StringAtom RecordChangeCompleteEventArgsAtom = new StringAtom("RecordChangeCompleteEventArgs");
        public static StringAtom RecordChangeEventHandlerAtom = new StringAtom("RecordChangeEventHandler");
        public static StringAtom RecordChangeEventArgsAtom = new StringAtom("RecordChangeEventArgs");
        public static StringAtom FieldChangeCompleteEventHandlerAtom = new StringAtom("FieldChangeCompleteEventHandler");
        public static StringAtom FieldChangeCompleteEventArgsAtom = new StringAtom("FieldChangeCompleteEventArgs");
        public static StringAtom FieldChangeEventHandlerAtom = new StringAtom("FieldChangeEventHandler");
        public static StringAtom FieldChangeEventArgsAtom = new StringAtom("FieldChangeEventArgs");
        public static StringAtom EndOfRecordsetEventHandlerAtom = new StringAtom("EndOfRecordsetEventHandler");
        public static StringAtom EndOfRecordsetEventArgsAtom = new StringAtom("EndOfRecordsetEventArgs");
        public static StringAtom StringParameterTypeAtom = new StringAtom("StringParameterType");
        /// <summary>
        /// From Open onward, most atoms are bare recordset member names. These include navigation
        /// (MoveNext, MovePrevious, MoveLast, MoveFirst), editing (AddNew, Update, UpdateBatch,
        /// CancelUpdate, CancelBatch) and query control (Requery, NextRecordSet, Seek).
        /// </summary>
        public static StringAtom OpenAtom = new StringAtom("Open");
        public static StringAtom RequeryAtom = new StringAtom("Requery");
        public static StringAtom NextRecordSetAtom = new StringAtom("NextRecordSet");
        public static StringAtom UpdateAtom = new StringAtom("Update");
        public static StringAtom UpdateBatchAtom = new StringAtom("UpdateBatch");
        public static StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");
        public static StringAtom CancelBatchAtom = new StringAtom("CancelBatch");
        public static StringAtom AddNewAtom = new StringAtom("AddNew");
        public static StringAtom MoveNextAtom = new StringAtom("MoveNext");
        public static StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
        public static StringAtom MoveLastAtom = new StringAtom("MoveLast");
        public static StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
        public static StringAtom SupportsAtom = new StringAtom("Supports");
        public static StringAtom StayInSyncAtom = new StringAtom("StayInSync");
        public static StringAtom StatusAtom = new StringAtom("Status");
        public static StringAtom SeekAtom = new StringAtom("Seek");
        public static StringAtom SaveAtom = new StringAtom("Save");
        /// <summary>
        /// Unlike the bare Save name just above, this atom holds a full three-part path: the
        /// library prefix, the enum name and one member of that enum, joined by dots into a single
        /// text.
        /// </summary>
        public static StringAtom AdPersistXmlAtom = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        public static StringAtom DomDocumentAtom = new StringAtom("DOMDocument");
        public static StringAtom IXmlDomDocumentAtom = new StringAtom("IXMLDOMDocument");
        public static StringAtom SortAtom = new StringAtom("Sort");
        public static StringAtom PropertiesAtom = new StringAtom("Properties");
        public static StringAtom StateAtom = new StringAtom("State");
        public static StringAtom SourceAtom = new StringAtom("Source");
        public static StringAtom RecordCountAtom = new StringAtom("RecordCount");
        public static StringAtom MaxRecordsAtom = new StringAtom("MaxRecords");
        public static StringAtom MarshalOptionsAtom = new StringAtom("MarshalOptions");
        public static StringAtom LockTypeEnumAtom = new StringAtom("LockTypeEnum");
        public static StringAtom LockTypeAtom = new StringAtom("LockType");
        public static StringAtom GetStringAtom = new StringAtom("GetString");
        public static StringAtom GetRowsAtom = new StringAtom("GetRows");
        /// <summary>
        /// Holds only the enum type path. No member of GetRowsOptionEnum is named anywhere in this
        /// table.
        /// </summary>
        public static StringAtom GetRowsOptionEnumAtom = new StringAtom("ADODB.GetRowsOptionEnum");
        /// <summary>
        /// An IntegerAtom built from the long literal -1, so it carries a number rather than text.
        /// It is a different atom type from the StringAtom fields, even from one that might hold
        /// the characters -1. It and ZeroAtom are the only numeric atoms declared in this class.
        /// </summary>
        public static IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
        public static StringAtom FindAtom = new StringAtom("Find");
        public static StringAtom PageSizeAtom = new StringAtom("PageSize");
        public static StringAtom PageCountAtom = new StringAtom("PageCount");
        public static StringAtom IndexAtom = new StringAtom("Index");
        public static StringAtom FilterAtom = new StringAtom("Filter");
        /// <summary>
        /// The second numeric atom, built from the long literal 0 like MinusOneAtom. It sits among
        /// the recordset member names but holds no text.
        /// </summary>
        public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
        public static StringAtom FieldsAtom = new StringAtom("Fields");
        /// <summary>
        /// EOF here and BOF further down keep an all-uppercase spelling, while the surrounding
        /// member names are mixed case.
        /// </summary>
        public static StringAtom EofAtom = new StringAtom("EOF");
        public static StringAtom EditModeAtom = new StringAtom("EditMode");
        public static StringAtom DataMemberAtom = new StringAtom("DataMember");
        public static StringAtom DataSourceAtom = new StringAtom("DataSource");
        public static StringAtom CursorTypeAtom = new StringAtom("CursorType");
        /// <summary>
        /// As with LockTypeEnum and LockType, the enum name and the property name are kept as two
        /// atoms whose texts differ only by the Enum suffix. CommandTypeEnum and CommandType above
        /// follow the same pattern.
        /// </summary>
        public static StringAtom CursorLocationEnumAtom = new StringAtom("CursorLocationEnum");
        public static StringAtom CursorLocationAtom = new StringAtom("CursorLocation");
        public static StringAtom ResyncAtom = new StringAtom("Resync");
        public static StringAtom DeleteAtom = new StringAtom("Delete");
        public static StringAtom CloseAtom = new StringAtom("Close");
        public static StringAtom CompareBookmarksAtom = new StringAtom("CompareBookmarks");
        public static StringAtom CacheSizeAtom = new StringAtom("CacheSize");
        public static StringAtom RecordsetAtom = new StringAtom("Recordset");
        public static StringAtom CloneAtom = new StringAtom("Clone");
        /// <summary>
        /// This is the only text in the table with a hyphen and a trailing exclamation mark. It is
        /// kept verbatim, so any code matching on it must use the exact characters.
        /// </summary>
        public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
        /// <summary>
        /// Carries the System.Data namespace in its text, like the DbType and CommandType atoms,
        /// rather than a bare name like the recordset members around it.
        /// </summary>
        public static StringAtom DataRowAtom = new StringAtom("System.Data.DataRow");
        public static StringAtom BookmarkAtom = new StringAtom("Bookmark");
        public static StringAtom BofAtom = new StringAtom("BOF");
        public static StringAtom ConnectionStringAtom = new StringAtom("ConnectionString");
        public static StringAtom ActiveConnectionAtom = new StringAtom("ActiveConnection");
        public static StringAtom MoveAtom = new StringAtom("Move");
        public static StringAtom CancelAtom = new StringAtom("Cancel");
        public static StringAtom ActiveCommandAtom = new StringAtom("ActiveCommand");
        public static StringAtom AbsolutePositionAtom = new StringAtom("AbsolutePosition");
        public static StringAtom PositionEnumAtom = new StringAtom("PositionEnum");
        /// <summary>
        /// Holds only the ADODB library prefix. The PersistFormatEnum and GetRowsOptionEnum atoms
        /// above already embed that prefix in their own text, so the bare prefix and those full
        /// paths are not interchangeable as text.
        /// </summary>
        public static StringAtom AdodbAtom = new StringAtom("ADODB");
        public static StringAtom AbsolutePageAtom = new StringAtom("AbsolutePage");
        public static StringAtom AdoRecordSetHelperAtom = new StringAtom("ADORecordSetHelper");
        /// <summary>
        /// As with the adCmd atoms, the field names capitalise the ad prefix while the stored texts
        /// keep it lowercase.
        /// </summary>
        public static StringAtom AdFlatBevelAtom = new StringAtom("adFlatBevel");
        public static StringAtom Ad3DBevelAtom = new StringAtom("ad3DBevel");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all-uppercase texts and nomap is all
        /// lowercase. _VbControlExtender_Intrinsic keeps its leading and inner underscores. Each
        /// text differs from its field name, so a change must be made in the string, not the
        /// identifier.
        /// </summary>
        public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
        public static StringAtom NoMapAtom = new StringAtom("nomap");
        public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyAtom = new StringAtom(@"");
    }
}
