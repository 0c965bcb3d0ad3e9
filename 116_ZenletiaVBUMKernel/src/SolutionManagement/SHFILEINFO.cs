using System;
using System.IO;
using Zenletia.VBUMKernel.Events;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector;
using System.Runtime.InteropServices;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// Layout follows the shell file-info structure used in interop. The field order and fixed
    /// string sizes, 260 and 80, must not change, or the marshalled layout breaks.
    /// </summary>
    public struct SHFILEINFO
    {
        // Handle to the icon representing the file
        public IntPtr hIcon;

        // Index of the icon within the image list
        public IntPtr iIcon;

        // Various attributes of the file
        public uint dwAttributes;

        // Display name of the file
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;

        // File type
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    };
}
