/*
 * Code-behind for the solution view: it binds to the locator's shared solution view model and
 * registers itself on that view model, so the view model can reach this control.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using Zenletia.VBUMShell.ViewModel;


namespace Zenletia.VBUC.View {
    /// <summary>
    /// Interaction logic for SolutionView.xaml
    /// </summary>
    public partial class SolutionView : UserControl {
        public SolutionView() {
            InitializeComponent();
            DataContext = ViewModelLocator.MainStatic.SolutionVM;
            // Each new instance replaces the view reference held by the shared view model.
            ViewModelLocator.MainStatic.SolutionVM.View = this;
        }

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }
    }
}
