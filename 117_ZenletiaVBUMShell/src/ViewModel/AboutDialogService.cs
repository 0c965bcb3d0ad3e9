/*
 * Shows the about form modally and returns true only when it closes with an OK result, false for
 * any other result.
 */
using Zenletia.VBUMShell.ViewModel;

namespace Zenletia.VBUMShell.ViewModel
{
    class AboutDialogService : IAboutDialogService
    {
        public bool? ShowDialog()
        {
            var dlgAbout = new frmAbout();
            if (dlgAbout.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
