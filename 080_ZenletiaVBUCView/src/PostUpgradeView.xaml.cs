using System.Windows.Controls;
using Zenletia.VBUMShell.ViewModel;


namespace Zenletia.VBUC.View {
    /// <summary>
    /// Interaction logic for PostUpgradeView.xaml
    /// </summary>
    public partial class PostUpgradeView : UserControl {
        public PostUpgradeView() {
            InitializeComponent();
            // XAML bindings resolve against PostUpgradeVM from the static locator.
            DataContext = ViewModelLocator.MainStatic.PostUpgradeVM;
        }
    }
}
