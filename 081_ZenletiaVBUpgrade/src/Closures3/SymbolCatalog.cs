#pragma warning disable
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Closures3
{
	/// <summary>
	/// Marked serializable but has no instance fields; every atom lives in a static field, and
	/// static fields are not part of an instance's serialized state.
	/// </summary>
	[Serializable()]
	public class SymbolCatalog
	{
		/// <summary>
		/// Nothing needs an instance: every field is reached through the type, and the constructor
		/// sets nothing.
		/// </summary>
		public SymbolCatalog()
		{

		}

		/// <summary>
		/// Plain type-name atoms. In this document CtypeLibManager, Cobject, CvbUserControlIterator
		/// and CvbUserControlModule are each the name a TypeConstructor defines itself under, and
		/// also the value it stores in type. The C# field name and the symbol text need not agree:
		/// QualaraDriverInterface holds "crsdriverinterface", so trace a symbol into script source
		/// by its quoted text, not by the field name.
		/// </summary>
		public static SymbolAtom QualaraDriverInterface = SymbolTable.getSymbol("crsdriverinterface"); 
		public static SymbolAtom CsldInterface = SymbolTable.getSymbol("csldinterface"); 
		public static SymbolAtom CtldInterface = SymbolTable.getSymbol("ctldinterface"); 
		public static SymbolAtom QualaraCmdTarget = SymbolTable.getSymbol("crscmdtarget"); 
		public static SymbolAtom QualaraObject = SymbolTable.getSymbol("crsobject"); 
		public static SymbolAtom QualaraModuleDef = SymbolTable.getSymbol("crsmoduledef"); 
		public static SymbolAtom QualaraModuleFunction = SymbolTable.getSymbol("crsmodulefunction"); 
		/// <summary>
		/// CirsModule ("cirsmodule") and QualaraModule ("crsmodule") are distinct atoms with
		/// distinct '&gt;&gt;' partners; mixing them up makes lookups silently hit a different
		/// name.
		/// </summary>
		public static SymbolAtom CirsModule = SymbolTable.getSymbol("cirsmodule"); 
		public static SymbolAtom QualaraModule = SymbolTable.getSymbol("crsmodule"); 
		public static SymbolAtom QualaraModuleFolder = SymbolTable.getSymbol("crsmodulefolder"); 
		public static SymbolAtom QualaraTargetModule = SymbolTable.getSymbol("crstargetmodule"); 
		public static SymbolAtom QualaraDocument = SymbolTable.getSymbol("crsdocument"); 
		public static SymbolAtom QualaraMigrationLog = SymbolTable.getSymbol("crsmigrationlog"); 
		public static SymbolAtom QualaraProjectInfo = SymbolTable.getSymbol("crsprojectinfo"); 
		public static SymbolAtom QualaraObjectFactory = SymbolTable.getSymbol("crsobjectfactory"); 
		/// <summary>
		/// CruntimeClass ("cruntimeclass") is the type name, while RuntimeClass ("runtimeclass") is
		/// the parameter name that ConditionalFormClosure binds the IsKindOf argument to; the two
		/// are different atoms.
		/// </summary>
		public static SymbolAtom CruntimeClass = SymbolTable.getSymbol("cruntimeclass"); 
		public static SymbolAtom CelemDesc = SymbolTable.getSymbol("celemdesc"); 
		public static SymbolAtom CvarInfo = SymbolTable.getSymbol("cvarinfo"); 
		public static SymbolAtom CvardefsInfo = SymbolTable.getSymbol("cvardefsinfo"); 
		public static SymbolAtom CmethodParamInfo = SymbolTable.getSymbol("cmethodparaminfo"); 
		public static SymbolAtom CmethodInfo = SymbolTable.getSymbol("cmethodinfo"); 
		public static SymbolAtom CinterfaceInfo = SymbolTable.getSymbol("cinterfaceinfo"); 
		public static SymbolAtom VbTypeInfo = SymbolTable.getSymbol("vbtypeinfo"); 
		public static SymbolAtom VbTypeLib = SymbolTable.getSymbol("vbtypelib"); 
		public static SymbolAtom CmapsTypeLibs = SymbolTable.getSymbol("cmapstypelibs"); 
		public static SymbolAtom CvbModuleFolder = SymbolTable.getSymbol("cvbmodulefolder"); 
		/// <summary>
		/// Defined by ThunkFormConstructor as the variable holding the constructor and stored as
		/// its type; the KgetTypeName closure forwards to the cvbusercontrolmodule-kgettypename
		/// atom.
		/// </summary>
		public static SymbolAtom CvbUserControlModule = SymbolTable.getSymbol("cvbusercontrolmodule"); 
		public static SymbolAtom CvbUserControlIterator = SymbolTable.getSymbol("cvbusercontroliterator"); 
		/// <summary>
		/// ConditionalFormConstructor's type and the name it defines itself under; its only method
		/// key is IsKindOf.
		/// </summary>
		public static SymbolAtom Cobject = SymbolTable.getSymbol("cobject"); 
		/// <summary>
		/// SequenceFormConstructor defines this name to itself on construction and stores it as
		/// type, so a second SequenceFormConstructor built in the same env redefines the same
		/// variable.
		/// </summary>
		public static SymbolAtom CtypeLibManager = SymbolTable.getSymbol("ctypelibmanager"); 
		public static SymbolAtom CvbProject = SymbolTable.getSymbol("cvbproject"); 
		/// <summary>
		/// Every apply in this namespace compares exp with == against this field when the arguments
		/// fail to match. When exp is this atom, apply returns KStream.theEmptyStream; a different
		/// symbol is returned as is, and a non-symbol causes a throw. The text must therefore
		/// produce the same atom that callers pass as exp.
		/// </summary>
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator"); 
		/// <summary>
		/// '&gt;&gt;' atoms: each TypeConstructor in this document passes one to its base
		/// constructor and sets type to the plain atom with the same text minus '&gt;&gt;', for
		/// example CastToCtypeLibManager with CtypeLibManager. Every plain type-name field has
		/// exactly one '&gt;&gt;' counterpart in this class, and every '&gt;&gt;' field matches one
		/// type name.
		/// </summary>
		public static SymbolAtom CastToCvbProject = SymbolTable.getSymbol(">>cvbproject"); 
		/// <summary>
		/// Parameter-name atoms: in this document StrType, StrTypeLib and RuntimeClass are the
		/// names a capture step binds the incoming argument to, and the body then looks up that
		/// same field. Changing the field on only one side makes lookupVariable search for a name
		/// the frame never bound.
		/// </summary>
		public static SymbolAtom StrClassName = SymbolTable.getSymbol("strclassname"); 
		public static SymbolAtom GetRuntimeClass = SymbolTable.getSymbol("getruntimeclass"); 
		public static SymbolAtom GetVbUserControlIterator = SymbolTable.getSymbol("getvbusercontroliterator"); 
		public static SymbolAtom GetMapsTypeLibs = SymbolTable.getSymbol("getmapstypelibs"); 
		/// <summary>
		/// Passed by SequenceFormConstructor to its base constructor; the plain CtypeLibManager,
		/// not this atom, is what gets defined in the environment.
		/// </summary>
		public static SymbolAtom CastToCtypeLibManager = SymbolTable.getSymbol(">>ctypelibmanager"); 
		/// <summary>
		/// GetFirstVbType, SearchForVbLib and FindGlobal are the method keys that
		/// SequenceFormConstructor.execbody binds closures 1, 0 and 2 to. GetFirstVbType and
		/// FindGlobal take their argument under strtype, and SearchForVbLib takes it under
		/// StrTypeLib.
		/// </summary>
		public static SymbolAtom GetFirstVbType = SymbolTable.getSymbol("getfirstvbtype"); 
		public static SymbolAtom StrTypeLib = SymbolTable.getSymbol("strtypelib"); 
		public static SymbolAtom SearchForVbLib = SymbolTable.getSymbol("searchforvblib"); 
		public static SymbolAtom CastToCvbUserControlIterator = SymbolTable.getSymbol(">>cvbusercontroliterator"); 
		/// <summary>
		/// Method key for NullaryFormClosure id 0, which takes no arguments and forwards only the
		/// receiver to cvbusercontroliterator-getnext.
		/// </summary>
		public static SymbolAtom GetNext = SymbolTable.getSymbol("getnext"); 
		public static SymbolAtom CastToCvbUserControlModule = SymbolTable.getSymbol(">>cvbusercontrolmodule"); 
		/// <summary>
		/// Method key for ThunkFormClosure id 0, a zero-argument call that forwards the receiver to
		/// cvbusercontrolmodule-kgettypename.
		/// </summary>
		public static SymbolAtom KgetTypeName = SymbolTable.getSymbol("kgettypename"); 
		public static SymbolAtom CastToCvbModuleFolder = SymbolTable.getSymbol(">>cvbmodulefolder"); 
		/// <summary>
		/// Member text behind CvbModuleFolderGetMapTl, the atom SecondThunkFormClosure applies to
		/// (receiver) when called with no arguments.
		/// </summary>
		public static SymbolAtom GetMapTl = SymbolTable.getSymbol("getmaptl"); 
		public static SymbolAtom CastToCmapsTypeLibs = SymbolTable.getSymbol(">>cmapstypelibs"); 
		public static SymbolAtom GetNumberOfTypeLibs = SymbolTable.getSymbol("getnumberoftypelibs"); 
		public static SymbolAtom LetterI = SymbolTable.getSymbol("i"); 
		public static SymbolAtom CastToVbTypeLib = SymbolTable.getSymbol(">>vbtypelib"); 
		public static SymbolAtom GetFilename = SymbolTable.getSymbol("getfilename"); 
		/// <summary>
		/// Bound by two different capture steps, for GetFirstVbType and for FindGlobal. Each
		/// binding lives in a fresh frame adjoined for one call, so the two methods never see each
		/// other's strtype.
		/// </summary>
		public static SymbolAtom StrType = SymbolTable.getSymbol("strtype"); 
		/// <summary>
		/// The plain atom is a method key that more than one type shares:
		/// "ctypelibmanager-findglobal" and "vbtypelib-findglobal" are separate implementation
		/// atoms with this text as their member part. Which one runs depends on the closure the
		/// receiver's environment binds, not on this key.
		/// </summary>
		public static SymbolAtom FindGlobal = SymbolTable.getSymbol("findglobal"); 
		public static SymbolAtom StrTypeName = SymbolTable.getSymbol("strtypename"); 
		public static SymbolAtom KfindTypeInfo = SymbolTable.getSymbol("kfindtypeinfo"); 
		public static SymbolAtom GetNumberOfTypeInfos = SymbolTable.getSymbol("getnumberoftypeinfos"); 
		public static SymbolAtom GetNextTypeInfo = SymbolTable.getSymbol("getnexttypeinfo"); 
		public static SymbolAtom GetFirstTypeInfo = SymbolTable.getSymbol("getfirsttypeinfo"); 
		public static SymbolAtom CastToCmethodInfo = SymbolTable.getSymbol(">>cmethodinfo"); 
		public static SymbolAtom GetId = SymbolTable.getSymbol("getid"); 
		public static SymbolAtom GetInterfaceInfo = SymbolTable.getSymbol("getinterfaceinfo"); 
		public static SymbolAtom IsStringTyped = SymbolTable.getSymbol("isstringtyped"); 
		public static SymbolAtom IsDefault = SymbolTable.getSymbol("isdefault"); 
		public static SymbolAtom IsExtender = SymbolTable.getSymbol("isextender"); 
		public static SymbolAtom GetInvokeKind = SymbolTable.getSymbol("getinvokekind"); 
		public static SymbolAtom GetRetType = SymbolTable.getSymbol("getrettype"); 
		public static SymbolAtom GetNumParams = SymbolTable.getSymbol("getnumparams"); 
		public static SymbolAtom IParam = SymbolTable.getSymbol("iparam"); 
		public static SymbolAtom GetParam = SymbolTable.getSymbol("getparam"); 
		public static SymbolAtom CastToCinterfaceInfo = SymbolTable.getSymbol(">>cinterfaceinfo"); 
		public static SymbolAtom GetParentType = SymbolTable.getSymbol("getparenttype"); 
		public static SymbolAtom Disp = SymbolTable.getSymbol("disp"); 
		public static SymbolAtom GetInvokeKindMask = SymbolTable.getSymbol("getinvokekindmask"); 
		public static SymbolAtom GetDefaultMethod = SymbolTable.getSymbol("getdefaultmethod"); 
		/// <summary>
		/// FindPropertyPutRef and FindPropertyPut differ only by a trailing "ref" and are separate
		/// atoms, each with its own cinterfaceinfo- implementation atom.
		/// </summary>
		public static SymbolAtom FindPropertyPutRef = SymbolTable.getSymbol("findpropertyputref"); 
		public static SymbolAtom FindPropertyPut = SymbolTable.getSymbol("findpropertyput"); 
		public static SymbolAtom StrMethodName = SymbolTable.getSymbol("strmethodname"); 
		public static SymbolAtom FindMethod = SymbolTable.getSymbol("findmethod"); 
		public static SymbolAtom GetOriginalClassName = SymbolTable.getSymbol("getoriginalclassname"); 
		public static SymbolAtom GetClassName = SymbolTable.getSymbol("getclassname"); 
		public static SymbolAtom KgetClassName = SymbolTable.getSymbol("kgetclassname"); 
		public static SymbolAtom LetterN = SymbolTable.getSymbol("n"); 
		public static SymbolAtom GetMethod = SymbolTable.getSymbol("getmethod"); 
		public static SymbolAtom GetNumMethods = SymbolTable.getSymbol("getnummethods"); 
		public static SymbolAtom CastToCmethodParamInfo = SymbolTable.getSymbol(">>cmethodparaminfo"); 
		public static SymbolAtom IsParamArray = SymbolTable.getSymbol("isparamarray"); 
		public static SymbolAtom IsByRef = SymbolTable.getSymbol("isbyref"); 
		public static SymbolAtom KgetDefaultValue = SymbolTable.getSymbol("kgetdefaultvalue"); 
		public static SymbolAtom HasDefaultValue = SymbolTable.getSymbol("hasdefaultvalue"); 
		public static SymbolAtom IsPtrParam = SymbolTable.getSymbol("isptrparam"); 
		public static SymbolAtom IsOutParam = SymbolTable.getSymbol("isoutparam"); 
		public static SymbolAtom IsInParam = SymbolTable.getSymbol("isinparam"); 
		public static SymbolAtom IsOptional = SymbolTable.getSymbol("isoptional"); 
		public static SymbolAtom GetParamType = SymbolTable.getSymbol("getparamtype"); 
		public static SymbolAtom CastToCvardefsInfo = SymbolTable.getSymbol(">>cvardefsinfo"); 
		public static SymbolAtom StrVarName = SymbolTable.getSymbol("strvarname"); 
		public static SymbolAtom FindVar = SymbolTable.getSymbol("findvar"); 
		public static SymbolAtom IIndex = SymbolTable.getSymbol("iindex"); 
		public static SymbolAtom GetVar = SymbolTable.getSymbol("getvar"); 
		public static SymbolAtom GetNumVars = SymbolTable.getSymbol("getnumvars"); 
		public static SymbolAtom CastToCvarInfo = SymbolTable.getSymbol(">>cvarinfo"); 
		/// <summary>
		/// Member text shared by three implementation atoms, "cinterfaceinfo-gettypeinfo",
		/// "cvardefsinfo-gettypeinfo" and "cvarinfo-gettypeinfo"; only the type prefix tells them
		/// apart.
		/// </summary>
		public static SymbolAtom GetTypeInfo = SymbolTable.getSymbol("gettypeinfo"); 
		public static SymbolAtom GetVarKind = SymbolTable.getSymbol("getvarkind"); 
		public static SymbolAtom GetVarType = SymbolTable.getSymbol("getvartype"); 
		public static SymbolAtom KgetValue = SymbolTable.getSymbol("kgetvalue"); 
		public static SymbolAtom CastToCelemDesc = SymbolTable.getSymbol(">>celemdesc"); 
		public static SymbolAtom IsOleColorFromAx = SymbolTable.getSymbol("isolecolorfromax"); 
		public static SymbolAtom IsVariantFromAx = SymbolTable.getSymbol("isvariantfromax"); 
		public static SymbolAtom GetVbTypeInfo = SymbolTable.getSymbol("getvbtypeinfo"); 
		public static SymbolAtom CastToVbTypeInfo = SymbolTable.getSymbol(">>vbtypeinfo"); 
		public static SymbolAtom GetAliasType = SymbolTable.getSymbol("getaliastype"); 
		public static SymbolAtom GetTypeLib = SymbolTable.getSymbol("gettypelib"); 
		public static SymbolAtom GetDispatch = SymbolTable.getSymbol("getdispatch"); 
		public static SymbolAtom GetEvents = SymbolTable.getSymbol("getevents"); 
		public static SymbolAtom GetMethods = SymbolTable.getSymbol("getmethods"); 
		public static SymbolAtom GetVars = SymbolTable.getSymbol("getvars"); 
		public static SymbolAtom GetExtends = SymbolTable.getSymbol("getextends"); 
		public static SymbolAtom IsAxControl = SymbolTable.getSymbol("isaxcontrol"); 
		public static SymbolAtom IsGlobal = SymbolTable.getSymbol("isglobal"); 
		public static SymbolAtom KgetRename = SymbolTable.getSymbol("kgetrename"); 
		public static SymbolAtom KgetAlias = SymbolTable.getSymbol("kgetalias"); 
		public static SymbolAtom KgetManagedName = SymbolTable.getSymbol("kgetmanagedname"); 
		public static SymbolAtom KgetInterfaceName = SymbolTable.getSymbol("kgetinterfacename"); 
		public static SymbolAtom KgetOriginalName = SymbolTable.getSymbol("kgetoriginalname"); 
		/// <summary>
		/// "kgetname" is the member part of five implementation atoms: vbtypelib, cmethodinfo,
		/// cmethodparaminfo, cvarinfo and vbtypeinfo. CelemDesc uses "getname" instead, which is
		/// the separate GetName atom.
		/// </summary>
		public static SymbolAtom KgetName = SymbolTable.getSymbol("kgetname"); 
		public static SymbolAtom GetTypeKind = SymbolTable.getSymbol("gettypekind"); 
		public static SymbolAtom RuntimeClass = SymbolTable.getSymbol("runtimeclass"); 
		/// <summary>
		/// Method key that ConditionalFormConstructor.execbody binds to ConditionalFormClosure id
		/// 0; that closure's body applies CobjectIsKindOf.
		/// </summary>
		public static SymbolAtom IsKindOf = SymbolTable.getSymbol("iskindof"); 
		public static SymbolAtom CastToCruntimeClass = SymbolTable.getSymbol(">>cruntimeclass"); 
		/// <summary>
		/// 'type-member' implementation atoms. Every text here is a type-name text, a hyphen, and a
		/// member text that also has its own plain field. Closure bodies look these up by
		/// lookupVariable in their adjoined environment and apply them to a list whose first
		/// element is the pthis value. For example, FindGlobal called with t applies
		/// ctypelibmanager-findglobal to (receiver t), with null as exp.
		/// </summary>
		public static SymbolAtom CvbProjectGetRuntimeClass = SymbolTable.getSymbol("cvbproject-getruntimeclass"); 
		public static SymbolAtom CvbProjectGetVbUserControlIterator = SymbolTable.getSymbol("cvbproject-getvbusercontroliterator"); 
		public static SymbolAtom CvbProjectGetMapsTypeLibs = SymbolTable.getSymbol("cvbproject-getmapstypelibs"); 
		/// <summary>
		/// Applied by SequenceFormClosure ids 2, 1 and 0 respectively; each receives a two-element
		/// list of the receiver and the one captured argument.
		/// </summary>
		public static SymbolAtom CtypeLibManagerFindGlobal = SymbolTable.getSymbol("ctypelibmanager-findglobal"); 
		public static SymbolAtom CtypeLibManagerGetFirstVbType = SymbolTable.getSymbol("ctypelibmanager-getfirstvbtype"); 
		public static SymbolAtom CtypeLibManagerSearchForVbLib = SymbolTable.getSymbol("ctypelibmanager-searchforvblib"); 
		/// <summary>
		/// Applied by NullaryFormClosure, ThunkFormClosure and SecondThunkFormClosure; each
		/// receives a one-element list holding only the receiver, since those methods accept no
		/// arguments.
		/// </summary>
		public static SymbolAtom CvbUserControlIteratorGetNext = SymbolTable.getSymbol("cvbusercontroliterator-getnext"); 
		public static SymbolAtom CvbUserControlModuleKgetTypeName = SymbolTable.getSymbol("cvbusercontrolmodule-kgettypename"); 
		public static SymbolAtom CvbModuleFolderGetMapTl = SymbolTable.getSymbol("cvbmodulefolder-getmaptl"); 
		public static SymbolAtom CmapsTypeLibsGetNumberOfTypeLibs = SymbolTable.getSymbol("cmapstypelibs-getnumberoftypelibs"); 
		public static SymbolAtom CmapsTypeLibsGetTypeLib = SymbolTable.getSymbol("cmapstypelibs-gettypelib"); 
		public static SymbolAtom VbTypeLibGetFilename = SymbolTable.getSymbol("vbtypelib-getfilename"); 
		public static SymbolAtom VbTypeLibFindGlobal = SymbolTable.getSymbol("vbtypelib-findglobal"); 
		public static SymbolAtom VbTypeLibKfindTypeInfo = SymbolTable.getSymbol("vbtypelib-kfindtypeinfo"); 
		public static SymbolAtom VbTypeLibGetNumberOfTypeInfos = SymbolTable.getSymbol("vbtypelib-getnumberoftypeinfos"); 
		public static SymbolAtom VbTypeLibGetNextTypeInfo = SymbolTable.getSymbol("vbtypelib-getnexttypeinfo"); 
		public static SymbolAtom VbTypeLibGetFirstTypeInfo = SymbolTable.getSymbol("vbtypelib-getfirsttypeinfo"); 
		public static SymbolAtom VbTypeLibKgetRename = SymbolTable.getSymbol("vbtypelib-kgetrename"); 
		public static SymbolAtom VbTypeLibKgetAlias = SymbolTable.getSymbol("vbtypelib-kgetalias"); 
		public static SymbolAtom VbTypeLibKgetName = SymbolTable.getSymbol("vbtypelib-kgetname"); 
		public static SymbolAtom CmethodInfoGetId = SymbolTable.getSymbol("cmethodinfo-getid"); 
		public static SymbolAtom CmethodInfoGetInterfaceInfo = SymbolTable.getSymbol("cmethodinfo-getinterfaceinfo"); 
		public static SymbolAtom CmethodInfoIsStringTyped = SymbolTable.getSymbol("cmethodinfo-isstringtyped"); 
		public static SymbolAtom CmethodInfoIsDefault = SymbolTable.getSymbol("cmethodinfo-isdefault"); 
		public static SymbolAtom CmethodInfoIsExtender = SymbolTable.getSymbol("cmethodinfo-isextender"); 
		public static SymbolAtom CmethodInfoKgetRename = SymbolTable.getSymbol("cmethodinfo-kgetrename"); 
		public static SymbolAtom CmethodInfoGetInvokeKind = SymbolTable.getSymbol("cmethodinfo-getinvokekind"); 
		public static SymbolAtom CmethodInfoGetRetType = SymbolTable.getSymbol("cmethodinfo-getrettype"); 
		public static SymbolAtom CmethodInfoGetNumParams = SymbolTable.getSymbol("cmethodinfo-getnumparams"); 
		public static SymbolAtom CmethodInfoGetParam = SymbolTable.getSymbol("cmethodinfo-getparam"); 
		public static SymbolAtom CmethodInfoKgetName = SymbolTable.getSymbol("cmethodinfo-kgetname"); 
		public static SymbolAtom CinterfaceInfoGetParentType = SymbolTable.getSymbol("cinterfaceinfo-getparenttype"); 
		public static SymbolAtom CinterfaceInfoGetInvokeKindMask = SymbolTable.getSymbol("cinterfaceinfo-getinvokekindmask"); 
		public static SymbolAtom CinterfaceInfoGetTypeInfo = SymbolTable.getSymbol("cinterfaceinfo-gettypeinfo"); 
		public static SymbolAtom CinterfaceInfoGetDefaultMethod = SymbolTable.getSymbol("cinterfaceinfo-getdefaultmethod"); 
		public static SymbolAtom CinterfaceInfoFindPropertyPutRef = SymbolTable.getSymbol("cinterfaceinfo-findpropertyputref"); 
		public static SymbolAtom CinterfaceInfoFindPropertyPut = SymbolTable.getSymbol("cinterfaceinfo-findpropertyput"); 
		public static SymbolAtom CinterfaceInfoFindMethod = SymbolTable.getSymbol("cinterfaceinfo-findmethod"); 
		public static SymbolAtom CinterfaceInfoGetOriginalClassName = SymbolTable.getSymbol("cinterfaceinfo-getoriginalclassname"); 
		public static SymbolAtom CinterfaceInfoGetClassName = SymbolTable.getSymbol("cinterfaceinfo-getclassname"); 
		public static SymbolAtom CinterfaceInfoKgetClassName = SymbolTable.getSymbol("cinterfaceinfo-kgetclassname"); 
		public static SymbolAtom CinterfaceInfoGetMethod = SymbolTable.getSymbol("cinterfaceinfo-getmethod"); 
		public static SymbolAtom CinterfaceInfoGetNumMethods = SymbolTable.getSymbol("cinterfaceinfo-getnummethods"); 
		public static SymbolAtom CmethodParamInfoIsParamArray = SymbolTable.getSymbol("cmethodparaminfo-isparamarray"); 
		public static SymbolAtom CmethodParamInfoIsByRef = SymbolTable.getSymbol("cmethodparaminfo-isbyref"); 
		public static SymbolAtom CmethodParamInfoKgetDefaultValue = SymbolTable.getSymbol("cmethodparaminfo-kgetdefaultvalue"); 
		public static SymbolAtom CmethodParamInfoHasDefaultValue = SymbolTable.getSymbol("cmethodparaminfo-hasdefaultvalue"); 
		public static SymbolAtom CmethodParamInfoIsPtrParam = SymbolTable.getSymbol("cmethodparaminfo-isptrparam"); 
		public static SymbolAtom CmethodParamInfoIsOutParam = SymbolTable.getSymbol("cmethodparaminfo-isoutparam"); 
		public static SymbolAtom CmethodParamInfoIsInParam = SymbolTable.getSymbol("cmethodparaminfo-isinparam"); 
		public static SymbolAtom CmethodParamInfoIsOptional = SymbolTable.getSymbol("cmethodparaminfo-isoptional"); 
		public static SymbolAtom CmethodParamInfoGetParamType = SymbolTable.getSymbol("cmethodparaminfo-getparamtype"); 
		public static SymbolAtom CmethodParamInfoKgetName = SymbolTable.getSymbol("cmethodparaminfo-kgetname"); 
		public static SymbolAtom CvardefsInfoGetTypeInfo = SymbolTable.getSymbol("cvardefsinfo-gettypeinfo"); 
		public static SymbolAtom CvardefsInfoFindVar = SymbolTable.getSymbol("cvardefsinfo-findvar"); 
		public static SymbolAtom CvardefsInfoGetVar = SymbolTable.getSymbol("cvardefsinfo-getvar"); 
		public static SymbolAtom CvardefsInfoGetNumVars = SymbolTable.getSymbol("cvardefsinfo-getnumvars"); 
		public static SymbolAtom CvarInfoGetTypeInfo = SymbolTable.getSymbol("cvarinfo-gettypeinfo"); 
		public static SymbolAtom CvarInfoGetVarKind = SymbolTable.getSymbol("cvarinfo-getvarkind"); 
		public static SymbolAtom CvarInfoGetVarType = SymbolTable.getSymbol("cvarinfo-getvartype"); 
		public static SymbolAtom CvarInfoKgetValue = SymbolTable.getSymbol("cvarinfo-kgetvalue"); 
		public static SymbolAtom CvarInfoKgetName = SymbolTable.getSymbol("cvarinfo-kgetname"); 
		public static SymbolAtom CelemDescIsOleColorFromAx = SymbolTable.getSymbol("celemdesc-isolecolorfromax"); 
		public static SymbolAtom CelemDescIsVariantFromAx = SymbolTable.getSymbol("celemdesc-isvariantfromax"); 
		public static SymbolAtom CelemDescGetVbTypeInfo = SymbolTable.getSymbol("celemdesc-getvbtypeinfo"); 
		/// <summary>
		/// The member part here is "getname", not the "kgetname" that the other info types use, so
		/// this implementation atom pairs with the plain GetName field.
		/// </summary>
		public static SymbolAtom CelemDescGetName = SymbolTable.getSymbol("celemdesc-getname"); 
		public static SymbolAtom VbTypeInfoGetAliasType = SymbolTable.getSymbol("vbtypeinfo-getaliastype"); 
		public static SymbolAtom VbTypeInfoGetTypeLib = SymbolTable.getSymbol("vbtypeinfo-gettypelib"); 
		public static SymbolAtom VbTypeInfoGetDispatch = SymbolTable.getSymbol("vbtypeinfo-getdispatch"); 
		public static SymbolAtom VbTypeInfoGetEvents = SymbolTable.getSymbol("vbtypeinfo-getevents"); 
		public static SymbolAtom VbTypeInfoGetMethods = SymbolTable.getSymbol("vbtypeinfo-getmethods"); 
		public static SymbolAtom VbTypeInfoGetVars = SymbolTable.getSymbol("vbtypeinfo-getvars"); 
		public static SymbolAtom VbTypeInfoGetExtends = SymbolTable.getSymbol("vbtypeinfo-getextends"); 
		public static SymbolAtom VbTypeInfoIsAxControl = SymbolTable.getSymbol("vbtypeinfo-isaxcontrol"); 
		public static SymbolAtom VbTypeInfoIsGlobal = SymbolTable.getSymbol("vbtypeinfo-isglobal"); 
		public static SymbolAtom VbTypeInfoKgetRename = SymbolTable.getSymbol("vbtypeinfo-kgetrename"); 
		public static SymbolAtom VbTypeInfoKgetAlias = SymbolTable.getSymbol("vbtypeinfo-kgetalias"); 
		public static SymbolAtom VbTypeInfoKgetManagedName = SymbolTable.getSymbol("vbtypeinfo-kgetmanagedname"); 
		public static SymbolAtom VbTypeInfoKgetInterfaceName = SymbolTable.getSymbol("vbtypeinfo-kgetinterfacename"); 
		public static SymbolAtom VbTypeInfoKgetOriginalName = SymbolTable.getSymbol("vbtypeinfo-kgetoriginalname"); 
		public static SymbolAtom VbTypeInfoKgetName = SymbolTable.getSymbol("vbtypeinfo-kgetname"); 
		public static SymbolAtom VbTypeInfoGetTypeKind = SymbolTable.getSymbol("vbtypeinfo-gettypekind"); 
		/// <summary>
		/// Applied by ConditionalFormClosure to (receiver runtimeclass-value) after IsKindOf has
		/// matched exactly one argument.
		/// </summary>
		public static SymbolAtom CobjectIsKindOf = SymbolTable.getSymbol("cobject-iskindof"); 
		public static SymbolAtom CastToQualaraObjectFactory = SymbolTable.getSymbol(">>crsobjectfactory"); 
		public static SymbolAtom OutFilename = SymbolTable.getSymbol("outfilename"); 
		public static SymbolAtom ModuleFilename = SymbolTable.getSymbol("modulefilename"); 
		public static SymbolAtom PProject = SymbolTable.getSymbol("pproject"); 
		public static SymbolAtom CreateTargetProgram = SymbolTable.getSymbol("createtargetprogram"); 
		public static SymbolAtom CreateFunction = SymbolTable.getSymbol("createfunction"); 
		public static SymbolAtom CastToQualaraProjectInfo = SymbolTable.getSymbol(">>crsprojectinfo"); 
		public static SymbolAtom AstFilename = SymbolTable.getSymbol("astfilename"); 
		public static SymbolAtom GetOriginalFilename = SymbolTable.getSymbol("getoriginalfilename"); 
		public static SymbolAtom GetBasePreprocessPath = SymbolTable.getSymbol("getbasepreprocesspath"); 
		public static SymbolAtom GetPreprocessDir = SymbolTable.getSymbol("getpreprocessdir"); 
		public static SymbolAtom GetSupportOutDir = SymbolTable.getSymbol("getsupportoutdir"); 
		public static SymbolAtom RemoveFileFromTargetProject = SymbolTable.getSymbol("removefilefromtargetproject"); 
		public static SymbolAtom Tool = SymbolTable.getSymbol("tool"); 
		public static SymbolAtom Minor = SymbolTable.getSymbol("minor"); 
		public static SymbolAtom Major = SymbolTable.getSymbol("major"); 
		public static SymbolAtom Lcid = SymbolTable.getSymbol("lcid"); 
		public static SymbolAtom AddComReference = SymbolTable.getSymbol("addcomreference"); 
		public static SymbolAtom Guid = SymbolTable.getSymbol("guid"); 
		public static SymbolAtom ReferencePath = SymbolTable.getSymbol("referencepath"); 
		public static SymbolAtom AddReference = SymbolTable.getSymbol("addreference"); 
		public static SymbolAtom KgetVb7FileTitle = SymbolTable.getSymbol("kgetvb7filetitle"); 
		public static SymbolAtom TempFilename = SymbolTable.getSymbol("tempfilename"); 
		public static SymbolAtom KgetVb7Filename = SymbolTable.getSymbol("kgetvb7filename"); 
		public static SymbolAtom KprettyPrintFile = SymbolTable.getSymbol("kprettyprintfile"); 
		public static SymbolAtom Filename = SymbolTable.getSymbol("filename"); 
		public static SymbolAtom KcreateTargetModule = SymbolTable.getSymbol("kcreatetargetmodule"); 
		public static SymbolAtom GetRenamedIdentifier = SymbolTable.getSymbol("getrenamedidentifier"); 
		public static SymbolAtom GetInheritanceModifier = SymbolTable.getSymbol("getinheritancemodifier"); 
		public static SymbolAtom StrSignature = SymbolTable.getSymbol("strsignature"); 
		public static SymbolAtom GetPmeName = SymbolTable.getSymbol("getpmename"); 
		public static SymbolAtom ModuleType = SymbolTable.getSymbol("moduletype"); 
		public static SymbolAtom StrKeyword = SymbolTable.getSymbol("strkeyword"); 
		public static SymbolAtom IsKeywordInConflict = SymbolTable.getSymbol("iskeywordinconflict"); 
		public static SymbolAtom GetVsVersion = SymbolTable.getSymbol("getvsversion"); 
		public static SymbolAtom IsVs2022Version = SymbolTable.getSymbol("isvs2022version"); 
		public static SymbolAtom IsVs2019Version = SymbolTable.getSymbol("isvs2019version"); 
		public static SymbolAtom IsVs2017Version = SymbolTable.getSymbol("isvs2017version"); 
		public static SymbolAtom IsVs2015Version = SymbolTable.getSymbol("isvs2015version"); 
		public static SymbolAtom IsVs2013Version = SymbolTable.getSymbol("isvs2013version"); 
		public static SymbolAtom IsVs2012Version = SymbolTable.getSymbol("isvs2012version"); 
		public static SymbolAtom IsVs2010Version = SymbolTable.getSymbol("isvs2010version"); 
		public static SymbolAtom GetStartupModule = SymbolTable.getSymbol("getstartupmodule"); 
		public static SymbolAtom GetStartupModuleName = SymbolTable.getSymbol("getstartupmodulename"); 
		public static SymbolAtom ModuleName = SymbolTable.getSymbol("modulename"); 
		public static SymbolAtom SetStartupModule = SymbolTable.getSymbol("setstartupmodule"); 
		public static SymbolAtom GetSolutionPrjName = SymbolTable.getSymbol("getsolutionprjname"); 
		public static SymbolAtom RefGlobalInterfacesPrj = SymbolTable.getSymbol("refglobalinterfacesprj"); 
		public static SymbolAtom SetAddRefToGlobalInterfacesPrj = SymbolTable.getSymbol("setaddreftoglobalinterfacesprj"); 
		public static SymbolAtom RefSolPrj = SymbolTable.getSymbol("refsolprj"); 
		public static SymbolAtom SetAddRefToSolutionPrj = SymbolTable.getSymbol("setaddreftosolutionprj"); 
		public static SymbolAtom IsStandalone = SymbolTable.getSymbol("isstandalone"); 
		public static SymbolAtom GetOutDir = SymbolTable.getSymbol("getoutdir"); 
		public static SymbolAtom GetPath = SymbolTable.getSymbol("getpath"); 
		public static SymbolAtom GetOption = SymbolTable.getSymbol("getoption"); 
		public static SymbolAtom GetMigrationLog = SymbolTable.getSymbol("getmigrationlog"); 
		/// <summary>
		/// "getname" and "kgetname" are distinct atoms; GetName is the member part of
		/// crsprojectinfo-getname and celemdesc-getname, while KgetName serves five other types.
		/// </summary>
		public static SymbolAtom GetName = SymbolTable.getSymbol("getname"); 
		public static SymbolAtom GetDocument = SymbolTable.getSymbol("getdocument"); 
		public static SymbolAtom GetTargetModuleFolder = SymbolTable.getSymbol("gettargetmodulefolder"); 
		public static SymbolAtom GetSourceModuleFolder = SymbolTable.getSymbol("getsourcemodulefolder"); 
		public static SymbolAtom CastToQualaraMigrationLog = SymbolTable.getSymbol(">>crsmigrationlog"); 
		public static SymbolAtom IsErrGlobal = SymbolTable.getSymbol("iserrglobal"); 
		public static SymbolAtom IsErrNote = SymbolTable.getSymbol("iserrnote"); 
		public static SymbolAtom BMode = SymbolTable.getSymbol("bmode"); 
		public static SymbolAtom SetDesignTimeModeFlag = SymbolTable.getSymbol("setdesigntimemodeflag"); 
		public static SymbolAtom GetCurrentPmeType = SymbolTable.getSymbol("getcurrentpmetype"); 
		public static SymbolAtom PmeType = SymbolTable.getSymbol("pmetype"); 
		/// <summary>
		/// Getter and setter texts are separate atoms, for example "getcurrentpmetype" and
		/// "setcurrentpmetype"; each has its own crsmigrationlog- implementation atom, so a getter
		/// and its setter are looked up independently.
		/// </summary>
		public static SymbolAtom SetCurrentPmeType = SymbolTable.getSymbol("setcurrentpmetype"); 
		public static SymbolAtom GetCurrentPme = SymbolTable.getSymbol("getcurrentpme"); 
		public static SymbolAtom SzPme = SymbolTable.getSymbol("szpme"); 
		public static SymbolAtom SetCurrentPme = SymbolTable.getSymbol("setcurrentpme"); 
		public static SymbolAtom GetCurrentObjectType = SymbolTable.getSymbol("getcurrentobjecttype"); 
		public static SymbolAtom SzType = SymbolTable.getSymbol("sztype"); 
		public static SymbolAtom SetCurrentObjectType = SymbolTable.getSymbol("setcurrentobjecttype"); 
		public static SymbolAtom GetCurrentObjectName = SymbolTable.getSymbol("getcurrentobjectname"); 
		public static SymbolAtom SzName = SymbolTable.getSymbol("szname"); 
		public static SymbolAtom SetCurrentObjectName = SymbolTable.getSymbol("setcurrentobjectname"); 
		public static SymbolAtom RemLog = SymbolTable.getSymbol("remlog"); 
		public static SymbolAtom SzFunction = SymbolTable.getSymbol("szfunction"); 
		public static SymbolAtom SzModule = SymbolTable.getSymbol("szmodule"); 
		public static SymbolAtom SzError = SymbolTable.getSymbol("szerror"); 
		public static SymbolAtom Nerr = SymbolTable.getSymbol("nerr"); 
		/// <summary>
		/// The member part of QualaraMigrationLogLog is this "log" atom; LogMessage ("logmessage")
		/// is a different atom, and no hyphenated field uses it.
		/// </summary>
		public static SymbolAtom Log = SymbolTable.getSymbol("log"); 
		public static SymbolAtom NMessage = SymbolTable.getSymbol("nmessage"); 
		public static SymbolAtom GetLogMessageForKablok = SymbolTable.getSymbol("getlogmessageforkablok"); 
		public static SymbolAtom CastToQualaraDocument = SymbolTable.getSymbol(">>crsdocument"); 
		public static SymbolAtom CastToQualaraTargetModule = SymbolTable.getSymbol(">>crstargetmodule"); 
		public static SymbolAtom GenerateCode = SymbolTable.getSymbol("generatecode"); 
		public static SymbolAtom CastToQualaraModuleFolder = SymbolTable.getSymbol(">>crsmodulefolder"); 
		public static SymbolAtom FindModule = SymbolTable.getSymbol("findmodule"); 
		public static SymbolAtom Delete = SymbolTable.getSymbol("delete"); 
		public static SymbolAtom AddProgram = SymbolTable.getSymbol("addprogram"); 
		public static SymbolAtom CastToQualaraModule = SymbolTable.getSymbol(">>crsmodule"); 
		public static SymbolAtom Name = SymbolTable.getSymbol("name"); 
		public static SymbolAtom SetModuleName = SymbolTable.getSymbol("setmodulename"); 
		public static SymbolAtom FuncName = SymbolTable.getSymbol("funcname"); 
		public static SymbolAtom FindFunction = SymbolTable.getSymbol("findfunction"); 
		public static SymbolAtom PModule = SymbolTable.getSymbol("pmodule"); 
		public static SymbolAtom AddDependency = SymbolTable.getSymbol("adddependency"); 
		public static SymbolAtom PDef = SymbolTable.getSymbol("pdef"); 
		public static SymbolAtom AddFuncDef = SymbolTable.getSymbol("addfuncdef"); 
		public static SymbolAtom CastToCirsModule = SymbolTable.getSymbol(">>cirsmodule"); 
		public static SymbolAtom CastToQualaraModuleFunction = SymbolTable.getSymbol(">>crsmodulefunction"); 
		public static SymbolAtom PFuntion = SymbolTable.getSymbol("pfuntion"); 
		public static SymbolAtom AddFuncall = SymbolTable.getSymbol("addfuncall"); 
		public static SymbolAtom CastToQualaraModuleDef = SymbolTable.getSymbol(">>crsmoduledef"); 
		public static SymbolAtom CastToQualaraObject = SymbolTable.getSymbol(">>crsobject"); 
		public static SymbolAtom GetTimpObject = SymbolTable.getSymbol("gettimpobject"); 
		public static SymbolAtom GetSimpObject = SymbolTable.getSymbol("getsimpobject"); 
		public static SymbolAtom CastToQualaraCmdTarget = SymbolTable.getSymbol(">>crscmdtarget"); 
		public static SymbolAtom CastToCtldInterface = SymbolTable.getSymbol(">>ctldinterface"); 
		public static SymbolAtom CastToCsldInterface = SymbolTable.getSymbol(">>csldinterface"); 
		public static SymbolAtom CastToQualaraDriverInterface = SymbolTable.getSymbol(">>crsdriverinterface"); 
		/// <summary>
		/// Passed by ConditionalFormConstructor to its base constructor, paired with the plain
		/// Cobject type atom.
		/// </summary>
		public static SymbolAtom CastToCobject = SymbolTable.getSymbol(">>cobject"); 
		/// <summary>
		/// The receiver name: each constructor's match in this namespace binds the single element
		/// of a one-element argument list to this atom. Each closure body reads it back with
		/// lookupVariable to put the receiver first in the list it forwards.
		/// </summary>
		public static SymbolAtom PThis = SymbolTable.getSymbol("pthis"); 
		/// <summary>
		/// None of the atoms from IsAspActive to RsWriteOutput has a '&gt;&gt;' or 'type-member'
		/// partner in this class, so nothing here ties them to a receiver type.
		/// </summary>
		public static SymbolAtom IsAspActive = SymbolTable.getSymbol("isaspactive"); 
		public static SymbolAtom KabUpgradeProject = SymbolTable.getSymbol("kabupgradeproject"); 
		public static SymbolAtom UiGetString = SymbolTable.getSymbol("uigetstring"); 
		public static SymbolAtom EndErrorMsg = SymbolTable.getSymbol("enderrormsg"); 
		public static SymbolAtom GetErrorMsg = SymbolTable.getSymbol("geterrormsg"); 
		public static SymbolAtom AddErrorMsgArg = SymbolTable.getSymbol("adderrormsgarg"); 
		public static SymbolAtom BeginErrorMsg = SymbolTable.getSymbol("beginerrormsg"); 
		public static SymbolAtom GetPixelsPerInch = SymbolTable.getSymbol("getpixelsperinch"); 
		public static SymbolAtom IsTrueTypeFont = SymbolTable.getSymbol("istruetypefont"); 
		public static SymbolAtom RsGetExitFlag = SymbolTable.getSymbol("rsgetexitflag"); 
		public static SymbolAtom NotifyFileProgress = SymbolTable.getSymbol("notifyfileprogress"); 
		public static SymbolAtom UpdateTotalProgress = SymbolTable.getSymbol("updatetotalprogress"); 
		public static SymbolAtom LogMessage = SymbolTable.getSymbol("logmessage"); 
		public static SymbolAtom GetProject = SymbolTable.getSymbol("getproject"); 
		public static SymbolAtom GetObjectFactory = SymbolTable.getSymbol("getobjectfactory"); 
		public static SymbolAtom RsWriteOutput = SymbolTable.getSymbol("rswriteoutput"); 
		/// <summary>
		/// 'type-member' atoms for the remaining types, with the same structure as the earlier
		/// block: each prefix text has a '&gt;&gt;' partner, and each member text has its own plain
		/// field.
		/// </summary>
		public static SymbolAtom QualaraObjectFactoryCreateTargetProgram = SymbolTable.getSymbol("crsobjectfactory-createtargetprogram"); 
		public static SymbolAtom QualaraObjectFactoryCreateFunction = SymbolTable.getSymbol("crsobjectfactory-createfunction"); 
		public static SymbolAtom QualaraProjectInfoGetOriginalFilename = SymbolTable.getSymbol("crsprojectinfo-getoriginalfilename"); 
		public static SymbolAtom QualaraProjectInfoGetBasePreprocessPath = SymbolTable.getSymbol("crsprojectinfo-getbasepreprocesspath"); 
		public static SymbolAtom QualaraProjectInfoGetPreprocessDir = SymbolTable.getSymbol("crsprojectinfo-getpreprocessdir"); 
		public static SymbolAtom QualaraProjectInfoGetSupportOutDir = SymbolTable.getSymbol("crsprojectinfo-getsupportoutdir"); 
		public static SymbolAtom QualaraProjectInfoRemoveFileFromTargetProject = SymbolTable.getSymbol("crsprojectinfo-removefilefromtargetproject"); 
		public static SymbolAtom QualaraProjectInfoAddComReference = SymbolTable.getSymbol("crsprojectinfo-addcomreference"); 
		public static SymbolAtom QualaraProjectInfoAddReference = SymbolTable.getSymbol("crsprojectinfo-addreference"); 
		public static SymbolAtom QualaraProjectInfoKgetVb7FileTitle = SymbolTable.getSymbol("crsprojectinfo-kgetvb7filetitle"); 
		public static SymbolAtom QualaraProjectInfoKgetVb7Filename = SymbolTable.getSymbol("crsprojectinfo-kgetvb7filename"); 
		public static SymbolAtom QualaraProjectInfoKprettyPrintFile = SymbolTable.getSymbol("crsprojectinfo-kprettyprintfile"); 
		public static SymbolAtom QualaraProjectInfoKcreateTargetModule = SymbolTable.getSymbol("crsprojectinfo-kcreatetargetmodule"); 
		public static SymbolAtom QualaraProjectInfoGetRenamedIdentifier = SymbolTable.getSymbol("crsprojectinfo-getrenamedidentifier"); 
		public static SymbolAtom QualaraProjectInfoGetInheritanceModifier = SymbolTable.getSymbol("crsprojectinfo-getinheritancemodifier"); 
		public static SymbolAtom QualaraProjectInfoGetPmeName = SymbolTable.getSymbol("crsprojectinfo-getpmename"); 
		public static SymbolAtom QualaraProjectInfoIsKeywordInConflict = SymbolTable.getSymbol("crsprojectinfo-iskeywordinconflict"); 
		public static SymbolAtom QualaraProjectInfoGetVsVersion = SymbolTable.getSymbol("crsprojectinfo-getvsversion"); 
		public static SymbolAtom QualaraProjectInfoIsVs2022Version = SymbolTable.getSymbol("crsprojectinfo-isvs2022version"); 
		public static SymbolAtom QualaraProjectInfoIsVs2019Version = SymbolTable.getSymbol("crsprojectinfo-isvs2019version"); 
		public static SymbolAtom QualaraProjectInfoIsVs2017Version = SymbolTable.getSymbol("crsprojectinfo-isvs2017version"); 
		public static SymbolAtom QualaraProjectInfoIsVs2015Version = SymbolTable.getSymbol("crsprojectinfo-isvs2015version"); 
		public static SymbolAtom QualaraProjectInfoIsVs2013Version = SymbolTable.getSymbol("crsprojectinfo-isvs2013version"); 
		public static SymbolAtom QualaraProjectInfoIsVs2012Version = SymbolTable.getSymbol("crsprojectinfo-isvs2012version"); 
		public static SymbolAtom QualaraProjectInfoIsVs2010Version = SymbolTable.getSymbol("crsprojectinfo-isvs2010version"); 
		public static SymbolAtom QualaraProjectInfoGetStartupModule = SymbolTable.getSymbol("crsprojectinfo-getstartupmodule"); 
		public static SymbolAtom QualaraProjectInfoGetStartupModuleName = SymbolTable.getSymbol("crsprojectinfo-getstartupmodulename"); 
		public static SymbolAtom QualaraProjectInfoSetStartupModule = SymbolTable.getSymbol("crsprojectinfo-setstartupmodule"); 
		public static SymbolAtom QualaraProjectInfoGetSolutionPrjName = SymbolTable.getSymbol("crsprojectinfo-getsolutionprjname"); 
		public static SymbolAtom QualaraProjectInfoSetAddRefToGlobalInterfacesPrj = SymbolTable.getSymbol("crsprojectinfo-setaddreftoglobalinterfacesprj"); 
		public static SymbolAtom QualaraProjectInfoSetAddRefToSolutionPrj = SymbolTable.getSymbol("crsprojectinfo-setaddreftosolutionprj"); 
		public static SymbolAtom QualaraProjectInfoIsStandalone = SymbolTable.getSymbol("crsprojectinfo-isstandalone"); 
		public static SymbolAtom QualaraProjectInfoGetOutDir = SymbolTable.getSymbol("crsprojectinfo-getoutdir"); 
		public static SymbolAtom QualaraProjectInfoGetPath = SymbolTable.getSymbol("crsprojectinfo-getpath"); 
		public static SymbolAtom QualaraProjectInfoGetOption = SymbolTable.getSymbol("crsprojectinfo-getoption"); 
		public static SymbolAtom QualaraProjectInfoGetMigrationLog = SymbolTable.getSymbol("crsprojectinfo-getmigrationlog"); 
		public static SymbolAtom QualaraProjectInfoGetName = SymbolTable.getSymbol("crsprojectinfo-getname"); 
		public static SymbolAtom QualaraProjectInfoGetDocument = SymbolTable.getSymbol("crsprojectinfo-getdocument"); 
		public static SymbolAtom QualaraProjectInfoGetTargetModuleFolder = SymbolTable.getSymbol("crsprojectinfo-gettargetmodulefolder"); 
		public static SymbolAtom QualaraProjectInfoGetSourceModuleFolder = SymbolTable.getSymbol("crsprojectinfo-getsourcemodulefolder"); 
		/// <summary>
		/// Migration-log members: every get/set pair declared with the plain fields reappears here
		/// as two separate implementation atoms.
		/// </summary>
		public static SymbolAtom QualaraMigrationLogIsErrGlobal = SymbolTable.getSymbol("crsmigrationlog-iserrglobal"); 
		public static SymbolAtom QualaraMigrationLogIsErrNote = SymbolTable.getSymbol("crsmigrationlog-iserrnote"); 
		public static SymbolAtom QualaraMigrationLogSetDesignTimeModeFlag = SymbolTable.getSymbol("crsmigrationlog-setdesigntimemodeflag"); 
		public static SymbolAtom QualaraMigrationLogGetCurrentPmeType = SymbolTable.getSymbol("crsmigrationlog-getcurrentpmetype"); 
		public static SymbolAtom QualaraMigrationLogSetCurrentPmeType = SymbolTable.getSymbol("crsmigrationlog-setcurrentpmetype"); 
		public static SymbolAtom QualaraMigrationLogGetCurrentPme = SymbolTable.getSymbol("crsmigrationlog-getcurrentpme"); 
		public static SymbolAtom QualaraMigrationLogSetCurrentPme = SymbolTable.getSymbol("crsmigrationlog-setcurrentpme"); 
		public static SymbolAtom QualaraMigrationLogGetCurrentObjectType = SymbolTable.getSymbol("crsmigrationlog-getcurrentobjecttype"); 
		public static SymbolAtom QualaraMigrationLogSetCurrentObjectType = SymbolTable.getSymbol("crsmigrationlog-setcurrentobjecttype"); 
		public static SymbolAtom QualaraMigrationLogGetCurrentObjectName = SymbolTable.getSymbol("crsmigrationlog-getcurrentobjectname"); 
		public static SymbolAtom QualaraMigrationLogSetCurrentObjectName = SymbolTable.getSymbol("crsmigrationlog-setcurrentobjectname"); 
		public static SymbolAtom QualaraMigrationLogRemLog = SymbolTable.getSymbol("crsmigrationlog-remlog"); 
		public static SymbolAtom QualaraMigrationLogLog = SymbolTable.getSymbol("crsmigrationlog-log"); 
		public static SymbolAtom QualaraMigrationLogGetLogMessageForKablok = SymbolTable.getSymbol("crsmigrationlog-getlogmessageforkablok"); 
		public static SymbolAtom QualaraTargetModuleGenerateCode = SymbolTable.getSymbol("crstargetmodule-generatecode"); 
		public static SymbolAtom QualaraModuleFolderFindModule = SymbolTable.getSymbol("crsmodulefolder-findmodule"); 
		/// <summary>
		/// GetSimpObject is the member part of both "crsmodulefolder-getsimpobject" and
		/// "crsobject-getsimpobject"; as with FindGlobal, one plain key maps to implementations
		/// that differ only by type prefix.
		/// </summary>
		public static SymbolAtom QualaraModuleFolderGetSimpObject = SymbolTable.getSymbol("crsmodulefolder-getsimpobject"); 
		public static SymbolAtom QualaraModuleFolderDelete = SymbolTable.getSymbol("crsmodulefolder-delete"); 
		public static SymbolAtom QualaraModuleFolderAddProgram = SymbolTable.getSymbol("crsmodulefolder-addprogram"); 
		public static SymbolAtom QualaraModuleSetModuleName = SymbolTable.getSymbol("crsmodule-setmodulename"); 
		public static SymbolAtom QualaraModuleFindFunction = SymbolTable.getSymbol("crsmodule-findfunction"); 
		public static SymbolAtom QualaraModuleAddDependency = SymbolTable.getSymbol("crsmodule-adddependency"); 
		public static SymbolAtom QualaraModuleAddFuncDef = SymbolTable.getSymbol("crsmodule-addfuncdef"); 
		public static SymbolAtom QualaraModuleFunctionAddFuncall = SymbolTable.getSymbol("crsmodulefunction-addfuncall"); 
		public static SymbolAtom QualaraObjectGetTimpObject = SymbolTable.getSymbol("crsobject-gettimpobject"); 
		/// <summary>
		/// Last atom in the class; no field after it depends on the order of initialization.
		/// </summary>
		public static SymbolAtom QualaraObjectGetSimpObject = SymbolTable.getSymbol("crsobject-getsimpobject"); 
	}
}
