/*
 * Reads COM type libraries to find the .NET namespace and assembly each should map to and, when
 * asked, writes interop assemblies for them. InfoFromTypeLib loads a library from a path, fills a
 * LibraryInfo with its GUID, version, locale, namespace and doc string, looks up one type's name
 * by GUID, and may call GenerateInteropDll. NamespaceFromTypeLib chooses between a native .NET
 * assembly, a registered primary interop assembly or a generated wrapper, using type library
 * custom data, the registry and assemblies on disk. While a library is converted, the static
 * ConversionEventHandler's ResolveRef repeats that lookup for each referenced library and
 * generates its DLL too, so the shared regLibs list and OutPath must be set before conversion
 * starts. Exceptions are mostly swallowed, leaving empty strings or partly filled results.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Microsoft.Win32;
using Zenletia.VBUpgrade;

namespace ZenleTia.Asp2Net.Kernel
{
    public sealed class AxLibUtil
    {
        /// <summary>
        /// How a type library is to be referenced; NamespaceFromTypeLib sets one of these through
        /// its refType out parameter.
        /// </summary>
        public enum ReferenceType
        {
            /// <summary>
            /// Chosen when neither a native .NET assembly nor a registered PIA is found, so the
            /// name falls back to the type library's own name.
            /// </summary>
            ReferenceType_GeneratedWrapperAssembly,
            ReferenceType_PrimaryInteropAssembly,
            ReferenceType_NativeNETAssembly
        }

        /// <summary>
        /// Custom data key read by GetFriendlyNameFromTypeLib; a string stored under it becomes the
        /// friendly name, with any ".dll" ending removed.
        /// </summary>
        private const string GUID_NAMESPACE = "{0F21F359-AB84-41E8-9A78-36D110E6D2F9}";
        /// <summary>
        /// Custom data key whose non-empty string value marks the library as exported from a .NET
        /// assembly and holds that assembly's full name.
        /// </summary>
        private const string GUID_ASSEMBLYNAME = "{90883F05-3D28-11D2-8F17-00A0C9A6186D}";
        /// <summary>
        /// When one of these GUIDs appears with major version 2 and the minor version matching its
        /// constant, NamespaceFromTypeLib looks the library up as GUID_ADODB_2_7 version 2.7
        /// instead.
        /// </summary>
        private const string GUID_ADODB_2_0 = "{00000200-0000-0010-8000-00AA006D2EA4}";
        private const string GUID_ADODB_2_1 = "{00000201-0000-0010-8000-00AA006D2EA4}";
        private const string GUID_ADODB_2_5 = "{00000205-0000-0010-8000-00AA006D2EA4}";
        //Maybe it has been removed from new version of MDAC (version 2.8)
        private const string GUID_ADODB_2_6 = "{00000206-0000-0010-8000-00AA006D2EA4}";
        //Update to version 2.7
        private const string GUID_ADODB_2_7 = "{EF53050B-882E-4776-B643-EDA472E8E3F2}";

        /// <summary>
        /// Shared by every call in the process; the handler's OutPath and RegLibs are overwritten
        /// just before each top-level conversion and then read by ResolveRef for nested ones.
        /// </summary>
        static System.Runtime.InteropServices.TypeLibConverter typeLibConverter = new System.Runtime.InteropServices.TypeLibConverter();
        static ConversionEventHandler conversionEventHandler = new ConversionEventHandler();

        /// <summary>
        /// Load order: attributes, namespace, real type name, doc string, then optional interop
        /// generation. An exception at any step skips the later ones, so libInfo may be only partly
        /// filled and realTypeName may stay empty.
        /// </summary>
        public static void InfoFromTypeLib(
            string libPath,
            string typeGUID,
            string outPath,
            IList regLibs,
            bool generateInterop,
            LibraryInfo libInfo,
            out string realTypeName)
        {
            UCOMITypeLib itl = null;
            TYPELIBATTR typeLibAttr;
            IntPtr ipTlibAttr = IntPtr.Zero;

            // Assigned first so the out parameter holds a value even when loading fails and the
            // catch below swallows the error.
            realTypeName = "";

            try
            {
                // Load the type library and save it somewhere???
                NativeMethods.LoadTypeLibEx(libPath.ToCharArray(), NativeMethods.REGKIND.REGKIND_NONE, ref itl);

                // Fill in info for out parameter!!!!!
                itl.GetLibAttr(out ipTlibAttr);
                // The struct is copied out of COM-owned memory; ipTlibAttr is still released in
                // the finally block.
                typeLibAttr = (TYPELIBATTR)Marshal.PtrToStructure(ipTlibAttr, typeof(TYPELIBATTR));

                // Guid.ToString gives lowercase without braces, so the stored form is braced
                // uppercase, e.g. "{ABCD...}".
                libInfo.GUID = "{" + typeLibAttr.guid.ToString().ToUpper() + "}";
                libInfo.wMajorVersion = typeLibAttr.wMajorVerNum;
                libInfo.wMinorVerNum = typeLibAttr.wMinorVerNum;
                libInfo.lcid = typeLibAttr.lcid;

                string AssemblyName = "";
                string AssemblyNameForRef = "";
                ReferenceType refType = ReferenceType.ReferenceType_PrimaryInteropAssembly;
                // Get the namespace and then dump the information away for later use!!!!!
                string nSpace = NamespaceFromTypeLib(itl, typeLibAttr, out AssemblyName, out refType, out AssemblyNameForRef);
                libInfo._namespace = nSpace;

                // Get the real name of the type that has this guid!!!!
                realTypeName = GetRealTypeName(itl, typeGUID);

                string doc = "";
                int h;
                string s2 = "";
                string helpFile = "";
                // Index -1 asks for the library's own documentation; the second string, its doc
                // string, is kept.
                itl.GetDocumentation(-1, out doc, out s2, out h, out helpFile);

                libInfo.doc = s2;

                // Did the TypeLib come from a functioning registered TypeLib???
                // Note: At this stage, we are keeping PIAs in, so the refType below will likely to stay that way.
                if (refType != ReferenceType.ReferenceType_GeneratedWrapperAssembly)
                {
                    // Is there a registered type library that we can reference for this???
                    string lib = libPath;
                    // A result of zero is treated as the library being registered; lib then holds
                    // the registered path, not the one passed in.
                    int libResult = NativeMethods.QueryPathOfRegTypeLib(ref typeLibAttr.guid, typeLibAttr.wMajorVerNum, typeLibAttr.wMinorVerNum, typeLibAttr.lcid, ref lib);

                    if (libResult == 0)
                    {
                        // Yes!!
                        libInfo.libPath = lib;

                        if (generateInterop)
                        {
                            // regLibs holds lowercased registered paths, so each library is
                            // converted at most once per list, here and in ResolveRef alike.
                            if (!regLibs.Contains(lib.ToLower()))
                            {
                                // Set before conversion because ResolveRef, called during
                                // ConvertTypeLibToAssembly, reads both values.
                                conversionEventHandler.OutPath = outPath;
                                conversionEventHandler.RegLibs = regLibs;
                                GenerateInteropDll(itl, libInfo._namespace, AssemblyNameForRef + ".dll", outPath);
                                // Added after generation, so a failed GenerateInteropDll, which
                                // swallows its own errors, still marks the path as done.
                                regLibs.Add(lib.ToLower());
                            }
                        }
                    }

                }
            }
            catch (Exception )
            {
            }
            finally
            {
                // Runs only when GetLibAttr succeeded; if LoadTypeLibEx failed, both handles are
                // still empty and nothing is released.
                if (ipTlibAttr != IntPtr.Zero)
                {
                    itl.ReleaseTLibAttr(ipTlibAttr);
                    ipTlibAttr = IntPtr.Zero;
                }

                if (itl != null)
                {
                    Marshal.ReleaseComObject(itl);
                    itl = null;
                }
            }
        }

        /// <summary>
        /// Returns the name GetDocumentation reports for the type whose GUID is given; bad GUID
        /// strings and lookup failures propagate to the caller.
        /// </summary>
        private static string GetRealTypeName(UCOMITypeLib itl, string guid)
        {
            string realName = "";
            UCOMITypeInfo ti = null;

            try
            {
                Guid ltGUID = new Guid(guid);
                itl.GetTypeInfoOfGuid(ref ltGUID, out ti);

                string s1 = "";
                int h; string s2 = "";
                ti.GetDocumentation(-1, out realName, out s1, out h, out s2);
            }
            finally
            {
                // Releases the type info's COM reference even when GetDocumentation throws.
                if (ti != null)
                    Marshal.ReleaseComObject(ti);
            }

            return realName;
        }

        /// <summary>
        /// Writes outputPath\fileName as an interop assembly whose types use nSpace, creating the
        /// folder if needed, then logs message 1024. Errors are swallowed and nothing is logged, so
        /// the caller cannot tell whether the file exists.
        /// </summary>
        public static void GenerateInteropDll(object itl, string nSpace, string fileName, string outputPath)
        {

            try
            {
                if (!Directory.Exists(outputPath))
                    Directory.CreateDirectory(outputPath);

                String asmFilename = outputPath + "\\" + fileName;
                // Referenced libraries met during conversion go to
                // conversionEventHandler.ResolveRef, which may call back into this method for
                // them.
                AssemblyBuilder asm = typeLibConverter.ConvertTypeLibToAssembly(itl, asmFilename, TypeLibImporterFlags.None, conversionEventHandler, null, null, nSpace, null);
                asm.Save(fileName); // Actually, this step is redundant here and should be refactored. But for now, leave it, so that the reference conversion code is the same as in the interop pass.

                EWIMsg msg = Context.Instance().GetEWI(1024);
                Context.Instance().Log.Log(msg, (string[])null);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the root namespace and reports the friendly name, the reference type and the
        /// assembly name. Checks in order: native .NET custom data, then a registered PIA, then the
        /// library's own name; the namespace falls back to the assembly file name.
        /// </summary>
        public static string NamespaceFromTypeLib(UCOMITypeLib itl, TYPELIBATTR typeLibAttr, out string FriendlyName, out ReferenceType refType, out string AssemblyName)
        {
            string PIAFilename = "";
            string assemblyFilename = "";
            string fullAssemblyName = "";
            string RootNamespace = "";

            AssemblyName = "";
            FriendlyName = "";
            refType = ReferenceType.ReferenceType_GeneratedWrapperAssembly;

            // typeLibAttr is a struct passed by value, so this remapping changes only the local
            // copy used for the PIA registry lookup; the caller's attributes stay as they were.
            if (typeLibAttr.wMajorVerNum == 2)
            {
                // Guid.ToString is unbraced lowercase while the constants are braced uppercase;
                // IsEqualGuid normalizes both before comparing.
                if ((IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_0) && typeLibAttr.wMinorVerNum == 0) ||
                    (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_1) && typeLibAttr.wMinorVerNum == 1) ||
                    (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_5) && typeLibAttr.wMinorVerNum == 5) ||
                    (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_6) && typeLibAttr.wMinorVerNum == 6))
                {
                    typeLibAttr.guid = new Guid(GUID_ADODB_2_7);
                    typeLibAttr.wMajorVerNum = 2;
                    typeLibAttr.wMinorVerNum = 7;
                    typeLibAttr.lcid = 0;

                }
            }

            try
            {
                if (itl != null)
                {
                    // Check for the attribute that suggests this is a native .NET assembly!!!!
                    fullAssemblyName = GetCustData(itl, GUID_ASSEMBLYNAME);

                    if (fullAssemblyName != "")
                    {
                        // Yep!!!! .NET native!!!
                        refType = ReferenceType.ReferenceType_NativeNETAssembly;
                        // Gives the local path of the first creatable coclass's CodeBase, or ""
                        // when none is registered.
                        assemblyFilename = GetAssemblyFilenameForFirstClass(itl);
                        PIAFilename = assemblyFilename;
                        FriendlyName = GetFriendlyNameFromFullAssemblyName(fullAssemblyName);

                        if (assemblyFilename != "")
                        {
                            // The simple name set here is replaced on the next line by the file
                            // path, so AssemblyName holds a path on this branch.
                            RootNamespace = GetRootNamespaceNameFromAssembly(assemblyFilename, out AssemblyName);
                            AssemblyName = assemblyFilename;
                        }
                        else
                            AssemblyName = FriendlyName;
                    }
                }

                // Empty when the library has no assembly-name custom data, when itl is null, or
                // when the native branch produced no name at all.
                if (AssemblyName == "")
                {

                    // Check registry for a registered PIA, native, PIA first!!!
                    PIAFilename = GetPIAWrapperFilename(typeLibAttr);
                    FriendlyName = GetFriendlyNameFromTypeLib(itl);

                    if (PIAFilename != "")
                    {
                        refType = ReferenceType.ReferenceType_PrimaryInteropAssembly;
                        RootNamespace = GetRootNamespaceNameFromAssembly(PIAFilename, out AssemblyName);
                    }
                    // No PIA was found, or it could not be loaded; the type library name becomes
                    // namespace and assembly name alike.
                    if (AssemblyName == "" && itl != null)
                    {
                        // No PIA!!!
                        FriendlyName = GetFriendlyNameFromTypeLib(itl);
                        RootNamespace = FriendlyName;
                        AssemblyName = FriendlyName;
                    }
                }

                // Example: AssemblyName "C:\lib\Foo.dll" gives "Foo.dll", then "Foo". For a PIA
                // whose simple name "Interop.Foo" has no ".dll", the PIA file's stem is used
                // instead.
                if (RootNamespace.Trim() == "" && AssemblyName.Trim() != "")
                {
                    RootNamespace = Path.GetFileName(AssemblyName);
                    if (RootNamespace.ToLower(CultureInfo.InvariantCulture).EndsWith(".dll"))
                        RootNamespace = Path.GetFileNameWithoutExtension(RootNamespace);
                    else if (PIAFilename != "")
                        RootNamespace = Path.GetFileNameWithoutExtension(PIAFilename);
                }

            }
            catch (Exception )
            {
            }

            return RootNamespace;
        }

        /// <summary>
        /// Prefers the custom namespace stored under GUID_NAMESPACE; otherwise uses the name
        /// GetDocumentation reports for the whole library, or "" if that call fails.
        /// </summary>
        private static string GetFriendlyNameFromTypeLib(UCOMITypeLib itl)
        {
            string FriendlyName = "";

            if (itl == null)
                return "";

            FriendlyName = GetCustomNamespaceName(GetCustData(itl, GUID_NAMESPACE));

            if (FriendlyName == "")
            {
                // Just use the description from the typelib...
                try
                {
                    string strDoc = null;
                    int dwHelpContext = 0;
                    // strDoc is passed twice, so it ends up with whichever value is assigned last;
                    // only FriendlyName is used.
                    itl.GetDocumentation(-1, out FriendlyName, out strDoc, out dwHelpContext, out strDoc);
                }
                catch (Exception )
                {
                }
            }

            return FriendlyName;
        }

        private static string GetFriendlyNameFromFullAssemblyName(string AssemblyName)
        {
            int i = AssemblyName.IndexOf((',')); // first comma separates name from rest of stuff!!!           
            if (i > 0)
                AssemblyName = AssemblyName.Substring(0, i);
            return AssemblyName;
        }

        /// <summary>
        /// Scans type infos in index order for the first coclass flagged TYPEFLAG_FCANCREATE, then
        /// reads the CodeBase value under its CLSID InProcServer32 registry key.
        /// </summary>
        private static string GetAssemblyFilenameForFirstClass(UCOMITypeLib itl)
        {
                
            Guid clsid = Guid.Empty;
            string assemblyFilename = "";

            if (itl == null)
                return "";

            try
            {
                int intTypeInfoCount = itl.GetTypeInfoCount();
                for (int i = 0; i < intTypeInfoCount; i++)
                {
                    TYPEKIND typekind;

                    itl.GetTypeInfoType(i, out typekind);
                    if (typekind == TYPEKIND.TKIND_COCLASS)
                    {
                        UCOMITypeInfo ti = null;
                        itl.GetTypeInfo(i, out ti);
                        if (ti != null)
                        {
                            IntPtr attr = new IntPtr(0);
                            try
                            {
                                ti.GetTypeAttr(out attr);
                                if (attr.ToInt32() != 0)
                                {
                                    TYPEATTR typeAttr = (TYPEATTR)Marshal.PtrToStructure(attr, typeof(TYPEATTR));
                                    if ((typeAttr.wTypeFlags & TYPEFLAGS.TYPEFLAG_FCANCREATE) == TYPEFLAGS.TYPEFLAG_FCANCREATE)
                                    {
                                        clsid = typeAttr.guid;
                                        // Leaving the loop from inside the try still runs the
                                        // finally block, so the attribute memory of the matching
                                        // type is released.
                                        break;
                                    }
                                }
                            }
                            catch (Exception )
                            {
                            }
                            finally
                            {
                                if (attr.ToInt32() != 0)
                                    ti.ReleaseTypeAttr(attr);
                                ti = null;
                            }
                        }
                    }
                }

                if (clsid != Guid.Empty)
                {
                    // OK - Get the InProc server code base from here!!!         
                    string keyName = "CLSID\\{" + clsid.ToString() + "}\\InProcServer32";
                    RegistryKey KeyCS = null;
                    try
                    {
                        // A missing key or value makes the following lines throw or yield null;
                        // the catch leaves assemblyFilename as it was.
                        KeyCS = Zenletia.VBUpgrade.PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, keyName);
                        assemblyFilename = (string)KeyCS.GetValue("CodeBase");

                        // Check - this can be a URL to somewhere if we must download the thing!!!!
                        if (assemblyFilename != null && assemblyFilename.Length > 0)
                        {
                            assemblyFilename = GetFilenameForCodeBase(assemblyFilename);
                        }
                    }
                    catch (Exception )
                    {
                    }
                    finally
                    {
                        if (KeyCS != null)
                            KeyCS.Close();
                    }
                }
            }
            catch (Exception )
            {
            }

            return assemblyFilename;
        }

        private static string GetFilenameForCodeBase(string strCodeBase)
        {
            //
            // CodeBase can include the http protocol, a path on a remote server, 
            // an unc share name, or a local fully qualified path name.  This function
            // gets to a local filename from the CodeBase and returns it.
            //
            if (strCodeBase == null)
                strCodeBase = "";

            if (strCodeBase.ToLower(CultureInfo.InvariantCulture).StartsWith("file:"))
            {
                if (strCodeBase.Length > 5)
                {
                    strCodeBase = strCodeBase.Substring(5);
                    while (strCodeBase.StartsWith("/"))
                        strCodeBase = strCodeBase.Substring(1);
                }
                else
                {
                    strCodeBase = "";
                }
            }

            strCodeBase = strCodeBase.Replace("/", "\\");

            return strCodeBase;
        }

        /// <summary>
        /// Reads a custom data value from the library through ITypeLib2; a failed cast or call, a
        /// non-string value or an empty string all give "".
        /// </summary>
        private static string GetCustData(UCOMITypeLib itl, string guidAttribute)
        {
            ITypeLib2 itl2 = null;
            Guid guid = new Guid(guidAttribute);
            object val = null;

            if (itl == null)
                return "";

            try
            {
                itl2 = (ITypeLib2)itl;
                itl2.GetCustData(ref guid, ref val);
            }
            catch (Exception )
            {
            }
            itl2 = null;

            if (val != null)
                if (val.GetType().ToString().ToLower(CultureInfo.InvariantCulture) == "system.string")
                {
                    if ((string)val != "")
                        return (string)val;
                }

            return "";
        }

        /// <summary>
        /// Removes a trailing ".dll" in any letter case, e.g. "Foo.DLL" gives "Foo"; other values
        /// come back unchanged.
        /// </summary>
        private static string GetCustomNamespaceName(string val)
        {
            string lval;

            lval = val.ToLower(CultureInfo.InvariantCulture);
            if (lval.EndsWith(".dll")) // This should be removed at all costs - Not sure HOW to do so yet, but it has to happen.
                val = val.Substring(0, val.Length - 4);

            return val;
        }

        /// <summary>
        /// Lowercase hex with no padding, e.g. 10 gives "a".
        /// </summary>
        private static String Hex(int n)
        {
            return string.Format("{0:x}", n);
        }

        /// <summary>
        /// Looks up the registered PIA for the library's GUID and version and returns its local
        /// file path, or "" when none is registered or it cannot be found.
        /// </summary>
        private static string GetPIAWrapperFilename(TYPELIBATTR typeLibAttr)
        {
            String keyName = "";
            String keyName2 = "";
            RegistryKey key = null;
            String PIAName = "";
            String PIACodeBase = "";
            Uri uri = null;
            String PIAFilename = "";
            String roleTypeStr = "";
            Assembly asm = null;

            try
            {
                // Registry version keys are tried in hex first, then in decimal; they differ only
                // when a part is 10 or more, e.g. version 2.10 gives "2.a" and "2.10".
                keyName = "TypeLib\\{" + typeLibAttr.guid.ToString() + "}\\" + Hex(typeLibAttr.wMajorVerNum) + "." + Hex(typeLibAttr.wMinorVerNum);
                keyName2 = "TypeLib\\{" + typeLibAttr.guid.ToString() + "}\\" + typeLibAttr.wMajorVerNum.ToString() + "." + typeLibAttr.wMinorVerNum.ToString();
                key = Zenletia.VBUpgrade.PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, keyName);

                if (key == null)
                    key = Zenletia.VBUpgrade.PridalinReg.OpenRead(Microsoft.Win32.Registry.ClassesRoot, keyName2);

                if (key != null)
                {
                    PIAName = (string)key.GetValue("PrimaryInteropAssemblyName", "");
                    PIACodeBase = (string)key.GetValue("PrimaryInteropAssemblyCodeBase", "");
                    key.Close();
                    key = null;
                }

                if (PIAName != "")
                {
                    if (PIACodeBase != "")
                    {
                        try
                        {
                            uri = new Uri(PIACodeBase);
                            roleTypeStr = uri.LocalPath;
                            if (roleTypeStr.StartsWith("/"))
                                if (roleTypeStr.Length > 1)
                                    roleTypeStr = roleTypeStr.Substring(1);
                                else
                                    roleTypeStr = "";
                            PIAFilename = Path.GetFullPath(roleTypeStr);
                        }
                        catch (Exception )
                        {
                        }
                    }

                    // Without a usable code base the assembly is loaded by its display name, and
                    // its Location becomes the file name.
                    if (PIAFilename == "")
                    {
                        try
                        {
                            // Try to load the assembly - should be registered in the GAC!!!
                            asm = Assembly.Load(PIAName);
                            if (asm != null)
                                PIAFilename = asm.Location;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception )
            {
            }
            finally
            {
                if (key != null)
                    key.Close();
            }

            return PIAFilename;
        }

        /// <summary>
        /// Loads the file and reports its simple name; the namespace of the first type GetTypes
        /// returns counts as the root. Any load failure gives "" for the namespace while leaving
        /// whatever name was already set.
        /// </summary>
        private static string GetRootNamespaceNameFromAssembly(string AssemblyFilename, out string AssemblyName)
        {
            Assembly asm;
            System.Type[] typesInAsm;
            string RootNamespace = "";
            AssemblyName = "";

            try
            {
                asm = Assembly.LoadFrom(AssemblyFilename);
                AssemblyName an = asm.GetName();
                if (an != null)
                    AssemblyName = an.Name;

                typesInAsm = asm.GetTypes();
                if (typesInAsm.GetLength(0) > 0)
                    RootNamespace = typesInAsm[0].Namespace;
            }
            catch (Exception )
            {
                RootNamespace = "";
            }

            return RootNamespace;
        }

        /// <summary>
        /// Ignores case and braces, so "{ABC-...}" equals "abc-..."; other formatting differences
        /// still compare unequal.
        /// </summary>
        private static bool IsEqualGuid(string guid1, string guid2)
        {
            //assumptions - guid1 and guid2 are both valid guids.
            bool returnValue = false;

            guid1 = guid1.ToLower();
            guid2 = guid2.ToLower();
            guid1 = guid1.Replace("{", "");
            guid1 = guid1.Replace("}", "");
            guid2 = guid2.Replace("{", "");
            guid2 = guid2.Replace("}", "");

            returnValue = (guid1 == guid2);

            return returnValue;
        }
    }

    /// <summary>
    /// Import callback for TypeLibConverter; OutPath and RegLibs must be set before conversion, as
    /// InfoFromTypeLib does.
    /// </summary>
    public class ConversionEventHandler : ITypeLibImporterNotifySink
    {
        private string outpath;
        private IList regLibs;

        public string OutPath
        {
            get { return outpath; }
            set { outpath = value; }
        }

        public IList RegLibs
        {
            get { return regLibs; }
            set { regLibs = value; }
        }

        /// <summary>
        /// Importer notifications are ignored.
        /// </summary>
        public void ReportEvent(ImporterEventKind eventKind, int eventCode, string eventMsg)
        {
        }

        /// <summary>
        /// Called for each type library the converted one references; generates that library's
        /// interop DLL into OutPath if it is registered and not yet listed, then loads the DLL.
        /// Returns null if any step fails.
        /// </summary>
        public Assembly ResolveRef(object typeLib)
        {
            UCOMITypeLib itl = (UCOMITypeLib)typeLib;

            IntPtr ipTlibAttr = IntPtr.Zero;
            Assembly asm = null;

            try
            {
               // Fill in info for out parameter!!!!!
                itl.GetLibAttr(out ipTlibAttr);
                TYPELIBATTR typeLibAttr = (TYPELIBATTR)Marshal.PtrToStructure(ipTlibAttr, typeof(TYPELIBATTR));

                string friendlyName = "";
                string AssemblyName = "";
                AxLibUtil.ReferenceType refType = AxLibUtil.ReferenceType.ReferenceType_PrimaryInteropAssembly;
                // Get the namespace and then dump the information away for later use!!!!!
                string nSpace = AxLibUtil.NamespaceFromTypeLib(itl, typeLibAttr, out friendlyName, out refType, out AssemblyName);

                string dllPath = "";
                // Uses the unmapped attributes, since NamespaceFromTypeLib received only a copy of
                // the struct.
                int libResult = NativeMethods.QueryPathOfRegTypeLib(ref typeLibAttr.guid, typeLibAttr.wMajorVerNum, typeLibAttr.wMinorVerNum, typeLibAttr.lcid, ref dllPath);

                if (libResult == 0 && !this.regLibs.Contains(dllPath.ToLower()))
                {
                    // This nested conversion goes through the same static handler, so ResolveRef
                    // can run again for deeper references.
                    AxLibUtil.GenerateInteropDll(itl, nSpace, AssemblyName + ".dll", OutPath);
                    regLibs.Add(dllPath.ToLower());
                }

                // Loaded whether or not it was generated in this call, so a DLL produced earlier
                // in OutPath is reused.
                asm = Assembly.LoadFrom(new FileInfo(OutPath + "\\" + AssemblyName + ".dll").FullName);
            }
            catch (Exception )
            {

            }
            finally
            {
                if (ipTlibAttr != IntPtr.Zero)
                {
                    itl.ReleaseTLibAttr(ipTlibAttr);
                    ipTlibAttr = IntPtr.Zero;
                }
            }

            return asm;
        }
    }

    /// <summary>
    /// Filled by InfoFromTypeLib; the version and locale fields keep -1 until the library's
    /// attributes have been read.
    /// </summary>
    public class LibraryInfo
    {
        public string libPath;
        public string _namespace;
        public string GUID;
        public int wMajorVersion = -1;
        public int wMinorVerNum = -1;
        public int lcid = -1;
        public string doc;
    }
}
