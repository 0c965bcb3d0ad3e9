/*
 * Reads COM type library metadata from a binary on disk and checks the licensing of the COM
 * classes it declares. Each helper loads the library separately with LoadTypeLibEx without
 * registering it. It copies out one attribute: the library GUID, its name, its doc string, its
 * major or minor version, or the CLSIDs of its coclasses. It then releases the COM object and
 * returns an empty value on failure, and most failures are logged through Logger with context
 * added to Exception.Data. TryToGetBinaryInfo combines the helpers into a TExternalReference, and
 * ValidLicenseForComponent passes coclass CLSIDs to GetLicenseFromCoClass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class GetBinaryInfo
    {
        /// <summary>
        /// With PreserveSig set to false, a failing HRESULT is thrown as an exception instead of
        /// being returned as a code. That is why every caller wraps the load in try/catch, and a
        /// file that is not a readable type library ends up in the catch block.
        /// </summary>
        [DllImport("oleaut32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
        private static extern void LoadTypeLibEx(string strTypeLibName, RegKind regKind,
            [MarshalAs(UnmanagedType.Interface)] out ITypeLib typeLib);

        /// <summary>
        /// Returns the class object for clsid, cast to the interface named by refiid; a failing
        /// HRESULT is thrown as an exception because PreserveSig is false.
        /// </summary>
        [DllImport("ole32.dll", ExactSpelling = true, PreserveSig = false)]
        public static extern IClassFactory2 CoGetClassObject([In] ref Guid clsid, int dwContext, int serverInfo,
            [In] ref Guid refiid);


        /// <summary>
        /// Mirrors the REGKIND values that LoadTypeLibEx expects, numbered from 0. Only
        /// RegKind_None is passed in this class, so loading a library here does not register it.
        /// </summary>
        private enum RegKind
        {
            RegKind_Default = 0,
            RegKind_Register,
            RegKind_None
        }


        /// <summary>
        /// Returns false only when some coclass reports an unverified license before any reports a
        /// verified one. No coclasses, no decisive answer, or an exception all leave the result
        /// true. Example: answers "" then "no" for the first two coclasses stop the loop with
        /// false.
        /// </summary>
        public static bool ValidLicenseForComponent(string binaryPath)
        {
            // The current directory belongs to the whole process, so it is saved here and restored
            // in the finally block even when the license check throws.
            string oldCurrentDir = Directory.GetCurrentDirectory();

            bool validLicense = true;
            try
            {
                List<Guid> coClassesGuids = GetCoClassesGuidsFromBinary(binaryPath);
                if (coClassesGuids.Count > 0)
                {

                    // We must set the CurrentDir before the CoGet call
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(binaryPath));
                    

                    string validLicenseString = "";

                    // The first coclass that answers "yes" or "no" decides the result. An empty
                    // answer means the check failed for that class, and the next class is tried.
                    foreach (Guid coClassGuid in coClassesGuids)
                    {
                        validLicenseString = GetLicenseFromCoClass(coClassGuid);
                        if (validLicenseString == "yes")
                        {
                            validLicense = true;
                            break;
                        }
                        else if (validLicenseString == "no")
                        {
                            validLicense = false;
                            break;
                        }
                    } // end foreach
                } // end if
            }
            catch (Exception e)
            {
                // Passing an empty parameter array makes AddEntry write the text as it is instead
                // of sending it through string.Format, so braces inside the exception message
                // cannot cause a format error.
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Exception checking for license. " + e.Message, new object[0]);
            }
            finally
            {
                Directory.SetCurrentDirectory(oldCurrentDir);
            }

            return validLicense;
        }

        /// <summary>
        /// Returns "yes" when fLicVerified is nonzero and "no" when it is zero. Any failure,
        /// including a class whose object cannot be obtained as IClassFactory2, returns an empty
        /// string.
        /// </summary>
        public static string GetLicenseFromCoClass(Guid coClassGuid)
        {
            try
            {
                // This GUID matches the Guid attribute on the IClassFactory2 interface below, so
                // the returned class object can be used through that interface.
                var iidIClassFactory2 = new Guid("B196B28F-BAB4-101A-B69C-00AA00341D07");
                var cf = CoGetClassObject(ref coClassGuid, 1, 0, ref iidIClassFactory2);

                // The new instance already has cbLicInfo set to its own size before GetLicInfo
                // fills in the two flags.
                var linfo = new tagLICINFO();
                cf.GetLicInfo(linfo);
                

                if (linfo.fLicVerified != 0)
                {
                    return "yes";
                }
                else
                {
                    return "no";
                }
            }
            catch
            {
            }

           return "";
        }
       



        /// <summary>
        /// Returns the CLSID of each coclass in the binary's type library, in type-info order. A
        /// missing file gives an empty list, and an exception gives whatever was collected before
        /// it, which is empty when loading failed.
        /// </summary>
        public static List<Guid> GetCoClassesGuidsFromBinary(string binaryPath)
        {

            List<Guid> coClassesGuids = new List<Guid>();
            try
            {
                if (File.Exists(binaryPath))
                {
                    ITypeLib cls;
                    LoadTypeLibEx(binaryPath, RegKind.RegKind_None, out cls);

                    if (cls != null)
                    {
                        // Each type info is checked by kind; entries that are not coclasses, such
                        // as interfaces or enums, are skipped.
                        int obtainedTypeInfoCount = cls.GetTypeInfoCount();
                        for (int i = 0; i < obtainedTypeInfoCount; i++)
                        {
                            System.Runtime.InteropServices.ComTypes.TYPEKIND typeKind;
                            cls.GetTypeInfoType(i, out typeKind);
                            if (typeKind == System.Runtime.InteropServices.ComTypes.TYPEKIND.TKIND_COCLASS)
                            {
                                ITypeInfo tp;
                                cls.GetTypeInfo(i, out tp);

                                IntPtr ptrToAttr = IntPtr.Zero;
                                // GetTypeAttr returns a pointer to native memory owned by the type
                                // info. The struct is copied out with PtrToStructure, and the
                                // pointer is handed back with ReleaseTypeAttr.
                                tp.GetTypeAttr(out ptrToAttr);
                                // A zero pointer gives no attributes to read, so that coclass is
                                // skipped.
                                if (ptrToAttr == IntPtr.Zero)
                                {
                                    continue;
                                }

                                System.Runtime.InteropServices.ComTypes.TYPEATTR attributes = (System.Runtime.InteropServices.ComTypes.TYPEATTR)System.Runtime.InteropServices.Marshal.PtrToStructure(ptrToAttr, typeof(System.Runtime.InteropServices.ComTypes.TYPEATTR));
                                coClassesGuids.Add(attributes.guid);

                                tp.ReleaseTypeAttr(ptrToAttr);
                            } // end if
                        }

                        // Releases the runtime callable wrapper now instead of waiting for garbage
                        // collection to free the type library.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cls);

                    } // end if

                }
            }
            catch (Exception e)
            {
                // These entries are context for the log; AddEntry(Exception) prints each Data key
                // together with its value's type and the value itself.
                e.Data.Add("binaryPath", binaryPath);
                e.Data.Add("System.IO.File.Exists(binaryPat", System.IO.File.Exists(binaryPath));
                Logger.Instance.AddEntry(e);
            }


            return coClassesGuids;
        }


        /// <summary>
        /// Get Guid from reference.
        /// </summary>
        [STAThread]
        public static string GetGuidFromBinary(string binaryPath, string subReference = "")
        {
            // Returns the library GUID in braces and upper case. It returns an empty string for a
            // null or empty path, a .vbp path, a missing file or a load failure.
            string strGuid = string.Empty;

            // The path is lowercased before the check, so a name ending in ".VBP" is rejected too.
            List<string> unsupportedFileTypes = new List<string>() { ".vbp"};
            // If no binary path, return the default value.
            if(string.IsNullOrEmpty(binaryPath) || unsupportedFileTypes.Exists(item => binaryPath.ToLower().EndsWith(item)))
            {
                return strGuid;
            }

            try
            {
                if (File.Exists(binaryPath))
                {
                    ITypeLib cls;
                    System.Runtime.InteropServices.ComTypes.TYPELIBATTR cls1;

                    IntPtr ptrTLibAttrs = IntPtr.Zero;
                    // With a subReference, the combined path binaryPath\subReference is passed to
                    // LoadTypeLibEx, while the existence check above tests binaryPath alone.
                    if (subReference != null && subReference.Length > 0)
                    {
                        LoadTypeLibEx(binaryPath + "\\" + subReference, RegKind.RegKind_None, out cls); //Seq 1, extract reference and get information from vbp
                    }
                    else
                    {
                        LoadTypeLibEx(binaryPath, RegKind.RegKind_None, out cls);
                    }
                    if (cls != null)
                    {
                        // The library attributes come back as a native pointer. They are copied
                        // into TYPELIBATTR, and the pointer is released through ReleaseTLibAttr
                        // before the wrapper itself is released.
                        cls.GetLibAttr(out ptrTLibAttrs);
                        cls1 = new System.Runtime.InteropServices.ComTypes.TYPELIBATTR();
                        cls1 = (System.Runtime.InteropServices.ComTypes.TYPELIBATTR)Marshal.PtrToStructure(ptrTLibAttrs, typeof(System.Runtime.InteropServices.ComTypes.TYPELIBATTR));
                        // Guid.ToString gives the hyphenated form in lower case without braces, so
                        // 0a1b2c3d-4e5f-6071-8293-a4b5c6d7e8f9 becomes
                        // {0A1B2C3D-4E5F-6071-8293-A4B5C6D7E8F9}.
                        strGuid = "{" + cls1.guid.ToString().ToUpper() + "}";
                        cls.ReleaseTLibAttr(ptrTLibAttrs);

                        // need to release this object
                        Marshal.ReleaseComObject(cls);

                        return strGuid;
                    }
                }
            }
            catch (Exception e)
            {
                e.Data.Add("binaryPath", binaryPath);
                e.Data.Add("subReference", subReference);
                e.Data.Add("guid", strGuid);
                Logger.Instance.AddEntry(e);
            }


            return strGuid; // return the empty string as the default value.
        }//End - GetGuidFromBinary


        /// <summary>
        /// Get Name from reference.
        /// </summary>
        [STAThread]
        public static string GetNameFromBinary(string binaryPath)
        {
            // An index of -1 asks GetDocumentation for the library's own documentation rather than
            // that of one of its type infos.
            int index = -1;
            string strName = string.Empty;
            string strDocString = string.Empty;
            int dwHelpContext = -1;
            string strHelpFile = string.Empty;

            // There is no File.Exists check here, so a missing file makes LoadTypeLibEx throw; the
            // catch block then logs the exception with the existence flag.
            if (string.IsNullOrEmpty(binaryPath) || binaryPath.ToLower().EndsWith(".vbp")) 
            {
                return strDocString;
            }

            try
            {
                ITypeLib cls;
                LoadTypeLibEx(binaryPath, RegKind.RegKind_None, out cls);
                if (cls != null)
                { 
                    // Only the first out value, the library name, is returned; the doc string and
                    // help values are discarded.
                    cls.GetDocumentation(index, out strName, out strDocString, out dwHelpContext, out strHelpFile); 
                    
                    // need to release this object
                    Marshal.ReleaseComObject(cls);
                }
            }
            catch (Exception e)
            {
                e.Data.Add("binaryPath", binaryPath);
                e.Data.Add("System.IO.File.Exists(binaryPat", System.IO.File.Exists(binaryPath));
                Logger.Instance.AddEntry(e);
            }


            return strName;
        }//End - GetNameFromBinary


        /// <summary>
        /// Get friendly name from reference.
        /// </summary>
        [STAThread]
        public static string GetFriendlyNameFromBinary(string binaryPath)
        {
            int index = -1;
            string strName = string.Empty;
            string strFriendlyName = string.Empty;
            int dwHelpContext = -1;
            string strHelpFile = string.Empty;

            // If no binary path, return the default value.
            if (string.IsNullOrEmpty(binaryPath) || binaryPath.ToLower().EndsWith(".vbp"))
            {
                return strFriendlyName;
            }

            try
            {
                ITypeLib cls;
                LoadTypeLibEx(binaryPath, RegKind.RegKind_None, out cls);
                if (cls != null)
                {
                    // The friendly name is the library's documentation string, the second out
                    // value; a null result is turned into an empty string.
                    cls.GetDocumentation(index, out strName, out strFriendlyName, out dwHelpContext, out strHelpFile); 
                    if(strFriendlyName == null){
                        strFriendlyName = string.Empty;
                    }
                        
                    // need to release this object
                    Marshal.ReleaseComObject(cls);
                }
            }
            catch (Exception e)
            {
                e.Data.Add( "binaryPath", binaryPath);
                e.Data.Add( "System.IO.File.Exists(binaryPat", System.IO.File.Exists(binaryPath) );
                Logger.Instance.AddEntry(e);
            }


            return strFriendlyName;
        }//End - GetFriendlyNameFromBinary

        /// <summary>
        /// Returns the major version as a decimal string, so a wMajorVerNum of 2 gives "2". Any
        /// failure is caught without logging and gives an empty string.
        /// </summary>
        public static string GetMajorVersionFromBinary(string binaryPath)
        {
            string strMajorVersion = string.Empty;
            try
            {
                if (File.Exists(binaryPath))
                {
                    ITypeLib cls;
                    System.Runtime.InteropServices.ComTypes.TYPELIBATTR tlbtAttrs;

                    IntPtr ptrTLibAttrs = IntPtr.Zero;
                    LoadTypeLibEx(binaryPath, RegKind.RegKind_None, out cls);
                    if (cls != null)
                    {
                        cls.GetLibAttr(out ptrTLibAttrs);
                        tlbtAttrs = new System.Runtime.InteropServices.ComTypes.TYPELIBATTR();
                        tlbtAttrs = (System.Runtime.InteropServices.ComTypes.TYPELIBATTR)Marshal.PtrToStructure(ptrTLibAttrs, typeof(System.Runtime.InteropServices.ComTypes.TYPELIBATTR));
                        strMajorVersion = tlbtAttrs.wMajorVerNum.ToString();
                        cls.ReleaseTLibAttr(ptrTLibAttrs);

                        // need to release this object
                        Marshal.ReleaseComObject(cls);

                        return strMajorVersion;
                    }
                }
            }
            catch (Exception)
            {
            }

            return strMajorVersion;
        }//end - GetMajorVersionFromBinary



        /// <summary>
        /// Works like GetMajorVersionFromBinary but reads wMinorVerNum, so a library at version 2.5
        /// gives "5".
        /// </summary>
        public static string GetMinorVersionFromBinary(string binaryPath)
        {
            string strMinorVersion = string.Empty;
            try
            {
                if (File.Exists(binaryPath))
                {
                    ITypeLib cls;
                    System.Runtime.InteropServices.ComTypes.TYPELIBATTR tlbtAttrs;

                    IntPtr ptrTLibAttrs = IntPtr.Zero;
                    LoadTypeLibEx(binaryPath, RegKind.RegKind_None, out cls);
                    if (cls != null)
                    {
                        cls.GetLibAttr(out ptrTLibAttrs);
                        tlbtAttrs = new System.Runtime.InteropServices.ComTypes.TYPELIBATTR();
                        tlbtAttrs = (System.Runtime.InteropServices.ComTypes.TYPELIBATTR)Marshal.PtrToStructure(ptrTLibAttrs, typeof(System.Runtime.InteropServices.ComTypes.TYPELIBATTR));
                        strMinorVersion = tlbtAttrs.wMinorVerNum.ToString();
                        cls.ReleaseTLibAttr(ptrTLibAttrs);

                        // need to release this object
                        Marshal.ReleaseComObject(cls);

                        return strMinorVersion;
                    }
                }
            }
            catch (Exception)
            {
            }

            return strMinorVersion;
        }//end - GetMinorVersionFromBinary

        /// <summary>
        /// Loads the library once for each helper call. subReference affects only the GUID lookup;
        /// the friendly name and versions are always read from refPath itself.
        /// </summary>
        public static TExternalReference TryToGetBinaryInfo(string refPath, string subReference = "")
        {
            TExternalReference extref = new TExternalReference();

            extref.Guid = GetGuidFromBinary(refPath, subReference);
            extref.AbsolutePath = refPath;
            extref.FriendlyName = GetFriendlyNameFromBinary(refPath);
            extref.MajorVersion = GetMajorVersionFromBinary(refPath);
            extref.MinorVersion = GetMinorVersionFromBinary(refPath);

            // Returns null unless the GUID and both version parts were read; the friendly name may
            // be empty. Example: a .vbp path gives an empty GUID and so returns null.
            if (String.IsNullOrEmpty(extref.Guid) || String.IsNullOrEmpty(extref.MajorVersion) || String.IsNullOrEmpty(extref.MinorVersion))
            {
                return null;
            }

            return extref;
        }

        /// <summary>
        /// InterfaceIsIUnknown maps the methods to vtable slots in declaration order after
        /// IUnknown. CreateInstance and LockServer must come first because IClassFactory2 extends
        /// IClassFactory, and reordering the methods would call the wrong native method.
        /// </summary>
        [Guid("B196B28F-BAB4-101A-B69C-00AA00341D07")]
        [ComImport]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IClassFactory2
        {
            void CreateInstance(
                [In, MarshalAs(UnmanagedType.Interface)] object unused,
                [In] ref Guid refiid,
                [Out, MarshalAs(UnmanagedType.LPArray)] object[] ppunk);

            void LockServer(int fLock);

            /// <summary>
            /// Receives the caller's tagLICINFO instance; the flags written by the factory are read
            /// afterwards from that same object.
            /// </summary>
            void GetLicInfo([Out] tagLICINFO licInfo);

            void RequestLicKey(
                [In, MarshalAs(UnmanagedType.U4)] int dwReserved,
                [Out, MarshalAs(UnmanagedType.LPArray)] string[] pBstrKey);



            void CreateInstanceLic(
                [In, MarshalAs(UnmanagedType.Interface)] object pUnkOuter,
                [In, MarshalAs(UnmanagedType.Interface)] object pUnkReserved,
                [In] ref Guid riid,
                [In, MarshalAs(UnmanagedType.BStr)] string bstrKey,
                [MarshalAs(UnmanagedType.Interface)] out object ppVal);
        }

        /// <summary>
        /// A class with sequential layout is passed by pointer and matches the native layout of
        /// three 32-bit fields. cbLicInfo is preset to the marshaled size, 12 bytes, which tells
        /// the callee the size of the buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public sealed class tagLICINFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public int cbLicInfo = Marshal.SizeOf(typeof(tagLICINFO));

            public int fRuntimeAvailable;
            public int fLicVerified;
        }

    }//End Class GetBinaryInfo
}
