using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_Kpc_drarovel {
			/// <summary>
			/// The class is marked serializable, but every member shown is static, and static
			/// fields are never part of an instance's serialized state. Serializing an instance
			/// therefore carries none of the mapping data. The names and rules live only in the
			/// type's static storage for the current application domain.
			/// </summary>
			[Serializable]
			/// <summary>
			/// The main class containing the used mappings.
			/// </summary>
			public class xxxxx {
			/// <summary>
	/// Default Constructor of the Mappings Class.
	/// </summary>
	public xxxxx()
	{
	}
		/// <summary>
		/// Every Compound slot from here on starts as null and is filled in at run time, not by
		/// this class. Code that reads a slot before that step has run gets null, so readers must
		/// either run after the filling step or check for null. The fields are public, static and
		/// writable, and no locking is shown. A later assignment from any thread replaces the value
		/// for every reader in the process, and a slot can be assigned twice with the last write
		/// winning.
		/// </summary>
		public static Compound z11869 = null;
		/// <summary>
		/// The slot names follow the same odd naming as the StringAtom fields below. Match slots to
		/// their strings by the code that assigns them, not by any numbering pattern in the names.
		/// </summary>
		public static Compound m1868 = null;
		public static Compound z11855 = null;
		public static Compound m1834 = null;
		public static Compound z11833 = null;
		public static Compound z11831 = null;
		public static Compound m1800 = null;
		public static Compound z11795 = null;
		public static Compound z11777 = null;
		public static Compound m1772 = null;
		public static Compound m1766 = null;
		public static Compound z11761 = null;
		public static Compound m1760 = null;
		public static Compound m1746 = null;
		public static Compound z11745 = null;
		public static Compound m1740 = null;
		public static Compound m1734 = null;
		public static Compound m1728 = null;
		public static Compound z11697 = null;
		public static Compound m1696 = null;
		public static Compound m1694 = null;
		public static Compound m1688 = null;
		public static Compound m1662 = null;
		public static Compound m1642 = null;
		public static Compound z11641 = null;
		public static Compound z11617 = null;
		public static Compound m1616 = null;
		public static Compound z11611 = null;
		public static Compound z11591 = null;
		public static Compound m1576 = null;
		public static Compound m1560 = null;
		public static Compound m1554 = null;
		public static Compound z11551 = null;
		public static Compound z11513 = null;
		public static Compound m1508 = null;
		public static Compound z11507 = null;
		public static Compound m1492 = null;
		public static Compound m1490 = null;
		public static Compound m1466 = null;
		public static Compound m1464 = null;
		public static Compound m1462 = null;
		public static Compound z11415 = null;
		public static Compound m1414 = null;
		public static Compound z11391 = null;
		public static Compound m1364 = null;
		public static Compound m1358 = null;
		public static Compound m1352 = null;
		public static Compound z11333 = null;
		public static Compound m1332 = null;
		public static Compound z11323 = null;
		public static Compound z11321 = null;
		public static Compound z11319 = null;
		public static Compound z11269 = null;
		public static Compound z11267 = null;
		public static Compound z11265 = null;
		public static Compound m1216 = null;
		public static Compound m1162 = null;
		public static Compound z11147 = null;
		public static Compound m1142 = null;
		public static Compound z11137 = null;
		public static Compound m1132 = null;
		public static Compound z11125 = null;
		public static Compound z11123 = null;
		public static Compound z11121 = null;
		public static Compound z11081 = null;
		public static Compound m1072 = null;
		public static Compound m1070 = null;
		public static Compound m1052 = null;
		public static Compound m1028 = null;
		public static Compound z11017 = null;
		public static Compound m1012 = null;
		/// <summary>
		/// From this point on, the z1 slot names have fewer digits than the ones above. Each name
		/// is still a distinct identifier, so adding or renaming a slot must not collide with an
		/// existing name in either group.
		/// </summary>
		public static Compound z1993 = null;
		public static Compound m992 = null;
		public static Compound m984 = null;
		public static Compound z1983 = null;
		public static Compound m978 = null;
		public static Compound m976 = null;
		public static Compound z1965 = null;
		public static Compound m964 = null;
		public static Compound m958 = null;
		public static Compound m920 = null;
		public static Compound m918 = null;
		public static Compound m916 = null;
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
		public static Compound m54 = null;
		public static Compound z147 = null;
		/// <summary>
		/// This is the last null slot. The StringAtom fields that follow get their values in the
		/// static initializers, which run once in textual order before the type is first used. Any
		/// initializer added here that reads one of the Compound slots above would see null,
		/// because nothing in this class assigns them. The StringAtoms hold the exact type, member
		/// and enum-value spellings used in the conversion, so changing one changes what text is
		/// matched or emitted. The final atom wraps an empty string, and code comparing against it
		/// should not assume it equals any other atom.
		/// </summary>
		public static Compound m44 = null;
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.JobStepCollection
					/// </summary>
					public static StringAtom z11867 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStepCollection");
					/// <summary class="StringAtom">
					/// The StringAtom: ID
					/// </summary>
					public static StringAtom z11863 = new StringAtom("ID");
					/// <summary class="StringAtom">
					/// The StringAtom: OnSuccessAction
					/// </summary>
					public static StringAtom z11859 = new StringAtom("OnSuccessAction");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_JOBSTEPACTION_TYPE
					/// </summary>
					public static StringAtom m1854 = new StringAtom("SQLDMO_JOBSTEPACTION_TYPE");
					/// <summary class="StringAtom">
					/// The StringAtom: OnFailAction
					/// </summary>
					public static StringAtom z11853 = new StringAtom("OnFailAction");
					/// <summary class="StringAtom">
					/// The StringAtom: DatabaseNameUserName
					/// </summary>
					public static StringAtom m1846 = new StringAtom("DatabaseNameUserName");
					/// <summary class="StringAtom">
					/// The StringAtom: DatabaseName
					/// </summary>
					public static StringAtom m1842 = new StringAtom("DatabaseName");
					/// <summary class="StringAtom">
					/// The StringAtom: Command
					/// </summary>
					public static StringAtom m1838 = new StringAtom("Command");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.JobStep
					/// </summary>
					public static StringAtom m1832 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStep");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.SqlEnum
					/// </summary>
					public static StringAtom m1830 = new StringAtom("Microsoft.SqlServer.SqlEnum");
					/// <summary class="StringAtom">
					/// The StringAtom: StopMonitor
					/// </summary>
					public static StringAtom z11799 = new StringAtom("StopMonitor");
					/// <summary class="StringAtom">
					/// The StringAtom: StartMonitor
					/// </summary>
					public static StringAtom m1794 = new StringAtom("StartMonitor");
					/// <summary class="StringAtom">
					/// The StringAtom: Refresh
					/// </summary>
					public static StringAtom m1776 = new StringAtom("Refresh");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_SVCSTATUS_TYPE
					/// </summary>
					public static StringAtom z11771 = new StringAtom("SQLDMO_SVCSTATUS_TYPE");
					/// <summary class="StringAtom">
					/// The StringAtom: Status
					/// </summary>
					public static StringAtom m1770 = new StringAtom("Status");
					/// <summary class="StringAtom">
					/// The StringAtom: Jobs
					/// </summary>
					public static StringAtom z11765 = new StringAtom("Jobs");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.JobServer
					/// </summary>
					public static StringAtom z11759 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobServer");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.JobScheduleCollection
					/// </summary>
					public static StringAtom m1744 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobScheduleCollection");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_FREQUENCY_TYPE
					/// </summary>
					public static StringAtom z11739 = new StringAtom("SQLDMO_FREQUENCY_TYPE");
					/// <summary class="StringAtom">
					/// The StringAtom: FrequencyType
					/// </summary>
					public static StringAtom m1738 = new StringAtom("FrequencyType");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_FREQSUB_TYPE
					/// </summary>
					public static StringAtom z11733 = new StringAtom("SQLDMO_FREQSUB_TYPE");
					/// <summary class="StringAtom">
					/// The StringAtom: FrequencySubDay
					/// </summary>
					public static StringAtom m1732 = new StringAtom("FrequencySubDay");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_FREQRELATIVE_TYPE
					/// </summary>
					public static StringAtom z11727 = new StringAtom("SQLDMO_FREQRELATIVE_TYPE");
					/// <summary class="StringAtom">
					/// The StringAtom: FrequencyRelativeInterval
					/// </summary>
					public static StringAtom m1726 = new StringAtom("FrequencyRelativeInterval");
					/// <summary class="StringAtom">
					/// The StringAtom: FrequencyRecurrenceFactor
					/// </summary>
					public static StringAtom m1722 = new StringAtom("FrequencyRecurrenceFactor");
					/// <summary class="StringAtom">
					/// The StringAtom: FrequencyInterval
					/// </summary>
					public static StringAtom m1718 = new StringAtom("FrequencyInterval");
					/// <summary class="StringAtom">
					/// The StringAtom: ActiveStartTime
					/// </summary>
					public static StringAtom m1714 = new StringAtom("ActiveStartTime");
					/// <summary class="StringAtom">
					/// The StringAtom: ActiveEndTime
					/// </summary>
					public static StringAtom m1710 = new StringAtom("ActiveEndTime");
					/// <summary class="StringAtom">
					/// The StringAtom: ActiveStartDate
					/// </summary>
					public static StringAtom m1706 = new StringAtom("ActiveStartDate");
					/// <summary class="StringAtom">
					/// The StringAtom: ActiveEndDate
					/// </summary>
					public static StringAtom z11701 = new StringAtom("ActiveEndDate");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ReplicationAgentSchedule
					/// </summary>
					public static StringAtom z11695 = new StringAtom("Microsoft.SqlServer.Replication.ReplicationAgentSchedule");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Rmo
					/// </summary>
					public static StringAtom z11693 = new StringAtom("Microsoft.SqlServer.Rmo");
					/// <summary class="StringAtom">
					/// The StringAtom: Schedule
					/// </summary>
					public static StringAtom z11687 = new StringAtom("Schedule");
					/// <summary class="StringAtom">
					/// The StringAtom: DoAlter
					/// </summary>
					public static StringAtom z11679 = new StringAtom("DoAlter");
					/// <summary class="StringAtom">
					/// The StringAtom: Alter
					/// </summary>
					public static StringAtom z11661 = new StringAtom("Alter");
					/// <summary class="StringAtom">
					/// The StringAtom: BeginAlter
					/// </summary>
					public static StringAtom m1660 = new StringAtom("BeginAlter");
					/// <summary class="StringAtom">
					/// The StringAtom: JobSchedule
					/// </summary>
					public static StringAtom z11659 = new StringAtom("JobSchedule");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.JobSchedule
					/// </summary>
					public static StringAtom m1640 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobSchedule");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.JobCollection
					/// </summary>
					public static StringAtom z11615 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobCollection");
					/// <summary class="StringAtom">
					/// The StringAtom: Drop
					/// </summary>
					public static StringAtom m1610 = new StringAtom("Drop");
					/// <summary class="StringAtom">
					/// The StringAtom: Remove
					/// </summary>
					public static StringAtom z11609 = new StringAtom("Remove");
					/// <summary class="StringAtom">
					/// The StringAtom: Stop
					/// </summary>
					public static StringAtom m1590 = new StringAtom("Stop");
					/// <summary class="StringAtom">
					/// The StringAtom: Start
					/// </summary>
					public static StringAtom z11575 = new StringAtom("Start");
					/// <summary class="StringAtom">
					/// The StringAtom: ApplyToTargetServer
					/// </summary>
					public static StringAtom z11559 = new StringAtom("ApplyToTargetServer");
					/// <summary class="StringAtom">
					/// The StringAtom: JobStep
					/// </summary>
					public static StringAtom z11553 = new StringAtom("JobStep");
					/// <summary class="StringAtom">
					/// The StringAtom: JobSteps.Add
					/// </summary>
					public static StringAtom m1550 = new StringAtom("JobSteps.Add");
					/// <summary class="StringAtom">
					/// The StringAtom: AddStepToJob
					/// </summary>
					public static StringAtom z11549 = new StringAtom("AddStepToJob");
					/// <summary class="StringAtom">
					/// The StringAtom: Job
					/// </summary>
					public static StringAtom m1544 = new StringAtom("Job");
					/// <summary class="StringAtom">
					/// The StringAtom: StartStepID
					/// </summary>
					public static StringAtom m1520 = new StringAtom("StartStepID");
					/// <summary class="StringAtom">
					/// The StringAtom: JobSteps
					/// </summary>
					public static StringAtom m1512 = new StringAtom("JobSteps");
					/// <summary class="StringAtom">
					/// The StringAtom: JobSchedules
					/// </summary>
					public static StringAtom m1504 = new StringAtom("JobSchedules");
					/// <summary class="StringAtom">
					/// The StringAtom: ToString
					/// </summary>
					public static StringAtom z11491 = new StringAtom("ToString");
					/// <summary class="StringAtom">
					/// The StringAtom: JobID
					/// </summary>
					public static StringAtom z11489 = new StringAtom("JobID");
					/// <summary class="StringAtom">
					/// The StringAtom: Category
					/// </summary>
					public static StringAtom m1472 = new StringAtom("Category");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.Job
					/// </summary>
					public static StringAtom z11461 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.Job");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.IndexCollection
					/// </summary>
					public static StringAtom z11413 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexCollection");
					/// <summary class="StringAtom">
					/// The StringAtom: Script
					/// </summary>
					public static StringAtom m1390 = new StringAtom("Script");
					/// <summary class="StringAtom">
					/// The StringAtom: RecalculateSpaceUsage
					/// </summary>
					public static StringAtom z11363 = new StringAtom("RecalculateSpaceUsage");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLObjectList
					/// </summary>
					public static StringAtom z11357 = new StringAtom("SQLObjectList");
					/// <summary class="StringAtom">
					/// The StringAtom: IndexedColumns
					/// </summary>
					public static StringAtom m1356 = new StringAtom("IndexedColumns");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_INDEX_TYPE
					/// </summary>
					public static StringAtom z11351 = new StringAtom("SQLDMO_INDEX_TYPE");
					/// <summary class="StringAtom">
					/// The StringAtom: IndexType
					/// </summary>
					public static StringAtom m1350 = new StringAtom("IndexType");
					/// <summary class="StringAtom">
					/// The StringAtom: SpaceUsed
					/// </summary>
					public static StringAtom m1346 = new StringAtom("SpaceUsed");
					/// <summary class="StringAtom">
					/// The StringAtom: FillFactor
					/// </summary>
					public static StringAtom z11337 = new StringAtom("FillFactor");
					/// <summary class="StringAtom">
					/// The StringAtom: FileGroup
					/// </summary>
					public static StringAtom z11329 = new StringAtom("FileGroup");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Index
					/// </summary>
					public static StringAtom m1318 = new StringAtom("Microsoft.SqlServer.Management.Smo.Index");
					/// <summary class="StringAtom">
					/// The StringAtom: Text
					/// </summary>
					public static StringAtom z11279 = new StringAtom("Text");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ScriptingOptions
					/// </summary>
					public static StringAtom m1264 = new StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");
					/// <summary class="StringAtom">
					/// The StringAtom: RecoveryModel
					/// </summary>
					public static StringAtom z11215 = new StringAtom("RecoveryModel");
					/// <summary class="StringAtom">
					/// The StringAtom: SingleUser
					/// </summary>
					public static StringAtom m1170 = new StringAtom("SingleUser");
					/// <summary class="StringAtom">
					/// The StringAtom: RecursiveTriggersEnabled
					/// </summary>
					public static StringAtom m1166 = new StringAtom("RecursiveTriggersEnabled");
					/// <summary class="StringAtom">
					/// The StringAtom: ReadOnly
					/// </summary>
					public static StringAtom z11161 = new StringAtom("ReadOnly");
					/// <summary class="StringAtom">
					/// The StringAtom: NoMapMember
					/// </summary>
					public static StringAtom z11157 = new StringAtom("NoMapMember");
					/// <summary class="StringAtom">
					/// The StringAtom: ColumnsNullByDefault
					/// </summary>
					public static StringAtom m1152 = new StringAtom("ColumnsNullByDefault");
					/// <summary class="StringAtom">
					/// The StringAtom: AutoUpdateStatistics
					/// </summary>
					public static StringAtom m1146 = new StringAtom("AutoUpdateStatistics");
					/// <summary class="StringAtom">
					/// The StringAtom: AutoShrink
					/// </summary>
					public static StringAtom z11141 = new StringAtom("AutoShrink");
					/// <summary class="StringAtom">
					/// The StringAtom: AutoCreateStatistics
					/// </summary>
					public static StringAtom m1136 = new StringAtom("AutoCreateStatistics");
					/// <summary class="StringAtom">
					/// The StringAtom: AutoClose
					/// </summary>
					public static StringAtom z11131 = new StringAtom("AutoClose");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseOptions
					/// </summary>
					public static StringAtom m1120 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");
					/// <summary class="StringAtom">
					/// The StringAtom: Size
					/// </summary>
					public static StringAtom m1080 = new StringAtom("Size");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_SHRINK_TYPE
					/// </summary>
					public static StringAtom z11071 = new StringAtom("SQLDMO_SHRINK_TYPE");
					/// <summary class="StringAtom">
					/// The StringAtom: Shrink
					/// </summary>
					public static StringAtom z11069 = new StringAtom("Shrink");
					/// <summary class="StringAtom">
					/// The StringAtom: FileName
					/// </summary>
					public static StringAtom z11051 = new StringAtom("FileName");
					/// <summary class="StringAtom">
					/// The StringAtom: PhysicalName
					/// </summary>
					public static StringAtom m1050 = new StringAtom("PhysicalName");
					/// <summary class="StringAtom">
					/// The StringAtom: MaxSize
					/// </summary>
					public static StringAtom z11027 = new StringAtom("MaxSize");
					/// <summary class="StringAtom">
					/// The StringAtom: MaximumSize
					/// </summary>
					public static StringAtom m1026 = new StringAtom("MaximumSize");
					/// <summary class="StringAtom">
					/// The StringAtom: GrowthType
					/// </summary>
					public static StringAtom m1016 = new StringAtom("GrowthType");
					/// <summary class="StringAtom">
					/// The StringAtom: Growth
					/// </summary>
					public static StringAtom z11011 = new StringAtom("Growth");
					/// <summary class="StringAtom">
					/// The StringAtom: FileGrowth
					/// </summary>
					public static StringAtom m1010 = new StringAtom("FileGrowth");
					/// <summary class="StringAtom">
					/// The StringAtom: DbFile
					/// </summary>
					public static StringAtom z11005 = new StringAtom("DbFile");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DataFile
					/// </summary>
					public static StringAtom z1991 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DataFileCollection
					/// </summary>
					public static StringAtom m982 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");
					/// <summary class="StringAtom">
					/// The StringAtom: DBFiles
					/// </summary>
					public static StringAtom z1977 = new StringAtom("DBFiles");
					/// <summary class="StringAtom">
					/// The StringAtom: Files
					/// </summary>
					public static StringAtom z1973 = new StringAtom("Files");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.FileGroup
					/// </summary>
					public static StringAtom z1963 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");
					/// <summary class="StringAtom">
					/// The StringAtom: ItemById
					/// </summary>
					public static StringAtom z1957 = new StringAtom("ItemById");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.FileGroupCollection
					/// </summary>
					public static StringAtom z1915 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");
					/// <summary class="StringAtom">
					/// The StringAtom: Column
					/// </summary>
					public static StringAtom z1875 = new StringAtom("Column");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO
					/// </summary>
					public static StringAtom z1873 = new StringAtom("SQLDMO");
					/// <summary class="StringAtom">
					/// The StringAtom: Add
					/// </summary>
					public static StringAtom m868 = new StringAtom("Add");
					/// <summary class="StringAtom">
					/// The StringAtom: Count
					/// </summary>
					public static StringAtom m836 = new StringAtom("Count");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ColumnCollection
					/// </summary>
					public static StringAtom m830 = new StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
					/// <summary class="StringAtom">
					/// The StringAtom: DRIDefault
					/// </summary>
					public static StringAtom z1813 = new StringAtom("DRIDefault");
					/// <summary class="StringAtom">
					/// The StringAtom: NumericScale
					/// </summary>
					public static StringAtom z1799 = new StringAtom("NumericScale");
					/// <summary class="StringAtom">
					/// The StringAtom: NumericPrecision
					/// </summary>
					public static StringAtom m794 = new StringAtom("NumericPrecision");
					/// <summary class="StringAtom">
					/// The StringAtom: Name
					/// </summary>
					public static StringAtom m790 = new StringAtom("Name");
					/// <summary class="StringAtom">
					/// The StringAtom: Length
					/// </summary>
					public static StringAtom z1785 = new StringAtom("Length");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DataType
					/// </summary>
					public static StringAtom z1779 = new StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
					/// <summary class="StringAtom">
					/// The StringAtom: DataType
					/// </summary>
					public static StringAtom m778 = new StringAtom("DataType");
					/// <summary class="StringAtom">
					/// The StringAtom: Nullable
					/// </summary>
					public static StringAtom z1773 = new StringAtom("Nullable");
					/// <summary class="StringAtom">
					/// The StringAtom: _VbControlExtender_Intrinsic
					/// </summary>
					public static StringAtom m764 = new StringAtom("_VbControlExtender_Intrinsic");
					/// <summary class="StringAtom">
					/// The StringAtom: INHERITANCE
					/// </summary>
					public static StringAtom m762 = new StringAtom("INHERITANCE");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Column
					/// </summary>
					public static StringAtom m760 = new StringAtom("Microsoft.SqlServer.Management.Smo.Column");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.RestoreActionType.Files
					/// </summary>
					public static StringAtom z1717 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.RestoreActionType.Database
					/// </summary>
					public static StringAtom m712 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.RestoreActionType
					/// </summary>
					public static StringAtom z1707 = new StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOBackup_Differential
					/// </summary>
					public static StringAtom m702 = new StringAtom("SQLDMOBackup_Differential");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.BackupActionType.Log
					/// </summary>
					public static StringAtom z1697 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.BackupActionType.Files
					/// </summary>
					public static StringAtom m692 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.BackupActionType.Database
					/// </summary>
					public static StringAtom z1687 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.BackupActionType
					/// </summary>
					public static StringAtom z1681 = new StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOjobStepAction_Unknown
					/// </summary>
					public static StringAtom m676 = new StringAtom("SQLDMOjobStepAction_Unknown");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess
					/// </summary>
					public static StringAtom z1671 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure
					/// </summary>
					public static StringAtom m666 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep
					/// </summary>
					public static StringAtom z1661 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep
					/// </summary>
					public static StringAtom m656 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction
					/// </summary>
					public static StringAtom m650 = new StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly
					/// </summary>
					public static StringAtom z1645 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOFreq_Valid
					/// </summary>
					public static StringAtom m640 = new StringAtom("SQLDMOFreq_Valid");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown
					/// </summary>
					public static StringAtom z1635 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle
					/// </summary>
					public static StringAtom m630 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime
					/// </summary>
					public static StringAtom z1625 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative
					/// </summary>
					public static StringAtom m620 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly
					/// </summary>
					public static StringAtom z1615 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily
					/// </summary>
					public static StringAtom m610 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously
					/// </summary>
					public static StringAtom z1605 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencyType
					/// </summary>
					public static StringAtom z1599 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid
					/// </summary>
					public static StringAtom m594 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown
					/// </summary>
					public static StringAtom z1589 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once
					/// </summary>
					public static StringAtom m584 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute
					/// </summary>
					public static StringAtom z1579 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour
					/// </summary>
					public static StringAtom m574 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleFrequencySubDay
					/// </summary>
					public static StringAtom m568 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid
					/// </summary>
					public static StringAtom z1563 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown
					/// </summary>
					public static StringAtom m558 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third
					/// </summary>
					public static StringAtom z1553 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second
					/// </summary>
					public static StringAtom m548 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last
					/// </summary>
					public static StringAtom z1543 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth
					/// </summary>
					public static StringAtom m538 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First
					/// </summary>
					public static StringAtom z1533 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Replication.ScheduleRelativeIntervals
					/// </summary>
					public static StringAtom z1527 = new StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown
					/// </summary>
					public static StringAtom m522 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending
					/// </summary>
					public static StringAtom z1517 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ServerStatus.Offline
					/// </summary>
					public static StringAtom m512 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending
					/// </summary>
					public static StringAtom z1507 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ServerStatus.Online
					/// </summary>
					public static StringAtom m502 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOSvc_Pausing
					/// </summary>
					public static StringAtom z1497 = new StringAtom("SQLDMOSvc_Pausing");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOSvc_Paused
					/// </summary>
					public static StringAtom m492 = new StringAtom("SQLDMOSvc_Paused");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOSvc_Continuing
					/// </summary>
					public static StringAtom z1487 = new StringAtom("SQLDMOSvc_Continuing");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ServerStatus
					/// </summary>
					public static StringAtom z1481 = new StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOJobOutcome_Unknown
					/// </summary>
					public static StringAtom m464 = new StringAtom("SQLDMOJobOutcome_Unknown");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOJobOutcome_InProgress
					/// </summary>
					public static StringAtom z1459 = new StringAtom("SQLDMOJobOutcome_InProgress");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOJobOutcome_Succeeded
					/// </summary>
					public static StringAtom z1451 = new StringAtom("SQLDMOJobOutcome_Succeeded");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOJobOutcome_Failed
					/// </summary>
					public static StringAtom m446 = new StringAtom("SQLDMOJobOutcome_Failed");
					/// <summary class="StringAtom">
					/// The StringAtom: CLASSNOTSUPPORTED
					/// </summary>
					public static StringAtom z1441 = new StringAtom("CLASSNOTSUPPORTED");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeVarchar
					/// </summary>
					public static StringAtom m436 = new StringAtom("SQLDMO_DTypeVarchar");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeUVarBinary
					/// </summary>
					public static StringAtom z1431 = new StringAtom("SQLDMO_DTypeUVarBinary");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeUVarchar
					/// </summary>
					public static StringAtom m426 = new StringAtom("SQLDMO_DTypeUVarchar");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeUnknown
					/// </summary>
					public static StringAtom z1421 = new StringAtom("SQLDMO_DTypeUnknown");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeUChar
					/// </summary>
					public static StringAtom m416 = new StringAtom("SQLDMO_DTypeUChar");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeText
					/// </summary>
					public static StringAtom z1411 = new StringAtom("SQLDMO_DTypeText");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeSQLVariant
					/// </summary>
					public static StringAtom m406 = new StringAtom("SQLDMO_DTypeSQLVariant");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeNText
					/// </summary>
					public static StringAtom z1401 = new StringAtom("SQLDMO_DTypeNText");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeMoney4
					/// </summary>
					public static StringAtom m396 = new StringAtom("SQLDMO_DTypeMoney4");
					/// <summary class="StringAtom">
					/// The StringAtom: Decimal
					/// </summary>
					public static StringAtom m390 = new StringAtom("Decimal");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeMoney
					/// </summary>
					public static StringAtom z1389 = new StringAtom("SQLDMO_DTypeMoney");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeInt4
					/// </summary>
					public static StringAtom m384 = new StringAtom("SQLDMO_DTypeInt4");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeInt2
					/// </summary>
					public static StringAtom z1379 = new StringAtom("SQLDMO_DTypeInt2");
					/// <summary class="StringAtom">
					/// The StringAtom: int
					/// </summary>
					public static StringAtom z1373 = new StringAtom("int");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeInt1
					/// </summary>
					public static StringAtom m372 = new StringAtom("SQLDMO_DTypeInt1");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeImage
					/// </summary>
					public static StringAtom z1367 = new StringAtom("SQLDMO_DTypeImage");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeDateGUID
					/// </summary>
					public static StringAtom m362 = new StringAtom("SQLDMO_DTypeDateGUID");
					/// <summary class="StringAtom">
					/// The StringAtom: double
					/// </summary>
					public static StringAtom m356 = new StringAtom("double");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeFloat8
					/// </summary>
					public static StringAtom z1355 = new StringAtom("SQLDMO_DTypeFloat8");
					/// <summary class="StringAtom">
					/// The StringAtom: single
					/// </summary>
					public static StringAtom z1349 = new StringAtom("single");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeFloat4
					/// </summary>
					public static StringAtom m348 = new StringAtom("SQLDMO_DTypeFloat4");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeDateTime4
					/// </summary>
					public static StringAtom z1343 = new StringAtom("SQLDMO_DTypeDateTime4");
					/// <summary class="StringAtom">
					/// The StringAtom: DateTime
					/// </summary>
					public static StringAtom z1337 = new StringAtom("DateTime");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeDateTime
					/// </summary>
					public static StringAtom m336 = new StringAtom("SQLDMO_DTypeDateTime");
					/// <summary class="StringAtom">
					/// The StringAtom: string
					/// </summary>
					public static StringAtom m330 = new StringAtom("string");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeChar
					/// </summary>
					public static StringAtom z1329 = new StringAtom("SQLDMO_DTypeChar");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeBit
					/// </summary>
					public static StringAtom m324 = new StringAtom("SQLDMO_DTypeBit");
					/// <summary class="StringAtom">
					/// The StringAtom: Boolean
					/// </summary>
					public static StringAtom m318 = new StringAtom("Boolean");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeBinary
					/// </summary>
					public static StringAtom z1317 = new StringAtom("SQLDMO_DTypeBinary");
					/// <summary class="StringAtom">
					/// The StringAtom: typeof
					/// </summary>
					public static StringAtom z1311 = new StringAtom("typeof");
					/// <summary class="StringAtom">
					/// The StringAtom: Long
					/// </summary>
					public static StringAtom m308 = new StringAtom("Long");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMO_DTypeBigInt
					/// </summary>
					public static StringAtom z1307 = new StringAtom("SQLDMO_DTypeBigInt");
					/// <summary class="StringAtom">
					/// The StringAtom: System.Type
					/// </summary>
					public static StringAtom m300 = new StringAtom("System.Type");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_Valid
					/// </summary>
					public static StringAtom z1295 = new StringAtom("SQLDMOIndex_Valid");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_Unique
					/// </summary>
					public static StringAtom m290 = new StringAtom("SQLDMOIndex_Unique");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_SortedDataReorg
					/// </summary>
					public static StringAtom z1285 = new StringAtom("SQLDMOIndex_SortedDataReorg");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_SortedData
					/// </summary>
					public static StringAtom m280 = new StringAtom("SQLDMOIndex_SortedData");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_PadIndex
					/// </summary>
					public static StringAtom z1275 = new StringAtom("SQLDMOIndex_PadIndex");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_NoRecompute
					/// </summary>
					public static StringAtom m270 = new StringAtom("SQLDMOIndex_NoRecompute");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_IgnoreDupKey
					/// </summary>
					public static StringAtom z1265 = new StringAtom("SQLDMOIndex_IgnoreDupKey");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_Hypothetical
					/// </summary>
					public static StringAtom m260 = new StringAtom("SQLDMOIndex_Hypothetical");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_DropExist
					/// </summary>
					public static StringAtom z1255 = new StringAtom("SQLDMOIndex_DropExist");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_DRIUniqueKey
					/// </summary>
					public static StringAtom m250 = new StringAtom("SQLDMOIndex_DRIUniqueKey");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_DRIPrimaryKey
					/// </summary>
					public static StringAtom z1245 = new StringAtom("SQLDMOIndex_DRIPrimaryKey");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOIndex_DRIIndex
					/// </summary>
					public static StringAtom m240 = new StringAtom("SQLDMOIndex_DRIIndex");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex
					/// </summary>
					public static StringAtom z1235 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex
					/// </summary>
					public static StringAtom m230 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.IndexType
					/// </summary>
					public static StringAtom m224 = new StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.MediaTypes.Tape
					/// </summary>
					public static StringAtom z1219 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk
					/// </summary>
					public static StringAtom m214 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy
					/// </summary>
					public static StringAtom z1209 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk
					/// </summary>
					public static StringAtom m204 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom
					/// </summary>
					public static StringAtom z1199 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.MediaTypes.All
					/// </summary>
					public static StringAtom m194 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.MediaTypes
					/// </summary>
					public static StringAtom m188 = new StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMORECOVERY_Unknown
					/// </summary>
					public static StringAtom z1183 = new StringAtom("SQLDMORECOVERY_Unknown");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple
					/// </summary>
					public static StringAtom m178 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.RecoveryModel.Full
					/// </summary>
					public static StringAtom z1173 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged
					/// </summary>
					public static StringAtom m168 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.RecoveryModel
					/// </summary>
					public static StringAtom m162 = new StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly
					/// </summary>
					public static StringAtom z1157 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate
					/// </summary>
					public static StringAtom m152 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile
					/// </summary>
					public static StringAtom z1147 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default
					/// </summary>
					public static StringAtom m142 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.ShrinkMethod
					/// </summary>
					public static StringAtom m136 = new StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent
					/// </summary>
					public static StringAtom z1131 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.FileGrowthType.None
					/// </summary>
					public static StringAtom m126 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMOGrowth_MB
					/// </summary>
					public static StringAtom z1121 = new StringAtom("SQLDMOGrowth_MB");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.FileGrowthType
					/// </summary>
					public static StringAtom z1115 = new StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup
					/// </summary>
					public static StringAtom m110 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser
					/// </summary>
					public static StringAtom z1105 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin
					/// </summary>
					public static StringAtom m100 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.LoginType
					/// </summary>
					public static StringAtom m94 = new StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect
					/// </summary>
					public static StringAtom z189 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby
					/// </summary>
					public static StringAtom m84 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline
					/// </summary>
					public static StringAtom z179 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal
					/// </summary>
					public static StringAtom m74 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring
					/// </summary>
					public static StringAtom z169 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible
					/// </summary>
					public static StringAtom m64 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode
					/// </summary>
					public static StringAtom z159 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
					/// <summary class="StringAtom">
					/// The StringAtom: SQLDMODBStat_All
					/// </summary>
					public static StringAtom z153 = new StringAtom("SQLDMODBStat_All");
					/// <summary class="StringAtom">
					/// The StringAtom: TYPEMAPS
					/// </summary>
					public static StringAtom z145 = new StringAtom("TYPEMAPS");
					/// <summary class="StringAtom">
					/// The StringAtom: Microsoft.SqlServer.Management.Smo.DatabaseStatus
					/// </summary>
					public static StringAtom z143 = new StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
					/// <summary class="StringAtom">
					/// The StringAtom: ACTIVEXTOINTRINSIC
					/// </summary>
					public static StringAtom m42 = new StringAtom("ACTIVEXTOINTRINSIC");
					/// <summary class="StringAtom">
					/// The StringAtom: 
					/// </summary>
					public static StringAtom m6 = new StringAtom("");
	}
}
