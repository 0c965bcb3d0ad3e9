using System.Security.AccessControl;
using Microsoft.Win32;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Registry access for the product's keys. A key that is not found in the default view is
    /// looked up again in the 32-bit view, where a 32-bit install writes its keys on a 64-bit
    /// Windows. Absent keys give null.
    /// </summary>
    public class PridalinReg
    {
        public static RegistryKey OpenRead(RegistryKey root, string path)
        {
            return Open(root, path, false);
        }

        public static RegistryKey OpenWrite(RegistryKey root, string path)
        {
            return Open(root, path, true);
        }

        public static RegistryKey CreateSubKey(RegistryKey parent, string name)
        {
            // Unlike Open, this uses the parent's view with no 32-bit fallback, and exceptions
            // reach the caller.
            return parent.CreateSubKey(name);
        }

        public static RegistryKey CreateSubKey(RegistryKey parent, string name, RegistrySecurity security)
        {
            return parent.CreateSubKey(name, RegistryKeyPermissionCheck.ReadWriteSubTree, security);
        }

        private static RegistryKey Open(RegistryKey root, string path, bool writable)
        {
            if (root == null || string.IsNullOrEmpty(path))
                return null;
            try
            {
                // The caller owns the key returned and must dispose it.
                RegistryKey key = root.OpenSubKey(path, writable);
                // The 32-bit view is tried only when the first open found nothing, the root is not
                // already a 32-bit view, and the root is a whole hive. A subkey given as root
                // keeps the null.
                if (key == null && root.View != RegistryView.Registry32 && IsHive(root))
                {
                    // Only the base key is disposed. The subkey opened from it stays usable.
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(HiveOf(root), RegistryView.Registry32))
                    {
                        key = baseKey.OpenSubKey(path, writable);
                    }
                }
                return key;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        private static bool IsHive(RegistryKey root)
        {
            // Hives are compared by name, so a hive opened through OpenBaseKey in any view still
            // matches.
            return root.Name == Registry.LocalMachine.Name || root.Name == Registry.CurrentUser.Name
                || root.Name == Registry.ClassesRoot.Name || root.Name == Registry.Users.Name;
        }

        private static RegistryHive HiveOf(RegistryKey root)
        {
            if (root.Name == Registry.CurrentUser.Name) return RegistryHive.CurrentUser;
            if (root.Name == Registry.ClassesRoot.Name) return RegistryHive.ClassesRoot;
            if (root.Name == Registry.Users.Name) return RegistryHive.Users;
            // This is reached only after IsHive, so any name left over here is HKEY_LOCAL_MACHINE.
            return RegistryHive.LocalMachine;
        }
    }
}
