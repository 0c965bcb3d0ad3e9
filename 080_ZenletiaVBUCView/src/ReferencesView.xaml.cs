/*
 * Code-behind for the references view: after loading its XAML, it binds to the shared references
 * view model taken from the locator.
 */
using System.Windows;
using System.Windows.Controls;
using Zenletia.VBUMShell.ViewModel;


namespace Zenletia.VBUC.View {
    /// <summary>
    /// Interaction logic for ReferencesView.xaml
    /// </summary>
    public partial class ReferencesView : UserControl {
        public ReferencesView() {
            InitializeComponent();
            DataContext = ViewModelLocator.MainStatic.ReferencesVM;
        }
    }
}
