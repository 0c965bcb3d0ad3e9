/*
 * Shows a standard WPF message box for the dialog-service interface and returns the user's button
 * choice.
 */
using System.Windows;

namespace Zenletia.VBUMShell.ViewModel
{
    class MessageBoxService : IMessageBoxDialogService
    {
        MessageBoxResult IMessageBoxDialogService.Show(string text, string caption, MessageBoxButton buttons, MessageBoxImage image)
        {
            return  MessageBox.Show(text, caption, buttons, image);
        }
    }
}
