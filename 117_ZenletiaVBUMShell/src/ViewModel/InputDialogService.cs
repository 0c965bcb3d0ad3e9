/*
 * Shows frmInputDialog with a message and title and, when the user confirms with OK, stores the
 * entered text in Value for the caller to read.
 */
namespace Zenletia.VBUMShell.ViewModel
{
    public class InputDialogService : IInputDialogService
    {
        public string Value { get; set; }

        public bool? ShowDialog(string message, string title)
        {
            frmInputDialog dialog = new frmInputDialog(message, title);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Value = dialog.newName;
                return true;
            }
            return false;
        }
    }
}
