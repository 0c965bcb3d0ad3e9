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
            return InprocServerValue(progId, "Class");
        }

        /// <summary>
        /// The file a COM ProgID's class is served from (an OCX or DLL path: the default value of its
        /// CLSID's InprocServer32 key); empty when the ProgID is not registered.
        /// </summary>
        public static string GetServerPathFromProgId(string progId)
        {
            return InprocServerValue(progId, "");
        }

        /// <summary>A value of the InprocServer32 key of a ProgID's CLSID; empty when there is none.</summary>
        private static string InprocServerValue(string progId, string valueName)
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
                    return server == null ? "" : (server.GetValue(valueName) as string ?? "");
                }
            }
        }
    }
}
