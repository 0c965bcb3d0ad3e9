using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
{
	/// <summary>
	/// Created once, together with the type. Synchronized wraps it so that setting reads and writes
	/// from several threads are serialized on this one instance.
	/// </summary>
	private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
	public static Settings Default
	{
		get
		{
			return defaultInstance;
		}
	}
}

namespace Zenletia.VisualBasic.UpgradeExtensions
{
	
	/// <summary>
	/// Declared on IUnknown, so each method binds to a vtable slot in declaration order. ITypeLib1
	/// to ITypeLib10 only hold the ten slots of the inherited ITypeLib methods. Removing or
	/// reordering them moves GetCustData and every later call onto another slot.
	/// </summary>
	[ComImport]
	[Guid("AD979E6C-4874-48c8-A147-136DC1DF288D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface ITypeLib2
	{
		void ITypeLib1();
		
		void ITypeLib2();
		
		void ITypeLib3();
		
		void ITypeLib4();
		
		void ITypeLib5();
		
		void ITypeLib6();
		
		void ITypeLib7();
		
		void ITypeLib8();
		
		void ITypeLib9();
		
		void ITypeLib10();
		
		/// <summary>
		/// The ref passes the GUID by address, as the COM signature takes a pointer to it.
		/// </summary>
		void GetCustData(ref Guid g, out object o);
		
		void GetLibStatistics(ref int cUniqueNames, ref int chUniqueNames);
		
		/// <summary>
		/// Both strings come back as BSTR, the COM string type, and are marshalled into managed
		/// strings.
		/// </summary>
		void GetDocumentation2(int index, int lcid, [MarshalAs(UnmanagedType.BStr)] out string bstrHelpString, out int dwHelpStringContext, [MarshalAs(UnmanagedType.BStr)] out string bstrHelpStringDll);
		
		void GetAllCustData(ref IntPtr pCustData);
	}
	
	/// <summary>
	/// COM callers pass the numeric value: Stream is 0, StreamInit 1 and Storage 2. Reordering or
	/// inserting members changes what each number means.
	/// </summary>
	[Guid("C5A05199-E7BA-496E-9AAE-4FED05A5A144")]
	public enum PersistFormat
	{
		Stream,
		StreamInit,
		Storage
	}
	
	/// <summary>
	/// The same rule as PersistFormat applies: the values 0 to 2 follow declaration order.
	/// </summary>
	[Guid("C2E4C99B-DAED-45B0-A07C-C9C55F231646")]
	public enum ReferenceType
	{
		ReferenceType_GeneratedWrapperAssembly,
		ReferenceType_PrimaryInteropAssembly,
		ReferenceType_NativeNETAssembly
	}
	
	/// <summary>
	/// The Guid fixes this interface's COM identity. Clients bind by member position, and the four
	/// object members count, so new members go at the end. Existing members keep their place and
	/// signature.
	/// </summary>
	[Guid("B3353688-19AF-4952-9399-BE220C9DABD3")]
	public interface _ResUtil
	{
		string ToString();
		
		bool Equals(object o);
		
		int GetHashCode();
		
		Type GetType();
		
		void Init(string strFileName);
		
		void GetAutoScaleSize(int hFont, out float w, out float h);
		
		void AddImageList(string strName);
		
		void AddWHImageList(string strName, int width, int height);
		
		void AddPicture(string strName, int hbmp);
		
		void AddPictureToList(string strName, int hbmp);
		
		void AddIcon(string strName, int hIcon);
		
		void AddIconAsPicture(string strName, int hIcon);
		
		void AddIconAsPictureToList(string strName, int hIcon);
		
		void AddEMetafile(string strName, string strFileName);
		
		void AddEMetafileToList(string strName, string strFileName);
		
		void AddCursorAsPicture(string strName, int hCursor);
		
		void AddCursorAsPictureToList(string strName, int hCursor);
		
		void AddOCXStream(string strName, int hglobalCOMStream, int nStreamLength, string strLicKey, PersistFormat fmt);
		
		void AddResFile(string strResFile);
		
		void Close(string frameWorkVersion);
		
		void AddMetafile(string strName, string strFileName);
		
		void AddMetafileToList(string strName, string strFileName);
		
		void AddIconFromFile(string strName, string strFileName);
		
		string NamespaceFromTypeLib2(ITypeLib itl, System.Runtime.InteropServices.ComTypes.TYPELIBATTR typeLibAttr, string FriendlyName, ReferenceType refType, string AssemblyName);
		
		string NamespaceFromTypeLib(string VBNetProjectOuputDirectory, Guid guid, short MajorVerNum, short MinorVerNum, int lcid, bool IsAxCtlReference, ref string AssemblyName, ref byte ReferenceType);
		
		void GenerateReport(string OutputDirectory, string LogFileName, string VBNetProjectFileName);
		
		void AddComponentIntoPane(string ComponentName);
		
		string NamespaceFromTypeLibEx(string VBNetProjectOuputDirectory, Guid guid, string filePath, short MajorVerNum, short MinorVerNum, int lcid, bool IsAxCtlReference, ref string FriendlyName, ref byte ReferenceType, ref string AssemblyName);
		
		string GetAssemblyFilenameFromManagedType(string FileName);
		
		void AddActiveDocHostStream(string strName, int hglobalCOMStream, int nStreamLength);
		
		void UpgradeIsComplete(string SourceProjectPath, string UpgradedProjectPath, bool IsWebProject, string VSNETVersion);
		
		string GetHelpBaseURL();
		
		int VSEnvironmentLocale
		{
			get;
		}
		
		string GetCompleteTypeName(string typeName, ref string completeName);
		
		/// <summary>
		/// A get/set property takes two slots, getter first.
		/// </summary>
		string TargetLanguage
		{
			get;
			set;
		}
		
		void AddStringRes(string strName, string strRes);
		
		/// <summary>
		/// COM has no overloading. When exported, the second to fourth XmlSolution_Init get
		/// numbered names in declaration order, so this order is part of the contract.
		/// </summary>
		bool XmlSolution_Init(string sFile, string sPrjPath, string sPrjName);
		
		bool XmlSolution_Init(string sFile, string sPrjPath, string sPrjName, string sPrjOutPath);
		
		bool XmlSolution_Init(string sFile, string solutionOutPath);
		
		bool XmlSolution_Init(string sFile);
		
		bool XmlSolution_FindFirstReferencePrjInfo();
		
		bool XmlSolution_FindNextReferencePrjInfo();
		
		bool XmlSolution_FindFirstPreProcessInfo();
		
		bool XmlSolution_FindNextPreProcessInfo();
		
		string XmlSolution_GetReferenceName();
		
		string XmlSolution_GetReferenceGuid();
		
		string XmlSolution_GetReferencePath();
		
		string XmlSolution_GetPreProcessDir();
		
		string XmlSolution_GetExeName();
		
		bool XmlSolution_GetIsCircularReference();
		
		bool XmlSolution_FindFirstFilenameClash();
		
		bool XmlSolution_FindNextFilenameClash();
		
		string XmlSolution_GetFilenameClash();
		
		bool XmlSolution_FindFirstSharedFile(bool shareProjectActive);
		
		bool XmlSolution_FindNextSharedFile();
		
		string XmlSolution_GetSolutionOutPath();
		
		string XmlSolution_GetSolutionPrjName();
		
		string XmlSolution_GetSolutionPrjGuid();
		
		string XmlSolution_GetGlobalInterfacesPrjName();
		
		string XmlSolution_GetGlobalInterfacesPrjGuid();
		
		string XmlSolution_GetSharedOutPath();
		
		string XmlSolution_GetSharedPrjGuid();
		
		string XmlSolution_GetSharedPrjName();
		
		string XmlSolution_GetSharedFileName();
		
		string XmlSolution_GetSharedFileOutPath();
		
		string XmlSolution_GetSharedFileMasterProject(string sharedFileName);
		
		string XmlSolution_GetInternalPrjGuid(string PrjName, bool TargetGuid);
		
		string XmlSolution_GetSupportOutPath();
		
		string XmlSolution_GetCurPreProcessPath();
		
		string XmlSolution_GetTargetGuid();
		
		string XmlSolution_GetIndirectReferencesInformationItem();
		
		string XmlSolution_GetHelpersNamespace();
		
		string XmlSolution_GetHelpersIntegrationMode();
		
		string XmlSolution_GetNETFrameworkVersion();
		
		bool XmlSolution_InitResReferenceInformation();
		
		bool XmlSolution_FindNextReference();
		
		string XmlSolution_GetResRefInfo();
		
		string XmlSolution_GetRefType();
		
		string XmlSolution_GetXMLPath();
		
		bool XmlSolution_IsManagedType();
		
		bool XmlSolution_IsRefInternal();
		
		bool IsBinaryPropsActive();
		
		string GetBinaryPropsFiles();
		
		string FindFirstPPInfoProjectPath();
		
		string FindNextPPInfoProjectPath();
		
		string GetUserHints(string userHint);
		
		string GetUserHintsCPP(string userHint);
		
		string GetUpgradeSolutionPath();
		
		void AddOCXStateControl(string strName, object ctl);
		
		void MergeReferenceFiles(string mainFile, string currentFile);
		
		void ASTFilesBackup(string bstrUpgradeOutputFolder, string bstrASTTemporalFolder, string bstrVB6ProjectFilePath, string bstrVBUCSolutionPath, string bstrVBUCSolutionOutputPath);
		
		string GetAssemblyExeName32Map(string strAssemblyExeName32);
	}
}
