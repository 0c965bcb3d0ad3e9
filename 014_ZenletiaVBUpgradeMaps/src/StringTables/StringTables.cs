/*
 * Provides static tables of Kablok atoms for the VB upgrade maps: CommonSymbols obtains named
 * symbols from SymbolTable.getSymbol, and ComServicesData holds string atoms carrying COMSVCSLib
 * member names and System.EnterpriseServices type and member paths, plus Compound slots. All
 * values come from static field initializers, which run in declaration order before a class's
 * fields are first read, so no setup call is needed. Every Compound field starts as null and
 * nothing here assigns it, so code reading one must handle null or build and store the value
 * itself, as the library closure does with its own cached list.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.StringTables
{
	/// <summary>
	/// Each field keeps whatever SymbolAtom getSymbol returned for its text at type initialization;
	/// [Serializable] covers instance state only, and all data here is static, so no serialized
	/// instance carries these symbols.
	/// </summary>
	[Serializable()]
	public class CommonSymbols
	{
		/// <summary>
		/// Spelling is the key: "&amp;string" and ":string" are different texts passed to
		/// getSymbol, and the same holds for the &amp;dot / :dot and &amp;id / :id pairs.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandStringSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// The operator texts := and &amp;= are requested exactly as written, colon and ampersand
		/// included.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandAssignSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// The arrow characters are part of the requested text.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberNameSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDotSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftInstanceSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("left-instance");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandIdSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceNameSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("instance-name");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeywordSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
		/// <summary>
		/// From EpairSymbol to DeffIndentationSymbol the requested texts repeat those in
		/// MapSegmentSymbols; whether both classes end up holding the same atom objects depends on
		/// SymbolTable.getSymbol.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOperatorSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// "x" is the name under which the library closure binds its single argument, though that
		/// closure reads the symbol through MapSegmentSymbols rather than this field.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The text is used as spelled, asterisks included; a lookup spelled any other way requests
		/// a different symbol.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
		/// <summary>
		/// The constructor does nothing; every value is reached through the static fields.
		/// </summary>
		public CommonSymbols()
		{
		}
	}
	/// <summary>
	/// Every StringAtom field here is built with new at type initialization, so each field holds
	/// its own atom object even where texts look alike.
	/// </summary>
	[Serializable()]
	public class ComServicesData
	{
		/// <summary>
		/// StringTypeName is a bare type name, while the other type-name fields below hold full
		/// System.EnterpriseServices paths.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
		/// <summary>
		/// ObjectConstructCompound starts as null and is not assigned in this file.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ObjectConstructCompound = null;
		/// <summary>
		/// IObjectConstructString, COMSVCSLib and Construct are bare names without a namespace,
		/// unlike the .NET type paths that follow.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectConstructStringName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IObjectConstructString");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComSvcsLibraryName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("COMSVCSLib");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstructName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Construct");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ConstructorCallCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ServicedComponentCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound CreatePropertyCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyGroupCompound = null;
		/// <summary>
		/// The namespace and type name are stored together as one string rather than as separate
		/// parts.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ServicedComponentTypeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.ServicedComponent");
		/// <summary>
		/// MappedName holds the lowercase text mapped; the library closure reads a field of the
		/// same name from ComPlusMappings, which is a different class from this one.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SharedPropertyCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SharedPropertyGroupCompound = null;
		/// <summary>
		/// CreateProperty, and CreatePropertyGroup further down, are member names with no type
		/// prefix; the SharedProperty and SharedPropertyGroup type paths are kept in their own
		/// fields.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreatePropertyName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound MappedFrameCompound = null;
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedPropertyGroupTypeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedPropertyGroup");
		/// <summary>
		/// Value is a capitalized string atom, a different kind of atom from
		/// CommonSymbols.ValueSymbol, which is a lowercase symbol.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedPropertyTypeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedProperty");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SecurityContextCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound OriginalCreatorCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound DirectCreatorCompound = null;
		/// <summary>
		/// GetOriginalCreatorName and GetDirectCreatorName are bare method names, while the
		/// account-name fields next to them hold complete member-access paths through
		/// SecurityCallContext.CurrentCall.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetOriginalCreatorName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetOriginalCreatorName");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound CreatorNameCompound = null;
		/// <summary>
		/// The whole property chain is stored as one string atom, so nothing in this class splits
		/// it into type and member parts.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalCallerAccountName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.OriginalCaller.AccountName");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ReleaseModeCompound = null;
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDirectCreatorName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDirectCreatorName");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectCallerAccountName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.DirectCaller.AccountName");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecurityCallContextTypeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallContext");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound LockModeCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyLockCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyReleaseCompound = null;
		/// <summary>
		/// GetSecurityCallContext is a bare accessor name; SecurityCallContextTypeName above holds
		/// the full .NET type path.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSecurityCallContextName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSecurityCallContext");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound OriginalCallerCompound = null;
		/// <summary>
		/// ReleaseModes and LockModes are short names, while the full PropertyReleaseMode and
		/// PropertyLockMode enum type and member texts appear in their own fields.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReleaseModesName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReleaseModes");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockModesName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockModes");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound DirectCallerCompound = null;
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreatePropertyGroupName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreatePropertyGroup");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound CallContextCompound = null;
		/// <summary>
		/// Standard and Process are the two release-mode member texts given here, each carrying the
		/// full enum type path.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardReleaseModeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProcessReleaseModeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyReleaseModeTypeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyReleaseMode");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound InheritanceCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound IntrinsicCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound CallContextNameCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ExtenderCompound = null;
		/// <summary>
		/// SetGet and Method are the two lock-mode member texts given here, again with the full
		/// enum type path.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGetLockModeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodLockModeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyLockModeTypeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyLockMode");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are held as StringAtom values, a different
		/// atom type from any SymbolAtom spelled with the same letters.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyGroupManagerCompound = null;
		/// <summary>
		/// The leading underscore and the _Intrinsic suffix are part of the stored text.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedPropertyGroupManagerTypeName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		/// <summary>
		/// The library closure builds its argument list from an ActiveXToIntrinsicName field on
		/// ComPlusMappings, not from this field.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The Compound slots from here down to DefaultCompound stay null until some other code
		/// stores a list in them.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyGroupCreationCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ModeListCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ProcessModeCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound StandardModeCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ReleaseModeTypeCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SetGetModeCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound MethodModeCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound LockModeTypeCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound LockModeKindCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapsCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound IntrinsicExtenderCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXCompound = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound DefaultCompound = null;
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultStringAtom = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The constructor does nothing; every field is static and so is shared by all instances
		/// and by the whole process.
		/// </summary>
		public ComServicesData()
		{
		}
	}
}
