/*
 * Holds shared, statically initialised s-expression atoms that spell out System.EnterpriseServices
 * type, member and enum names, along with mapping keywords and empty slots for cached argument
 * compounds. Everything is static, so each atom is built once when the class is first touched and
 * the same instance is handed to every caller. The Compound slots start as null and nothing in
 * this class assigns them, so any reader must check for null and fill a slot before reusing it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.ComPlusSecurityMappings
{
	[System.Serializable()]
	public class ComPlusMappings
	{
		/// <summary>
		/// Each of these Compound slots is public, static and writable by any code, so it is shared
		/// process-wide; none is set here, so reading one before some caller stores a value yields
		/// null.
		/// </summary>
		public static Compound CachedArgsMike = null;
		public static Compound CachedArgsNovember = null;
		public static Compound CachedArgsOscar = null;
		public static Compound CachedArgsPapa = null;
		public static Compound CachedArgsQuebec = null;
		public static Compound CachedArgsRomeo = null;
		public static Compound CachedArgsSierra = null;
		public static Compound CachedArgsTango = null;
		public static Compound CachedArgsUniform = null;
		public static Compound CachedArgsVictor = null;
		public static Compound CachedArgsWhiskey = null;
		public static Compound CachedArgsXray = null;
		public static Compound CachedArgsYankee = null;
		public static Compound CachedArgsZulu = null;
		public static Compound CachedArgsAmber = null;
		public static Compound CachedArgsBirch = null;
		public static Compound CachedArgsCedar = null;
		public static Compound CachedArgsDune = null;
		public static Compound CachedArgsElm = null;
		public static Compound CachedArgsFern = null;
		public static Compound CachedArgsGrove = null;
		public static Compound CachedArgsHeath = null;
		public static Compound CachedArgsIris = null;
		public static Compound CachedArgsJuniper = null;
		public static Compound CachedArgsKelp = null;
		public static Compound CachedArgsLarch = null;
		public static Compound CachedArgsMoss = null;
		public static Compound CachedArgsNettle = null;
		public static Compound CachedArgsOak = null;
		public static Compound CachedArgsPine = null;
		public static Compound CachedArgsReed = null;
		/// <summary>
		/// The atoms below are created eagerly by field initialisers, in declaration order, before
		/// the class is first used. The fields are not readonly, so a caller that replaces one
		/// changes it for every other user.
		/// </summary>
		public static StringAtom MappedName = new StringAtom("mapped");
		public static StringAtom CreatePropertyName = new StringAtom("CreateProperty");
		public static StringAtom SharedPropertyGroupName = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom SharedPropertyName = new StringAtom("System.EnterpriseServices.SharedProperty");
		/// <summary>
		/// Name atoms and qualified-expression atoms sit in adjacent pairs, as here for the
		/// original creator and caller. The class keeps no link between the two, so a caller must
		/// pick both itself.
		/// </summary>
		public static StringAtom GetOriginalCreatorNameText = new StringAtom("GetOriginalCreatorName");
		public static StringAtom OriginalCallerAccountNameText = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.OriginalCaller.AccountName");
		public static StringAtom GetDirectCreatorNameText = new StringAtom("GetDirectCreatorName");
		public static StringAtom DirectCallerAccountNameText = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.DirectCaller.AccountName");
		public static StringAtom SecurityCallContextName = new StringAtom("System.EnterpriseServices.SecurityCallContext");
		public static StringAtom GetSecurityCallContextName = new StringAtom("GetSecurityCallContext");
		/// <summary>
		/// ReleaseModesName and LockModesName stand apart from the enum atoms further down, which
		/// give PropertyReleaseMode (Standard, Process) and PropertyLockMode (SetGet, Method) as
		/// both type names and fully qualified members.
		/// </summary>
		public static StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
		public static StringAtom LockModesName = new StringAtom("LockModes");
		public static StringAtom CreatePropertyGroupName = new StringAtom("CreatePropertyGroup");
		public static StringAtom PropertyReleaseModeStandardName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
		public static StringAtom PropertyReleaseModeProcessName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
		public static StringAtom PropertyReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
		public static StringAtom PropertyLockModeSetGetName = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
		public static StringAtom PropertyLockModeMethodName = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
		public static StringAtom PropertyLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode");
		/// <summary>
		/// Uppercase keyword atoms such as TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are stored
		/// exactly as written, and no case change is made to them in this class.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom SharedPropertyGroupManagerName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom BlankText = new StringAtom("");
	}
}
