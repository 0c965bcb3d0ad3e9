using System.Windows.Controls;
using Zenletia.VBUMShell.ViewModel;


namespace Zenletia.VBUC.View {
    /// <summary>
    /// Interaction logic for ProgressView.xaml
    /// </summary>
    public partial class ProgressView : UserControl {
        public ProgressView() {
            InitializeComponent();
            // Registers this instance with the view model, as SolutionView does; ViewManager reuses
            // one instance.
            DataContext = ViewModelLocator.MainStatic.ProgressVM;
            ViewModelLocator.MainStatic.ProgressVM.View = this;
        }
    }
}
