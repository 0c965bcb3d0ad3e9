using System.Windows.Controls;
using Zenletia.VBUMShell.ViewModel;


namespace Zenletia.VBUC.View {
    /// <summary>
    /// Interaction logic for UpgradeOptionsSummaryView.xaml
    /// </summary>
    public partial class UpgradeOptionsSummaryView : UserControl {
        public UpgradeOptionsSummaryView() {
            InitializeComponent();
            // Binds only the nested FeatureSummaryVM, not the whole UpgradeOptionsVM.
            DataContext = ViewModelLocator.MainStatic.UpgradeOptionsVM.FeatureSummaryVM;
        }
    }
}
