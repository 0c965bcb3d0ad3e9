/*
 * Declares a shared table of s-expression values: 129 Compound slots, plus 135 atoms (133 string
 * atoms and 2 integer atoms) built from fixed literals. The class has no methods. Other code uses
 * it only by reading or writing its public static fields, so the table is held once per
 * application domain and shared by every caller. The atom initializers run once, in declaration
 * order, when the type is first initialized. None of them refers to another field, so that order
 * never changes any value. The Compound slots start as null, and this class never fills them.
 */
namespace Zenletia.VBUpgrade.Maps.AdoRecordset
{
    using Zenletia.Kablok.Runtime;
    /// <summary>
    /// The attribute marks the type for runtime serialization, but serialization covers instance
    /// fields and every field here is static. A serialized instance therefore carries none of the
    /// Compound or atom values. Each process gets them again from the type's own field
    /// initializers.
    /// </summary>
    [System.Serializable()]
    public class AdoUpgradeMaps
    {
        /// <summary>
        /// Every Compound slot from here through Compound129 starts as null, and this class never
        /// assigns one. A reader that dereferences a slot before some other code has stored a
        /// Compound in it gets a NullReferenceException. The fields are neither readonly nor const,
        /// so one assignment replaces the value for every later reader in the same application
        /// domain. The class adds no locking, so reads and writes from different threads follow
        /// only the normal rules for static fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1 = null;
        /// <summary>
        /// The slots are numbered in sequence, with Compound2 directly after Compound1 and no gaps
        /// up to Compound129. Callers reach a slot by its field name at compile time, so renaming
        /// or removing a slot breaks every caller that names it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound4 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound5 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound6 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound7 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound8 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound9 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound41 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound43 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound44 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound45 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound46 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound47 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound48 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound49 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound51 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound52 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound53 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound55 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound57 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound58 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound59 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound60 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound61 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound63 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound64 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound65 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound67 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound68 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound69 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound70 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound71 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound73 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound74 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound75 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound77 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound78 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound79 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound80 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound81 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound82 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound83 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound84 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound85 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound86 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound87 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound88 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound89 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound90 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound91 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound92 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound93 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound94 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound95 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound97 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound98 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound99 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound100 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound108 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound112 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound113 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound114 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound118 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound120 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound123 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound124 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound128 = null;
        /// <summary>
        /// This is the last Compound slot, which makes 129 in all, Compound1 through Compound129.
        /// The count comes only from these declarations: there is no array or collection, so
        /// nothing can iterate over the slots. Any loop-style access has to name each field one by
        /// one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound129 = null;
        /// <summary>
        /// Each atom from here on is built once, with its exact text, during type initialization.
        /// The type has no static constructor, so the runtime may run these initializers at any
        /// point before the first access to a static field. For example, VersionAtom holds a
        /// StringAtom with the text "Version". Every reader gets that same object until some code
        /// assigns a new one to the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
        /// <summary>
        /// ExecuteNonQueryAtom and the member names around it are bare names with no owning type.
        /// The dotted forms, such as DbCommandTypeAtom just below, carry a full namespace path
        /// instead. The two forms hold different text, so changing one does not change the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
        /// <summary>
        /// The text is the full dotted type name "System.Data.Common.DbCommand", not a short member
        /// name. DbConnectionTypeAtom further down uses the same "System.Data.Common." prefix
        /// followed by "DbConnection". Both keep the exact casing of the .NET type names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
        /// <summary>
        /// The text uses a capital O in "TimeOut", which matches the two qualified helper names
        /// below. ConnectionTimeoutAtom instead uses a lowercase o in "Timeout". Atoms store their
        /// text verbatim, so a casing change produces a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
        /// <summary>
        /// This holds only the bare class name "DbConnectionHelper". SetCommandTimeOutAtom and
        /// GetCommandTimeOutAtom embed the same name inside a longer dotted path,
        /// "UpgradeHelpers.DB.DbConnectionHelper.", followed by a method name. The same class name
        /// therefore appears in two forms in this table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
        /// <summary>
        /// CommandTypeEnumAtom, with the "Enum" suffix, is declared directly before
        /// CommandTypeAtom, its bare form. LockTypeEnumAtom/LockTypeAtom and
        /// CursorLocationEnumAtom/CursorLocationAtom follow the same suffixed-then-bare order.
        /// PositionEnumAtom has no bare "Position" partner in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
        /// <summary>
        /// "ConnectionTimeout" keeps a lowercase o in "Timeout", unlike the three "TimeOut" atoms.
        /// A search for one spelling will not find the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
        /// <summary>
        /// The text has four dotted parts: "UpgradeHelpers", "DB", "DbConnectionHelper" and
        /// "SetCommandTimeOut". GetCommandTimeOutAtom on the next line differs only in its last
        /// part, Get instead of Set. All of the prefix text must stay identical for the two atoms
        /// to keep naming the same class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
        /// <summary>
        /// EnlistAtom ("Enlist") and DeEnlistAtom ("DeEnlist") are separate atoms whose texts share
        /// a suffix. Text "Enlist" is not equal to "DeEnlist", so the two atoms never stand for
        /// each other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
        /// <summary>
        /// "SPECIALCONSTRUCTOR" is written in all capitals with no separators. TypeMapsAtom,
        /// InheritanceAtom and ActiveXToIntrinsicAtom near the end of the class use the same style.
        /// That sets these words apart from the mixed-case member names around them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
        /// <summary>
        /// The text is "System.Data.Common.DbConnection", the second full System.Data.Common type
        /// name here after DbCommandTypeAtom. Both use the exact .NET namespace and type casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// The three "adCmd" atoms (adCmdUnknown, adCmdFile and adCmdUnspecified) are interleaved
        /// with three System.Data.CommandType member paths. The ad-prefixed names keep a lowercase
        /// "ad" followed by "Cmd".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
        /// <summary>
        /// The text is DataCommandTypeAtom's "System.Data.CommandType" followed by ".Text".
        /// TableDirect and StoredProcedure on the next two lines follow the same pattern:
        /// "System.Data.CommandType" plus ".TableDirect" gives exactly the text on the next line.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
        /// <summary>
        /// "System.Data.CommandType" has no member part. It is exactly the shared prefix of the
        /// three CommandType member atoms above, each of which extends it with a dot and a member
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataCommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
        /// <summary>
        /// Nine handler/args pairs follow, 18 fields in all, ending with
        /// EndOfRecordsetEventArgsAtom. Each pair shares a stem, with the handler declared first.
        /// For example, the stem "MoveComplete" plus "EventHandler" gives this atom's text, and the
        /// same stem plus "EventArgs" gives the next atom's.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
        /// <summary>
        /// These names capitalize the S in "RecordSet", but EndOfRecordsetEventHandlerAtom below
        /// writes "Recordset" with a lowercase s. The difference in case is kept verbatim in each
        /// atom's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");
        /// <summary>
        /// EndOfRecordset is the ninth and last handler/args pair. Its stem uses "Recordset" with a
        /// lowercase s, unlike the "RecordSetChange" pairs above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
        /// <summary>
        /// "StringParameterType" stands alone between the event names and the run of bare method
        /// names. It has no Enum-suffixed partner in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
        /// <summary>
        /// From OpenAtom through MoveFirstAtom, the atoms hold bare method names with no owning
        /// type or namespace. Compare PersistXmlAtom and GetRowsOptionEnumAtom, which carry the
        /// "ADODB." prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
        /// <summary>
        /// "NextRecordSet" capitalizes the S, while RecordsetAtom further down holds "Recordset"
        /// with a lowercase s. These are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
        /// <summary>
        /// CancelUpdateAtom, CancelBatchAtom and the plain CancelAtom further down are three
        /// separate atoms. "Cancel" is only a prefix of the other two texts, so none of them equals
        /// another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
        /// <summary>
        /// The four Move atoms (MoveNext, MovePrevious, MoveLast and MoveFirst) are distinct from
        /// MoveAtom, which holds plain "Move" and is declared further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
        /// <summary>
        /// The text has three dotted parts: the "ADODB" library name, the "PersistFormatEnum" enum
        /// name and the "adPersistXML" member. The first part equals AdodbAtom's full text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistXmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        /// <summary>
        /// "DOMDocument" and the next atom's "IXMLDOMDocument" differ only by the leading "IXML".
        /// Both keep "DOM" in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlDomDocumentInterfaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
        /// <summary>
        /// "LockTypeEnum" is declared directly before the bare "LockType", the same
        /// suffixed-then-bare order used for CommandType and CursorLocation.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
        /// <summary>
        /// "ADODB.GetRowsOptionEnum" is qualified with the library prefix and is declared right
        /// after the bare "GetRows" atom. Its first part matches AdodbAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
        /// <summary>
        /// This is the first of the two IntegerAtom fields, and it holds -1. ZeroAtom, which holds
        /// 0, is the other. The declared type is IntegerAtom rather than StringAtom, so code that
        /// expects a StringAtom will not compile against this field without a conversion.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
        /// <summary>
        /// ZeroAtom holds the integer 0 as an IntegerAtom, not the text "0". Apart from
        /// MinusOneAtom it is the only non-string atom in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
        /// <summary>
        /// "EOF" is written in all capitals, and so is BofAtom's "BOF" further down. Other property
        /// names such as "EditMode" use mixed case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
        /// <summary>
        /// "CursorLocationEnum" comes directly before the bare "CursorLocation", the third
        /// suffixed-then-bare pair in the class. CursorTypeAtom has no Enum-suffixed partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
        /// <summary>
        /// "match-case!" is the only text that is lowercase, hyphenated and ends in an exclamation
        /// mark. Atoms keep their text exactly as written, so any change to it, including the
        /// trailing mark, yields a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// "System.Data.DataRow" is a full .NET type name, alongside the System.Data.Common and
        /// System.Data.CommandType paths above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        /// <summary>
        /// "BOF" is in all capitals, matching EofAtom's "EOF".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
        /// <summary>
        /// MoveAtom holds plain "Move". That is a prefix of the four Move atoms and of the "Move"
        /// event stems, but it is equal to none of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
        /// <summary>
        /// "PositionEnum" has the Enum suffix, but no bare "Position" atom is declared in this
        /// class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
        /// <summary>
        /// "ADODB" on its own is exactly the first dotted part of PersistXmlAtom and
        /// GetRowsOptionEnumAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
        /// <summary>
        /// "ADORecordSetHelper" writes ADO in capitals and capitalizes the S in "RecordSet".
        /// RecordsetAtom's "Recordset" does neither.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
        /// <summary>
        /// adFlatBevelAtom and Ad3DBevelAtom form a pair. Both texts begin with a lowercase "ad",
        /// while the field names capitalize it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
        /// <summary>
        /// TypeMapsAtom, InheritanceAtom and ActiveXToIntrinsicAtom are all-capital words like
        /// SpecialConstructorAtom. NoMapAtom, which sits among them, is lowercase "nomap", and
        /// VbControlExtenderIntrinsicAtom begins with an underscore.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The text begins with an underscore and uses underscores between its parts. It is the
        /// only atom text that starts with an underscore.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// "nomap" is all lowercase and has no separator, even though its neighbours on either side
        /// are written in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
