/*
 * Abstraction for showing the About dialog; ShowDialog returns a nullable result.
 */
using Zenletia.VBUMKernel.Enums;

namespace Zenletia.VBUMShell.ViewModel
{
    public interface IAboutDialogService
    {
        bool? ShowDialog();
    }
}
