using System.Windows;


namespace Zenletia.VBUC.View {
    /// <summary>
    /// Interaction logic for SplashWindow.xaml
    /// </summary>
    public partial class SplashWindow : Window {
        /// <summary>
        /// App shows it while WorkspaceWindow is built and closes it afterwards.
        /// </summary>
        public SplashWindow() {
            InitializeComponent();
        }
    }
}
