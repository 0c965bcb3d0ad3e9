using Microsoft.Win32;

namespace Zenletia.VBUpgrade
{
    /// <summary>Lookups of COM registrations.</summary>
    public class RegistryUtils
    {
        /// <summary>The ProgID registered for a CLSID ("{...}"); empty when it is not registered.</summary>
        public static string ProgIDFromCLSID(string clsid)
        {
            using (RegistryKey key = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\" + clsid + @"\ProgID"))
            {
                return key == null ? "" : (key.GetValue("") as string ?? "");
            }
        }

        /// <summary>
        /// The type name a COM ProgID is registered with: the Class value of its CLSID's
        /// InprocServer32 key; empty when the ProgID is not registered or names no type.
        /// </summary>
        public static string GetTypeNameFromProgId(string progId)
        {
            if (string.IsNullOrEmpty(progId))
                return "";
            using (RegistryKey key = PridalinReg.OpenRead(Registry.ClassesRoot, progId + @"\CLSID"))
            {
                string clsid = key == null ? null : key.GetValue("") as string;
                if (string.IsNullOrEmpty(clsid))
                    return "";
                using (RegistryKey server = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\" + clsid + @"\InprocServer32"))
                {
                    string type = server == null ? null : server.GetValue("Class") as string;
                    if (!string.IsNullOrEmpty(type))
                        return type;
                }
            }
            return "";
        }

        /// <summary>
        /// The file a COM ProgID's class is served from (an OCX or DLL path: the default value of its
        /// CLSID's InprocServer32 key); empty when the ProgID is not registered.
        /// </summary>
        public static string GetServerPathFromProgId(string progId)
        {
            if (string.IsNullOrEmpty(progId))
                return "";
            using (RegistryKey key = PridalinReg.OpenRead(Registry.ClassesRoot, progId + @"\CLSID"))
            {
                string clsid = key == null ? null : key.GetValue("") as string;
                if (string.IsNullOrEmpty(clsid))
                    return "";
                using (RegistryKey server = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\" + clsid + @"\InprocServer32"))
                {
                    return server == null ? "" : (server.GetValue("") as string ?? "");
                }
            }
        }
    }
}
