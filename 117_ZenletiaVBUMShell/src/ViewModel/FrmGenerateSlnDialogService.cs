/*
 * Wraps the solution-generation form. The caller fills the properties, Show passes them to the
 * form, and the form is displayed modally. Only on OK does Show copy the edited solution name,
 * folder depth and auto-open choice back into the properties and return true. OutputPathList,
 * OutputBasePath and VsVersion are inputs only and are never written back. Any other result
 * returns false and leaves every property unchanged.
 */
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.Implementations;
using Zenletia.VBUMShell.ViewModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel
{
    class frmGenerateSlnDialogService : IFrmGenerateSlnDialogService
    {
        public List<string> OutputPathList
        {
            get; set;
        }

        public string SolutionName
        {
            get; set;
        }

        public int FolderDepth
        {
            get; set;
        }

        public string OutputBasePath
        {
            get; set;
        }

        public VisualStudioVersion VsVersion
        {
            get; set;
        }

        public bool AutoOpen
        {
            get; set;
        }

        public bool? Show()
        {
            ViewModel.frmGenerateSln frm = 
                new ViewModel.frmGenerateSln(OutputPathList, SolutionName, FolderDepth, OutputBasePath, VsVersion);
            frm.ShowDialog();
            if (frm.result == DialogResult.OK)
            {
                SolutionName = frm.slnName;
                FolderDepth = frm.depth;
                AutoOpen = frm.autoOpen;

                return true;
            }
            return false;
        }
    }
}
