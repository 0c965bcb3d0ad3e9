/*
 * Holds shared, process-wide values as public static fields. There are 83 Compound slots, all
 * starting as null, and a set of StringAtom constants. Each atom is built from a fixed text:
 * System.Data type and enum member names, ADO recordset and collection member names,
 * OracleInProcServer names, temporary variable names and upper-case keywords. The class has no
 * methods, so every value is read and written directly by field name. The runtime runs the field
 * initializers in declaration order the first time the type is used, so every atom exists before
 * any field can be read. Because the fields are static, the Serializable attribute carries none of
 * them when an instance is serialized.
 */
namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable()]
    public class AdoOracleMaps {
        /// <summary>
        /// First of 83 numbered Compound slots, CompoundSlot1 through CompoundSlot83, each declared
        /// the same way and set to null. A slot is static and not readonly, so it holds whatever
        /// was last stored in it, and every reader in the application domain sees that one value. A
        /// read that happens before any store returns null, so callers must check for null before
        /// dereferencing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot2 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot3 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot7 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot8 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot9 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot41 = null;
        /// <summary>
        /// There is no array or indexer over the slots. Each one is a separate field, so code that
        /// uses slot N names CompoundSlotN directly, and adding a slot means declaring another
        /// field and naming it wherever it is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot43 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot44 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot45 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot46 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot47 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot48 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot49 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot51 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot52 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot53 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot55 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot57 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot58 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot59 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot60 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot61 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot63 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot64 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot65 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot67 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot68 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot69 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot70 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot71 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot73 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot74 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot75 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot77 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot78 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot79 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot80 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot81 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot82 = null;
        /// <summary>
        /// Last slot. Nothing in this class ever assigns a slot, so all 83 are still null after
        /// type initialization and stay null until a value is stored in them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot83 = null;
        /// <summary>
        /// From here on, each field is a StringAtom created once from a literal during type
        /// initialization. These fields are not readonly either, so reassigning one replaces the
        /// atom for every later reader. Code that copied the reference earlier keeps the old atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetTransAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetTrans");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
        /// <summary>
        /// ConnectionString and CreateConnection are connection-related member names, each kept as
        /// a bare name without a type prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
        /// <summary>
        /// Holds a full namespace-qualified type name as one text rather than a chain of namespace
        /// parts. DbParameterTypeNameAtom, DbParameterCollectionTypeNameAtom and
        /// DbCommandTypeNameAtom below follow the same pattern with other System.Data.Common types.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// FieldsHelper and FieldHelper differ only by the letter s. Editing either literal changes
        /// which atom matches which text, so the two must stay distinct.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
        /// <summary>
        /// Holds only the namespace text System.Data. The qualified type names above and below
        /// carry their namespace inside their own text and do not build on this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data");
        /// <summary>
        /// Item, Fields, Close, GetRows, MoveNext, RecordCount and EOF are kept as bare member
        /// names without an owning type. Each is a separate atom, so the same text could appear on
        /// any receiver.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
        /// <summary>
        /// EOF is stored entirely in upper case, unlike the mixed-case member names around it. The
        /// atom carries the text exactly as written, so changing its casing changes the text
        /// itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        /// <summary>
        /// SPECIALCONSTRUCTOR is one of four all-upper-case keyword texts in this class. The others
        /// are TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
        /// <summary>
        /// Count, Clear, RemoveAt and Add are bare collection member names. Add here is separate
        /// from the parameter and transaction names below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        /// <summary>
        /// paramMode starts with a lower-case letter, while the member names on either side, Value
        /// and Direction, start upper case. Each literal is kept exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("paramMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
        /// <summary>
        /// TempParameter is one of four names with a Temp prefix. The others are TempCommand above,
        /// and tempOraDb and tempDynaset below. The last two begin with a lower-case t, so the
        /// prefix is not spelled the same way across all four texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempParameter");
        /// <summary>
        /// GetFactory and AdoFactoryManager are separate atoms. The member name and the owning name
        /// are not joined into one dotted text here, unlike ConnectionCloseAtom below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
        /// <summary>
        /// Joins the OracleInProcServer prefix and the OraDatabase name in one dotted text.
        /// OracleInProcServerAtom further down holds the bare prefix and OraParametersAtom an
        /// unqualified name, so the qualified and unqualified forms are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OraDatabaseClassAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OracleInProcServer.OraDatabase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
        /// <summary>
        /// Enum member paths stored as whole texts: VarNumeric and String of System.Data.DbType
        /// here, then Input, Output and InputOutput of System.Data.ParameterDirection. The enum
        /// type names themselves are held separately in DbTypeTypeNameAtom and
        /// ParameterDirectionTypeNameAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarNumericDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.VarNumeric");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputOutputDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
        /// <summary>
        /// DbTypeTypeNameAtom holds the text System.Data.DbType, while DbTypeAtom above holds only
        /// DbType. The suffixes TypeName and Atom are what tell the qualified and bare forms apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
        /// <summary>
        /// Rollback and Commit are bare member names. ConnectionCloseAtom on the next line differs
        /// from CloseAtom above: it keeps Connection.Close as one dotted text, while CloseAtom
        /// holds only Close.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionCloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection.Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempOraDbAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempOraDb");
        /// <summary>
        /// Open and ExecuteNonQuery are bare member names with no owning type in the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
        /// <summary>
        /// CommandTypeTextAtom holds the full enum member path System.Data.CommandType.Text.
        /// CommandTypeAtom and CommandTextAtom below hold the bare member names CommandType and
        /// CommandText, so the same words appear in three separate atoms with different texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
        /// <summary>
        /// ADORecordSetHelper spells ADO in capitals, while AdoFactoryManager above uses Ado. The
        /// two literals are kept with their own casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempDynasetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempDynaset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OraParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OraParameters");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OracleInProcServerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OracleInProcServer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
        /// <summary>
        /// BeginTransaction, Connection, Enlist and TransactionManager are four separate bare
        /// names. Connection here is not the same atom as the dotted Connection.Close text above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
        /// <summary>
        /// TYPEMAPS is another all-upper-case keyword text, alongside SPECIALCONSTRUCTOR above and
        /// INHERITANCE and ACTIVEXTOINTRINSIC below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The text begins and contains underscores and is stored exactly as written, with its
        /// mixed casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
        /// <summary>
        /// ACTIVEXTOINTRINSIC is the last of the four all-upper-case keyword texts, after
        /// SPECIALCONSTRUCTOR, TYPEMAPS and INHERITANCE.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Last field initializer. Static initializers run in declaration order, so by the time
        /// this atom is created every atom and slot declared above already has its starting value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
