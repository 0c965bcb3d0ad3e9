/*
 * Opens the set-reference form for one reference in a solution and returns that form's own Result
 * value. The caller fills Solution, Reference, SkipShow, WarningType and ProjectsByRef before
 * calling Show.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static Zenletia.VBUMKernel.SolutionManagement.Warning;
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMShell.ViewModel
{
    class SetReferenceDialogService : ISetReferenceDialogService
    {
        #region ISetReferenceDialogService Members
        // Initialized Data
        public SolutionViewModel Solution { get; set; }
        public ReferenceViewModel Reference { get; set; }
        public bool SkipShow { get; set; }
        // Collecting Data
        public warningNames WarningType { get; set; }
        public List<TUpgradeProject> ProjectsByRef { get; set; }
        //Production Code
        public DialogResult Show()
        {
            // Solution must be set first, because its inner Solution is read here and a null view
            // model throws.
            var form = new frmSetReference(Solution.Solution, Reference, WarningType, SkipShow, ProjectsByRef);
            form.ShowDialog();
            // The returned value is form.Result, not the value returned by ShowDialog.
            return form.Result;
        }
        #endregion
    }
}
