/*
 * Shows the license activator form modally and returns true only for an OK result. It also keeps a
 * line count that callers set and read.
 */
using Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel
{
    class ActivationWizardService : IActivationWizardDialogService
    {
        /// <summary>
        /// Starts at zero; nothing in this class changes it except the SolutionLines setter.
        /// </summary>
        private int solutionLines = 0;
        public bool? ShowDialog()
        {
            frmLicenseActivator dlgMigrationSetup = new frmLicenseActivator();
            if(dlgMigrationSetup.ShowDialog()==DialogResult.OK) 
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int SolutionLines
        {
            get
            {
                return solutionLines;
            }
            set
            {
                solutionLines = value;                
            }
        }
    }    
}
