
/*
 * Declares hint severities and the dialog service used by the activation wizard.
 */
namespace Zenletia.VBUMShell.ViewModel
{
    public enum HintNotification { None, Error, Warning, Ok }

    public interface IActivationWizardDialogService
    {
        bool? ShowDialog();

        int SolutionLines { get; set; }
    }
}
