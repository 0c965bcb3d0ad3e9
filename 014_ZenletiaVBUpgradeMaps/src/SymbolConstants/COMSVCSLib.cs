/*
 * Gathers prebuilt atoms that other code can share, in two static holder classes: symbol atoms
 * fetched by name from SymbolTable, string atoms wrapping fixed text, and a set of Compound slots
 * that start empty. Static field initializers build every value when its class is first
 * initialized, so callers read ready-made atoms instead of building them at each use. Neither
 * class calls the other; they only hold shared state.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.SymbolConstants
{
	#region Classes
	/// <summary>
	/// Every field is static, so serializing an instance of this class writes none of these
	/// symbols; they belong to the type, not to any object.
	/// </summary>
	[System.Serializable()]
	public class SymbolNames
	{
		/// <summary>
		/// Each field asks SymbolTable once, during type initialization, for the atom named by its
		/// string. The prefixes &amp;, :, -&gt; and * are part of the name passed, so the text must
		/// match character for character what other code requests.
		/// </summary>
		public static SymbolAtom BooleanTypeSymbol = SymbolTable.getSymbol("&boolean");
		public static SymbolAtom MakeParamByrefSymbol = SymbolTable.getSymbol("make-param-byref");
		public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("&string");
		public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
		public static SymbolAtom ToResultSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom DotKeywordSymbol = SymbolTable.getSymbol(":dot");
		public static SymbolAtom FuncallKeywordSymbol = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("&call");
		public static SymbolAtom TrueSymbol = SymbolTable.getSymbol("t");
		public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom FexistsSymbol = SymbolTable.getSymbol("fexists");
		public static SymbolAtom DwRelModeSymbol = SymbolTable.getSymbol("dwrelmode");
		public static SymbolAtom DwIsoModeSymbol = SymbolTable.getSymbol("dwisomode");
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom BSymbol = SymbolTable.getSymbol("b");
		public static SymbolAtom ASymbol = SymbolTable.getSymbol("a");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallxOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The text is used exactly as written, so any other request for this symbol must spell it
		/// the same way to name the same symbol.
		/// </summary>
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// As in SymbolNames, every field here is public, static and not readonly, so a value assigned
	/// by any caller is what every other reader then sees.
	/// </summary>
	[System.Serializable()]
	public class SharedAtoms
	{
		/// <summary>
		/// These fourteen Compound slots begin as null and nothing in this class fills them, so
		/// code reading one must handle null until a value has been stored.
		/// </summary>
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
		/// Each field from here on wraps fixed text in a new StringAtom, created once at type
		/// initialization and shared by every reader rather than rebuilt per use.
		/// </summary>
		public static StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
		public static StringAtom LockModesName = new StringAtom("LockModes");
		public static StringAtom CreatePropertyGroupName = new StringAtom("CreatePropertyGroup");
		/// <summary>
		/// These are fully qualified System.EnterpriseServices names: PropertyReleaseMode with its
		/// Standard and Process members, then PropertyLockMode with SetGet and Method, and later
		/// SharedPropertyGroupManager.
		/// </summary>
		public static StringAtom PropertyReleaseModeStandardName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
		public static StringAtom PropertyReleaseModeProcessName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
		public static StringAtom PropertyReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
		public static StringAtom PropertyLockModeSetGetName = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
		public static StringAtom PropertyLockModeMethodName = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
		public static StringAtom PropertyLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode");
		/// <summary>
		/// Upper-case texts such as TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are kept in that
		/// case, so any comparison against them sees the text exactly as given here.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom SharedPropertyGroupManagerName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom BlankText = new StringAtom("");
	}
	#endregion
}
