using System;
using System.ComponentModel;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.Resources.Intefaces;
using Zenletia.Resources;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.ViewModel;
using System.Windows.Controls;
using System.Windows.Forms;
using DependencyAlanysis;
using ICommand = System.Windows.Input.ICommand;


namespace ZenleTia.VBCompanion
{
    /// <summary>
    /// Provides a dependency analysis over the projects of the current solution.
    /// </summary>
    public class DependencyAnalyzerPlugin : IVisualPlugin, IPlugin, INotifyPropertyChanged
    {
        private IResourceManager _formResx;

        public static System.Windows.Controls.Control callBackControl;
        private ICommand _command;

        /// <summary>
        /// Default parameterless constructor for the plugin.
        /// </summary>
        public DependencyAnalyzerPlugin()
        {
            // LoadResources has to run before anything reads Name, because Name reads _formResx
            // and that field stays null until it is loaded.
            LoadResources();
            // The host runs the plugin through this command. It ignores any parameter and always
            // calls PerformAction.
            this.Command = new RelayCommand(() =>
            {
                this.PerformAction();
            });
        }

        #region Implementation of IPlugin

        /// <summary>
        /// Invoked when the plugin is loaded.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Invoked when the plugin is unloaded.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Gets the name of the plugin.
        /// </summary>
        public string Name
        {
            get { return _formResx.LoadString("PluginName"); }
        }

        /// <summary>
        /// Static Resources
        /// </summary>
        public void LoadResources()
        {
            this._formResx = Zenletia.Resources.ResxManager.Instance.LoadResources("CustomMapsFormDefault");
        }

        /// <summary>
        /// Gets a description of what the plugin is intended to do.
        /// </summary>
        public string Description
        {
            get { return "Dependency Analyzer"; }
        }

        public string ShortName
        {
            get { return "Dependency Analyzer"; }
        }

        /// <summary>
        /// Gets the Uri of the small icon for the command.
        /// </summary>
        public System.Uri SmallImageSource
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the Uri of the large icon for the command.
        /// </summary>
        public System.Uri LargeImageSource
        {
            get { return null; }
        }

        /// <summary>
        /// Method to invoke whenever the plugin requires to perform an action.
        /// </summary>
        public void PerformAction()
        {
            // The solution is read from the shell's static locator each time the action runs. A
            // null solution means none is open, so the user gets a message instead of the dialog.
            VBSolution sln = ViewModelLocator.MainStatic.SolutionVM.Solution;
            if (sln != null)
            {
                // The dialog keeps its own reference to this solution for as long as it is open.
                AnalyzerForm dialog = new AnalyzerForm(sln);
                // The dialog is modal, so this call blocks until the user closes the analyzer
                // form.
                dialog.ShowDialog();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("There is no solution to analyze. Please open or create a solution first.");
            }
        }

        /// <summary>
        /// Gets or sets the command that performs the plugin action.
        /// </summary>
        public ICommand Command
        {
            get { return _command; }
            set { _command = value; }
        }

        #endregion Implementation of IPlugin

        /// <summary>
        /// Stores the control used for callbacks.
        /// </summary>
        public void SetCallbackControl(System.Windows.Controls.Control c)
        {
            // The field is static, so every plugin instance shares one callback control and the
            // most recent call wins.
            DependencyAnalyzerPlugin.callBackControl = c;
        }

        #region Notify of property update

        /// <summary>
        /// Notifies a property update
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies a property update
        /// </summary>
        /// <param name="propertyname">Name of the property to notify</param>
        private void RaisePropertyChanged(String propertyname)
        {
            // A null event means no one is subscribed, and raising it would throw.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
        }

        #endregion Notify of property update
    }
}
