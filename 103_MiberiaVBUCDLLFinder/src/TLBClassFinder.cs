/*
 * Finds the DLL behind a COM type library file. GetDLLPath loads the library through
 * TypeLibInformation and takes its GUID and its first coclass. It looks that coclass up under
 * HKEY_CLASSES_ROOT\CLSID and reads its CodeBase. If that finds nothing, it swaps the .tlb
 * extension for .dll. Values pass between steps through instance fields, so the registry helpers
 * rely on FindDLLRegistryFromTLB having run first.
 */
using System;
using Microsoft.Win32;

namespace Miberia.VBUC.DLLFinder
{
    public class TLBinfo
    {
        public string TLBKey { get; set; }
        public string TLBPath { get; set; }
        public string DLLKey { get; set; }
        public string DLLPath { get; set; }
    }
    public class DLLFinder
    {

        /// <summary>
        /// Shared state written during a lookup: the coclass GUID, the last CLSID key path opened,
        /// and the library GUID and name read from the type library.
        /// </summary>
        string DLLkey = null;
        string keyName = null;
        string TLBRegistryKey = null;
        string TLBName = null;

        /// <summary>
        /// Returns null when the file cannot be read as a type library or has no coclasses;
        /// otherwise it returns the result of the CLSID lookup, which may also be null.
        /// </summary>
        string FindDLLRegistryFromTLB(string pTLBDirPath)
        {
            TypeLibInformation.TypeLibInfo tempTLB = null;
            var temp = new TypeLibInformation.TLIApplicationClass();

            try
            {
                tempTLB = temp.TypeLibInfoFromFile(pTLBDirPath);
                TLBRegistryKey = tempTLB.GUID.ToString();
                TLBName = tempTLB.Name;
            }
            catch
            {
                return null;
            }



            if (tempTLB.CoClasses.Count > 0)
            {
                // TLI collections are indexed from 1, so index 1 is the first coclass, not the
                // second.
                DLLkey = tempTLB.CoClasses[1].GUID.ToString();
            }
            else return null;




            return findDLLFromRegistry(DLLkey);
        }

        /// <summary>
        /// Depends on TLBRegistryKey and TLBName being set already. It stops at the first interface
        /// whose TypeLib default value equals the library GUID, and returns that interface's lookup
        /// result even when it is null.
        /// </summary>
        string findDLLRegistryFromWindowsRegistry()
        {
            string DLLKey = null;

            string InterfaceName = null;

            using (RegistryKey interfaceRegistry = Registry.ClassesRoot.OpenSubKey("Interface"))
            {
                if (interfaceRegistry != null)
                {
                    String[] InterfaceSubKeys = interfaceRegistry.GetSubKeyNames();

                    for (int i = 0; i < InterfaceSubKeys.Length; i++)
                    {
                        using (RegistryKey TypeLibRegistry = interfaceRegistry.OpenSubKey(InterfaceSubKeys[i] + "\\TypeLib"))
                        {
                            if (TypeLibRegistry != null)
                            {
                                object tlbKeyObject = TypeLibRegistry.GetValue(null);

                                if (tlbKeyObject != null && tlbKeyObject.ToString() == TLBRegistryKey)
                                {

                                    using (RegistryKey currentInterfaceRegistry = interfaceRegistry.OpenSubKey(InterfaceSubKeys[i]))
                                    {
                                        if (currentInterfaceRegistry != null)
                                        {
                                            object InerfaceNameObj = currentInterfaceRegistry.GetValue(null);
                                            if (InerfaceNameObj != null)
                                            {
                                                // Interface names often start with underscores, such
                                                // as "_Widget". Trimming gives "Widget", which
                                                // matches the class name.
                                                InterfaceName = InerfaceNameObj.ToString().TrimStart(new[] { '_' });

                                                // Tries the qualified ProgID "LibName.Widget" first,
                                                // then the bare "Widget".
                                                DLLKey = findDLLKeyFromRootClass(TLBName + "." + InterfaceName);
                                                if (DLLKey != null)
                                                    return DLLKey;
                                                return findDLLKeyFromRootClass(InterfaceName);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the CLSID stored under a ProgID key in HKEY_CLASSES_ROOT and resolves it through
        /// findDLLFromRegistry.
        /// </summary>
        string findDLLKeyFromRootClass(string pClass)
        {
            using (RegistryKey rootClassRegistry = Registry.ClassesRoot.OpenSubKey(pClass + "\\CLSID"))
            {
                if (rootClassRegistry != null)
                {
                    object clsidObj = rootClassRegistry.GetValue(null);
                    if (clsidObj != null)
                    {
                        return findDLLFromRegistry(clsidObj.ToString());
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Only the CodeBase value under InprocServer32 is read, not the key's default server path.
        /// A CLSID without CodeBase gives null.
        /// </summary>
        string findDLLFromRegistry(string pDLLRegistryKey)
        {
            string clsID = "CLSID";

            keyName = clsID + "\\" + pDLLRegistryKey + "\\InprocServer32"; 

            using(RegistryKey InprocServerRegistry = Registry.ClassesRoot.OpenSubKey(keyName))
            {
                if (InprocServerRegistry != null)
                {
                    object codeBaseValue = InprocServerRegistry.GetValue("CodeBase");

                    if (codeBaseValue != null)
                    {
                        return codeBaseValue.ToString().Replace("file:///","");
                        
                    }
                }
            }
            return null;
        }

        string findDLLFromFile(string pTLBDirPath)
        {
            string tl = "";
            try
            {
                // Replace is case-sensitive and changes every match, so "Lib.tlb" becomes
                // "Lib.dll", but "Lib.TLB" is left unchanged.
                tl = pTLBDirPath.Replace(".tlb", ".dll");
            }
            catch { }
            
            // An unchanged path means no ".tlb" was found, so no guess is made.
            if (tl == pTLBDirPath)
                return null;
            return tl;
        }

        /// <summary>
        /// The registry answer wins, and the file-name guess is used only when that lookup returns
        /// null.
        /// </summary>
        string findDLLSource(string pTLBDirPath)
        {
            string returnString = null;

            returnString = FindDLLRegistryFromTLB(pTLBDirPath);
            if (returnString == "No DLL found")
            {
                return null;
            }
            else
            if (returnString != null)
                return returnString;
            return findDLLFromFile(pTLBDirPath);
        }

        public TLBinfo GetDLLPath(string pTLBDirPath)
        {
            DLLkey = null;
            TLBRegistryKey = null;
            string returnString = findDLLSource(pTLBDirPath);
            // The keys come from fields set by this lookup; they are cleared first so no values
            // carry over from an earlier path.
            TLBinfo tlb = new TLBinfo();
            tlb.DLLKey = DLLkey;
            tlb.DLLPath = returnString;
            tlb.TLBKey = TLBRegistryKey;
            tlb.TLBPath = pTLBDirPath;

            // File.Exists returns false for null, so a failed lookup also yields null. A guessed
            // .dll path is returned only if the file is really on disk.
            if (System.IO.File.Exists(returnString))
            {
                return tlb;
            }
            else return null;
        }
    }
}
