/*
 * Holds shared, class-level data: a set of Compound slots that begin empty, and a set of
 * StringAtom values built from fixed text when the class is first initialized. The text names
 * enumeration types and their members from the Microsoft.SqlServer.Management.Smo and
 * Microsoft.SqlServer.Replication namespaces. It also holds SQLDMO-prefixed constant names, short
 * type names such as int, double, Boolean and System.Type, and a few all-capitals words. Nothing
 * in the class reads, pairs or looks up these values; it only declares and initializes them, so
 * callers reach them through the type name, as in EnumMaps.z1717. All fields are public, static
 * and writable, so the whole process shares one copy of each and sees any reassignment.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_fovnt_drarovel {
    /// <summary>
    /// Runtime serializers that honour this attribute write instance fields only, and the class
    /// declares none. A serialized EnumMaps therefore carries none of the Compound or StringAtom
    /// values below, and deserializing one neither restores nor resets them.
    /// </summary>
    [System.Serializable()]
    public class EnumMaps {
        /// <summary>
        /// Creating an instance does not touch the static fields. Their values belong to the type
        /// and not to any object, so making a second instance does not create a second set of atoms
        /// or clear any Compound slot.
        /// </summary>
        public EnumMaps() {
        }

        #region Static Fields

        /// <summary>
        /// Every Compound field in this region starts as null, and no code in this class assigns
        /// one. A caller that reads a slot before something has stored a Compound there gets null,
        /// and calling a member on it throws NullReferenceException. Because the fields are static
        /// and not readonly, any code can store a Compound at any time, and that single value is
        /// then what every reader in the process sees.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m718 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m708 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m698 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m682 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1677 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m662 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1657 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m652 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1631 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m616 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m606 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m600 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1595 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m590 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1585 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1575 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m534 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1529 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1523 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m518 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1513 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m508 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1503 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m488 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m482 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1465 = null;

        /// <summary>
        /// m460 and m452 sit next to each other here with no z-named field between them, unlike
        /// most of this region. The order of these null declarations changes nothing at run time,
        /// because each one starts as null however the lines are arranged.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m460 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1447 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m442 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m432 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1427 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1417 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m412 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m402 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1397 = null;

        /// <summary>
        /// The Compound fields carry no initial data of their own, so all their content must be
        /// stored by code outside the initializers written here. A maintainer can add a slot by
        /// copying one of these lines, and the new slot also starts as null.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1391 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1385 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m380 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m374 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m368 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m350 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1301 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m296 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m286 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1225 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m220 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1215 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m210 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1205 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1195 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m190 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1169 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m164 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1163 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1153 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m148 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1143 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m138 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m122 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z195 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m90 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z185 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m80 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z175 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m70 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z165 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m60 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m54 = null;

        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;

        /// <summary>
        /// This field closes the Compound slots. Because these are public fields, their names are
        /// part of the class's contract. Renaming or removing one, or turning it into a property,
        /// breaks any code compiled against the old field.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m44 = null;

        #endregion

        #region Static Atoms

        /// <summary>
        /// Static field initializers like this one run once, in the order written, when the class
        /// is first initialized and before any of its static fields is first read. For example, the
        /// first read of z1717 means every atom down to m6 has already been constructed. None of
        /// these initializers reads another field, so moving a line changes only when an atom is
        /// built, never its text. This first group holds the Files and Database members of
        /// RestoreActionType; the bare type name follows in z1707.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
        /// <summary>
        /// Across the Smo and Replication text, each fully qualified type name comes after all of
        /// its member names. Here z1707 closes the RestoreActionType group that z1717 and m712
        /// open. The same ordering holds for every such group down to DatabaseStatus.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
        /// <summary>
        /// An SQLDMO-prefixed constant name sits between the RestoreActionType and BackupActionType
        /// text. The class keeps it as a plain atom and does not link it to any neighbouring field,
        /// so its position in the file sets no pairing.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOBackup_Differential");
        /// <summary>
        /// The BackupActionType group covers Log, Files and Database. z1681 then closes it with the
        /// bare type name, following the same members-then-type order as the other Smo groups.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
        /// <summary>
        /// The text is stored exactly as written, including the lower-case letter after the SQLDMO
        /// prefix. Changing the case changes the atom's text, because nothing here normalizes it.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOjobStepAction_Unknown");
        /// <summary>
        /// The StepCompletionAction group lies under the Smo.Agent namespace rather than directly
        /// under Smo. Its fully qualified text is one segment longer, and m650 closes it with the
        /// type name.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
        /// <summary>
        /// The Replication text starts here with ScheduleFrequencyType members and ends with z1599.
        /// The members are not in alphabetical order: Weekly comes first and Continuously last.
        /// m640, an SQLDMO-prefixed name, sits inside the group.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOFreq_Valid");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m630 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
        /// <summary>
        /// MonthlyRelative and Monthly are separate atoms with distinct text. They share a prefix,
        /// so a search that matches by prefix rather than whole text could hit both.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
        /// <summary>
        /// The ScheduleFrequencySubDay members run Valid, Unknown, Once, Minute and Hour, and m568
        /// closes the group with the type name.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m594 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m584 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m574 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
        /// <summary>
        /// The ScheduleRelativeIntervals group holds Valid and Unknown along with the ordinal
        /// members First through Fourth and Last. z1527 closes it.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1533 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
        /// <summary>
        /// The ServerStatus members run from Unknown to Online. Three SQLDMOSvc-prefixed names
        /// follow, and z1481, the type name, comes only after those.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
        /// <summary>
        /// These three SQLDMOSvc names lie between the ServerStatus members and the ServerStatus
        /// type name. They are independent atoms, and this class maps none of them to any member.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Pausing");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Paused");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Continuing");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
        /// <summary>
        /// The SQLDMOJobOutcome names form a group with no fully qualified type name anywhere in
        /// the class. Unlike the Smo groups, no type-name atom closes it.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m464 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Unknown");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_InProgress");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Succeeded");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Failed");
        /// <summary>
        /// An all-capitals word, not a qualified name. It is held as ordinary atom text like the
        /// rest, and this class attaches no behaviour to it.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// The SQLDMO_DType names begin here and run to z1307. Short type names such as Decimal,
        /// int, double, single, DateTime, string, Boolean and Long are mixed in among them. The
        /// class keeps each as a separate atom and records no link between neighbours.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeVarchar");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarBinary");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarchar");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUnknown");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUChar");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeText");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeSQLVariant");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeNText");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney4");
        /// <summary>
        /// The text keeps the capital D as written. Some type names in this group are lower case
        /// (int, double, single, string) and others are capitalized (Decimal, DateTime, Boolean,
        /// Long), and editing the case changes the stored text.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1389 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt4");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1379 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt2");
        /// <summary>
        /// Lower-case text, the same form in which the short type names double, single and string
        /// appear further down.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt1");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeImage");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateGUID");
        /// <summary>
        /// double and single are separate atoms next to SQLDMO_DTypeFloat8 and SQLDMO_DTypeFloat4.
        /// No code here ties a float name to either of them.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1355 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat8");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1349 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("single");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat4");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime4");
        /// <summary>
        /// Written in Pascal case as a single word, with no System namespace prefix. This differs
        /// from m300 further down, which holds the fully qualified System.Type.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeChar");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBit");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBinary");
        /// <summary>
        /// A lone keyword atom. It is not a type name, and it sits among the DType names without
        /// being joined to any of them.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBigInt");
        /// <summary>
        /// The only type name in this stretch with a namespace prefix. The text is the fully
        /// qualified System.Type, not a short keyword.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m300 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
        /// <summary>
        /// The SQLDMOIndex-prefixed names run from Valid to DRIIndex. The Smo IndexType members
        /// ClusteredIndex and NonClusteredIndex follow, and m224 closes them with the type name.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1295 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Valid");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Unique");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedDataReorg");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedData");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_PadIndex");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_NoRecompute");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_IgnoreDupKey");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Hypothetical");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DropExist");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIUniqueKey");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIPrimaryKey");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIIndex");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
        /// <summary>
        /// The MediaTypes members Tape, SharedFixedDisk, Floppy, FixedDisk, CDRom and All come
        /// first, and m188 closes the group.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
        /// <summary>
        /// An SQLDMORECOVERY-prefixed name in all capitals comes just before the RecoveryModel
        /// members Simple, Full and BulkLogged. m162 closes that group.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMORECOVERY_Unknown");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
        /// <summary>
        /// The ShrinkMethod members are TruncateOnly, NoTruncate, EmptyFile and Default, closed by
        /// m136.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
        /// <summary>
        /// The FileGrowthType members Percent and None are followed by an SQLDMOGrowth-prefixed
        /// name and then the type name in z1115. Like the other SQLDMO names, that name sits
        /// between the members and the type name.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOGrowth_MB");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
        /// <summary>
        /// The LoginType members are WindowsGroup, WindowsUser and SqlLogin, closed by m94.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m94 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
        /// <summary>
        /// The DatabaseStatus members run from Suspect to EmergencyMode. An SQLDMODBStat-prefixed
        /// name and the all-capitals TYPEMAPS word come next, and z143, the type name, follows
        /// them.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z179 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m64 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z159 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMODBStat_All");
        /// <summary>
        /// An all-capitals word placed inside the DatabaseStatus group. It is kept as plain atom
        /// text, and nothing in this class treats it differently from the names around it.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
        /// <summary>
        /// Another all-capitals word, standing after the last Smo group. The class gives it no role
        /// beyond holding its text.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// The last initializer in the class. Since static initializers run in the order written,
        /// every atom above has already been constructed by the time this one is.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

        #endregion
    }
}
