using System.Windows.Controls;
using Zenletia.VBUMShell.ViewModel;


namespace Zenletia.VBUC.View {
    /// <summary>
    /// Interaction logic for PhasesView.xaml
    /// </summary>
    public partial class PhasesView : UserControl {
        /// <summary>
        /// WorkspaceWindow puts the one instance in the phases panel; ViewManager presses its buttons
        /// on PhaseChanged. Each button activates its phase; the phase advisors give its caption and hint.
        /// </summary>
        public PhasesView() {
            InitializeComponent();
            DataContext = ViewModelLocator.MainStatic;
        }
    }
}
