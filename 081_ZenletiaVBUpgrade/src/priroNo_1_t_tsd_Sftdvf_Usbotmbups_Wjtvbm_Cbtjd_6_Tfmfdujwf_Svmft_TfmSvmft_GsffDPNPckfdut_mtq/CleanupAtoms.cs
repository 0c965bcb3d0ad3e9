/*
 * Gathers fixed string atoms and three compound slots as public static fields, so rule code shares
 * one instance of each rather than building new atoms. The static initializer creates them in
 * field order on first use. ComCleanupRuleFile.BuildRootFlowable reads EmptyAtom as the first
 * binding of its indentation symbol.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq {
    /// <summary>
    /// Serialization covers instance state only, and this class has none, so none of these static
    /// values go with a serialized instance.
    /// </summary>
    [System.Serializable()]
    public class CleanupAtoms {
        /// <summary>
        /// None of these fields is readonly, so reassigning one replaces it for every user in the
        /// process.
        /// </summary>
        public static StringAtom ReleaseAndCleanObjectAtom = new StringAtom("MemoryHelper.ReleaseAndCleanObject");
        public static StringAtom MemoryHelperAtom = new StringAtom("MemoryHelper");
        public static StringAtom FinalizeAtom = new StringAtom("Finalize");
        public static StringAtom FormTerminateRenamedAtom = new StringAtom("Form_Terminate_Renamed");
        public static StringAtom FormTerminateAtom = new StringAtom("Form_Terminate");
        public static StringAtom ClassTerminateRenamedAtom = new StringAtom("Class_Terminate_Renamed");
        public static StringAtom ClassTerminateAtom = new StringAtom("Class_Terminate");
        public static StringAtom ReleaseAndCleanAtom = new StringAtom("ReleaseAndCleanObject");
        public static StringAtom UpgradeHelpersMemoryHelperAtom = new StringAtom("UpgradeHelpers.Helpers.MemoryHelper");
        public static StringAtom FreeComObjLotalteFentom = new StringAtom("Free COMObj Local Var");
        public static StringAtom SubAtom = new StringAtom("sub");
        public static StringAtom FreeComObjClassVarAtom = new StringAtom("Free COMObj Class Var");
        public static StringAtom ClassAtom = new StringAtom("class");
        public static StringAtom ComObjTempAtom = new StringAtom("comObjTemp");
        public static StringAtom SymplifyFreeComObjAssignmentsAtom = new StringAtom("Symplify Free COMObj Var Assignments");
        public static StringAtom BlockAtom = new StringAtom("block");
        public static StringAtom EmptyAtom = new StringAtom("");
        /// <summary>
        /// These three start as null and are not set in this class, so any reader has to handle
        /// null.
        /// </summary>
        public static Compound PendingCompound = null;
        public static Compound SecondaryCompound = null;
        public static Compound TertiaryCompound = null;
    }
}
