/*
 * Holds one table of shared atom values for this map namespace. The StringAtom fields are built
 * from literal text when the type initializes, and the Compound fields start as null. The class
 * has no methods and no instance members, so all of its state is these public static fields,
 * shared by every caller in the application domain. The literals include dotted
 * Microsoft.SqlServer type and enum-member names, SQLDMO-prefixed constant names, short property
 * names and a few primitive type words, each stored exactly as spelled. Nothing here assigns the
 * Compound fields, so they read as null until some other code sets them.
 */
using System;

using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_ESJEfgbvmu_drarovel
{
/// <summary>
/// Marking the class serializable does not carry any of these values with a serialized instance.
/// Static fields are not part of serialized object state, and the class declares no instance
/// fields. Each process gets its atoms by running the static initializers instead.
/// </summary>
[Serializable]
public class xxxxx
{
/// <summary>
/// Built during type initialization, ahead of the Compound block below, because static field
/// initializers run in textual order. No initializer in this class reads another field, so moving
/// this declaration would not change any stored value.
/// </summary>
public static atoms.StringAtom z11279 = new atoms.StringAtom("Text");
/// <summary>
/// Each Compound field is initialized to null, and this class never writes it afterwards. A read
/// before any assignment returns null, and a member access on it throws NullReferenceException. The
/// field is public and not readonly, so one assignment replaces the value for every reader at once.
/// </summary>
public static compounds.Compound z11269 = null;
public static compounds.Compound z11267 = null;
public static compounds.Compound z11265 = null;
/// <summary>
/// The z1- and m-prefixed names alternate with no ordering the code depends on. Declaration order
/// only fixes the sequence of null initializers, which has no visible effect.
/// </summary>
public static compounds.Compound m1216 = null;
public static compounds.Compound m1162 = null;
public static compounds.Compound z11147 = null;
public static compounds.Compound m1142 = null;
public static compounds.Compound z11137 = null;
public static compounds.Compound m1132 = null;
public static compounds.Compound z11125 = null;
public static compounds.Compound z11123 = null;
public static compounds.Compound z11121 = null;
public static compounds.Compound z11081 = null;
public static compounds.Compound m1072 = null;
public static compounds.Compound m1070 = null;
/// <summary>
/// Like its neighbours, this field is static rather than const, so referencing code reads it at run
/// time instead of compiling in a copy of the value.
/// </summary>
public static compounds.Compound m1052 = null;
public static compounds.Compound m1028 = null;
public static compounds.Compound z11017 = null;
public static compounds.Compound m1012 = null;
public static compounds.Compound z1993 = null;
public static compounds.Compound m992 = null;
public static compounds.Compound m984 = null;
public static compounds.Compound z1983 = null;
public static compounds.Compound m978 = null;
public static compounds.Compound m976 = null;
public static compounds.Compound z1965 = null;
public static compounds.Compound m964 = null;
public static compounds.Compound m958 = null;
public static compounds.Compound m920 = null;
public static compounds.Compound m918 = null;
public static compounds.Compound m916 = null;
public static compounds.Compound m876 = null;
public static compounds.Compound m874 = null;
public static compounds.Compound z1869 = null;
public static compounds.Compound z1841 = null;
public static compounds.Compound m832 = null;
public static compounds.Compound z1831 = null;
public static compounds.Compound m814 = null;
public static compounds.Compound m800 = null;
public static compounds.Compound z1795 = null;
public static compounds.Compound m780 = null;
public static compounds.Compound z1767 = null;
public static compounds.Compound z1765 = null;
public static compounds.Compound z1761 = null;
public static compounds.Compound m718 = null;
public static compounds.Compound z1713 = null;
public static compounds.Compound m708 = null;
public static compounds.Compound z1703 = null;
public static compounds.Compound m698 = null;
public static compounds.Compound z1693 = null;
public static compounds.Compound m688 = null;
public static compounds.Compound z1683 = null;
public static compounds.Compound m682 = null;
public static compounds.Compound z1677 = null;
public static compounds.Compound m672 = null;
public static compounds.Compound z1667 = null;
public static compounds.Compound m662 = null;
public static compounds.Compound z1657 = null;
public static compounds.Compound m652 = null;
public static compounds.Compound z1651 = null;
public static compounds.Compound m646 = null;
public static compounds.Compound z1641 = null;
public static compounds.Compound m636 = null;
public static compounds.Compound z1631 = null;
public static compounds.Compound m626 = null;
public static compounds.Compound z1621 = null;
public static compounds.Compound m616 = null;
public static compounds.Compound z1611 = null;
public static compounds.Compound m606 = null;
public static compounds.Compound z1601 = null;
public static compounds.Compound m600 = null;
public static compounds.Compound z1595 = null;
public static compounds.Compound m590 = null;
public static compounds.Compound z1585 = null;
public static compounds.Compound m580 = null;
public static compounds.Compound z1575 = null;
public static compounds.Compound m570 = null;
public static compounds.Compound z1569 = null;
public static compounds.Compound m564 = null;
public static compounds.Compound z1559 = null;
public static compounds.Compound m554 = null;
public static compounds.Compound z1549 = null;
public static compounds.Compound m544 = null;
public static compounds.Compound z1539 = null;
public static compounds.Compound m534 = null;
public static compounds.Compound z1529 = null;
public static compounds.Compound m528 = null;
public static compounds.Compound z1523 = null;
public static compounds.Compound m518 = null;
public static compounds.Compound z1513 = null;
public static compounds.Compound m508 = null;
public static compounds.Compound z1503 = null;
public static compounds.Compound m498 = null;
public static compounds.Compound z1493 = null;
public static compounds.Compound m488 = null;
public static compounds.Compound z1483 = null;
public static compounds.Compound m482 = null;
public static compounds.Compound z1465 = null;
public static compounds.Compound m460 = null;
public static compounds.Compound m452 = null;
public static compounds.Compound z1447 = null;
public static compounds.Compound m442 = null;
public static compounds.Compound z1437 = null;
public static compounds.Compound m432 = null;
public static compounds.Compound z1427 = null;
public static compounds.Compound m422 = null;
public static compounds.Compound z1417 = null;
public static compounds.Compound m412 = null;
public static compounds.Compound z1407 = null;
public static compounds.Compound m402 = null;
public static compounds.Compound z1397 = null;
public static compounds.Compound z1391 = null;
public static compounds.Compound z1385 = null;
public static compounds.Compound m380 = null;
public static compounds.Compound m374 = null;
public static compounds.Compound m368 = null;
public static compounds.Compound z1363 = null;
public static compounds.Compound z1357 = null;
public static compounds.Compound m350 = null;
public static compounds.Compound m344 = null;
public static compounds.Compound z1339 = null;
public static compounds.Compound m338 = null;
public static compounds.Compound z1331 = null;
public static compounds.Compound z1325 = null;
public static compounds.Compound z1319 = null;
public static compounds.Compound m312 = null;
public static compounds.Compound z1309 = null;
public static compounds.Compound m302 = null;
public static compounds.Compound z1301 = null;
public static compounds.Compound m296 = null;
public static compounds.Compound z1291 = null;
public static compounds.Compound m286 = null;
public static compounds.Compound z1281 = null;
public static compounds.Compound m276 = null;
public static compounds.Compound z1271 = null;
public static compounds.Compound m266 = null;
public static compounds.Compound z1261 = null;
public static compounds.Compound m256 = null;
public static compounds.Compound z1251 = null;
public static compounds.Compound m246 = null;
public static compounds.Compound z1241 = null;
public static compounds.Compound m236 = null;
public static compounds.Compound z1231 = null;
public static compounds.Compound m226 = null;
public static compounds.Compound z1225 = null;
public static compounds.Compound m220 = null;
public static compounds.Compound z1215 = null;
public static compounds.Compound m210 = null;
public static compounds.Compound z1205 = null;
public static compounds.Compound m200 = null;
public static compounds.Compound z1195 = null;
public static compounds.Compound m190 = null;
public static compounds.Compound z1189 = null;
public static compounds.Compound m184 = null;
public static compounds.Compound z1179 = null;
public static compounds.Compound m174 = null;
public static compounds.Compound z1169 = null;
public static compounds.Compound m164 = null;
public static compounds.Compound z1163 = null;
public static compounds.Compound m158 = null;
public static compounds.Compound z1153 = null;
public static compounds.Compound m148 = null;
public static compounds.Compound z1143 = null;
public static compounds.Compound m138 = null;
public static compounds.Compound z1137 = null;
public static compounds.Compound m132 = null;
public static compounds.Compound z1127 = null;
public static compounds.Compound m122 = null;
public static compounds.Compound z1117 = null;
public static compounds.Compound m116 = null;
public static compounds.Compound z1111 = null;
public static compounds.Compound m106 = null;
public static compounds.Compound z1101 = null;
public static compounds.Compound m96 = null;
public static compounds.Compound z195 = null;
public static compounds.Compound m90 = null;
public static compounds.Compound z185 = null;
public static compounds.Compound m80 = null;
public static compounds.Compound z175 = null;
public static compounds.Compound m70 = null;
public static compounds.Compound z165 = null;
public static compounds.Compound m60 = null;
public static compounds.Compound m54 = null;
public static compounds.Compound z147 = null;
/// <summary>
/// This is the last Compound field. Every atom field after it is created with new, so those fields
/// are non-null right after type initialization unless something later overwrites them.
/// </summary>
public static compounds.Compound m44 = null;
/// <summary>
/// A full dotted type name is kept in a single atom rather than split into namespace and type
/// parts. The same holds for every Microsoft.SqlServer literal below. Editing the literal changes
/// the text seen by all readers without any compile error, because the field name stays the same.
/// </summary>
public static atoms.StringAtom m1264 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");
/// <summary>
/// This atom and the short names down to AutoClose hold only a bare identifier with no owning type
/// in the text. The dotted DatabaseOptions atom comes after them as a separate field, and nothing
/// links the two except their position in the source.
/// </summary>
public static atoms.StringAtom z11215 = new atoms.StringAtom("RecoveryModel");
public static atoms.StringAtom m1170 = new atoms.StringAtom("SingleUser");
public static atoms.StringAtom m1166 = new atoms.StringAtom("RecursiveTriggersEnabled");
public static atoms.StringAtom z11161 = new atoms.StringAtom("ReadOnly");
/// <summary>
/// Created the same way as the member-name atoms around it. Its text is a single identifier with no
/// dots.
/// </summary>
public static atoms.StringAtom z11157 = new atoms.StringAtom("NoMapMember");
public static atoms.StringAtom m1152 = new atoms.StringAtom("ColumnsNullByDefault");
public static atoms.StringAtom m1146 = new atoms.StringAtom("AutoUpdateStatistics");
public static atoms.StringAtom z11141 = new atoms.StringAtom("AutoShrink");
public static atoms.StringAtom m1136 = new atoms.StringAtom("AutoCreateStatistics");
public static atoms.StringAtom z11131 = new atoms.StringAtom("AutoClose");
/// <summary>
/// This type name is declared after its short member-name atoms rather than before them. Field
/// order does not affect any value, so regrouping these lines is harmless.
/// </summary>
public static atoms.StringAtom m1120 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");
public static atoms.StringAtom m1080 = new atoms.StringAtom("Size");
/// <summary>
/// This literal is spelled in capitals with underscores, unlike the mixed-case names around it. Any
/// change of case or spelling changes the text for every reader of this shared field.
/// </summary>
public static atoms.StringAtom z11071 = new atoms.StringAtom("SQLDMO_SHRINK_TYPE");
public static atoms.StringAtom z11069 = new atoms.StringAtom("Shrink");
/// <summary>
/// FileName and PhysicalName are two separate atoms with different text, as are MaxSize and
/// MaximumSize just after them. Merging either pair would leave only one of the two spellings
/// available.
/// </summary>
public static atoms.StringAtom z11051 = new atoms.StringAtom("FileName");
public static atoms.StringAtom m1050 = new atoms.StringAtom("PhysicalName");
public static atoms.StringAtom z11027 = new atoms.StringAtom("MaxSize");
public static atoms.StringAtom m1026 = new atoms.StringAtom("MaximumSize");
public static atoms.StringAtom m1016 = new atoms.StringAtom("GrowthType");
public static atoms.StringAtom z11011 = new atoms.StringAtom("Growth");
public static atoms.StringAtom m1010 = new atoms.StringAtom("FileGrowth");
/// <summary>
/// DbFile, DataFile and DataFileCollection sit next to each other but remain independent objects.
/// Only the two Microsoft.SqlServer ones carry a namespace path.
/// </summary>
public static atoms.StringAtom z11005 = new atoms.StringAtom("DbFile");
public static atoms.StringAtom z1991 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");
public static atoms.StringAtom m982 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");
/// <summary>
/// DBFiles and Files differ in both case and length, so they remain two distinct texts even though
/// both name a file collection.
/// </summary>
public static atoms.StringAtom z1977 = new atoms.StringAtom("DBFiles");
public static atoms.StringAtom z1973 = new atoms.StringAtom("Files");
public static atoms.StringAtom z1963 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");
/// <summary>
/// This is a bare member name, like Add and Count further down, with no type prefix in the stored
/// text.
/// </summary>
public static atoms.StringAtom z1957 = new atoms.StringAtom("ItemById");
public static atoms.StringAtom z1915 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");
public static atoms.StringAtom z1875 = new atoms.StringAtom("Column");
/// <summary>
/// This is the short uppercase form. It is distinct from the longer SQLDMO_-prefixed constant names
/// below, which begin with the same letters but continue with an underscore and a suffix.
/// </summary>
public static atoms.StringAtom z1873 = new atoms.StringAtom("SQLDMO");
public static atoms.StringAtom m868 = new atoms.StringAtom("Add");
public static atoms.StringAtom m836 = new atoms.StringAtom("Count");
public static atoms.StringAtom m830 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
/// <summary>
/// A single identifier with no namespace, placed between the column-related type names. Its text
/// starts with an uppercase prefix followed directly by a capitalized word.
/// </summary>
public static atoms.StringAtom z1813 = new atoms.StringAtom("DRIDefault");
public static atoms.StringAtom z1799 = new atoms.StringAtom("NumericScale");
public static atoms.StringAtom m794 = new atoms.StringAtom("NumericPrecision");
public static atoms.StringAtom m790 = new atoms.StringAtom("Name");
public static atoms.StringAtom z1785 = new atoms.StringAtom("Length");
/// <summary>
/// The word DataType occurs both inside this dotted name and as the whole text of the atom on the
/// next line. The two fields stay separate objects with different text, so a full-name value and a
/// short-name value never coincide.
/// </summary>
public static atoms.StringAtom z1779 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
public static atoms.StringAtom m778 = new atoms.StringAtom("DataType");
public static atoms.StringAtom z1773 = new atoms.StringAtom("Nullable");
/// <summary>
/// The leading underscore and the internal underscores are part of the stored text.
/// </summary>
public static atoms.StringAtom m764 = new atoms.StringAtom("_VbControlExtender_Intrinsic");
/// <summary>
/// This is one of several all-capital words stored here, along with CLASSNOTSUPPORTED, TYPEMAPS and
/// ACTIVEXTOINTRINSIC further down. Each has no separators, so its exact spelling is the only thing
/// that distinguishes it.
/// </summary>
public static atoms.StringAtom m762 = new atoms.StringAtom("INHERITANCE");
public static atoms.StringAtom m760 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Column");
/// <summary>
/// Each enum-member atom stores the owning type path plus the member name. For example, this text
/// is the RestoreActionType atom's text followed by ".Files", and the two fields are declared a few
/// lines apart.
/// </summary>
public static atoms.StringAtom z1717 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
public static atoms.StringAtom m712 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
public static atoms.StringAtom z1707 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
/// <summary>
/// This SQLDMO constant name is placed among the BackupActionType member atoms. It has no dots, so
/// unlike the dotted names beside it, it cannot be split into an owner and a member.
/// </summary>
public static atoms.StringAtom m702 = new atoms.StringAtom("SQLDMOBackup_Differential");
public static atoms.StringAtom z1697 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
public static atoms.StringAtom m692 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
public static atoms.StringAtom z1687 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
public static atoms.StringAtom z1681 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
/// <summary>
/// The StepCompletionAction names below use the deeper Microsoft.SqlServer.Management.Smo.Agent
/// path. Their text is one segment longer than the other Management.Smo enum names, and any edit
/// must keep that segment.
/// </summary>
public static atoms.StringAtom m676 = new atoms.StringAtom("SQLDMOjobStepAction_Unknown");
public static atoms.StringAtom z1671 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
public static atoms.StringAtom m666 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
public static atoms.StringAtom z1661 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
public static atoms.StringAtom m656 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
public static atoms.StringAtom m650 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
/// <summary>
/// These schedule names use the Microsoft.SqlServer.Replication namespace, not Management.Smo. Two
/// atoms can therefore end in the same member name, such as Unknown, and still hold different text.
/// </summary>
public static atoms.StringAtom z1645 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
/// <summary>
/// A SQLDMO constant declared among the ScheduleFrequencyType members. It keeps its own
/// underscore-separated spelling.
/// </summary>
public static atoms.StringAtom m640 = new atoms.StringAtom("SQLDMOFreq_Valid");
public static atoms.StringAtom z1635 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
public static atoms.StringAtom m630 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
public static atoms.StringAtom z1625 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
public static atoms.StringAtom m620 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
public static atoms.StringAtom z1615 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
public static atoms.StringAtom m610 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
public static atoms.StringAtom z1605 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
/// <summary>
/// The bare enum type name for the frequency group is declared after its members. Its text is a
/// prefix of each member's text up to the final dot.
/// </summary>
public static atoms.StringAtom z1599 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
/// <summary>
/// The SubDay group follows the same layout: member atoms first, then the type-name atom. Here the
/// members come before the bare type name, which is stored separately.
/// </summary>
public static atoms.StringAtom m594 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
public static atoms.StringAtom z1589 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
public static atoms.StringAtom m584 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
public static atoms.StringAtom z1579 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
public static atoms.StringAtom m574 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
public static atoms.StringAtom m568 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
/// <summary>
/// The ScheduleRelativeIntervals members include both ordinal words (First through Fourth, and
/// Last) and the Valid and Unknown entries. Each is its own full dotted string.
/// </summary>
public static atoms.StringAtom z1563 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
public static atoms.StringAtom m558 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
public static atoms.StringAtom z1553 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
public static atoms.StringAtom m548 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
public static atoms.StringAtom z1543 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
public static atoms.StringAtom m538 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
public static atoms.StringAtom z1533 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
public static atoms.StringAtom z1527 = new atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
/// <summary>
/// The ServerStatus members here are stored in full. The SQLDMOSvc_ atoms that follow sit between
/// these members and the bare ServerStatus type name.
/// </summary>
public static atoms.StringAtom m522 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
public static atoms.StringAtom z1517 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
public static atoms.StringAtom m512 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
public static atoms.StringAtom z1507 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
public static atoms.StringAtom m502 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
/// <summary>
/// These service-state constants keep the SQLDMOSvc_ prefix and the capitalized state word as
/// written.
/// </summary>
public static atoms.StringAtom z1497 = new atoms.StringAtom("SQLDMOSvc_Pausing");
public static atoms.StringAtom m492 = new atoms.StringAtom("SQLDMOSvc_Paused");
public static atoms.StringAtom z1487 = new atoms.StringAtom("SQLDMOSvc_Continuing");
public static atoms.StringAtom z1481 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
/// <summary>
/// The job-outcome constants form a group of their own, each with the SQLDMOJobOutcome_ prefix.
/// This group contains no dotted type-name atom.
/// </summary>
public static atoms.StringAtom m464 = new atoms.StringAtom("SQLDMOJobOutcome_Unknown");
public static atoms.StringAtom z1459 = new atoms.StringAtom("SQLDMOJobOutcome_InProgress");
public static atoms.StringAtom z1451 = new atoms.StringAtom("SQLDMOJobOutcome_Succeeded");
public static atoms.StringAtom m446 = new atoms.StringAtom("SQLDMOJobOutcome_Failed");
/// <summary>
/// All-capital text with no underscores. Like the other bare words, it is matched only by its exact
/// characters.
/// </summary>
public static atoms.StringAtom z1441 = new atoms.StringAtom("CLASSNOTSUPPORTED");
/// <summary>
/// The SQLDMO_DType constants are interleaved with short type words such as Decimal, int, double,
/// single, string, Boolean, DateTime and Long. Each of those words is stored in exactly the case
/// written.
/// </summary>
public static atoms.StringAtom m436 = new atoms.StringAtom("SQLDMO_DTypeVarchar");
public static atoms.StringAtom z1431 = new atoms.StringAtom("SQLDMO_DTypeUVarBinary");
public static atoms.StringAtom m426 = new atoms.StringAtom("SQLDMO_DTypeUVarchar");
public static atoms.StringAtom z1421 = new atoms.StringAtom("SQLDMO_DTypeUnknown");
public static atoms.StringAtom m416 = new atoms.StringAtom("SQLDMO_DTypeUChar");
public static atoms.StringAtom z1411 = new atoms.StringAtom("SQLDMO_DTypeText");
public static atoms.StringAtom m406 = new atoms.StringAtom("SQLDMO_DTypeSQLVariant");
public static atoms.StringAtom z1401 = new atoms.StringAtom("SQLDMO_DTypeNText");
public static atoms.StringAtom m396 = new atoms.StringAtom("SQLDMO_DTypeMoney4");
/// <summary>
/// Stored capitalized. Other type words here are lowercase, such as int and double, so the casing
/// of each literal is part of its value.
/// </summary>
public static atoms.StringAtom m390 = new atoms.StringAtom("Decimal");
public static atoms.StringAtom z1389 = new atoms.StringAtom("SQLDMO_DTypeMoney");
public static atoms.StringAtom m384 = new atoms.StringAtom("SQLDMO_DTypeInt4");
public static atoms.StringAtom z1379 = new atoms.StringAtom("SQLDMO_DTypeInt2");
/// <summary>
/// Stored in lowercase. A change of case would produce different text for every reader of this
/// field.
/// </summary>
public static atoms.StringAtom z1373 = new atoms.StringAtom("int");
public static atoms.StringAtom m372 = new atoms.StringAtom("SQLDMO_DTypeInt1");
public static atoms.StringAtom z1367 = new atoms.StringAtom("SQLDMO_DTypeImage");
/// <summary>
/// Despite the mixed words in the constant name, the literal is kept verbatim with no splitting at
/// capitals.
/// </summary>
public static atoms.StringAtom m362 = new atoms.StringAtom("SQLDMO_DTypeDateGUID");
public static atoms.StringAtom m356 = new atoms.StringAtom("double");
public static atoms.StringAtom z1355 = new atoms.StringAtom("SQLDMO_DTypeFloat8");
/// <summary>
/// The lowercase single and double atoms are separate from the Float4 and Float8 constant atoms
/// nearby. No field here links a constant to a type word.
/// </summary>
public static atoms.StringAtom z1349 = new atoms.StringAtom("single");
public static atoms.StringAtom m348 = new atoms.StringAtom("SQLDMO_DTypeFloat4");
public static atoms.StringAtom z1343 = new atoms.StringAtom("SQLDMO_DTypeDateTime4");
public static atoms.StringAtom z1337 = new atoms.StringAtom("DateTime");
public static atoms.StringAtom m336 = new atoms.StringAtom("SQLDMO_DTypeDateTime");
public static atoms.StringAtom m330 = new atoms.StringAtom("string");
public static atoms.StringAtom z1329 = new atoms.StringAtom("SQLDMO_DTypeChar");
public static atoms.StringAtom m324 = new atoms.StringAtom("SQLDMO_DTypeBit");
/// <summary>
/// Stored capitalized. The lowercase type words in this group show that casing differs from one
/// atom to the next.
/// </summary>
public static atoms.StringAtom m318 = new atoms.StringAtom("Boolean");
public static atoms.StringAtom z1317 = new atoms.StringAtom("SQLDMO_DTypeBinary");
/// <summary>
/// A lowercase keyword-like word stored as plain text, next to the System.Type full name. Neither
/// atom is evaluated; each is just the characters shown.
/// </summary>
public static atoms.StringAtom z1311 = new atoms.StringAtom("typeof");
public static atoms.StringAtom m308 = new atoms.StringAtom("Long");
public static atoms.StringAtom z1307 = new atoms.StringAtom("SQLDMO_DTypeBigInt");
/// <summary>
/// This is the only atom here under the System namespace. Like the others, it is stored as one
/// undivided dotted string.
/// </summary>
public static atoms.StringAtom m300 = new atoms.StringAtom("System.Type");
/// <summary>
/// The SQLDMOIndex_ constants run from Valid down to DRIIndex and are followed by the IndexType
/// member names. Each keeps its underscore-separated form.
/// </summary>
public static atoms.StringAtom z1295 = new atoms.StringAtom("SQLDMOIndex_Valid");
public static atoms.StringAtom m290 = new atoms.StringAtom("SQLDMOIndex_Unique");
public static atoms.StringAtom z1285 = new atoms.StringAtom("SQLDMOIndex_SortedDataReorg");
public static atoms.StringAtom m280 = new atoms.StringAtom("SQLDMOIndex_SortedData");
public static atoms.StringAtom z1275 = new atoms.StringAtom("SQLDMOIndex_PadIndex");
public static atoms.StringAtom m270 = new atoms.StringAtom("SQLDMOIndex_NoRecompute");
public static atoms.StringAtom z1265 = new atoms.StringAtom("SQLDMOIndex_IgnoreDupKey");
public static atoms.StringAtom m260 = new atoms.StringAtom("SQLDMOIndex_Hypothetical");
public static atoms.StringAtom z1255 = new atoms.StringAtom("SQLDMOIndex_DropExist");
public static atoms.StringAtom m250 = new atoms.StringAtom("SQLDMOIndex_DRIUniqueKey");
public static atoms.StringAtom z1245 = new atoms.StringAtom("SQLDMOIndex_DRIPrimaryKey");
public static atoms.StringAtom m240 = new atoms.StringAtom("SQLDMOIndex_DRIIndex");
/// <summary>
/// The IndexType group has two members, NonClusteredIndex and ClusteredIndex, each in full, plus
/// the bare type-name atom.
/// </summary>
public static atoms.StringAtom z1235 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
public static atoms.StringAtom m230 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
public static atoms.StringAtom m224 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
/// <summary>
/// The MediaTypes members, from Tape through All, each hold the full type path. The bare MediaTypes
/// name comes after them.
/// </summary>
public static atoms.StringAtom z1219 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
public static atoms.StringAtom m214 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
public static atoms.StringAtom z1209 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
public static atoms.StringAtom m204 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
public static atoms.StringAtom z1199 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
public static atoms.StringAtom m194 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
public static atoms.StringAtom m188 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
/// <summary>
/// This SQLDMORECOVERY_ constant uses an all-capital prefix, unlike the mixed-case prefixes of the
/// other SQLDMO constants.
/// </summary>
public static atoms.StringAtom z1183 = new atoms.StringAtom("SQLDMORECOVERY_Unknown");
public static atoms.StringAtom m178 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
public static atoms.StringAtom z1173 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
public static atoms.StringAtom m168 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
public static atoms.StringAtom m162 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
/// <summary>
/// The ShrinkMethod group repeats the layout of member names followed by the type name. It is
/// separate from the SQLDMO_SHRINK_TYPE atom declared earlier.
/// </summary>
public static atoms.StringAtom z1157 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
public static atoms.StringAtom m152 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
public static atoms.StringAtom z1147 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
public static atoms.StringAtom m142 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
public static atoms.StringAtom m136 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
/// <summary>
/// Of the FileGrowthType members, only Percent and None appear as dotted strings. The
/// SQLDMOGrowth_MB constant sits between them and the type name.
/// </summary>
public static atoms.StringAtom z1131 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
public static atoms.StringAtom m126 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
public static atoms.StringAtom z1121 = new atoms.StringAtom("SQLDMOGrowth_MB");
public static atoms.StringAtom z1115 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
/// <summary>
/// Each LoginType member keeps the full path, so WindowsGroup and WindowsUser differ only after the
/// final dot.
/// </summary>
public static atoms.StringAtom m110 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
public static atoms.StringAtom z1105 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
public static atoms.StringAtom m100 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
public static atoms.StringAtom m94 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
/// <summary>
/// The DatabaseStatus members run from Suspect to EmergencyMode. The bare DatabaseStatus atom comes
/// last, after the SQLDMODBStat_All and TYPEMAPS atoms.
/// </summary>
public static atoms.StringAtom z189 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
public static atoms.StringAtom m84 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
public static atoms.StringAtom z179 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
public static atoms.StringAtom m74 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
public static atoms.StringAtom z169 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
public static atoms.StringAtom m64 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
public static atoms.StringAtom z159 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
/// <summary>
/// Another SQLDMO constant placed among dotted enum names. Its own prefix differs from every other
/// SQLDMO group here.
/// </summary>
public static atoms.StringAtom z153 = new atoms.StringAtom("SQLDMODBStat_All");
/// <summary>
/// An all-capital word stored verbatim. It is declared among the DatabaseStatus atoms but has no
/// dot or namespace.
/// </summary>
public static atoms.StringAtom z145 = new atoms.StringAtom("TYPEMAPS");
public static atoms.StringAtom z143 = new atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
/// <summary>
/// The final all-capital word, stored exactly as spelled. Like every atom field, it is created once
/// per application domain.
/// </summary>
public static atoms.StringAtom m42 = new atoms.StringAtom("ACTIVEXTOINTRINSIC");
/// <summary>
/// Built from a zero-length literal. The field still refers to a constructed object, so it is
/// non-null after type initialization even though its text has no characters.
/// </summary>
public static atoms.StringAtom m6 = new atoms.StringAtom("");
}
}
