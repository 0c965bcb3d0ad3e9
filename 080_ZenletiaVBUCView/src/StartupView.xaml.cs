using System.Windows;
using System.Windows.Controls;


namespace Zenletia.VBUC.View {
    /// <summary>
    /// Interaction logic for StartupView.xaml
    /// </summary>
    public partial class StartupView : UserControl {
        public StartupView() {
            // When ViewManager activates this view, the phases panel and splitter are collapsed.
            InitializeComponent();
        }
    }
}
