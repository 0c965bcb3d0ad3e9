/*
 * Wraps objects held by the native VBSLD.dll as small managed classes, each carrying an Int32
 * handle and forwarding calls to DLL exports bound by entry-point name. A call passes the handle,
 * plus any index or string argument, to its export; a returned Int32 is wrapped in a new instance
 * of the matching class, and a returned string is marshalled as ANSI. Navigation chains through
 * these results: a project yields a type-library manager, libraries yield type infos, and type
 * infos yield variable sets and interfaces, which lead on to variables, methods, parameters and
 * element descriptors and back to type infos. No class keeps any state beyond its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace VBSLD
{
	/// <summary>
	/// Has no native calls of its own. Its handle comes from CVBProject.GetRuntimeClass and is used
	/// only by CObject.IsKindOf, which reads m_pObject directly.
	/// </summary>
	public class CRuntimeClass
	{
		/// <summary>
		/// The constructor stores the handle without checking it, so a zero from the DLL is kept as
		/// is; this holds for every wrapper in this file.
		/// </summary>
		internal Int32   m_pObject;
		public CRuntimeClass(Int32 i)
		{
			m_pObject = i;
		}
		/// <summary>
		/// Returns the raw handle. No class here overrides Equals, so two wrappers around the same
		/// native object compare equal only through this value.
		/// </summary>
		public int _GetProxy()
		{
			return m_pObject;
		}
	};

	/// <summary>
	/// Shares its name with RSObjects.CObject but is a separate type in another namespace. Only
	/// this one can test its kind against a CRuntimeClass.
	/// </summary>
	public class CObject
	{
		internal Int32   m_pObject;
		public CObject(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		/// <summary>
		/// EntryPoint fixes the export name looked up in VBSLD.dll, so the C# name _IsKindOf can
		/// change freely. A missing DLL or export shows up only at the first call, as
		/// DllNotFoundException or EntryPointNotFoundException.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1004")]
		static extern Int32 _IsKindOf(Int32 pObject, Int32 RuntimeClass);
		/// <summary>
		/// Dereferences RuntimeClass before the native call, so a null argument throws
		/// NullReferenceException in managed code. The Int32 result is returned unchanged, with no
		/// conversion to bool.
		/// </summary>
		public Int32 IsKindOf(CRuntimeClass RuntimeClass)
		{
			return _IsKindOf(m_pObject, RuntimeClass.m_pObject);
		}
	};

	/// <summary>
	/// Central node of the graph. It is reached from libraries, element descriptors, variables,
	/// variable sets and interfaces, and it leads on to its variables, methods, events, dispatch
	/// interface, owning library and alias descriptor.
	/// </summary>
	public class vbTypeInfo
	{
		internal Int32   m_pObject;
		public vbTypeInfo(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		/// <summary>
		/// The kind comes back as a raw Int32; no enum maps it here.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1067")]
		static extern Int32 _GetTypeKind(Int32 pObject);
		public Int32 GetTypeKind()
		{
			return _GetTypeKind(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1068")]
		static extern string _KGetName(Int32 pObject);
		public string KGetName()
		{
			return _KGetName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1069")]
		static extern string _KGetOriginalName(Int32 pObject);
		public string KGetOriginalName()
		{
			return _KGetOriginalName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1070")]
		static extern string _KGetInterfaceName(Int32 pObject);
		public string KGetInterfaceName()
		{
			return _KGetInterfaceName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1071")]
		static extern string _KGetManagedName(Int32 pObject);
		public string KGetManagedName()
		{
			return _KGetManagedName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1072")]
		static extern string _KGetAlias(Int32 pObject);
		public string KGetAlias()
		{
			return _KGetAlias(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1073")]
		static extern string _KGetRename(Int32 pObject);
		public string KGetRename()
		{
			return _KGetRename(m_pObject);
		}
		/// <summary>
		/// IsGlobal and IsAxControl return the native Int32 as is, and callers decide how to read
		/// it.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1074")]
		static extern Int32 _IsGlobal(Int32 pObject);
		public Int32 IsGlobal()
		{
			return _IsGlobal(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1075")]
		static extern Int32 _IsAxControl(Int32 pObject);
		public Int32 IsAxControl()
		{
			return _IsAxControl(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1076")]
		static extern string _GetExtends(Int32 pObject);
		public string GetExtends()
		{
			return _GetExtends(m_pObject);
		}
		/// <summary>
		/// Each call builds a fresh wrapper around whatever handle the export returns, so repeated
		/// calls yield distinct objects for possibly the same native object.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1077")]
		static extern Int32 _GetVars(Int32 pObject);
		public CVarDefsInfo GetVars()
		{
			return new CVarDefsInfo(_GetVars(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1078")]
		static extern Int32 _GetMethods(Int32 pObject);
		public CInterfaceInfo GetMethods()
		{
			return new CInterfaceInfo(_GetMethods(m_pObject));
		}
		/// <summary>
		/// Events and the dispatch interface share the CInterfaceInfo wrapper with methods, so the
		/// same counting, indexing and lookup calls apply to all three.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1079")]
		static extern Int32 _GetEvents(Int32 pObject);
		public CInterfaceInfo GetEvents()
		{
			return new CInterfaceInfo(_GetEvents(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1080")]
		static extern Int32 _GetDispatch(Int32 pObject);
		public CInterfaceInfo GetDispatch()
		{
			return new CInterfaceInfo(_GetDispatch(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1081")]
		static extern Int32 _GetTypeLib(Int32 pObject);
		public vbTypeLib GetTypeLib()
		{
			return new vbTypeLib(_GetTypeLib(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1082")]
		static extern Int32 _GetAliasType(Int32 pObject);
		/// <summary>
		/// Wraps the result as a CElemDesc, whose GetVBTypeInfo leads back to vbTypeInfo.
		/// Navigation can therefore cycle, and code walking the graph must stop on its own.
		/// </summary>
		public CElemDesc GetAliasType()
		{
			return new CElemDesc(_GetAliasType(m_pObject));
		}
	}

	/// <summary>
	/// Descriptor returned for variable types, parameter types, method return types and alias
	/// types. It is one route from these back to a vbTypeInfo.
	/// </summary>
	public class CElemDesc
	{
		internal Int32   m_pObject;
		public CElemDesc(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1007")]
		static extern string _GetName(Int32 pObject);
		public string GetName()
		{
			return _GetName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1008")]
		static extern Int32 _GetVBTypeInfo(Int32 pObject);
		public vbTypeInfo GetVBTypeInfo()
		{
			return new vbTypeInfo(_GetVBTypeInfo(m_pObject));
		}
		/// <summary>
		/// Both checks on this class return the export's Int32 without conversion.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1009")]
		static extern Int32 _IsVariantFromAx(Int32 pObject);
		public Int32 IsVariantFromAx()
		{
			return _IsVariantFromAx(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1010")]
		static extern Int32 _IsOLECOLORFromAx(Int32 pObject);
		public Int32 IsOLECOLORFromAx()
		{
			return _IsOLECOLORFromAx(m_pObject);
		}
	}

	/// <summary>
	/// One variable taken from a CVarDefsInfo by index or by name. GetVarType gives its descriptor,
	/// and GetTypeInfo gives a vbTypeInfo directly.
	/// </summary>
	public class CVarInfo
	{
		internal Int32   m_pObject;
		public CVarInfo(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1012")]
		static extern string _KGetName(Int32 pObject);
		public string KGetName()
		{
			return _KGetName(m_pObject);
		}
		/// <summary>
		/// The value comes back as a string in whatever text form the DLL produces; no parsing is
		/// done here.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1013")]
		static extern string _KGetValue(Int32 pObject);
		public string KGetValue()
		{
			return _KGetValue(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1014")]
		static extern Int32 _GetVarType(Int32 pObject);
		public CElemDesc GetVarType()
		{
			return new CElemDesc(_GetVarType(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1015")]
		static extern Int32 _GetVarKind(Int32 pObject);
		public Int32 GetVarKind()
		{
			return _GetVarKind(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1016")]
		static extern Int32 _GetTypeInfo(Int32 pObject);
		public vbTypeInfo GetTypeInfo()
		{
			return new vbTypeInfo(_GetTypeInfo(m_pObject));
		}
	}

	/// <summary>
	/// Variable set of a type info, read either by count and index or by lookup by name.
	/// </summary>
	public class CVarDefsInfo
	{
		internal Int32   m_pObject;
		public CVarDefsInfo(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1018")]
		static extern Int32 _GetNumVars(Int32 pObject);
		public Int32 GetNumVars()
		{
			return _GetNumVars(m_pObject);
		}
		/// <summary>
		/// Managed code does not check iIndex against GetNumVars; range handling lies with the
		/// export.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1020")]
		static extern Int32 _GetVar(Int32 pObject, Int32 iIndex);
		public CVarInfo GetVar(Int32 iIndex)
		{
			return new CVarInfo(_GetVar(m_pObject, iIndex));
		}
		/// <summary>
		/// strVarName is converted to the ANSI code page before the call, and a null string reaches
		/// the DLL as a null pointer. The result is wrapped whether or not a match exists.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1022")]
		static extern Int32 _FindVar(Int32 pObject, string strVarName);
		public CVarInfo FindVar(string strVarName)
		{
			return new CVarInfo(_FindVar(m_pObject, strVarName));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1023")]
		static extern Int32 _GetTypeInfo(Int32 pObject);
		public vbTypeInfo GetTypeInfo()
		{
			return new vbTypeInfo(_GetTypeInfo(m_pObject));
		}
	}

	/// <summary>
	/// One parameter of a CMethodInfo. Each flag is its own Int32 query rather than part of one
	/// combined value.
	/// </summary>
	public class CMethodParamInfo
	{
		internal Int32   m_pObject;
		public CMethodParamInfo(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1025")]
		static extern string _KGetName(Int32 pObject);
		public string KGetName()
		{
			return _KGetName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1026")]
		static extern Int32 _GetParamType(Int32 pObject);
		public CElemDesc GetParamType()
		{
			return new CElemDesc(_GetParamType(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1027")]
		static extern Int32 _IsOptional(Int32 pObject);
		public Int32 IsOptional()
		{
			return _IsOptional(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1028")]
		static extern Int32 _IsInParam(Int32 pObject);
		public Int32 IsInParam()
		{
			return _IsInParam(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1029")]
		static extern Int32 _IsOutParam(Int32 pObject);
		public Int32 IsOutParam()
		{
			return _IsOutParam(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1030")]
		static extern Int32 _IsPtrParam(Int32 pObject);
		public Int32 IsPtrParam()
		{
			return _IsPtrParam(m_pObject);
		}
		/// <summary>
		/// HasDefaultValue and KGetDefaultValue are separate exports that are not linked here, so
		/// callers choose whether to check before reading the value.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1031")]
		static extern Int32 _HasDefaultValue(Int32 pObject);
		public Int32 HasDefaultValue()
		{
			return _HasDefaultValue(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1032")]
		static extern string _KGetDefaultValue(Int32 pObject);
		public string KGetDefaultValue()
		{
			return _KGetDefaultValue(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1033")]
		static extern Int32 _IsByRef(Int32 pObject);
		public Int32 IsByRef()
		{
			return _IsByRef(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1034")]
		static extern Int32 _IsParamArray(Int32 pObject);
		public Int32 IsParamArray()
		{
			return _IsParamArray(m_pObject);
		}
	}

	/// <summary>
	/// Method set returned for a type's methods, events or dispatch interface, and by
	/// CMethodInfo.GetInterfaceInfo. Methods are reached by index, by name, as a property setter or
	/// as the default.
	/// </summary>
	public class CInterfaceInfo
	{
		internal Int32   m_pObject;
		public CInterfaceInfo(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1049")]
		static extern Int32 _GetNumMethods(Int32 pObject);
		public Int32 GetNumMethods()
		{
			return _GetNumMethods(m_pObject);
		}
		/// <summary>
		/// n is passed through without a check against GetNumMethods.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1051")]
		static extern Int32 _GetMethod(Int32 pObject, Int32 n);
		public CMethodInfo GetMethod(Int32 n)
		{
			return new CMethodInfo(_GetMethod(m_pObject, n));
		}
		/// <summary>
		/// KGetClassName, GetClassName and GetOriginalClassName call three separate exports, and
		/// nothing here relates their results.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1052")]
		static extern string _KGetClassName(Int32 pObject);
		public string KGetClassName()
		{
			return _KGetClassName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1053")]
		static extern string _GetClassName(Int32 pObject);
		public string GetClassName()
		{
			return _GetClassName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1054")]
		static extern string _GetOriginalClassName(Int32 pObject);
		public string GetOriginalClassName()
		{
			return _GetOriginalClassName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1056")]
		static extern Int32 _FindMethod(Int32 pObject, string strMethodName);
		public CMethodInfo FindMethod(string strMethodName)
		{
			return new CMethodInfo(_FindMethod(m_pObject, strMethodName));
		}
		/// <summary>
		/// FindPropertyPut and FindPropertyPutRef take the same kind of name argument but bind
		/// separate exports. The name is marshalled as ANSI for each.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1058")]
		static extern Int32 _FindPropertyPut(Int32 pObject, string name);
		public CMethodInfo FindPropertyPut(string name)
		{
			return new CMethodInfo(_FindPropertyPut(m_pObject, name));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1060")]
		static extern Int32 _FindPropertyPutRef(Int32 pObject, string name);
		public CMethodInfo FindPropertyPutRef(string name)
		{
			return new CMethodInfo(_FindPropertyPutRef(m_pObject, name));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1061")]
		static extern Int32 _GetDefaultMethod(Int32 pObject);
		public CMethodInfo GetDefaultMethod()
		{
			return new CMethodInfo(_GetDefaultMethod(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1062")]
		static extern Int32 _GetTypeInfo(Int32 pObject);
		public vbTypeInfo GetTypeInfo()
		{
			return new vbTypeInfo(_GetTypeInfo(m_pObject));
		}
		/// <summary>
		/// disp goes in unchanged and the mask comes back unchanged; no bit values are interpreted
		/// here.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1064")]
		static extern Int32 _GetInvokeKindMask(Int32 pObject, Int32 disp);
		public Int32 GetInvokeKindMask(Int32 disp)
		{
			return _GetInvokeKindMask(m_pObject, disp);
		}
		/// <summary>
		/// A second path from an interface back to type infos, alongside GetTypeInfo.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1065")]
		static extern Int32 _GetParentType(Int32 pObject);
		public vbTypeInfo GetParentType()
		{
			return new vbTypeInfo(_GetParentType(m_pObject));
		}
	}

	/// <summary>
	/// One method from a CInterfaceInfo. GetInterfaceInfo leads back to an interface, so a method
	/// and its interface can be walked in either direction.
	/// </summary>
	public class CMethodInfo
	{
		internal Int32   m_pObject;
		public CMethodInfo(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1037")]
		static extern string _KGetName(Int32 pObject);
		public string KGetName()
		{
			return _KGetName(m_pObject);
		}
		/// <summary>
		/// iParam reaches the export unchecked; GetNumParams gives the count a caller would bound
		/// it by.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1039")]
		static extern Int32 _GetParam(Int32 pObject, Int32 iParam);
		public CMethodParamInfo GetParam(Int32 iParam)
		{
			return new CMethodParamInfo(_GetParam(m_pObject, iParam));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1040")]
		static extern Int32 _GetNumParams(Int32 pObject);
		public Int32 GetNumParams()
		{
			return _GetNumParams(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1041")]
		static extern Int32 _GetRetType(Int32 pObject);
		public CElemDesc GetRetType()
		{
			return new CElemDesc(_GetRetType(m_pObject));
		}
		/// <summary>
		/// The invoke kind is returned as a raw Int32, as with GetInvokeKindMask on CInterfaceInfo.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1042")]
		static extern Int32 _GetInvokeKind(Int32 pObject);
		public Int32 GetInvokeKind()
		{
			return _GetInvokeKind(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1043")]
		static extern string _KGetRename(Int32 pObject);
		public string KGetRename()
		{
			return _KGetRename(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1044")]
		static extern Int32 _IsExtender(Int32 pObject);
		public Int32 IsExtender()
		{
			return _IsExtender(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1045")]
		static extern Int32 _IsDefault(Int32 pObject);
		public Int32 IsDefault()
		{
			return _IsDefault(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1046")]
		static extern Int32 _IsStringTyped(Int32 pObject);
		public Int32 IsStringTyped()
		{
			return _IsStringTyped(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1047")]
		static extern Int32 _GetInterfaceInfo(Int32 pObject);
		public CInterfaceInfo GetInterfaceInfo()
		{
			return new CInterfaceInfo(_GetInterfaceInfo(m_pObject));
		}
		/// <summary>
		/// GetID returns the export's Int32 as is; managed code gives it no meaning.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1048")]
		static extern Int32 _GetID(Int32 pObject);
		public Int32 GetID()
		{
			return _GetID(m_pObject);
		}
	}

	/// <summary>
	/// Type library whose type infos can be walked with GetFirstTypeInfo and GetNextTypeInfo,
	/// counted, or found by name.
	/// </summary>
	public class vbTypeLib
	{
		internal Int32   m_pObject;
		public vbTypeLib(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1083")]
		static extern string _KGetName(Int32 pObject);
		public string KGetName()
		{
			return _KGetName(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1084")]
		static extern string _KGetAlias(Int32 pObject);
		public string KGetAlias()
		{
			return _KGetAlias(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1085")]
		static extern string _KGetRename(Int32 pObject);
		public string KGetRename()
		{
			return _KGetRename(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1086")]
		static extern Int32 _GetFirstTypeInfo(Int32 pObject);
		public vbTypeInfo GetFirstTypeInfo()
		{
			return new vbTypeInfo(_GetFirstTypeInfo(m_pObject));
		}
		/// <summary>
		/// GetNextTypeInfo takes no cursor argument, so any position in the walk is kept by the
		/// native object behind the handle, not by this wrapper. The end of the walk is decided by
		/// the DLL, and no end check is added here.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1087")]
		static extern Int32 _GetNextTypeInfo(Int32 pObject);
		public vbTypeInfo GetNextTypeInfo()
		{
			return new vbTypeInfo(_GetNextTypeInfo(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1088")]
		static extern Int32 _GetNumberOfTypeInfos(Int32 pObject);
		public Int32 GetNumberOfTypeInfos()
		{
			return _GetNumberOfTypeInfos(m_pObject);
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1090")]
		static extern Int32 _KFindTypeInfo(Int32 pObject, string strTypeName);
		public vbTypeInfo KFindTypeInfo(string strTypeName)
		{
			return new vbTypeInfo(_KFindTypeInfo(m_pObject, strTypeName));
		}
		/// <summary>
		/// Returns a VBSLD.CObject, which can be tested with IsKindOf against a class from
		/// CVBProject.GetRuntimeClass.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1092")]
		static extern Int32 _FindGlobal(Int32 pObject, string strType);
		public CObject FindGlobal(string strType)
		{
			return new CObject(_FindGlobal(m_pObject, strType));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1093")]
		static extern string _GetFileName(Int32 pObject);
		public string GetFileName()
		{
			return _GetFileName(m_pObject);
		}
	}

	/// <summary>
	/// Indexed collection of type libraries, reached only from CVBModuleFolder.GetMapTL. The index
	/// i is not checked against GetNumberOfTypeLibs here.
	/// </summary>
	public class CMapsTypeLibs
	{
		internal Int32   m_pObject;
		public CMapsTypeLibs(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1096")]
		static extern Int32 _GetTypeLib(Int32 pObject, Int32 i);
		public vbTypeLib GetTypeLib(Int32 i)
		{
			return new vbTypeLib(_GetTypeLib(m_pObject, i));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1097")]
		static extern Int32 _GetNumberOfTypeLibs(Int32 pObject);
		public Int32 GetNumberOfTypeLibs()
		{
			return _GetNumberOfTypeLibs(m_pObject);
		}
	}

	/// <summary>
	/// Only route in this file to a CMapsTypeLibs.
	/// </summary>
	public class CVBModuleFolder
	{
		internal Int32   m_pObject;
		public CVBModuleFolder(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1099")]
		static extern Int32 _GetMapTL(Int32 pObject);
		public CMapsTypeLibs GetMapTL()
		{
			return new CMapsTypeLibs(_GetMapTL(m_pObject));
		}
	}

	public class CVBUserControlModule
	{
		internal Int32   m_pObject;
		public CVBUserControlModule(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1101")]
		static extern string _KGetTypeName(Int32 pObject);
		public string KGetTypeName()
		{
			return _KGetTypeName(m_pObject);
		}
	}

	/// <summary>
	/// Obtained from CVBProject. GetNext takes no argument, so progress through the sequence is
	/// held natively, and this wrapper adds no end-of-sequence check.
	/// </summary>
	public class CVBUserControlIterator
	{
		internal Int32   m_pObject;
		public CVBUserControlIterator(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1103")]
		static extern Int32 _GetNext(Int32 pObject);
		public CVBUserControlModule GetNext()
		{
			return new CVBUserControlModule(_GetNext(m_pObject));
		}
	}

	/// <summary>
	/// Type returned by CVBProject.GetMapsTypeLibs. It searches for libraries by name, for a first
	/// type by type name, and for globals, and wraps each export's handle unchecked.
	/// </summary>
	public class CTypeLibManager
	{
		internal Int32   m_pObject;
		public CTypeLibManager(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1106")]
		static extern Int32 _SearchForVBLib(Int32 pObject, string strTypeLib);
		public vbTypeLib SearchForVBLib(string strTypeLib)
		{
			return new vbTypeLib(_SearchForVBLib(m_pObject, strTypeLib));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1108")]
		static extern Int32 _GetFirstVBType(Int32 pObject, string strType);
		public vbTypeInfo GetFirstVBType(string strType)
		{
			return new vbTypeInfo(_GetFirstVBType(m_pObject, strType));
		}
		/// <summary>
		/// Shares its name with vbTypeLib.FindGlobal but binds a different export and passes the
		/// manager's handle.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1110")]
		static extern Int32 _FindGlobal(Int32 pObject, string strType);
		public CObject FindGlobal(string strType)
		{
			return new CObject(_FindGlobal(m_pObject, strType));
		}
	}

	/// <summary>
	/// Root of the navigation in this file. From a project handle come the type-library manager,
	/// the user-control iterator and runtime classes by name, and no method here returns a
	/// CVBProject.
	/// </summary>
	public class CVBProject
	{
		internal Int32   m_pObject;
		public CVBProject(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1112")]
		static extern Int32 _GetMapsTypeLibs(Int32 pObject);
		public CTypeLibManager GetMapsTypeLibs()
		{
			return new CTypeLibManager(_GetMapsTypeLibs(m_pObject));
		}
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1113")]
		static extern Int32 _GetVBUserControlIterator(Int32 pObject);
		public CVBUserControlIterator GetVBUserControlIterator()
		{
			return new CVBUserControlIterator(_GetVBUserControlIterator(m_pObject));
		}
		/// <summary>
		/// strClassName is marshalled as ANSI. The resulting CRuntimeClass serves here only as the
		/// argument to CObject.IsKindOf, the sole reader of its handle.
		/// </summary>
		[DllImport("VBSLD.dll", CharSet = CharSet.Ansi, EntryPoint = "Kab1115")]
		static extern Int32 _GetRuntimeClass(Int32 pObject, string strClassName);
		public CRuntimeClass GetRuntimeClass(string strClassName)
		{
			return new CRuntimeClass(_GetRuntimeClass(m_pObject, strClassName));
		}
	}
};
