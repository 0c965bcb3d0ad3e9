/*
 * Asks the Windows shell for the icon it shows for a path, large or small, and returns it as a
 * managed Icon. The native handle from SHGetFileInfo is cloned into an Icon with its own copy and
 * then freed with DestroyIcon, so only the clone outlives the call.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class GetSystemIcon
    {
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Without SHGFI_USEFILEATTRIBUTES the shell looks the path up, so fName must name an
        /// existing file or folder; when no icon comes back hIcon stays zero, Icon.FromHandle
        /// throws, and the method logs and returns null.
        /// </summary>
        public static Icon GetIconForExtension(string fName, bool large)
        {
            Icon icon = null;
            try
            {
                SHFILEINFO shinfo = new SHFILEINFO();
                if (large)
                {
                    Win32.SHGetFileInfo(fName, 0, ref shinfo,
                    (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON | Win32.SHGFI_LARGEICON);
                }
                else
                {
                    Win32.SHGetFileInfo(fName, 0, ref shinfo,
                    (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
                }
                icon = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
                DestroyIcon(shinfo.hIcon);
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Exception getting icon for file "+e.Message);
            }
            return icon;
        }
    }

    internal class Win32
    {
        public const uint SHGFI_ICON = 0x000000100;     // get icon
        /// <summary>
        /// Large is 0, so the large request is SHGFI_ICON alone, the shell's default size.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x000000000;     // get large icon
        public const uint SHGFI_SMALLICON = 0x000000001;     // get small icon

        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath,
                                                  uint dwFileAttributes,
                                                  ref SHFILEINFO psfi,
                                                  uint cbSizeFileInfo,
                                                  uint uFlags);
    }
}
