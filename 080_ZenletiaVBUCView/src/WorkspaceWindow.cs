/*
 * Runs the main ribbon window of the upgrade workspace and picks one start-up path when it is
 * constructed. For a guest user, another running instance, or an exception during set-up, it
 * stores a message and caption in msgError and msgCaption; a one-shot Activated handler then hides
 * the window, shows that message and closes it. When Global.ProtectedCode() returns true, it binds
 * the window to the main view model and routes each child view model's activation request to
 * ViewManager. It also adds ribbon buttons for visual plugins and attaches the Loaded and Closing
 * handlers. Loaded restores the saved window geometry and opens a solution passed on the command
 * line, while Closing saves the solution, stores the geometry and disposes the plugins.
 */
using Zenletia.StringResources;
using Zenletia.VBUC.View;
using Zenletia.VBUC.View.Logic;
using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Types;
using Zenletia.VBUMShell.ViewModel;
using static Zenletia.VBUMShell.ViewModel.Services;
using Zenletia.VBUpgrade;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Controls.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Zenletia.VBUC.View
{
    public partial class WorkspaceWindow : RibbonWindow
    {
        /// <summary>
        /// Set only on the protected-code path; the Loaded, Closing and NormalActivated handlers
        /// read it and are attached only on that same path.
        /// </summary>
        MainViewModel _main;
        /// <summary>
        /// Shared settings singleton: Loaded reads the window geometry from it and Closing writes
        /// it back.
        /// </summary>
        private UserSettings userSet;
        
        #region WorkspaceWindow Constructors
        /// <summary>
        /// Inicializa una nueva instancia de la clase WorkspaceWindow.
        /// </summary>
        public WorkspaceWindow()
        {
            userSet = Zenletia.VBUpgrade.UserSettings.Instance;
            this.msgError = string.Empty;
            this.msgCaption = string.Empty;

            BindingErrorTraceListener.SetTrace();

            InitializeComponent();

            // Checks run in this order, so a guest user who also has another instance running gets
            // the guest message.
            if (Utils.IsGuestUser())
            {
                // The error is not shown here but on first activation, once the window exists;
                // WorkspaceWindow_Activated then closes it.
                this.Activated += WorkspaceWindow_Activated;
                msgError = string.Format(Default.GuestAccountUser, Utils.GetUserName());
                msgCaption = Default.GuestAccountUserCaption;
            }
            else if (Utils.UpgradeManagerActive())
            {
                this.Activated += WorkspaceWindow_Activated;
                msgError = string.Format(Default.AnotherInstanceRunning, CoreIds.PRODUCTNAME);
                msgCaption = Default.ExistingInstance;
            }
            else
            {
                try
                {
                    // A false result attaches no handler at all; an exception thrown anywhere in
                    // this block goes to the catch below, which sets up the activation-failure
                    // message.
                    if (Global.ProtectedCode() == true)
                    {
                        // License validation is deferred to the first activation of the window.
                        this.Activated += WorkspaceWindow_NormalActivated;
                        _main = ViewModelLocator.MainStatic;
                        // The window's bindings (the recent solutions, the ribbon's commands) read the main view model.
                        this.DataContext = _main;
                        // Closing through the view model raises Closing, so the save check in
                        // WorkspaceWindow_Closing still applies.
                        _main.RequestClose += new Action(this.Close);
                        _main.PhaseChanged += n => ViewManager.Instance.PhaseChanged(n);
                        _main.TogglePhasesView += () => ViewManager.Instance.TogglePhases();

                        // Each child view model asks for its own view; the lambdas map each
                        // request to the matching ViewManager.Views entry.
                        _main.SolutionVM.RequestActivate += () => ViewManager.Instance.Activate(ViewManager.Views.Solution);
                        _main.ReferencesVM.RequestActivate += () => ViewManager.Instance.Activate(ViewManager.Views.References);
                        _main.ProgressVM.RequestActivate += () => ViewManager.Instance.Activate(ViewManager.Views.Progress);
                        _main.UpgradeOptionsVM.FeatureSummaryVM.RequestActivate += () => ViewManager.Instance.Activate(ViewManager.Views.FeatureSummary);
                        _main.UpgradeOptionsVM.FeatureDescriptionVM.RequestActivate += () => ViewManager.Instance.Activate(ViewManager.Views.FeatureDescription);
                        _main.PostUpgradeVM.RequestActivate += () => ViewManager.Instance.Activate(ViewManager.Views.PostUpgrade);

                        var x = new PhasesView();
                        phasesPanel.Children.Add(x);

                        // Hands the panels, splitter and ribbon to ViewManager before the first
                        // Activate call, which then shows the Solution view as the starting view.
                        ViewManager.Instance.SetControls(mainPanel, phasesPanel, phasesSplitter, mainRibbon);
                        ViewManager.Instance.Activate(ViewManager.Views.Solution);

                        try
                        {
                            // A plugin that throws ends the loop for the rest of the plugins, but
                            // the catch keeps the constructor going so that SetUp and the handler
                            // wiring below still run.
                            this.HandlePlugins();
                        }
                        catch (Exception ex)
                        {
                            this.msgError = this.msgError + " HandlePlugins " + ex.Message;
                        }
                        try
                        {
                            Utils.SetUp();
                        }
                        catch (Exception ex)
                        {
                            // The separator keeps a registration error apart from any plugin error
                            // already in msgError.
                            this.msgError += " --- ";
                            this.msgError = this.msgError + " VBUC Registration " + ex.Message;
                        }

                        this.Closing += WorkspaceWindow_Closing;
                        this.Loaded += WorkspaceWindow_Loaded;
                    }
                }
                catch (Exception ex)
                {
                    this.Activated += WorkspaceWindow_Activated;
                    msgError = string.Format(Default.VbucActivationProblem, ex.Message);
                    msgCaption = Default.VBUCActivationFailure;
                }
            }
        }
        #endregion WorkspaceWindow

        #region Method(s)
        private string
          msgError,
          msgCaption;

        /// <summary>
        /// Manejador de evento que se lanza cuando la aplicacion se activa y no requiere notificar ningun error.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkspaceWindow_NormalActivated(object sender, EventArgs e)
        {
            // Unsubscribing first makes validation run once only; BeginInvoke queues it so that it
            // runs after this activation handler has returned.
            this.Activated -= WorkspaceWindow_NormalActivated;
            base.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Threading.ThreadStart(() => this._main.LicenseVM.PerformValidation()));
        }

        /// <summary>
        /// Manejador de evento que se lanza cuando la aplicacion se activa mostrandose un mensaje 
        /// de error determinado. A partir de este momento se ignoran los demas eventos activated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkspaceWindow_Activated(object sender, EventArgs e)
        {
            // Removed before the message box is shown, so later activations of the window, such as
            // one after the box closes, do not show the message again.
            this.Activated -= WorkspaceWindow_Activated;
            // Disabled and hidden so nothing in the window can be used while the message is up and
            // before it closes.
            base.IsEnabled = false;
            base.Visibility = Visibility.Hidden;
            MessageBoxService.Show(this.msgError, this.msgCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
            base.Close();
        }

        /// <summary>
        /// Intenta cargar todos los plugins visuales que esten disponibles.
        /// </summary>
        private void HandlePlugins()
        {

            // Only plugins whose instance implements IVisualPlugin get a button; the others are
            // skipped without error.
            foreach (AvailablePlugin item in Global.Plugins.AvailablePlugins)
            {
                Zenletia.VBUMKernel.Interfaces.IVisualPlugin iVisualPlugin = (item.Instance as Zenletia.VBUMKernel.Interfaces.IVisualPlugin);
                if (iVisualPlugin != null)
                {
                    RibbonButton ribbonButton = new RibbonButton();
                    ribbonButton.Label = iVisualPlugin.ShortName;
                    ribbonButton.ToolTipTitle = iVisualPlugin.ShortName;
                    ribbonButton.ToolTipDescription = iVisualPlugin.Description;
                    ribbonButton.Command = iVisualPlugin.Command;
                    // Gives the plugin the button it is shown as, so the plugin can work with its
                    // own control.
                    iVisualPlugin.SetCallbackControl(ribbonButton);
                    // A plugin without an image gets the bundled CustomMap16.png; the same
                    // 16-pixel image is used when the large image is missing.
                    if (iVisualPlugin.SmallImageSource == null)
                    {
                        ribbonButton.SmallImageSource = new BitmapImage(new Uri("Resources/CustomMap16.png", UriKind.Relative));
                    }
                    else
                    {
                        ribbonButton.SmallImageSource = new BitmapImage(iVisualPlugin.SmallImageSource);
                    }
                    if (iVisualPlugin.LargeImageSource == null)
                    {
                        ribbonButton.LargeImageSource = new BitmapImage(new Uri("Resources/CustomMap16.png", UriKind.Relative));
                    }
                    else
                    {
                        ribbonButton.LargeImageSource = new BitmapImage(iVisualPlugin.LargeImageSource);
                    }
                    this.groupTools.Items.Add(ribbonButton);
                }
            }

         
        }


        /// <summary>
        /// Realiza los ajustes finales de la ventana del workspace cuando ya se han cargado todos los datos.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkspaceWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // ResizeMode is NoResize while the saved bounds are applied and is set back to
            // CanResize at the end.
            base.ResizeMode = ResizeMode.NoResize;
            base.Top = userSet.WindowTop;
            base.Left = userSet.WindowLeft;

            // A width or height of 0 or less, as when nothing has been saved yet, keeps the size
            // from the XAML; Top and Left are applied without a check.
            if (userSet.WindowWidth > 0)
            {
                base.Width = userSet.WindowWidth;
            }
            if (userSet.WindowHeight > 0)
            {
                base.Height = userSet.WindowHeight;
            }
            // The state is stored as an int; for example, 2 maps to WindowState.Maximized.
            base.WindowState = (WindowState)userSet.WindowState;
            base.ResizeMode = ResizeMode.CanResize;

            // open file from command line
            string[] cmdlArgs = Environment.GetCommandLineArgs();
            // Element 0 is the program path, so element 1 is the first user argument, taken as a
            // solution path; for example, "App.exe Legacy.sln" opens Legacy.sln, and any further
            // arguments are ignored.
            if (cmdlArgs.Length > 1)
            {                
                _main.SolutionVM.Open.Execute(cmdlArgs[1]);
            }
        }



        /// <summary>
        /// Realiza todas las operaciones finales relacionadas con Instrumentation antes de cerrar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkspaceWindow_Closing(object sender, CancelEventArgs e)
        {
            // auxiliary steps to close the workspace telemetria session
            TelemetriaProxy.Instance.TelemetriaCloseSession();

            // If the save is refused or fails (false), the close is cancelled and nothing below
            // runs, though the telemetry session above has already been closed.
            e.Cancel = !_main.SolutionVM.SaveCurrentSolution();

            if (!e.Cancel)
            {                
                userSet.WindowState = Convert.ToInt32(this.WindowState);
                // When the window is maximized or minimized, RestoreBounds holds its normal-state
                // bounds, so the next start gets a normal-size window; if it is empty, the current
                // position and size are stored instead.
                if (!base.RestoreBounds.IsEmpty)
                {
                    userSet.WindowTop = base.RestoreBounds.Top;
                    userSet.WindowLeft = base.RestoreBounds.Left;
                    userSet.WindowWidth = base.RestoreBounds.Width;
                    userSet.WindowHeight = base.RestoreBounds.Height;
                }
                else
                {
                    userSet.WindowTop = base.Top;
                    userSet.WindowLeft = base.Left;
                    userSet.WindowWidth = base.Width;
                    userSet.WindowHeight = base.Height;
                }
                // Persists the values so that the next WorkspaceWindow_Loaded can read them back.
                userSet.Save();

                this.ClosePlugins();

                _main.Instrumentation_Close();
            }

        }

        /// <summary>
        /// Realiza todas las operaciones finales relacionadas con los plugins visuales disponibles.
        /// </summary>
        private void ClosePlugins()
        {
            // Mirrors HandlePlugins: each plugin that implements IVisualPlugin is disposed, and
            // the others are left alone.
            foreach (AvailablePlugin item in Global.Plugins.AvailablePlugins)
            {
                Zenletia.VBUMKernel.Interfaces.IVisualPlugin iVisualPlugin = (item.Instance as Zenletia.VBUMKernel.Interfaces.IVisualPlugin);
                if (iVisualPlugin != null)
                {
                    iVisualPlugin.Dispose();
                }
            }
        }

        #endregion

        private void RecentFile_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The clicked element's DataContext is the RecentFile entry of the recent-solutions
            // list.
            var fileVM = (RecentFile)((FrameworkElement)e.Source).DataContext;
            // A missing file is not opened; the user is asked whether to drop it from the list,
            // and answering No keeps the entry.
            if (File.Exists(fileVM.FullPath))
            {
                ViewModelLocator.MainStatic.SolutionVM.Open.Execute(fileVM.FullPath);
            }
            else if (MessageBox.Show(string.Format("The file {0} does not exist. Do you want to remove from the Recent List Solutions?", fileVM.FullPath), "File does not exist", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModelLocator.MainStatic.RecentSolutionFiles.Remove(fileVM.FullPath);
            }
        }

        private void RibbonGallery_SelectionChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            Mouse.Capture(null);
            // The gallery's Tag holds the command of its list (WorkspaceWindow.xaml): the chosen item
            // is its parameter. A cleared selection (the list reloaded) runs nothing.
            var command = ((FrameworkElement)sender).Tag as ICommand;
            // CanExecute is checked with the chosen item, so an item the command rejects is
            // ignored silently.
            if (command != null && e.NewValue != null && command.CanExecute(e.NewValue))
            {
                command.Execute(e.NewValue);
            }
        }
    }
}
