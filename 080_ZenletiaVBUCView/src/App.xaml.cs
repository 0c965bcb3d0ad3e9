/*
 * Before any window exists, the static constructor injects services, sets the UI culture from user
 * settings and initializes the MVVM Light dispatcher helper. Startup then shows a splash window
 * while the workspace window is built and shown, and closes the splash afterwards.
 */
using System.Windows;
using System.Threading;
using System.Globalization;
using Zenletia.VBUMShell.ViewModel;
using Zenletia.VBUpgrade;
using GalaSoft.MvvmLight.Threading;

namespace Zenletia.VBUC.View
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private WorkspaceWindow mainWindow;

        static App()
        {
            WindowsServiceInjector.Instance.InjectServices();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(UserSettings.Instance.UiCulture);
            DispatcherHelper.Initialize();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            SplashWindow loadingScreen = new SplashWindow();
            loadingScreen.Show();
            mainWindow = new WorkspaceWindow();
            mainWindow.Show();
            loadingScreen.Close();
        }
    }
}
