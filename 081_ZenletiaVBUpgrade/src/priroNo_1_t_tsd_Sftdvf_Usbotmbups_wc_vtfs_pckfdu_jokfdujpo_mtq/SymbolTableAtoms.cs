/*
 * Holds prebuilt symbol and literal atoms for the Kablok Scheme runtime, so C# code can refer to
 * them through static fields instead of building them at each use. SymbolTableAtoms asks
 * SymbolTable.getSymbol for one symbol per field, and LiteralAtoms creates string and character
 * atoms directly. Both sets are built once, when their class is first initialized, and are then
 * read by any code that needs them. Neither class keeps any other state, and reading the fields
 * needs no call order.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using scheme = Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
	/// <summary>
	/// Every member is static, so an instance of this class carries no fields, and serializing one
	/// records no symbols. The attribute only lets the type appear where serialization is required.
	/// </summary>
	[Serializable()]
	public class SymbolTableAtoms
	{
		/// <summary>
		/// The fields from here on are filled by static field initializers, which C# runs in the
		/// order they are written. Because there is no static constructor, this can happen at any
		/// point before the first field is read. If any getSymbol call throws, the type initializer
		/// fails with a TypeInitializationException, and every later access to this class fails the
		/// same way.
		/// </summary>
		static public SymbolAtom SymbolI1 = SymbolTable.getSymbol("i1");
		static public SymbolAtom SymbolI2 = SymbolTable.getSymbol("i2");
		/// <summary>
		/// Each field is matched to its symbol only by the string passed to getSymbol. Renaming a
		/// C# field changes no symbol, but editing a string changes which symbol code using that
		/// field works with.
		/// </summary>
		static public SymbolAtom SymbolCe1 = SymbolTable.getSymbol("ce1");
		static public SymbolAtom SymbolCe2 = SymbolTable.getSymbol("ce2");
		static public SymbolAtom SymbolDim1 = SymbolTable.getSymbol("dim1");
		static public SymbolAtom SymbolDim2 = SymbolTable.getSymbol("dim2");
		/// <summary>
		/// Strings ending in "?", "&amp;" prefixes and "*" wrappers are kept exactly as written,
		/// since getSymbol receives them verbatim.
		/// </summary>
		static public SymbolAtom SymbolWithEventsP = SymbolTable.getSymbol("with-events?");
		static public SymbolAtom SymbolTypeP = SymbolTable.getSymbol("type?");
		static public SymbolAtom SymbolEqualP = SymbolTable.getSymbol("equal?");
		static public SymbolAtom SymbolVbType = SymbolTable.getSymbol("vb-type");
		static public SymbolAtom SymbolType = SymbolTable.getSymbol("type");
		static public SymbolAtom SymbolEventInterfaceInfo = SymbolTable.getSymbol("&event-interface-info");
		static public SymbolAtom SymbolGlobal = SymbolTable.getSymbol("&global");
		/// <summary>
		/// "&amp;renames-to" here, "renames" on the next line and "renames?" further down are three
		/// different strings, so each is a separate getSymbol request.
		/// </summary>
		static public SymbolAtom SymbolRenamesTo = SymbolTable.getSymbol("&renames-to");
		static public SymbolAtom SymbolRenames = SymbolTable.getSymbol("renames");
		static public SymbolAtom SymbolVbCtrlFlag = SymbolTable.getSymbol("vbctrl-flag");
		static public SymbolAtom SymbolLastComponentElement = SymbolTable.getSymbol("the-last-component-element");
		static public SymbolAtom SymbolFirstComponentElements = SymbolTable.getSymbol("the-first-component-elements");
		static public SymbolAtom SymbolEventInterfaceP = SymbolTable.getSymbol("event-interface?");
		static public SymbolAtom SymbolParentP = SymbolTable.getSymbol("parent?");
		static public SymbolAtom SymbolExtends = SymbolTable.getSymbol("&extends");
		static public SymbolAtom SymbolGlobalP = SymbolTable.getSymbol("global?");
		static public SymbolAtom SymbolClass = SymbolTable.getSymbol("&class");
		static public SymbolAtom SymbolRenamesP = SymbolTable.getSymbol("renames?");
		static public SymbolAtom SymbolHashtableToSegment = SymbolTable.getSymbol("hashtable->segment");
		static public SymbolAtom SymbolInjectedElements = SymbolTable.getSymbol("the-injected-elements");
		/// <summary>
		/// The field name SymbolDimension does not follow its symbol text "&amp;dim". Search by the
		/// string, not the field name, when tracing uses.
		/// </summary>
		static public SymbolAtom SymbolDimension = SymbolTable.getSymbol("&dim");
		static public SymbolAtom SymbolPublic = SymbolTable.getSymbol("&public");
		static public SymbolAtom SymbolWithEvents = SymbolTable.getSymbol("&with-events");
		static public SymbolAtom SymbolDimList = SymbolTable.getSymbol("&dim-list");
		static public SymbolAtom SymbolInjectedObjects = SymbolTable.getSymbol("the-injected-objects");
		static public SymbolAtom SymbolSkeleton = SymbolTable.getSymbol("&skeleton");
		static public SymbolAtom SymbolVbObjectUserControl = SymbolTable.getSymbol("&vb-object-user-control");
		static public SymbolAtom SymbolEmptySegmentP = SymbolTable.getSymbol("empty-segment?");
		static public SymbolAtom SymbolObjectType = SymbolTable.getSymbol("the-object-type");
		static public SymbolAtom SymbolVbObjectForm = SymbolTable.getSymbol("&vb-object-form");
		static public SymbolAtom SymbolS1 = SymbolTable.getSymbol("s1");
		static public SymbolAtom SymbolS2 = SymbolTable.getSymbol("s2");
		static public SymbolAtom SymbolObjectElements = SymbolTable.getSymbol("the-object-elements");
		static public SymbolAtom SymbolFindVbUserObjectInjections = SymbolTable.getSymbol("find-vb-user-object-injections");
		/// <summary>
		/// Rest2 is declared before Rest1, so its getSymbol call runs first. No field here reads
		/// another, so this order has no effect on the values.
		/// </summary>
		static public SymbolAtom SymbolRest2 = SymbolTable.getSymbol("rest2");
		static public SymbolAtom SymbolRest1 = SymbolTable.getSymbol("rest1");
		static public SymbolAtom SymbolType2 = SymbolTable.getSymbol("type2");
		static public SymbolAtom SymbolElements2 = SymbolTable.getSymbol("elements2");
		static public SymbolAtom SymbolRubyObject = SymbolTable.getSymbol("&ruby-object");
		static public SymbolAtom SymbolType1 = SymbolTable.getSymbol("type1");
		static public SymbolAtom SymbolName = SymbolTable.getSymbol("name");
		static public SymbolAtom SymbolElements1 = SymbolTable.getSymbol("elements1");
		static public SymbolAtom SymbolUserObjectElement = SymbolTable.getSymbol("the-user-object-element");
		static public SymbolAtom SymbolObjectInjection = SymbolTable.getSymbol("the-object-injection");
		static public SymbolAtom SymbolCompareVbObjectInjection = SymbolTable.getSymbol("compare-vb-object-injection");
		static public SymbolAtom SymbolUserObjectInjections = SymbolTable.getSymbol("the-user-object-injections");
		static public SymbolAtom SymbolUserObjectElements = SymbolTable.getSymbol("the-user-object-elements");
		static public SymbolAtom SymbolNewUserObjectElements = SymbolTable.getSymbol("the-new-user-object-elements");
		static public SymbolAtom SymbolMergeVbObjects = SymbolTable.getSymbol("merge-vb-objects");
		static public SymbolAtom SymbolVbProp = SymbolTable.getSymbol("&vb-prop");
		static public SymbolAtom SymbolFilterUserObjectElementP = SymbolTable.getSymbol("filter-user-object-element?");
		static public SymbolAtom SymbolComponentName = SymbolTable.getSymbol("the-component-name");
		/// <summary>
		/// "*project-name*" and "*vb-user-object-injections*" further down are passed to getSymbol
		/// like any other string. Nothing in this class gives them a value.
		/// </summary>
		static public SymbolAtom SymbolProjectName = SymbolTable.getSymbol("*project-name*");
		static public SymbolAtom SymbolGetComponentCompleteName = SymbolTable.getSymbol("get-component-complete-name");
		static public SymbolAtom SymbolObjectCompleteName = SymbolTable.getSymbol("the-object-complete-name");
		static public SymbolAtom SymbolEx = SymbolTable.getSymbol("ex");
		static public SymbolAtom SymbolStringAppend = SymbolTable.getSymbol("string-append");
		static public SymbolAtom SymbolIdsUpdatingMessage = SymbolTable.getSymbol("ids-updating-msg");
		static public SymbolAtom SymbolRsUpdateStatus = SymbolTable.getSymbol("rs-update-status");
		/// <summary>
		/// SymbolFileName ("the-filename") and SymbolFilename ("filename") differ only in letter
		/// case but request different symbols, so take care to pick the right one.
		/// </summary>
		static public SymbolAtom SymbolFileName = SymbolTable.getSymbol("the-filename");
		static public SymbolAtom SymbolLoadMultilingual = SymbolTable.getSymbol("load-multilingual");
		static public SymbolAtom SymbolExcep = SymbolTable.getSymbol("excep");
		static public SymbolAtom SymbolVbUserObjectInjections = SymbolTable.getSymbol("the-vb-user-object-injections");
		static public SymbolAtom SymbolFilename = SymbolTable.getSymbol("filename");
		static public SymbolAtom SymbolString = SymbolTable.getSymbol("string");
		static public SymbolAtom SymbolS = SymbolTable.getSymbol("s");
		static public SymbolAtom SymbolLoadVbUserObjectInjections = SymbolTable.getSymbol("load-vb-user-object-injections");
		static public SymbolAtom SymbolLoadVbUserObjectInjectionsStr = SymbolTable.getSymbol("load-vb-user-object-injections-str");
		static public SymbolAtom SymbolObjectInjections = SymbolTable.getSymbol("the-object-injections");
		static public SymbolAtom SymbolNullP = SymbolTable.getSymbol("null?");
		static public SymbolAtom SymbolPutHash = SymbolTable.getSymbol("puthash");
		static public SymbolAtom SymbolComponentInjections = SymbolTable.getSymbol("the-component-injections");
		static public SymbolAtom SymbolGetRightSide = SymbolTable.getSymbol("get-right-side");
		static public SymbolAtom SymbolObjectName = SymbolTable.getSymbol("the-object-name");
		static public SymbolAtom SymbolUserObjectCompleteName = SymbolTable.getSymbol("the-user-object-complete-name");
		static public SymbolAtom SymbolGetLeftSide = SymbolTable.getSymbol("get-left-side");
		static public SymbolAtom SymbolPutVbUserObjectInjections = SymbolTable.getSymbol("put-vb-user-object-injections");
		static public SymbolAtom SymbolUserComponentCompleteName = SymbolTable.getSymbol("the-user-component-complete-name");
		static public SymbolAtom SymbolGetHash = SymbolTable.getSymbol("gethash");
		static public SymbolAtom SymbolGetVbUserObjectInjections = SymbolTable.getSymbol("get-vb-user-object-injections");
		static public SymbolAtom SymbolMakeHash = SymbolTable.getSymbol("makehash");
		/// <summary>
		/// SymbolVbUserObjectInjectionsTable requests "*vb-user-object-injections*", while
		/// SymbolVbUserObjectInjections requests "the-vb-user-object-injections". The two field
		/// names are close but the strings differ.
		/// </summary>
		static public SymbolAtom SymbolVbUserObjectInjectionsTable = SymbolTable.getSymbol("*vb-user-object-injections*");
		static public SymbolAtom SymbolSegment = SymbolTable.getSymbol("segment");
		static public SymbolAtom SymbolCallXOperator = SymbolTable.getSymbol("callxoperator");
		static public SymbolAtom SymbolOriginalStructure = SymbolTable.getSymbol("original-structure");
		static public SymbolAtom SymbolFunctor = SymbolTable.getSymbol("functor");
		static public SymbolAtom SymbolRest = SymbolTable.getSymbol("rest");
		static public SymbolAtom SymbolMapSegment = SymbolTable.getSymbol("map-segment");
		static public SymbolAtom SymbolNewRest = SymbolTable.getSymbol("new-rest");
		static public SymbolAtom SymbolX = SymbolTable.getSymbol("x");
		static public SymbolAtom SymbolEval = SymbolTable.getSymbol("eval");
		static public SymbolAtom SymbolResult = SymbolTable.getSymbol("result");
		static public SymbolAtom SymbolEvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The symbol text here, "*deff-identation*", does not follow the field name. Code that
		/// looks the symbol up by text must use this exact string. This is the last of the 100
		/// symbol fields, so count them when adding more to keep both classes in step.
		/// </summary>
		static public SymbolAtom SymbolDefIndentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
	/// <summary>
	/// Unlike the symbols above, these atoms are constructed directly rather than obtained through
	/// SymbolTable. Each field holds one instance, built when the class is initialized and shared
	/// by every reader.
	/// </summary>
	[Serializable()]
	public class LiteralAtoms
	{
		static public StringAtom HasResourcesMarker = new StringAtom("@HasResources");
		static public StringAtom DotSeparator = new StringAtom(".");
		/// <summary>
		/// The message is prebuilt as an atom so it can be returned or passed to the runtime
		/// without wrapping it at each use.
		/// </summary>
		static public StringAtom InjectionLoadErrorMessage = new StringAtom("ERROR: Injection File could not be loaded");
		/// <summary>
		/// This field is a CharacterAtom, not a StringAtom like its neighbours. Code that expects a
		/// string atom for the comma will get a different atom type.
		/// </summary>
		static public CharacterAtom CommaSeparator = new CharacterAtom(',');
		/// <summary>
		/// This instance is shared by every caller, so code that needs its own string atom should
		/// construct one rather than reuse this field.
		/// </summary>
		static public StringAtom EmptyString = new StringAtom("");
	}
}
