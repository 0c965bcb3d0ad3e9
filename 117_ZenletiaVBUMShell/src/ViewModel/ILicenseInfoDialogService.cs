
/*
 * Service that shows the license information dialog with a nullable result.
 */
namespace Zenletia.VBUMShell.ViewModel
{
    public interface ILicenseInfoDialogService
    {
        bool? ShowDialog();
    }
}
