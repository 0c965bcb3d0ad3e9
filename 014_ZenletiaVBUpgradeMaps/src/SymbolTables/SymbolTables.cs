/*
 * Holds the static atoms shared by the mapping closures. SymbolConstants2 supplies symbols from
 * SymbolTable.getSymbol, which the mappers pass to lookupVariable or bind in argument frames.
 * ObjectConstructStrings supplies string atoms plus Compound slots that start null and are filled
 * by a mapper on its first call. All members are static and set once when each class is first
 * used, so every mapper reads the same atoms and a filled slot is seen by all later calls.
 * Instances carry no data, since static fields are not serialized.
 */
namespace Zenletia.VBUpgrade.Maps.SymbolTables
{
	using System;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Symbol names are fixed strings, and lookupVariable resolves by symbol, so renaming one
	/// changes which binding a mapper finds.
	/// </summary>
	[System.Serializable()]
	public class SymbolConstants2
	{
		public SymbolConstants2()
		{
		}
		/// <summary>
		/// The Construct mapper applies &amp;id to one-element lists holding a library or interface
		/// name.
		/// </summary>
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("&id");
		/// <summary>
		/// Applied to the two &amp;id results as a two-element list.
		/// </summary>
		public static SymbolAtom TypeDotSymbol = SymbolTable.getSymbol("&type-dot");
		/// <summary>
		/// Its result is itself applied, to a list holding the value of e.
		/// </summary>
		public static SymbolAtom StandardFunOptionsSymbol = SymbolTable.getSymbol("standard-fun-options");
		/// <summary>
		/// The Construct mapper's BuildArgumentFrame binds this symbol to the single call argument,
		/// and apply reads it back when building the final call.
		/// </summary>
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("e");
		/// <summary>
		/// The Construct mapper looks up only the four symbols above and segment; the remaining
		/// symbols here are created the same way.
		/// </summary>
		public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		/// <summary>
		/// Applied twice by the Construct mapper: once around the type-dot result, and once around
		/// the Construct name paired with that inner segment.
		/// </summary>
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	
	/// <summary>
	/// Fields named CachedCompoundEntry start null. A mapper checks for null, builds its Compound
	/// and stores it back, so the first caller fixes a slot's content.
	/// </summary>
	[System.Serializable()]
	public class ObjectConstructStrings
	{
		public ObjectConstructStrings()
		{
		}
		/// <summary>
		/// Filled with ("IObjectConstructString") on the Construct mapper's first call.
		/// </summary>
		public static Compound CachedCompoundEntry01 = null;
		public static StringAtom IObjectConstructStringName = new StringAtom("IObjectConstructString");
		public static StringAtom ComSvcsLibName = new StringAtom("COMSVCSLib");
		/// <summary>
		/// Filled with ("COMSVCSLib") on the Construct mapper's first call.
		/// </summary>
		public static Compound CachedCompoundEntry02 = null;
		public static StringAtom ConstructName = new StringAtom("Construct");
		/// <summary>
		/// Entries 03 to 37 are declared the same way and hold null until some caller stores a
		/// Compound.
		/// </summary>
		public static Compound CachedCompoundEntry03 = null;
		public static Compound CachedCompoundEntry04 = null;
		public static Compound CachedCompoundEntry05 = null;
		public static Compound CachedCompoundEntry06 = null;
		public static Compound CachedCompoundEntry07 = null;
		public static Compound CachedCompoundEntry08 = null;
		public static Compound CachedCompoundEntry09 = null;
		public static Compound CachedCompoundEntry10 = null;
		public static Compound CachedCompoundEntry11 = null;
		public static Compound CachedCompoundEntry12 = null;
		public static Compound CachedCompoundEntry13 = null;
		public static Compound CachedCompoundEntry14 = null;
		public static Compound CachedCompoundEntry15 = null;
		public static Compound CachedCompoundEntry16 = null;
		public static Compound CachedCompoundEntry17 = null;
		public static Compound CachedCompoundEntry18 = null;
		public static Compound CachedCompoundEntry19 = null;
		public static Compound CachedCompoundEntry20 = null;
		public static Compound CachedCompoundEntry21 = null;
		public static Compound CachedCompoundEntry22 = null;
		public static Compound CachedCompoundEntry23 = null;
		public static Compound CachedCompoundEntry24 = null;
		public static Compound CachedCompoundEntry25 = null;
		public static Compound CachedCompoundEntry26 = null;
		public static Compound CachedCompoundEntry27 = null;
		/// <summary>
		/// Atoms holding fully qualified System.EnterpriseServices names are plain strings; nothing
		/// in these classes resolves them as .NET types.
		/// </summary>
		public static StringAtom ServicedComponentTypeName = new StringAtom("System.EnterpriseServices.ServicedComponent");
		public static Compound CachedCompoundEntry28 = null;
		public static Compound CachedCompoundEntry29 = null;
		public static Compound CachedCompoundEntry30 = null;
		public static Compound CachedCompoundEntry31 = null;
		public static Compound CachedCompoundEntry32 = null;
		public static Compound CachedCompoundEntry33 = null;
		public static Compound CachedCompoundEntry34 = null;
		public static Compound CachedCompoundEntry35 = null;
		public static Compound CachedCompoundEntry36 = null;
		public static Compound CachedCompoundEntry37 = null;
		public static StringAtom MappedName = new StringAtom("mapped");
		public static StringAtom CreatePropertyName = new StringAtom("CreateProperty");
		public static StringAtom SharedPropertyGroupTypeName = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom SharedPropertyTypeName = new StringAtom("System.EnterpriseServices.SharedProperty");
		/// <summary>
		/// Method names and caller account-name paths are declared in adjacent pairs, the
		/// original-creator pair first and then the direct-creator pair.
		/// </summary>
		public static StringAtom OriginalCreatorNameMethod = new StringAtom("GetOriginalCreatorName");
		public static StringAtom OriginalCallerAccountNamePath = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.OriginalCaller.AccountName");
		public static StringAtom DirectCreatorNameMethod = new StringAtom("GetDirectCreatorName");
		public static StringAtom DirectCallerAccountNamePath = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.DirectCaller.AccountName");
		public static StringAtom SecurityCallContextTypeName = new StringAtom("System.EnterpriseServices.SecurityCallContext");
		public static StringAtom GetSecurityCallContextMethod = new StringAtom("GetSecurityCallContext");
		public static StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
		public static StringAtom LockModesName = new StringAtom("LockModes");
		public static StringAtom CreatePropertyGroupName = new StringAtom("CreatePropertyGroup");
		/// <summary>
		/// Enum member paths come before their enum type name: release modes Standard and Process,
		/// then lock modes SetGet and Method.
		/// </summary>
		public static StringAtom StandardReleaseModePath = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
		public static StringAtom ProcessReleaseModePath = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
		public static StringAtom PropertyReleaseModeTypeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
		public static StringAtom SetGetLockModePath = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
		public static StringAtom MethodLockModePath = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
		public static StringAtom PropertyLockModeTypeName = new StringAtom("System.EnterpriseServices.PropertyLockMode");
		/// <summary>
		/// Each field creates its own StringAtom during type initialization, so these keyword atoms
		/// are distinct objects from the mixed-case names.
		/// </summary>
		public static StringAtom TypeMapsKeyword = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKeyword = new StringAtom("INHERITANCE");
		public static StringAtom SharedPropertyGroupManagerTypeName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		public static StringAtom ActiveXToIntrinsicKeyword = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
