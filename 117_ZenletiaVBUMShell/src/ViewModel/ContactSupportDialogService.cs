/*
 * Opens the contact-support form and returns true only when it closes with OK. When a solution is
 * open, the form is built with that solution's source path and its status file list. Otherwise the
 * form is created with no data. The form is disposed before the result is returned.
 */
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.Implementations;
using Zenletia.VBUMShell.ViewModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel
{
    class ContactSupportDialogService : IContactSupportDialogService
    {
        public bool? ShowDialog()
        {
            frmContactSupport frm;

            if (ViewModelLocator.MainStatic.SolutionVM.SolutionOpened)
            {
                List<string> logsPaths = new List<string>();
                logsPaths.AddRange(ViewModelLocator.MainStatic.SolutionVM.Solution.GetStatusFileList());
                frm = new Zenletia.VBUMShell.frmContactSupport(ViewModelLocator.MainStatic.SolutionVM.Solution.SourcePath, logsPaths);
            }
            else
            {
                frm = new Zenletia.VBUMShell.frmContactSupport();
            }
            DialogResult result = frm.ShowDialog();
            frm.Dispose();
            return result == DialogResult.OK;
        }
    }
}
