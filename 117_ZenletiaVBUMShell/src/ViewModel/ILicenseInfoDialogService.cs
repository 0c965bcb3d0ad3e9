using Zenletia.UserSettings;
using Zenletia.VBUMKernel.Utils;
using Zenletia.VBUMKernel.Resources;

namespace Zenletia.VBUMShell.ViewModel
{
    public interface ILicenseInfoDialogService
    {
        /// <summary>
        /// Shows the license details dialog.
        /// </summary>
        bool? ShowDialog();
    }
}
