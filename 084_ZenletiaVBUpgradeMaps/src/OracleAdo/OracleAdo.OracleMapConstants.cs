/*
 * Holds shared values for the ADO map code. One block of Compound slots starts out empty, and one
 * block of StringAtom names is built once when the type is initialized. Nothing here computes
 * anything. Every field is public, static and writable, so a store into any of them changes it for
 * every later reader in the same application domain. The atoms spell bare member names, fully
 * qualified System.Data type and enum names, a few identifiers and some upper-case keys. A reader
 * gets the same atom instance on each read until something reassigns the field.
 */
namespace Zenletia.VBUpgrade.Maps.OracleAdo
{
	/// <summary>
	/// The class is marked serializable, but it declares only static fields. Standard .NET
	/// serialization writes instance fields, so none of the values below travel with a serialized
	/// instance.
	/// </summary>
	[System.Serializable()]
    public class OracleMapConstants
    {
		/// <summary>
		/// Every Compound field from here to CachedDbCommandTemplate starts as null, and this class
		/// never assigns them again. Any reader must cope with null until some other code stores a
		/// value. A stored value then stays for the life of the application domain. The class adds
		/// no synchronization, so stores from different threads follow plain field-assignment rules
		/// and the last write is kept.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSelectTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRowTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedFieldsTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCommandTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedReaderTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedConnectionTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTransactionTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCloseTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedGetRowsTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedMoveTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRecordTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedEofTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedIterTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCountTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedAddTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedConstructorTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedFactoryTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedClearTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRemoveTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedValueTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDirectionTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDbTypeTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedNameTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedModeTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedParamTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCreateTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTempTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedProcTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedStreamTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedFlagTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedHelperTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedOutputTemplate = null;
		/// <summary>
		/// These three fields do not follow the Cached...Template naming, but they are declared the
		/// same way: public, static, writable and null until assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DbParameterCollectionCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VbExtenderCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdoParameterCompound = null;
		/// <summary>
		/// The slots from here to CachedInOutModeTemplate use the same words as the
		/// ParameterDirection and DbType atoms further down (input, output, in-out, string,
		/// var-numeric). Nothing in this class links a slot to an atom, so any pairing between them
		/// is kept only by the code that reads and fills them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedInputTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedInOutTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDirectionNameTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedStringTypeTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedOutputModeTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedInputModeTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedVarNumericTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDirectionTypeTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedInOutModeTemplate = null;
		/// <summary>
		/// The slots from here on use transaction, connection and command words. Their order in the
		/// file has no effect, because each field is read by name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRollbackTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCommitTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedConnectionCloseTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedOpenTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedExecuteTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTransactionCommandTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCommandTypeTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCommandTextTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRecordSetHelperTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedParametersTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedOraParametersTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedBeginTransactionTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedConnectionPropertyTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedEnlistTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTransactionManagerTemplate = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDbCommandTemplate = null;
		/// <summary>
		/// From here on every field is a StringAtom created by a static field initializer. Each one
		/// therefore exists by the time any static field of the class is first read. SystemDataName
		/// is the bare namespace, and the longer dotted atoms further down start with it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data");
		/// <summary>
		/// Item through Value are bare member names with no owning type. Fields, Close, GetRows,
		/// MoveNext, RecordCount and EOF are members of the ADO Recordset object. The spelling is
		/// kept exactly, including the all-capital EOF, so a case-sensitive comparison against
		/// "Eof" will not match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		/// <summary>
		/// SPECIALCONSTRUCTOR is the first of the all-capital atoms; TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC come later. None of them names a .NET member or type, and they keep
		/// their upper-case spelling as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		/// <summary>
		/// Count, Clear, RemoveAt and Add match members of
		/// System.Data.Common.DbParameterCollection. That is the type named by
		/// DbParameterCollectionName below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		/// <summary>
		/// paramMode is the only member-style atom here that begins with a lower-case letter, so it
		/// matches only that exact spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("paramMode");
		/// <summary>
		/// Direction, DbType, ParameterName and Value are property names on
		/// System.Data.Common.DbParameter, whose full type name follows on the next lines.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		/// <summary>
		/// Full .NET type names carry their whole namespace path, as do DbParameterCollectionName
		/// and DbCommandTypeName. This keeps them from ever equalling a short atom such as
		/// ParametersName, even though the last segment is similar.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// TempParameter, and later tempOraDb and tempDynaset, spell identifiers rather than
		/// framework members. This one starts with a capital T, while the other two start with a
		/// lower-case t.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempParameter");
		/// <summary>
		/// GetFactory is the method name on System.Data.Common.DbProviderFactories. CreateParameter
		/// is the method name on DbProviderFactory and DbCommand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		/// <summary>
		/// This is a dotted library.class string, the shape COM uses for ProgIDs, unlike the .NET
		/// names around it. Its first segment is the same text as OracleInProcServerName further
		/// down, so editing one without the other makes them disagree.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OraDatabaseProgId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OracleInProcServer.OraDatabase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		/// <summary>
		/// Enum values are written as full paths: the enum type name, a dot, then the member. For
		/// example, ParameterDirectionEnumName "System.Data.ParameterDirection" plus ".Output"
		/// gives OutputDirectionName. DbTypeEnumName plus ".String" gives StringDbTypeName in the
		/// same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarNumericDbTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.VarNumeric");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringDbTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputOutputDirectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputDirectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputDirectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// Rollback and Commit are method names on System.Data.Common.DbTransaction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
		/// <summary>
		/// Connection.Close holds a two-part member path in one atom. It therefore never equals
		/// ConnectionName or CloseName on their own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionCloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection.Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempOraDbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempOraDb");
		/// <summary>
		/// Open is a DbConnection method, and ExecuteNonQuery is a DbCommand method.
		/// SetCommandTransaction, two lines down, is not a System.Data member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
		/// <summary>
		/// CommandTypeTextName is the Text member of the System.Data.CommandType enum, in full-path
		/// form. CommandTypeName and CommandTextName are the matching DbCommand property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		/// <summary>
		/// The atom text has an ADO prefix that the field name lacks, and uses the mixed case
		/// "RecordSet".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempDynasetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempDynaset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OraParametersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OraParameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OracleInProcServerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OracleInProcServer");
		/// <summary>
		/// BeginTransaction is a DbConnection method, and Connection is a DbCommand property.
		/// TransactionManager is also the name of a class in System.Transactions.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
		/// <summary>
		/// TYPEMAPS and INHERITANCE are all-capital keys, like SPECIALCONSTRUCTOR above. The next
		/// atom starts with an underscore, so it sorts and compares differently from the plain
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This is the full name of the abstract command type in System.Data.Common. Code built on
		/// it runs against any provider that derives from that type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
