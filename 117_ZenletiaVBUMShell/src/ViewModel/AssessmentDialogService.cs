/*
 * Opens the assessment window with the progress view model passed in earlier through
 * CurrentViewModel. If ShowDialog runs first, the window gets null.
 */
using System.Windows;

namespace Zenletia.VBUMShell.ViewModel
{
    class AssessmentDialogService : IAssessmentDialogService
    {
        ProgressViewModel currentViewModel;

        public void CurrentViewModel(ProgressViewModel currentViewModel)
        {
            this.currentViewModel = currentViewModel;
        }

        public bool? ShowDialog()
        {
            var dlgAssessment = new AssessmentWindow();
            dlgAssessment.CurrentViewModel = currentViewModel;
            dlgAssessment.ShowDialog();
            // The window's DialogResult is read after the modal call returns.
            return dlgAssessment.DialogResult == System.Windows.Forms.DialogResult.OK;
        }
    }
}
