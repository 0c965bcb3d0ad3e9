/*
 * Holds process-wide static values for the type maps: Compound slots that start as null, and
 * string atoms naming System.EnterpriseServices types, members and enum values plus upper-case
 * keyword names. The class has no instance members, so every use goes through the class name and
 * all code in the process shares the same objects.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.SharedProperties {
    /// <summary>
    /// Serializable has no effect on these fields, because serialization stores instance state and
    /// every field here is static.
    /// </summary>
    [System.Serializable()]
    public class SharedPropertyCache {
        /// <summary>
        /// Each Chain field starts as null and is public and writable, so a reader must handle null
        /// until some code assigns it.
        /// </summary>
        public static Compound ChainAlpha = null;
        public static Compound ChainBeta = null;
        public static Compound ChainGamma = null;
        public static Compound ChainDelta = null;
        public static Compound ChainEpsilon = null;
        public static Compound ChainZeta = null;
        public static Compound ChainEta = null;
        public static Compound ChainTheta = null;
        public static Compound ChainIota = null;
        public static Compound ChainKappa = null;
        public static Compound ChainLambda = null;
        public static Compound ChainMu = null;
        public static Compound ChainNu = null;
        public static Compound ChainXi = null;
        public static Compound ChainOmicron = null;
        public static Compound ChainPi = null;
        public static Compound ChainRho = null;
        public static Compound ChainSigma = null;
        public static Compound ChainTau = null;
        public static Compound ChainUpsilon = null;
        public static Compound ChainPhi = null;
        public static Compound ChainChi = null;
        public static Compound ChainPsi = null;
        public static Compound ChainOmega = null;
        public static Compound ChainQuinary = null;
        public static Compound ChainSenary = null;
        public static Compound ChainSeptenary = null;
        public static Compound SharedGroupManagerChain = null;
        public static Compound VbControlExtenderChain = null;
        public static Compound ActiveXIntrinsicChain = null;
        /// <summary>
        /// Unlike the Compound slots, each atom is created once at type initialization, so every
        /// reader gets the same instance.
        /// </summary>
        public static StringAtom CreatePropertyAtom = new StringAtom("CreateProperty");
        public static StringAtom SharedPropertyGroupTypeName = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
        /// <summary>
        /// Value names the member read and written on a SharedProperty, and sits next to that
        /// type's name.
        /// </summary>
        public static StringAtom ValueName = new StringAtom("Value");
        public static StringAtom SharedPropertyTypeName = new StringAtom("System.EnterpriseServices.SharedProperty");
        /// <summary>
        /// Each creator-name method atom is followed by an atom holding a fully qualified
        /// SecurityCallContext.CurrentCall property path.
        /// </summary>
        public static StringAtom GetOriginalCreatorNameMethod = new StringAtom("GetOriginalCreatorName");
        public static StringAtom OriginalCallerAccountName = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.OriginalCaller.AccountName");
        public static StringAtom GetDirectCreatorNameMethod = new StringAtom("GetDirectCreatorName");
        public static StringAtom DirectCallerAccountName = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.DirectCaller.AccountName");
        public static StringAtom SecurityCallContextTypeName = new StringAtom("System.EnterpriseServices.SecurityCallContext");
        public static StringAtom GetSecurityCallContextMethod = new StringAtom("GetSecurityCallContext");
        /// <summary>
        /// ReleaseModes and LockModes are bare names; the qualified enum values and their type
        /// names follow, with Standard and Process under PropertyReleaseMode and SetGet and Method
        /// under PropertyLockMode.
        /// </summary>
        public static StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
        public static StringAtom LockModesName = new StringAtom("LockModes");
        public static StringAtom CreatePropertyGroupName = new StringAtom("CreatePropertyGroup");
        public static StringAtom StandardReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
        public static StringAtom ProcessReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
        public static StringAtom PropertyReleaseModeTypeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
        public static StringAtom SetGetLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
        public static StringAtom MethodLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
        public static StringAtom PropertyLockModeTypeName = new StringAtom("System.EnterpriseServices.PropertyLockMode");
        /// <summary>
        /// The upper-case atoms are keyword names, unlike the mixed-case .NET names above; their
        /// field names match the SharedAtoms fields used when building the group-manager call.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        public static StringAtom SharedPropertyGroupManagerName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom BlankText = new StringAtom("");
    }
}
