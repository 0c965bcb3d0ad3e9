/*
 * Holds one shared table of s-expression atoms and compound slots as public static fields of a
 * single class that has no methods. Each StringAtom and CharacterAtom is built once during type
 * initialization from a literal. Most literals are type, member, enum and keyword names for
 * data-access code, both DAO-style and System.Data, plus a few connection-string fragments and
 * single characters. Every Compound field starts empty and nothing in this class assigns it, so
 * any value it gets is written from outside the class. Because the fields are static and not
 * readonly, all users share the same objects, and any reassignment is seen everywhere.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Sfdpsetfut_drarovel {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// Serialization that honors this attribute writes instance fields only. The class declares no
    /// instance fields, so a serialized instance carries no atom or compound at all. These values
    /// exist per process and application domain, and the atoms are rebuilt from their literals each
    /// time the type is initialized there.
    /// </summary>
    [System.Serializable()]
    public class xxxxx {
        /// <summary>
        /// C# runs static field initializers in textual order, so each atom is created after the
        /// ones declared above it. None of these initializers reads another field, though, so
        /// reordering declarations changes no value.
        /// </summary>
        public static StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        
        /// <summary>
        /// This upper-case word, along with INHERITANCE, TYPEMAPS, SPECIALCONSTRUCTOR,
        /// DEFINSTMAPPING and CLASSNOTSUPPORTED further on, uses a different case style from the
        /// mixed-case member names around it. Keep the spelling and case exactly as written,
        /// because a case-sensitive comparison treats any other casing as different text.
        /// </summary>
        public static StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// Starts a run of field-related names. There is this helper name, the plural FieldsHelper
        /// further down, dotted paths under FieldMetadata, and plain member names such as
        /// FieldSize, OrdinalPosition, Required and Size.
        /// </summary>
        public static StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
        
        public static StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        
        /// <summary>
        /// The leading underscore and the inner underscore are both part of the literal passed to
        /// the constructor. Dropping either one produces a different text, not an alternate
        /// spelling of the same one.
        /// </summary>
        public static StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        
        /// <summary>
        /// A separate field further down holds the same name with a leading dot. The two come from
        /// different literals and are independent objects, so editing one leaves the other
        /// unchanged. The same undotted and dotted pairing recurs for Properties, Updatable,
        /// RecordsAffected, Recordsets, Transactions and Version.
        /// </summary>
        public static StringAtom m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
        
        public static StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
        
        public static StringAtom z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
        
        /// <summary>
        /// The leading dot is part of the text. This value therefore never equals an undotted
        /// CollatingOrder, and the table does not hold that undotted form.
        /// </summary>
        public static StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CollatingOrder");
        
        public static StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        
        /// <summary>
        /// The qualifier and the member sit together in one literal rather than in two atoms. The
        /// FieldMetadata qualifier also appears alone in its own field further down, so the bare
        /// qualifier and each dotted path can be used independently.
        /// </summary>
        public static StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
        
        public static StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ReadOnly");
        
        public static StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DefaultValue");
        
        public static StringAtom m164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSize");
        
        /// <summary>
        /// OrdinalPosition here and FieldMetadata.Ordinal below are different texts with no shared
        /// field. Changing how one is spelled does not touch the other.
        /// </summary>
        public static StringAtom m182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrdinalPosition");
        
        public static StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.Ordinal");
        
        public static StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
        
        /// <summary>
        /// This undotted form is independent of the dotted .Properties atom and of the
        /// DAO.Properties atom near the end of the table. Those are three distinct literals.
        /// </summary>
        public static StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
        
        public static StringAtom z1201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Required");
        
        public static StringAtom m206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        
        public static StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata");
        
        public static StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");
        
        public static StringAtom m222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");
        
        public static StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
        
        /// <summary>
        /// DataType stands alone here and also appears after the FieldMetadata qualifier in the
        /// next field. Separately, DataTypeEnum follows the bare DAO qualifier as its own atom, and
        /// no single literal joins DAO and DataTypeEnum.
        /// </summary>
        public static StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
        
        public static StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
        
        public static StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
        
        /// <summary>
        /// GetType matches the name of the method every .NET object inherits from System.Object. As
        /// a literal it is only text, and it is unrelated to any call made by this class.
        /// </summary>
        public static StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        
        public static StringAtom m248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO");
        
        public static StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
        
        public static StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordSetHelper");
        
        public static StringAtom m256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
        
        /// <summary>
        /// ValidateOnSet, ValidationRule and ValidationText are adjacent and share a common prefix.
        /// They differ only in their endings, so a slip in the suffix silently yields another name
        /// from the same group.
        /// </summary>
        public static StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidateOnSet");
        
        public static StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationRule");
        
        public static StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationText");
        
        public static StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleValue");

        public static StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");

        public static StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");

        public static StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");

        /// <summary>
        /// The type qualifier and the member are joined in one literal here and in the DAO.Field
        /// atom below. By contrast, Append, Add and Delete appear without any qualifier.
        /// </summary>
        public static StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Index");

        public static StringAtom m374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");

        public static StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Field");

        public static StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        /// <summary>
        /// Note the plural FieldsMetadata, both here and in the bare m448 atom, against the
        /// singular FieldMetadata used earlier. These are different texts and cannot stand in for
        /// each other.
        /// </summary>
        public static StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");

        /// <summary>
        /// This is the only literal written in lower-case hyphenated form with a trailing
        /// exclamation mark. That shape differs from every identifier-style name in the table, so
        /// it must keep its hyphen and the mark.
        /// </summary>
        public static StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

        public static StringAtom z1445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

        public static StringAtom m448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");

        public static StringAtom m468 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

        public static StringAtom z1473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

        public static StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

        /// <summary>
        /// DAODatabaseHelper begins a group that runs through AdoFactoryManager, GetFactory,
        /// CreateConnection, .Connect and TempCommand. These are separate atoms, and nothing in
        /// this class ties them into a sequence.
        /// </summary>
        public static StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");

        public static StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");

        public static StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");

        public static StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");

        public static StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");

        public static StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connect");

        public static StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

        public static StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");

        public static StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");

        public static StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Database");

        /// <summary>
        /// Transaction, TransactionManager and GetCurrentTransaction differ only by prefix and
        /// suffix. The plural Transactions and the dotted .Transactions are further atoms with
        /// their own text.
        /// </summary>
        public static StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");

        public static StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");

        public static StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentTransaction");

        public static StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");

        /// <summary>
        /// The helper names here and further down spell TimeOut with a capital O. The
        /// CommandTimeout atom near the parameter names spells it with a lower-case o, so the two
        /// never compare equal under a case-sensitive check.
        /// </summary>
        public static StringAtom z1609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");

        public static StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");

        /// <summary>
        /// This is the fully qualified StoredProcedure member of the System.Data.CommandType enum.
        /// It is stored as one dotted string, whereas the bare CommandType name sits in the field
        /// before it.
        /// </summary>
        public static StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");

        public static StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");

        /// <summary>
        /// This names the System.Data.Common.DbCommand base class. The CreateCommand literal that
        /// follows matches the member name DbConnection uses to produce such a command.
        /// </summary>
        public static StringAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");

        public static StringAtom m626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");

        public static StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefs");

        /// <summary>
        /// This dotted run, through .Version, and the later run from .MakeReplica to .ReplicaID all
        /// begin with a period. Each is a complete literal on its own, not a suffix that this class
        /// attaches to anything.
        /// </summary>
        public static StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Transactions");

        public static StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Updatable");

        public static StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Version");

        public static StringAtom z1669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");

        public static StringAtom m670 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");

        public static StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");

        public static StringAtom z1711 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRecordset");

        public static StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateProperty");

        public static StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateRelation");

        public static StringAtom z1727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateQueryDef");

        public static StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");

        public static StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");

        /// <summary>
        /// .NewPassword is only a member name among these dotted literals. It carries no password
        /// value.
        /// </summary>
        public static StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MakeReplica");

        public static StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NewPassword");

        public static StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PopulatePartial");

        public static StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Synchronize");

        public static StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Containers");

        public static StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connection");

        public static StringAtom m792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DesignMasterID");

        public static StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Properties");

        /// <summary>
        /// The two helper names here carry the full UpgradeHelpers.DB.DbConnectionHelper prefix
        /// inside one literal, unlike the bare DbConnectionHelper atom earlier. They differ only in
        /// Get and Set.
        /// </summary>
        public static StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");

        public static StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");

        public static StringAtom m820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".RecordsAffected");

        public static StringAtom z1825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Recordsets");

        public static StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Relations");

        public static StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ReplicaID");

        public static StringAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefs");

        /// <summary>
        /// System.Data.ParameterDirection has exactly four members: Input, Output, InputOutput and
        /// ReturnValue. The four literals after this type name spell each one fully qualified. The
        /// adParamUnknown atom that follows has no qualifier and is not one of those members.
        /// </summary>
        public static StringAtom z1879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");

        public static StringAtom z1889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");

        public static StringAtom m894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");

        public static StringAtom z1899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");

        public static StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");

        public static StringAtom z1911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");

        /// <summary>
        /// The DbParameterCollection type name and the commandParameterBinding literal after it are
        /// unrelated strings that happen to be adjacent. The second one starts with a lower-case
        /// letter, as adParamUnknown and dbQPrepare do.
        /// </summary>
        public static StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");

        public static StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("commandParameterBinding");

        /// <summary>
        /// The System.Data.Common.DbParameter type name is followed by CreateParameter, Direction,
        /// ParameterName, DbType and Value. These literals match the names that DbCommand and
        /// DbParameter expose for creating and describing a parameter.
        /// </summary>
        public static StringAtom z11059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");

        public static StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");

        public static StringAtom z11083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");

        public static StringAtom m1088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");

        public static StringAtom z11093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");

        public static StringAtom m1098 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

        /// <summary>
        /// These are plain property-style names without a qualifier or leading dot, running from
        /// CacheSize to Cancel. Several of them, such as RecordsAffected and Updatable, also exist
        /// in dotted form elsewhere in the table as separate atoms.
        /// </summary>
        public static StringAtom m1154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");

        public static StringAtom m1168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");

        public static StringAtom z11173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateCreated");

        public static StringAtom m1182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastUpdated");

        public static StringAtom z11187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");

        public static StringAtom z11197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");

        public static StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");

        /// <summary>
        /// This prefixed dbQPrepare is a different text from the bare Prepare atom just above it.
        /// Each is its own field.
        /// </summary>
        public static StringAtom z11229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbQPrepare");

        public static StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordsAffected");

        public static StringAtom m1248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReturnsRecords");

        public static StringAtom z11257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");

        public static StringAtom m1266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");

        public static StringAtom m1282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");

        public static StringAtom z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");

        /// <summary>
        /// WorkspaceHelper begins a block of collection, property and method names such as
        /// Connections, Users, BeginTransaction, CommitTransaction, OpenDatabase and Rollback. They
        /// are independent literals.
        /// </summary>
        public static StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WorkspaceHelper");

        public static StringAtom z11377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");

        public static StringAtom m1386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCursorDriver");

        public static StringAtom z11391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups");

        public static StringAtom m1396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Users");

        public static StringAtom z11401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");

        public static StringAtom m1406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolateODBCTrans");

        public static StringAtom z11411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeout");

        public static StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");

        public static StringAtom m1482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");

        public static StringAtom z11487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDatabase");

        public static StringAtom m1492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGroup");

        public static StringAtom z11497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateUser");

        public static StringAtom m1520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenDatabase");

        public static StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");

        /// <summary>
        /// The DBEngineHelper and Instance names come just before the upper-case DEFINSTMAPPING
        /// word. CreateWorkspace follows after that, so the table is not grouped alphabetically.
        /// </summary>
        public static StringAtom m1592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBEngineHelper");

        public static StringAtom m1598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");

        public static StringAtom z11601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFINSTMAPPING");

        public static StringAtom m1682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateWorkspace");

        /// <summary>
        /// This single semicolon is held as a StringAtom. The four atoms after it are CharacterAtom
        /// objects built from char literals, so swapping one kind for the other changes the field's
        /// declared type, not just its value.
        /// </summary>
        public static StringAtom m1744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";");

        /// <summary>
        /// This equals sign, together with the letters d, w and p below, makes up the only
        /// CharacterAtom fields in the class.
        /// </summary>
        public static CharacterAtom z11747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('=');

        public static CharacterAtom m1748 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');

        public static CharacterAtom z11749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('w');

        public static CharacterAtom m1750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('p');

        /// <summary>
        /// A product label and a provider fragment. The provider fragment has the Provider=value
        /// shape of a key-value pair and no trailing semicolon.
        /// </summary>
        public static StringAtom z11753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MS Access");

        /// <summary>
        /// The two fragments after String.Concat begin with a semicolon and end with an equals
        /// sign. If they are joined in order with a path p and a value v after the matching keys,
        /// the result reads Provider=…;Data Source=p;…Password=v, because each later fragment
        /// brings its own separator.
        /// </summary>
        public static StringAtom z11757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");

        /// <summary>
        /// This is the name of the .NET String.Concat method, held as text. It is not a call and
        /// does not join anything here.
        /// </summary>
        public static StringAtom z11761 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String.Concat");

        public static StringAtom z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Data Source=");

        public static StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Jet OLEDB:Database Password=");

        /// <summary>
        /// The run through SetOption and OpenConnection mixes action names such as CompactDatabase,
        /// Idle and RegisterDatabase with the property names that follow, from DefaultPassword to
        /// SystemDB. Those property names are text only and hold no credentials.
        /// </summary>
        public static StringAtom z11789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompactDatabase");

        public static StringAtom m1794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Idle");

        public static StringAtom z11799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterDatabase");

        public static StringAtom m1804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetOption");

        public static StringAtom z11809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");

        public static StringAtom m1814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultPassword");

        public static StringAtom z11819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultType");

        public static StringAtom m1824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultUser");

        public static StringAtom z11829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");

        public static StringAtom m1834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IniPath");

        public static StringAtom z11843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Workspaces");

        public static StringAtom m1848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");

        public static StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemDB");

        /// <summary>
        /// The recordset type enum name is followed by its members, each written with a leading
        /// dot. The lock type and recordset option names further down follow the same pattern, an
        /// undotted enum name followed by dotted member literals.
        /// </summary>
        public static StringAtom m1898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordsetTypeEnum");

        public static StringAtom m1908 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenTable");

        public static StringAtom m1912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenDynamic");

        public static StringAtom m1916 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenDynaset");

        public static StringAtom m1920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenSnapshot");

        public static StringAtom m1924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenForwardOnly");

        /// <summary>
        /// The undotted lock type enum name is followed by four dotted member literals. As the
        /// pattern would suggest, none of these literals includes the enum name itself.
        /// </summary>
        public static StringAtom m1964 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAOLockTypeEnum");

        public static StringAtom m1974 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimistic");

        public static StringAtom m1978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimisticBatch");

        public static StringAtom m1982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimisticValue");

        public static StringAtom m1986 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbPessimistic");

        /// <summary>
        /// The recordset option enum name is followed by twelve dotted member literals, running
        /// from .dbAppendOnly to .dbSQLPassThrough.
        /// </summary>
        public static StringAtom m2026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordsetOptionEnum");

        public static StringAtom m2036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbAppendOnly");

        public static StringAtom m2040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbConsistent");

        public static StringAtom m2044 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbDenyRead");

        public static StringAtom m2048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbDenyWrite");

        public static StringAtom m2052 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbExecDirect");

        public static StringAtom m2056 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbFailOnError");

        public static StringAtom m2060 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbForwardOnly");

        public static StringAtom m2064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbInconsistent");

        public static StringAtom m2068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbReadOnly");

        public static StringAtom m2072 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbRunAsync");

        public static StringAtom m2076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbSeeChanges");

        public static StringAtom m2080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbSQLPassThrough");

        /// <summary>
        /// This names the System.Data.Common.DbConnection base class, fully qualified. It is a
        /// different text from the bare Connection atom and from the connection-string key
        /// fragments.
        /// </summary>
        public static StringAtom m2118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");

        public static StringAtom z12187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempRecordSet");

        /// <summary>
        /// ADODB and CommandTypeEnum are separate atoms, and the table has no dotted form that
        /// joins them.
        /// </summary>
        public static StringAtom m2210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");

        public static StringAtom m2212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");

        /// <summary>
        /// This three-part dotted literal ends in the same word as the bare Database atom that
        /// follows. They are two unrelated fields.
        /// </summary>
        public static StringAtom m2260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Connection.Database");

        public static StringAtom m2262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");

        public static StringAtom m2288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordsets");

        public static StringAtom z12297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");

        /// <summary>
        /// The System.Data.DbType type name leads a block in which fully qualified
        /// System.Data.DbType members are interleaved with unqualified names such as dbAttachment
        /// and the dbComplex series. The two kinds must keep their distinct prefixes.
        /// </summary>
        public static StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");

        public static StringAtom z12351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbAttachment");

        public static StringAtom z12357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");

        public static StringAtom m2362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");

        public static StringAtom z12367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");

        public static StringAtom m2372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");

        public static StringAtom z12377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");

        /// <summary>
        /// This is the first of eight dbComplex names: Byte, Decimal, Double, GUID, Integer, Long,
        /// Single and Text. GUID here is upper case, while the System.Data.DbType.Guid literal
        /// below uses the enum's own mixed case.
        /// </summary>
        public static StringAtom m2382 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexByte");

        public static StringAtom z12387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexDecimal");

        public static StringAtom m2392 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexDouble");

        public static StringAtom z12397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexGUID");

        public static StringAtom m2402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexInteger");

        public static StringAtom z12407 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexLong");

        public static StringAtom m2412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexSingle");

        public static StringAtom z12417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexText");

        public static StringAtom m2422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");

        public static StringAtom z12427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");

        public static StringAtom z12435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");

        public static StringAtom m2440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");

        /// <summary>
        /// The real member names of System.Data.DbType in this block are Decimal, Binary, Boolean,
        /// Byte, String, Currency, Date, Double, Single, Guid, Int32, Int64, Time and DateTime.
        /// Each is spelled exactly as the enum declares it.
        /// </summary>
        public static StringAtom z12445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");

        public static StringAtom m2450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");

        public static StringAtom z12455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int64");

        public static StringAtom z12475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");

        public static StringAtom m2480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");

        /// <summary>
        /// Plural and singular helper names come in pairs across the table: FieldsHelper and
        /// FieldHelper, TableDefsHelper and TableDefHelper, IndexesHelper and IndexHelper. The
        /// pairs differ by only one or a few letters, so a slip in a literal can silently produce
        /// the other existing name.
        /// </summary>
        public static StringAtom m2524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefsHelper");

        public static StringAtom z12539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");

        public static StringAtom m2594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefHelper");

        public static StringAtom z12627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateField");

        public static StringAtom z12653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateIndex");

        public static StringAtom z12659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indexes");

        public static StringAtom m2708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexesHelper");

        public static StringAtom m2794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexHelper");

        /// <summary>
        /// Unique, Primary, IgnoreNulls, Clustered and Foreign are bare property names with no
        /// qualifier, placed after the IndexHelper atom.
        /// </summary>
        public static StringAtom m2808 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unique");

        public static StringAtom z12817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Primary");

        public static StringAtom m2822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IgnoreNulls");

        public static StringAtom z12827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clustered");

        public static StringAtom m2832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Foreign");

        /// <summary>
        /// Nothing and null are the null keywords of Visual Basic and C#, held as text. They are
        /// ordinary atoms, not null references.
        /// </summary>
        public static StringAtom m2860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nothing");

        public static StringAtom m2862 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("null");

        /// <summary>
        /// This lower-case single word is a plain atom like the others. Its text has no relation to
        /// the upper-case words elsewhere in the table.
        /// </summary>
        public static StringAtom z12941 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");

        public static StringAtom m2980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");

        /// <summary>
        /// The DAO.LanguageConstants qualifier is followed by the dbLang names in alphabetical
        /// order, from dbLangArabic to dbLangTurkish. Abbreviated entries such as dbLangNorwDan and
        /// dbLangSwedFin are kept exactly as written.
        /// </summary>
        public static StringAtom z12981 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.LanguageConstants");

        public static StringAtom m2988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangArabic");

        public static StringAtom z12993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangChineseSimplified");

        public static StringAtom m2998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangChineseTraditional");

        public static StringAtom z13003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangCyrillic");

        public static StringAtom m3008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangCzech");

        public static StringAtom z13013 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangDutch");

        public static StringAtom m3018 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangGeneral");

        public static StringAtom z13023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangGreek");

        public static StringAtom m3028 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangHebrew");

        public static StringAtom z13033 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangHungarian");

        public static StringAtom m3038 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangIcelandic");

        public static StringAtom z13043 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangJapanese");

        public static StringAtom m3048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangKorean");

        public static StringAtom z13053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangNordic");

        public static StringAtom m3058 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangNorwDan");

        public static StringAtom z13063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangPolish");

        public static StringAtom m3068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSlovenian");

        public static StringAtom z13073 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSpanish");

        public static StringAtom m3078 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSwedFin");

        public static StringAtom z13083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangThai");

        public static StringAtom m3088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangTurkish");

        public static StringAtom z13129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefsHelper");

        /// <summary>
        /// DAO.Properties and DAO.Property differ only in their plural ending. The Item atom after
        /// them is the last atom in the table.
        /// </summary>
        public static StringAtom m3204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Properties");

        public static StringAtom z13209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Property");

        public static StringAtom m3404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

        /// <summary>
        /// Compound comes from the compounds namespace imported beside the atoms namespace. From
        /// this field to the end, every field is a Compound initialized to null.
        /// </summary>
        public static Compound z145 = null;

        public static Compound z149 = null;

        public static Compound m58 = null;

        public static Compound z163 = null;

        public static Compound m68 = null;

        public static Compound z1139 = null;

        public static Compound z1155 = null;

        public static Compound m160 = null;

        /// <summary>
        /// An explicit null initializer gives the same value the runtime already gives an
        /// unassigned static reference field. Removing these initializers would not change any
        /// starting value.
        /// </summary>
        public static Compound z1165 = null;

        public static Compound z1183 = null;

        public static Compound z1187 = null;

        public static Compound m192 = null;

        public static Compound z1197 = null;

        public static Compound m202 = null;

        public static Compound z1207 = null;

        public static Compound z1219 = null;

        public static Compound z1221 = null;

        public static Compound z1223 = null;

        public static Compound z1239 = null;

        public static Compound z1241 = null;

        public static Compound z1249 = null;

        public static Compound z1251 = null;

        public static Compound z1261 = null;

        public static Compound m266 = null;

        public static Compound z1271 = null;

        public static Compound m276 = null;

        public static Compound z1281 = null;

        public static Compound z1331 = null;

        /// <summary>
        /// Reading a member through one of these fields before anything has assigned it throws
        /// NullReferenceException. A caller that may run first should test for null.
        /// </summary>
        public static Compound z1333 = null;

        public static Compound z1395 = null;

        public static Compound m398 = null;

        public static Compound z1407 = null;

        public static Compound z1429 = null;

        public static Compound z1433 = null;

        public static Compound m446 = null;

        public static Compound z1449 = null;

        public static Compound z1469 = null;

        public static Compound m474 = null;

        public static Compound m498 = null;

        public static Compound z1539 = null;

        public static Compound z1541 = null;

        public static Compound z1549 = null;

        public static Compound m552 = null;

        public static Compound z1559 = null;

        public static Compound m564 = null;

        public static Compound z1589 = null;

        public static Compound z1597 = null;

        public static Compound m604 = null;

        public static Compound z1611 = null;

        public static Compound z1613 = null;

        public static Compound m618 = null;

        public static Compound m624 = null;

        public static Compound z1627 = null;

        public static Compound z1635 = null;

        public static Compound m636 = null;

        public static Compound z1641 = null;

        public static Compound m646 = null;

        public static Compound z1651 = null;

        /// <summary>
        /// No lock, volatile modifier or Interlocked call appears on these fields in this class.
        /// The class therefore orders nothing between one thread writing a field and another thread
        /// reading it.
        /// </summary>
        public static Compound z1671 = null;

        public static Compound m694 = null;

        public static Compound m712 = null;

        public static Compound z1717 = null;

        public static Compound m722 = null;

        public static Compound m742 = null;

        public static Compound m754 = null;

        public static Compound z1759 = null;

        public static Compound m764 = null;

        public static Compound z1769 = null;

        public static Compound m774 = null;

        public static Compound m778 = null;

        public static Compound z1783 = null;

        public static Compound m788 = null;

        public static Compound z1793 = null;

        public static Compound m798 = null;

        public static Compound z1807 = null;

        public static Compound z1815 = null;

        public static Compound z1821 = null;

        public static Compound m826 = null;

        public static Compound z1831 = null;

        public static Compound m836 = null;

        public static Compound z1841 = null;

        public static Compound m880 = null;

        public static Compound m882 = null;

        public static Compound m884 = null;

        public static Compound m890 = null;

        public static Compound z1895 = null;

        public static Compound m900 = null;

        public static Compound z1905 = null;

        /// <summary>
        /// Because the fields are not readonly, assigning one replaces only the reference stored in
        /// the field. Code that copied the old reference into a local keeps using the old object.
        /// </summary>
        public static Compound m912 = null;

        public static Compound z1951 = null;

        public static Compound z1953 = null;

        public static Compound z1955 = null;

        public static Compound z1961 = null;

        public static Compound m984 = null;

        public static Compound z11021 = null;

        public static Compound m1060 = null;

        public static Compound m1062 = null;

        public static Compound m1064 = null;

        public static Compound z11069 = null;

        public static Compound m1072 = null;

        public static Compound m1078 = null;

        public static Compound m1084 = null;

        public static Compound z11089 = null;

        public static Compound m1094 = null;

        public static Compound z11099 = null;

        public static Compound z11137 = null;

        public static Compound z11139 = null;

        public static Compound z11141 = null;

        public static Compound m1146 = null;

        public static Compound m1148 = null;

        public static Compound z11155 = null;

        public static Compound z11167 = null;

        public static Compound z11169 = null;

        public static Compound m1174 = null;

        public static Compound m1178 = null;

        public static Compound z11183 = null;

        public static Compound m1188 = null;

        public static Compound m1192 = null;

        public static Compound m1198 = null;

        public static Compound m1202 = null;

        public static Compound z11233 = null;

        public static Compound z11239 = null;

        public static Compound m1244 = null;

        public static Compound z11249 = null;

        public static Compound z11253 = null;

        public static Compound m1258 = null;

        public static Compound m1262 = null;

        public static Compound z11267 = null;

        /// <summary>
        /// Every field is public and referenced by its exact name, so renaming one breaks every
        /// caller that uses that name. That includes any lookup by name through reflection.
        /// </summary>
        public static Compound z11283 = null;

        public static Compound z11287 = null;

        public static Compound z11291 = null;

        public static Compound z11303 = null;

        public static Compound m1364 = null;

        public static Compound m1366 = null;

        public static Compound z11371 = null;

        public static Compound m1378 = null;

        public static Compound z11387 = null;

        public static Compound m1392 = null;

        public static Compound z11397 = null;

        public static Compound m1402 = null;

        public static Compound z11407 = null;

        public static Compound m1412 = null;

        public static Compound m1426 = null;

        public static Compound m1438 = null;

        public static Compound m1442 = null;

        public static Compound m1458 = null;

        public static Compound m1470 = null;

        public static Compound z11483 = null;

        public static Compound m1488 = null;

        public static Compound z11493 = null;

        public static Compound m1498 = null;

        public static Compound z11521 = null;

        public static Compound m1552 = null;

        public static Compound z11593 = null;

        public static Compound z11595 = null;

        public static Compound m1600 = null;

        public static Compound m1640 = null;

        public static Compound z11657 = null;

        public static Compound m1762 = null;

        public static Compound z11767 = null;

        public static Compound z11779 = null;

        public static Compound z11785 = null;

        public static Compound m1790 = null;

        public static Compound z11795 = null;

        public static Compound m1800 = null;

        public static Compound z11805 = null;

        public static Compound m1810 = null;

        public static Compound z11815 = null;

        public static Compound m1820 = null;

        public static Compound z11825 = null;

        public static Compound m1830 = null;

        public static Compound z11835 = null;

        public static Compound z11839 = null;

        public static Compound m1844 = null;

        public static Compound z11849 = null;

        public static Compound m1854 = null;

        public static Compound m1858 = null;

        public static Compound z11899 = null;

        /// <summary>
        /// The first access to any static field here triggers type initialization. That runs all
        /// the atom constructors declared above before the read completes, even when the field
        /// being read is one of these null compounds.
        /// </summary>
        public static Compound z11901 = null;

        public static Compound z11965 = null;

        public static Compound z11967 = null;

        public static Compound z12027 = null;

        public static Compound z12029 = null;

        public static Compound z12119 = null;

        public static Compound z12121 = null;

        public static Compound z12123 = null;

        public static Compound m2128 = null;

        public static Compound m2130 = null;

        public static Compound m2136 = null;

        public static Compound m2162 = null;

        public static Compound m2166 = null;

        public static Compound m2188 = null;

        public static Compound z12193 = null;

        public static Compound m2206 = null;

        public static Compound z12211 = null;

        public static Compound z12213 = null;

        public static Compound m2224 = null;

        public static Compound m2228 = null;

        public static Compound z12231 = null;

        public static Compound m2234 = null;

        public static Compound m2250 = null;

        public static Compound z12261 = null;

        public static Compound z12263 = null;

        public static Compound m2268 = null;

        public static Compound m2272 = null;

        public static Compound m2276 = null;

        public static Compound m2280 = null;

        public static Compound m2284 = null;

        public static Compound z12289 = null;

        public static Compound z12293 = null;

        public static Compound m2298 = null;

        public static Compound m2302 = null;

        public static Compound z12341 = null;

        public static Compound z12343 = null;

        public static Compound z12345 = null;

        public static Compound m2352 = null;

        public static Compound m2358 = null;

        public static Compound z12363 = null;

        public static Compound m2368 = null;

        public static Compound z12373 = null;

        public static Compound m2378 = null;

        public static Compound z12383 = null;

        public static Compound m2388 = null;

        public static Compound z12393 = null;

        public static Compound m2398 = null;

        public static Compound z12403 = null;

        public static Compound m2408 = null;

        public static Compound z12413 = null;

        /// <summary>
        /// Values assigned to these fields live only in the current process and application domain.
        /// The serializable mark on the class does not carry them, because they are static.
        /// </summary>
        public static Compound m2418 = null;

        public static Compound z12423 = null;

        public static Compound m2428 = null;

        public static Compound m2436 = null;

        public static Compound z12441 = null;

        public static Compound m2446 = null;

        public static Compound z12451 = null;

        public static Compound m2456 = null;

        public static Compound m2476 = null;

        public static Compound z12481 = null;

        public static Compound z12525 = null;

        public static Compound z12527 = null;

        public static Compound m2534 = null;

        public static Compound m2540 = null;

        public static Compound m2544 = null;

        public static Compound z12549 = null;

        public static Compound m2554 = null;

        public static Compound z12595 = null;

        public static Compound z12597 = null;

        public static Compound m2604 = null;

        public static Compound m2628 = null;

        public static Compound z12631 = null;

        public static Compound m2654 = null;

        public static Compound m2660 = null;

        public static Compound m2664 = null;

        public static Compound m2668 = null;

        public static Compound z12709 = null;

        public static Compound z12711 = null;

        public static Compound m2718 = null;

        public static Compound z12723 = null;

        public static Compound m2750 = null;

        public static Compound m2754 = null;

        public static Compound z12795 = null;

        public static Compound z12797 = null;

        public static Compound m2804 = null;

        public static Compound z12809 = null;

        public static Compound z12813 = null;

        public static Compound m2818 = null;

        public static Compound z12823 = null;

        public static Compound m2828 = null;

        public static Compound z12833 = null;

        public static Compound m2856 = null;

        public static Compound z12859 = null;

        public static Compound z12861 = null;

        public static Compound z12863 = null;

        public static Compound z12875 = null;

        public static Compound m2876 = null;

        public static Compound m2898 = null;

        public static Compound m2942 = null;

        public static Compound m2982 = null;

        /// <summary>
        /// A compound that has been assigned and is later reset to null looks the same as one that
        /// was never set. A null check alone cannot tell those two states apart.
        /// </summary>
        public static Compound z12989 = null;

        public static Compound m2994 = null;

        public static Compound z12999 = null;

        public static Compound m3004 = null;

        public static Compound z13009 = null;

        public static Compound m3014 = null;

        public static Compound z13019 = null;

        public static Compound m3024 = null;

        public static Compound z13029 = null;

        public static Compound m3034 = null;

        public static Compound z13039 = null;

        public static Compound m3044 = null;

        public static Compound z13049 = null;

        public static Compound m3054 = null;

        public static Compound z13059 = null;

        public static Compound m3064 = null;

        public static Compound z13069 = null;

        public static Compound m3074 = null;

        public static Compound z13079 = null;

        public static Compound m3084 = null;

        public static Compound z13089 = null;

        public static Compound m3130 = null;

        public static Compound m3132 = null;

        public static Compound m3154 = null;

        public static Compound z13205 = null;

        public static Compound m3210 = null;

        public static Compound m3248 = null;

        public static Compound m3286 = null;

        public static Compound m3324 = null;

        public static Compound m3362 = null;

        public static Compound m3400 = null;

        public static Compound z13405 = null;

        public static Compound z13443 = null;

        public static Compound z13447 = null;

        public static Compound z13451 = null;

        public static Compound z13455 = null;

        /// <summary>
        /// This is the last field in the class. There is no static constructor, so no step runs
        /// after these initializers to fill the compounds.
        /// </summary>
        public static Compound z13493 = null;
    }
}
