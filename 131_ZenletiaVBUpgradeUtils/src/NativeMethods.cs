using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Zenletia.VBUpgrade
{
    /// <summary>Calls into the operating system, each with its equivalent where Windows is absent.</summary>
    public class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORYSTATUS
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public uint dwTotalPhys;
            public uint dwAvailPhys;
            public uint dwTotalPageFile;
            public uint dwAvailPageFile;
            public uint dwTotalVirtual;
            public uint dwAvailVirtual;
        }

        public class Memory
        {
            [DllImport("kernel32.dll", EntryPoint = "GlobalMemoryStatus")]
            private static extern void GlobalMemoryStatusNative(ref MEMORYSTATUS lpBuffer);

            /// <summary>
            /// Fills the memory status; without Windows, the physical memory figures come from
            /// /proc/meminfo (capped, as the Windows call does, at 4 GB).
            /// </summary>
            public static void GlobalMemoryStatus(ref MEMORYSTATUS lpBuffer)
            {
                lpBuffer.dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUS));
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    GlobalMemoryStatusNative(ref lpBuffer);
                    return;
                }
                if (!File.Exists("/proc/meminfo"))
                    return;
                ulong total = 0, available = 0;
                foreach (string line in File.ReadAllLines("/proc/meminfo"))
                {
                    string[] parts = line.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length < 2)
                        continue;
                    if (parts[0] == "MemTotal")
                        total = ulong.Parse(parts[1]) * 1024;
                    else if (parts[0] == "MemAvailable")
                        available = ulong.Parse(parts[1]) * 1024;
                }
                lpBuffer.dwTotalPhys = (uint)Math.Min(total, uint.MaxValue);
                lpBuffer.dwAvailPhys = (uint)Math.Min(available, uint.MaxValue);
                lpBuffer.dwMemoryLoad = total == 0 ? 0 : (uint)(100 - available * 100 / total);
            }
        }

        /// <summary>The type library's custom data naming the .NET assembly it was exported from.</summary>
        private static readonly Guid GUID_ASSEMBLYNAME = new Guid("90883F05-3D28-11D2-8F17-00A0C9A6186D");

        [DllImport("oleaut32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
        private static extern void LoadTypeLibEx(string szFile, int regKind, out ITypeLib pptlib);

        /// <summary>
        /// For a reference that is .NET code, the assembly it stands for: the assembly's own name,
        /// or the assembly a type library was exported from. Empty for a COM binary or a missing
        /// file.
        /// </summary>
        public static string GetManagedTlbInfoFromBinary(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return "";
            try
            {
                return AssemblyName.GetAssemblyName(path).FullName;
            }
            catch (Exception)
            {
                // Not an assembly: a COM binary or a type library.
            }
            try
            {
                ITypeLib typeLib;
                LoadTypeLibEx(path, 2 /* REGKIND_NONE */, out typeLib);
                ITypeLib2 typeLib2 = typeLib as ITypeLib2;
                if (typeLib2 == null)
                    return "";
                object value;
                Guid guid = GUID_ASSEMBLYNAME;
                typeLib2.GetCustData(ref guid, out value);
                return value as string ?? "";
            }
            catch (Exception)
            {
                // No type library support (not Windows) or no managed origin.
                return "";
            }
        }
    }
}
