/*
 * Holds a pool of shared s-expression values as public static fields, with no methods of its own,
 * so other code reads and assigns these fields directly. Compound fields start out null and wait
 * to be assigned. StringAtom fields are each built once from a fixed string when the type's static
 * fields are initialized. Because no field is readonly, assigning a field replaces its value for
 * every later reader across the program. The strings name SQL-DMO constants, SMO and replication
 * enum types and members, some .NET type words and a few upper-case marker words, and each enum
 * type name sits next to its members.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_Dpmvnot_drarovel {
    /// <summary>
    /// The attribute covers instances only; static fields are not part of an instance's serialized
    /// state, and the class declares no instance fields, so a serialized instance carries no field
    /// data.
    /// </summary>
    [Serializable()]
    public class xxxxx {
        /// <summary>
        /// Every Compound field from here to the end of this block is declared with an explicit
        /// null and is not assigned anywhere in this class. A read before something else stores a
        /// value yields null, and calling a member on that null throws NullReferenceException, so
        /// callers must see a field assigned first. For example, reading xxxxx.m876 right after
        /// startup gives null until some code runs xxxxx.m876 = someCompound; from then on all
        /// readers get that same object.
        /// </summary>
        public static Compound m876 = null;
        public static Compound m874 = null;
        public static Compound z1869 = null;
        public static Compound z1841 = null;
        public static Compound m832 = null;
        public static Compound z1831 = null;
        public static Compound m814 = null;
        public static Compound m800 = null;
        public static Compound z1795 = null;
        public static Compound m780 = null;
        public static Compound z1767 = null;
        public static Compound z1765 = null;
        public static Compound z1761 = null;
        public static Compound m718 = null;
        public static Compound z1713 = null;
        public static Compound m708 = null;
        public static Compound z1703 = null;
        public static Compound m698 = null;
        public static Compound z1693 = null;
        public static Compound m688 = null;
        public static Compound z1683 = null;
        public static Compound m682 = null;
        public static Compound z1677 = null;
        public static Compound m672 = null;
        public static Compound z1667 = null;
        public static Compound m662 = null;
        public static Compound z1657 = null;
        public static Compound m652 = null;
        public static Compound z1651 = null;
        public static Compound m646 = null;
        /// <summary>
        /// These slots are plain shared storage: they hold no lock and raise no notification, so a
        /// value stored in one stays there until overwritten, and an overwrite is seen by the next
        /// reader without any signal.
        /// </summary>
        public static Compound z1641 = null;
        public static Compound m636 = null;
        public static Compound z1631 = null;
        public static Compound m626 = null;
        public static Compound z1621 = null;
        public static Compound m616 = null;
        public static Compound z1611 = null;
        public static Compound m606 = null;
        public static Compound z1601 = null;
        public static Compound m600 = null;
        public static Compound z1595 = null;
        public static Compound m590 = null;
        public static Compound z1585 = null;
        public static Compound m580 = null;
        public static Compound z1575 = null;
        public static Compound m570 = null;
        public static Compound z1569 = null;
        public static Compound m564 = null;
        public static Compound z1559 = null;
        public static Compound m554 = null;
        public static Compound z1549 = null;
        public static Compound m544 = null;
        public static Compound z1539 = null;
        public static Compound m534 = null;
        public static Compound z1529 = null;
        public static Compound m528 = null;
        public static Compound z1523 = null;
        public static Compound m518 = null;
        public static Compound z1513 = null;
        public static Compound m508 = null;
        public static Compound z1503 = null;
        public static Compound m498 = null;
        public static Compound z1493 = null;
        public static Compound m488 = null;
        public static Compound z1483 = null;
        public static Compound m482 = null;
        /// <summary>
        /// The Compound fields are declared one after another with no grouping by type, so a slot's
        /// position in this list says nothing about which string atom, if any, it is used with.
        /// </summary>
        public static Compound z1465 = null;
        public static Compound m460 = null;
        public static Compound m452 = null;
        public static Compound z1447 = null;
        public static Compound m442 = null;
        public static Compound z1437 = null;
        public static Compound m432 = null;
        public static Compound z1427 = null;
        public static Compound m422 = null;
        public static Compound z1417 = null;
        public static Compound m412 = null;
        public static Compound z1407 = null;
        public static Compound m402 = null;
        public static Compound z1397 = null;
        public static Compound z1391 = null;
        public static Compound z1385 = null;
        public static Compound m380 = null;
        public static Compound m374 = null;
        public static Compound m368 = null;
        public static Compound z1363 = null;
        public static Compound z1357 = null;
        public static Compound m350 = null;
        public static Compound m344 = null;
        public static Compound z1339 = null;
        public static Compound m338 = null;
        public static Compound z1331 = null;
        public static Compound z1325 = null;
        public static Compound z1319 = null;
        public static Compound m312 = null;
        public static Compound z1309 = null;
        public static Compound m302 = null;
        public static Compound z1301 = null;
        public static Compound m296 = null;
        public static Compound z1291 = null;
        public static Compound m286 = null;
        public static Compound z1281 = null;
        public static Compound m276 = null;
        public static Compound z1271 = null;
        public static Compound m266 = null;
        public static Compound z1261 = null;
        public static Compound m256 = null;
        public static Compound z1251 = null;
        public static Compound m246 = null;
        public static Compound z1241 = null;
        /// <summary>
        /// As with the fields above, the explicit null initializer matches the default a static
        /// reference field would get anyway; removing it would not change any behaviour.
        /// </summary>
        public static Compound m236 = null;
        public static Compound z1231 = null;
        public static Compound m226 = null;
        public static Compound z1225 = null;
        public static Compound m220 = null;
        public static Compound z1215 = null;
        public static Compound m210 = null;
        public static Compound z1205 = null;
        public static Compound m200 = null;
        public static Compound z1195 = null;
        public static Compound m190 = null;
        public static Compound z1189 = null;
        public static Compound m184 = null;
        public static Compound z1179 = null;
        public static Compound m174 = null;
        public static Compound z1169 = null;
        public static Compound m164 = null;
        public static Compound z1163 = null;
        public static Compound m158 = null;
        public static Compound z1153 = null;
        public static Compound m148 = null;
        public static Compound z1143 = null;
        public static Compound m138 = null;
        public static Compound z1137 = null;
        public static Compound m132 = null;
        public static Compound z1127 = null;
        public static Compound m122 = null;
        public static Compound z1117 = null;
        public static Compound m116 = null;
        public static Compound z1111 = null;
        public static Compound m106 = null;
        public static Compound z1101 = null;
        public static Compound m96 = null;
        public static Compound z195 = null;
        public static Compound m90 = null;
        public static Compound z185 = null;
        public static Compound m80 = null;
        public static Compound z175 = null;
        public static Compound m70 = null;
        public static Compound z165 = null;
        public static Compound m60 = null;
        /// <summary>
        /// Last of the Compound slots; the StringAtom fields that follow differ in that each is
        /// created with a value instead of starting empty.
        /// </summary>
        public static Compound m54 = null;
        public static Compound z147 = null;
        public static Compound m44 = null;
        /// <summary>
        /// Static field initializers run in the order written, before the first use of a static
        /// field of this class. Each one here calls the StringAtom constructor with a literal, so
        /// each field refers to one shared object built from that text. If any constructor throws,
        /// the whole type initializer fails and every later access to the class throws
        /// TypeInitializationException. This first group holds words about table columns: the
        /// collection members Add and Count, the SMO ColumnCollection and Column names, and column
        /// property names such as Nullable, DataType, Name, Length and the numeric precision and
        /// scale names.
        /// </summary>
        public static StringAtom z1875 = new StringAtom("Column");
        public static StringAtom z1873 = new StringAtom("SQLDMO");
        public static StringAtom m868 = new StringAtom("Add");
        public static StringAtom m836 = new StringAtom("Count");
        public static StringAtom m830 = new StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
        public static StringAtom z1813 = new StringAtom("DRIDefault");
        public static StringAtom z1799 = new StringAtom("NumericScale");
        public static StringAtom m794 = new StringAtom("NumericPrecision");
        public static StringAtom m790 = new StringAtom("Name");
        public static StringAtom z1785 = new StringAtom("Length");
        public static StringAtom z1779 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
        public static StringAtom m778 = new StringAtom("DataType");
        public static StringAtom z1773 = new StringAtom("Nullable");
        /// <summary>
        /// These two are plain words rather than dotted type names, so they cannot be resolved as a
        /// type or enum member; they are kept as marker text.
        /// </summary>
        public static StringAtom m764 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m762 = new StringAtom("INHERITANCE");
        public static StringAtom m760 = new StringAtom("Microsoft.SqlServer.Management.Smo.Column");
        /// <summary>
        /// Enum groups from here on list their qualified members first and the enum type's own
        /// qualified name last. Here the two RestoreActionType members come before the
        /// RestoreActionType name itself. Keep a member's text exactly equal to its type name plus
        /// a dot and the member, because the two strings are written out independently and nothing
        /// checks that they agree.
        /// </summary>
        public static StringAtom z1717 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
        public static StringAtom m712 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
        public static StringAtom z1707 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
        /// <summary>
        /// This SQL-DMO constant sits between the restore and backup groups and has no SMO
        /// qualified counterpart in the strings next to it.
        /// </summary>
        public static StringAtom m702 = new StringAtom("SQLDMOBackup_Differential");
        public static StringAtom z1697 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
        public static StringAtom m692 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
        public static StringAtom z1687 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
        public static StringAtom z1681 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
        /// <summary>
        /// The job step action constant stands alone before the StepCompletionAction group. That
        /// group lists the GotoNextStep, GotoStep, QuitWithFailure and QuitWithSuccess members and
        /// then the enum type name.
        /// </summary>
        public static StringAtom m676 = new StringAtom("SQLDMOjobStepAction_Unknown");
        public static StringAtom z1671 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
        public static StringAtom m666 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
        public static StringAtom z1661 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
        public static StringAtom m656 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
        public static StringAtom m650 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
        /// <summary>
        /// The replication schedule groups use the Microsoft.SqlServer.Replication prefix rather
        /// than Management.Smo. A SQL-DMO constant, SQLDMOFreq_Valid, is placed among the
        /// ScheduleFrequencyType members, and the type name closes the group.
        /// </summary>
        public static StringAtom z1645 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
        public static StringAtom m640 = new StringAtom("SQLDMOFreq_Valid");
        public static StringAtom z1635 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
        public static StringAtom m630 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
        public static StringAtom z1625 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
        public static StringAtom m620 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
        public static StringAtom z1615 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
        public static StringAtom m610 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
        public static StringAtom z1605 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
        public static StringAtom z1599 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
        /// <summary>
        /// The ScheduleFrequencySubDay members end with its type name. The
        /// ScheduleRelativeIntervals members then follow, also ending with their type name, the
        /// same layout as the groups above.
        /// </summary>
        public static StringAtom m594 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
        public static StringAtom z1589 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
        public static StringAtom m584 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
        public static StringAtom z1579 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
        public static StringAtom m574 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
        public static StringAtom m568 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
        public static StringAtom z1563 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
        public static StringAtom m558 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
        public static StringAtom z1553 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
        public static StringAtom m548 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
        public static StringAtom z1543 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
        public static StringAtom m538 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
        public static StringAtom z1533 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
        public static StringAtom z1527 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
        /// <summary>
        /// The ServerStatus group mixes qualified SMO members with three SQL-DMO service state
        /// constants before the ServerStatus type name closes it. Texts of the two kinds are not
        /// interchangeable, since only the dotted ones name an SMO member.
        /// </summary>
        public static StringAtom m522 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
        public static StringAtom z1517 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
        public static StringAtom m512 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
        public static StringAtom z1507 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
        public static StringAtom m502 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
        public static StringAtom z1497 = new StringAtom("SQLDMOSvc_Pausing");
        public static StringAtom m492 = new StringAtom("SQLDMOSvc_Paused");
        public static StringAtom z1487 = new StringAtom("SQLDMOSvc_Continuing");
        public static StringAtom z1481 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
        /// <summary>
        /// The job outcome constants are SQL-DMO names only, with no SMO enum type or member text
        /// among them.
        /// </summary>
        public static StringAtom m464 = new StringAtom("SQLDMOJobOutcome_Unknown");
        public static StringAtom z1459 = new StringAtom("SQLDMOJobOutcome_InProgress");
        public static StringAtom z1451 = new StringAtom("SQLDMOJobOutcome_Succeeded");
        public static StringAtom m446 = new StringAtom("SQLDMOJobOutcome_Failed");
        public static StringAtom z1441 = new StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// The data type group interleaves SQL-DMO data type constants with .NET type words. The
        /// casing is exactly as written: int, double, single and string are lower case, while
        /// DateTime, Boolean, Long and Decimal are capitalised. Any case-sensitive match against
        /// these atoms depends on that casing.
        /// </summary>
        public static StringAtom m436 = new StringAtom("SQLDMO_DTypeVarchar");
        public static StringAtom z1431 = new StringAtom("SQLDMO_DTypeUVarBinary");
        public static StringAtom m426 = new StringAtom("SQLDMO_DTypeUVarchar");
        public static StringAtom z1421 = new StringAtom("SQLDMO_DTypeUnknown");
        public static StringAtom m416 = new StringAtom("SQLDMO_DTypeUChar");
        public static StringAtom z1411 = new StringAtom("SQLDMO_DTypeText");
        public static StringAtom m406 = new StringAtom("SQLDMO_DTypeSQLVariant");
        public static StringAtom z1401 = new StringAtom("SQLDMO_DTypeNText");
        public static StringAtom m396 = new StringAtom("SQLDMO_DTypeMoney4");
        public static StringAtom m390 = new StringAtom("Decimal");
        public static StringAtom z1389 = new StringAtom("SQLDMO_DTypeMoney");
        public static StringAtom m384 = new StringAtom("SQLDMO_DTypeInt4");
        public static StringAtom z1379 = new StringAtom("SQLDMO_DTypeInt2");
        public static StringAtom z1373 = new StringAtom("int");
        public static StringAtom m372 = new StringAtom("SQLDMO_DTypeInt1");
        public static StringAtom z1367 = new StringAtom("SQLDMO_DTypeImage");
        public static StringAtom m362 = new StringAtom("SQLDMO_DTypeDateGUID");
        public static StringAtom m356 = new StringAtom("double");
        public static StringAtom z1355 = new StringAtom("SQLDMO_DTypeFloat8");
        public static StringAtom z1349 = new StringAtom("single");
        public static StringAtom m348 = new StringAtom("SQLDMO_DTypeFloat4");
        public static StringAtom z1343 = new StringAtom("SQLDMO_DTypeDateTime4");
        public static StringAtom z1337 = new StringAtom("DateTime");
        public static StringAtom m336 = new StringAtom("SQLDMO_DTypeDateTime");
        public static StringAtom m330 = new StringAtom("string");
        public static StringAtom z1329 = new StringAtom("SQLDMO_DTypeChar");
        public static StringAtom m324 = new StringAtom("SQLDMO_DTypeBit");
        public static StringAtom m318 = new StringAtom("Boolean");
        public static StringAtom z1317 = new StringAtom("SQLDMO_DTypeBinary");
        /// <summary>
        /// The typeof word and the System.Type name below are the only atoms in this block that
        /// name a language operator and a reflection type rather than a column type or an enum.
        /// </summary>
        public static StringAtom z1311 = new StringAtom("typeof");
        public static StringAtom m308 = new StringAtom("Long");
        public static StringAtom z1307 = new StringAtom("SQLDMO_DTypeBigInt");
        public static StringAtom m300 = new StringAtom("System.Type");
        /// <summary>
        /// The index option constants are SQL-DMO names. The SMO IndexType group after them holds
        /// its two members followed by the IndexType name.
        /// </summary>
        public static StringAtom z1295 = new StringAtom("SQLDMOIndex_Valid");
        public static StringAtom m290 = new StringAtom("SQLDMOIndex_Unique");
        public static StringAtom z1285 = new StringAtom("SQLDMOIndex_SortedDataReorg");
        public static StringAtom m280 = new StringAtom("SQLDMOIndex_SortedData");
        public static StringAtom z1275 = new StringAtom("SQLDMOIndex_PadIndex");
        public static StringAtom m270 = new StringAtom("SQLDMOIndex_NoRecompute");
        public static StringAtom z1265 = new StringAtom("SQLDMOIndex_IgnoreDupKey");
        public static StringAtom m260 = new StringAtom("SQLDMOIndex_Hypothetical");
        public static StringAtom z1255 = new StringAtom("SQLDMOIndex_DropExist");
        public static StringAtom m250 = new StringAtom("SQLDMOIndex_DRIUniqueKey");
        public static StringAtom z1245 = new StringAtom("SQLDMOIndex_DRIPrimaryKey");
        public static StringAtom m240 = new StringAtom("SQLDMOIndex_DRIIndex");
        public static StringAtom z1235 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
        public static StringAtom m230 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
        public static StringAtom m224 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
        /// <summary>
        /// The MediaTypes group keeps the members-then-type layout. The RecoveryModel group below
        /// it also places a SQL-DMO unknown constant ahead of its qualified members.
        /// </summary>
        public static StringAtom z1219 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
        public static StringAtom m214 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
        public static StringAtom z1209 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
        public static StringAtom m204 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
        public static StringAtom z1199 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
        public static StringAtom m194 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
        public static StringAtom m188 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
        public static StringAtom z1183 = new StringAtom("SQLDMORECOVERY_Unknown");
        public static StringAtom m178 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
        public static StringAtom z1173 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
        public static StringAtom m168 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
        public static StringAtom m162 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
        /// <summary>
        /// The ShrinkMethod members are followed by the type name. The FileGrowthType group after
        /// it includes the SQL-DMO growth constant among its members before its type name.
        /// </summary>
        public static StringAtom z1157 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
        public static StringAtom m152 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
        public static StringAtom z1147 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
        public static StringAtom m142 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
        public static StringAtom m136 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
        public static StringAtom z1131 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
        public static StringAtom m126 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
        public static StringAtom z1121 = new StringAtom("SQLDMOGrowth_MB");
        public static StringAtom z1115 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
        /// <summary>
        /// The LoginType members precede the LoginType type name, like the other SMO groups.
        /// </summary>
        public static StringAtom m110 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
        public static StringAtom z1105 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
        public static StringAtom m100 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
        public static StringAtom m94 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
        /// <summary>
        /// The DatabaseStatus members start here. A SQL-DMO constant and the TYPEMAPS marker word
        /// are placed between the last member and the DatabaseStatus type name, so that type name
        /// is not directly after its members as in the other groups.
        /// </summary>
        public static StringAtom z189 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
        public static StringAtom m84 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
        public static StringAtom z179 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
        public static StringAtom m74 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
        public static StringAtom z169 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
        public static StringAtom m64 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
        public static StringAtom z159 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
        public static StringAtom z153 = new StringAtom("SQLDMODBStat_All");
        public static StringAtom z145 = new StringAtom("TYPEMAPS");
        public static StringAtom z143 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
        /// <summary>
        /// Another upper-case marker word, written like the INHERITANCE and CLASSNOTSUPPORTED
        /// entries above rather than as a dotted name.
        /// </summary>
        public static StringAtom m42 = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This last atom is built from an empty literal. It is still a separate StringAtom object,
        /// distinct from the null that the Compound slots start with.
        /// </summary>
        public static StringAtom m6 = new StringAtom("");
    }
}
