/*
 * Declares Win32 entry points for locking and unlocking global memory handles and for loading,
 * registering or locating COM type libraries. The class only holds these static externs and the
 * REGKIND choice used by LoadTypeLibEx. Callers must pair every GlobalLock with a GlobalUnlock on
 * the same handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Zenletia.VisualBasic.UpgradeExtensions
{
    internal class NativeMethods
    {
        /// <summary>
        /// Returns a pointer to the handle's memory block, which stays valid only until the
        /// matching GlobalUnlock.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalLock", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalLock(IntPtr handle);
        [DllImport("kernel32.dll", EntryPoint = "GlobalUnlock", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Boolean GlobalUnlock(IntPtr handle);

        /// <summary>
        /// Like the other oleaut32 imports here, it returns an HRESULT as Int32, where zero means
        /// success and the loaded library is written into itl.
        /// </summary>
        [DllImport("oleaut32.dll", EntryPoint = "LoadRegTypeLib", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Int32 LoadRegTypeLib(ref Guid g, Int16 wMajorVersion, Int16 wMinorVersion, Int32 lcid, [MarshalAs(UnmanagedType.Interface)] ref Object itl);
        [DllImport("oleaut32.dll", EntryPoint = "LoadTypeLib", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Int32 LoadTypeLib([MarshalAs(UnmanagedType.VBByRefStr)] ref String file, [MarshalAs(UnmanagedType.Interface)] ref Object itl);
        /// <summary>
        /// On success the registered library's file path is written into strPathName.
        /// </summary>
        [DllImport("oleaut32.dll", EntryPoint = "QueryPathOfRegTypeLib", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Int32 QueryPathOfRegTypeLib(ref Guid g, Int16 wVerMajor, Int16 wVerMinor, Int32 lcid, [MarshalAs(UnmanagedType.TBStr)] ref String strPathName);
        [DllImport("oleaut32.dll", EntryPoint = "LoadTypeLibEx", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Int32 LoadTypeLibEx([MarshalAs(UnmanagedType.VBByRefStr)] ref String file, REGKIND kind, [MarshalAs(UnmanagedType.Interface)] ref ITypeLib itl);

        /// <summary>
        /// The private constructor blocks instances, since every member is static.
        /// </summary>
        private NativeMethods()
        {
        }

        /// <summary>
        /// These values are passed to LoadTypeLibEx: REGKIND_REGISTER registers the library as it
        /// loads, and REGKIND_NONE loads it without registering.
        /// </summary>
        public enum REGKIND
        {
            REGKIND_DEFAULT = 0,
            REGKIND_REGISTER = 1,
            REGKIND_NONE = 2

        }

    }
}
