/*
 * Keeps a table of shared text atoms and compound slots as public static fields of one
 * serializable class that has no methods. Each StringAtom field is built once, when the type's
 * static initializers run in declaration order, and wraps a fixed string. The strings are fully
 * qualified SQL Server management type and enum member names, SQLDMO-prefixed constants, bare
 * property names and a few all-uppercase tokens. The Compound fields start as null and nothing
 * here assigns them, so their values depend entirely on code that writes to them. None of the
 * fields is readonly, so every reader sees the same objects and a reassignment made anywhere is
 * seen by all readers.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_ECPqujpo_drarovel
{
    using System;
    /// <summary>
    /// The attribute applies only to instances, and serialization covers instance fields. This
    /// class declares only static fields, so a serialized instance carries no data, and none of the
    /// atoms or compounds travels with it.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// Each initializer calls new, so every field refers to its own StringAtom object. No two
        /// fields share one object, even where their texts could compare equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// This is one of several all-uppercase tokens in the table, along with INHERITANCE,
        /// CLASSNOTSUPPORTED and TYPEMAPS. They are scattered among the type-name groups rather
        /// than kept together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This run holds bare member names with no namespace, such as RecoveryModel, SingleUser,
        /// ReadOnly, AutoShrink and AutoClose. The qualified DatabaseOptions type name comes right
        /// after it, following the pattern used throughout: a type's name is declared after the
        /// names that belong with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecoveryModel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleUser");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecursiveTriggersEnabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
        /// <summary>
        /// NoMapMember is kept as plain text inside the options run. Its meaning is not encoded
        /// here, and nothing links it to the neighbouring names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMapMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsNullByDefault");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoUpdateStatistics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoShrink");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoCreateStatistics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoClose");
        /// <summary>
        /// This is the fully qualified type name that closes the options run above. Its last
        /// segment, DatabaseOptions, appears in no other atom, so a lookup by that short name would
        /// not find a separate field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");
        /// <summary>
        /// Size, the SQLDMO_SHRINK_TYPE constant and the verb Shrink sit together here, ahead of
        /// the file-property names. The Shrink text also forms the last word of the ShrinkMethod
        /// type name further down, but the two are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SHRINK_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11069 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shrink");
        /// <summary>
        /// The file-property names come in adjacent pairs: FileName beside PhysicalName, MaxSize
        /// beside MaximumSize, and Growth beside FileGrowth. The pairing is only adjacency in
        /// declaration order, because each string is its own field and no link between them is
        /// stored.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PhysicalName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11027 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumSize");
        /// <summary>
        /// GrowthType and FileGrowthType, the last segment of the qualified names near the end, are
        /// different texts. A comparison between them by exact string would not match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrowthType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Growth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGrowth");
        /// <summary>
        /// DbFile is spelled with a lower-case b, while DBFiles a few lines down uses capitals. The
        /// casing is part of each stored text, so they are two distinct strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11005 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbFile");
        /// <summary>
        /// The file-group type names run from DataFile through FileGroupCollection. The short names
        /// DBFiles, Files and ItemById are mixed in among the qualified ones rather than kept
        /// apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBFiles");
        /// <summary>
        /// Files is also the final segment of the RestoreActionType.Files and
        /// BackupActionType.Files strings further down. It is stored here as a separate, bare atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1973 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Files");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemById");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");
        /// <summary>
        /// Column, SQLDMO, Add and Count are short tokens placed ahead of the qualified
        /// ColumnCollection name. As elsewhere, the collection's type name follows the short names
        /// near it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
        /// <summary>
        /// This run holds column property names, from DRIDefault through Nullable. Within it, the
        /// qualified DataType type name sits directly beside the bare DataType atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DRIDefault");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericPrecision");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        /// <summary>
        /// Worked example of a qualified name and its short form: this text ends in the segment
        /// DataType, and the next field holds exactly DataType. Taking everything after the last
        /// dot of this string gives the text of m778.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable");
        /// <summary>
        /// The leading underscore is part of the stored text. _VbControlExtender_Intrinsic and
        /// INHERITANCE come just before the qualified Column type name, which closes the
        /// column-related runs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m760 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Column");
        /// <summary>
        /// RestoreActionType has two member strings, Files and Database, followed by the type name
        /// itself. Worked example: z1717 equals z1707's text with ".Files" appended, and m712 is
        /// the same base with ".Database".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
        /// <summary>
        /// SQLDMOBackup_Differential comes ahead of the BackupActionType group. The group then
        /// lists its Log, Files and Database members, with the bare type name at the end.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOBackup_Differential");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
        /// <summary>
        /// SQLDMOjobStepAction_Unknown uses a lower-case j, unlike the other SQLDMO job constants.
        /// The four StepCompletionAction members follow, and the type name closes the group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOjobStepAction_Unknown");
        /// <summary>
        /// These names sit under the Agent sub-namespace, so they have one more segment than the
        /// Smo names above. For example, QuitWithSuccess is the fifth dot-separated part of the
        /// string here, but the fourth in a name such as BackupActionType.Log.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
        /// <summary>
        /// From here to the IntervalsRelative group, the names use the
        /// Microsoft.SqlServer.Replication namespace instead of Management.Smo. A string match on
        /// the namespace prefix would therefore separate these three groups from the rest.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
        /// <summary>
        /// SQLDMOFreq_Valid sits between the Weekly and Unknown members of ScheduleFrequencyType,
        /// not before or after the group. This shows that the SQLDMO constants are interleaved with
        /// the qualified names in declaration order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOFreq_Valid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m630 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
        /// <summary>
        /// ScheduleFrequencySubDay lists Valid, Unknown, Once, Minute and Hour, then its type name.
        /// Each member string equals the type-name string plus a dot and the member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m584 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m574 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
        /// <summary>
        /// ScheduleRelativeIntervals members appear in no numeric order: Valid, Unknown, Third,
        /// Second, Last, Fourth, First. The type name follows them at the end of the group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
        /// <summary>
        /// The ServerStatus members Unknown through Online come first. The three SQLDMOSvc_
        /// constants follow, and the qualified ServerStatus type name comes last, so the SQLDMO
        /// names sit inside the group's span.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Pausing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Paused");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Continuing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
        /// <summary>
        /// The job outcome constants have no qualified counterparts declared next to them. They
        /// stand as a run of their own between the ServerStatus group and CLASSNOTSUPPORTED.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_InProgress");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Succeeded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Failed");
        /// <summary>
        /// CLASSNOTSUPPORTED is stored as plain uppercase text. Nothing in this class ties it to
        /// any particular type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// This run holds SQLDMO_DType constants mixed with plain type words. Several words sit
        /// directly beside one constant: Decimal follows SQLDMO_DTypeMoney4, int follows
        /// SQLDMO_DTypeInt2, double precedes SQLDMO_DTypeFloat8 and single precedes
        /// SQLDMO_DTypeFloat4.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeVarchar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarBinary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarchar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUnknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUChar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeSQLVariant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeNText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt2");
        /// <summary>
        /// The type words keep their casing exactly as written: int, double, single and string are
        /// lowercase, while Decimal, DateTime, Boolean and Long are capitalized. Any exact text
        /// comparison against these atoms depends on that casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeImage");
        /// <summary>
        /// The stored text reads SQLDMO_DTypeDateGUID as one token. It is kept verbatim, like every
        /// other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateGUID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat8");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("single");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeChar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBinary");
        /// <summary>
        /// The words typeof and System.Type sit at the end of the data-type run, next to Long and
        /// SQLDMO_DTypeBigInt. They are stored as separate plain texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBigInt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
        /// <summary>
        /// This run holds index flag constants from SQLDMOIndex_Valid through SQLDMOIndex_DRIIndex.
        /// The IndexType group follows with its NonClusteredIndex and ClusteredIndex members, then
        /// the bare type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Valid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Unique");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedDataReorg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_PadIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_NoRecompute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_IgnoreDupKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Hypothetical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DropExist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIUniqueKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIPrimaryKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
        /// <summary>
        /// MediaTypes lists Tape, SharedFixedDisk, Floppy, FixedDisk, CDRom and All before its type
        /// name. Worked example: m194 is m188's text with ".All" appended.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
        /// <summary>
        /// SQLDMORECOVERY_Unknown comes ahead of the RecoveryModel group. The bare RecoveryModel
        /// atom near the top of the table equals the last segment of m162, the group's type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMORECOVERY_Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
        /// <summary>
        /// ShrinkMethod has four members, TruncateOnly, NoTruncate, EmptyFile and Default, followed
        /// by its type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
        /// <summary>
        /// FileGrowthType has only Percent and None declared as members here. SQLDMOGrowth_MB then
        /// sits between them and the type name, in the interleaved placement used by the other
        /// groups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOGrowth_MB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
        /// <summary>
        /// LoginType lists WindowsGroup, WindowsUser and SqlLogin, then its type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m94 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
        /// <summary>
        /// The DatabaseStatus members run from Suspect through EmergencyMode. SQLDMODBStat_All and
        /// TYPEMAPS then come before the qualified DatabaseStatus type name, which is the last atom
        /// declared.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m64 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMODBStat_All");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
        /// <summary>
        /// The compound fields come from the compounds namespace rather than the atoms namespace
        /// and start out null. No line of this class gives them a value, so they hold null until
        /// other code assigns one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1216 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11123 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1993 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1965 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m920 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m916 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m876 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m832 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m814 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1765 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1761 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m718 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m698 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m682 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1677 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m662 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1657 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m652 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1631 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m606 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1595 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m590 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1585 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1575 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m534 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1529 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1523 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m518 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1513 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m508 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;
        /// <summary>
        /// As with the atoms, the numeric suffixes of these names roughly fall from high to low
        /// while alternating between the m and z prefixes. Finding a particular field means
        /// searching by name rather than counting positions.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m482 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1465 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1447 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m432 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1417 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m402 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1391 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1385 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m380 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m368 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m350 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1301 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m296 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m286 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m220 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m210 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m190 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m164 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m90 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m80 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m70 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z165 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m60 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        /// <summary>
        /// This is the last compound slot. Like every compound above it, it is null when the type
        /// initializes, so reading it and then touching a member throws NullReferenceException
        /// unless something has assigned it first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m44 = null;
    }
}
