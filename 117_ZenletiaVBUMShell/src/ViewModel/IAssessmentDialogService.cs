/*
 * Service for the assessment dialog: it takes the ProgressViewModel it works with and shows the
 * dialog with a nullable result.
 */
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.Interfaces;
using GalaSoft.MvvmLight.Command;

namespace Zenletia.VBUMShell.ViewModel
{
    public interface IAssessmentDialogService
    {
        bool? ShowDialog();
        void CurrentViewModel(ProgressViewModel currentViewModel);
    }
}
