/*
 * Adds nothing to the base view model, so activation is always allowed.
 */
namespace Zenletia.VBUMShell.ViewModel
{
    public class StatusViewModel : ViewModelBase
    {
        public StatusViewModel()
        {
            ;
        }
    }
}
