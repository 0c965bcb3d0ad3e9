/*
 * View model whose activation is allowed only while the main view model has no solution view model
 * or no open solution.
 */
namespace Zenletia.VBUMShell.ViewModel
{
    public class StartupViewModel : ViewModelBase
    {
        public StartupViewModel()
        {
            ;
        }

        public override bool CanActivate()
        {
            return (ViewModelLocator.MainStatic.SolutionVM == null) || (!ViewModelLocator.MainStatic.SolutionVM.SolutionOpened);
        }
    }
}
