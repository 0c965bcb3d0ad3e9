/*
 * Wraps a WPF message box: text, title, buttons and icon go in, the pressed button comes out.
 */
using System.Windows;

namespace Zenletia.VBUMShell.ViewModel
{
    public interface IMessageBoxDialogService
    {
        MessageBoxResult Show(string message, string title, MessageBoxButton buttons, MessageBoxImage image);
    }
}
