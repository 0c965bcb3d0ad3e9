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
    }
}
