using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.Implementations
{
    /// <summary>
    /// This class implements the interface IWin32Window needed to have this class as the
    /// WinForms/WPF modal dialog owner.  To have an instance of this class to be the
    /// WinForms/WPF modal dialog owner just simply create one like this: var owner = new Wpf32Window(this)
    /// and use owner as the WinForms/WPF modal dialog owner in ShowDialog(owner)
    /// </summary>
    public class Wpf32Window : System.Windows.Forms.IWin32Window
    {
        public IntPtr Handle { get; private set; }

        public Wpf32Window(Window wpfWindow)
        {
            // The handle is read once, when this object is built; if the WPF window has no native
            // window yet, it stays IntPtr.Zero.
            this.Handle = new WindowInteropHelper(wpfWindow).Handle;
        }
    }
}
