/*
 * Service that shows the contact-support dialog and returns its nullable result.
 */
using Zenletia.VBUMKernel.SolutionManagement;
using System.Net.Mail;

namespace Zenletia.VBUMShell.ViewModel
{
    public interface IContactSupportDialogService
    {
        bool? ShowDialog();
    }
}
