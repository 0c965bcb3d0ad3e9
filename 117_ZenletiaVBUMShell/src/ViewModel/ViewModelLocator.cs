/*
 * Keeps single process-wide main, startup and solution view models that are created on first
 * access, and its instance properties forward to the static ones. Creating the main view model
 * also initializes its plugins. The solution view model is taken from the main one's SolutionVM
 * rather than built on its own.
 */
using System.Windows;
using System.Windows.Threading;

namespace Zenletia.VBUMShell.ViewModel
{
    public class ViewModelLocator
    {
        private static StartupViewModel _startup;
        private static MainViewModel _main;
        private static SolutionViewModel _solution;

        /// <summary>
        /// Each new locator makes sure the main view model exists.
        /// </summary>
        public ViewModelLocator()
        {
            CreateMain();
        }

        public static MainViewModel MainStatic
        {
            get
            {
                if (_main == null)
                {
                    ViewModelLocator.CreateMain();
                }
                return _main;
            }
        }

        public static StartupViewModel StartupStatic
        {
            get
            {
                if (_startup == null)
                {
                    ViewModelLocator.CreateStartup();
                }
                return _startup;
            }
        }

        public static SolutionViewModel SolutionStatic
        {
            get
            {
                if (_solution == null)
                {
                    _solution = ViewModelLocator.CreateSolution();
                }
                return _solution;
            }
        }

        public MainViewModel Main
        {
            get
            {
                return MainStatic;
            }
        }

        public SolutionViewModel Solution
        {
            get
            {
                return SolutionStatic;
            }
        }

        public static void ClearMain()
        {
            // Cleans up the current main view model and drops it, so the next MainStatic access
            // creates a new one with fresh plugins. The cached _solution is kept.
            _main.Cleanup();
            _main = null;
        }

        private static void CreateMain()
        {
            if (_main == null)
            {
                _main = new MainViewModel();
                _main.InitializePlugins();
            }
        }

        public static void CreateStartup()
        {
            if (_startup == null)
            {
                _startup = new StartupViewModel();
            }
        }

        public static SolutionViewModel CreateSolution()
        {
            if (_solution == null)
            {
                // Reads _main directly without creating it. If SolutionVM is null, nothing is
                // cached and the next call tries again.
                _solution = _main.SolutionVM;
            }
            return _solution;
        }

        public static void Cleanup()
        {
            ClearMain();
        }
    }
}
