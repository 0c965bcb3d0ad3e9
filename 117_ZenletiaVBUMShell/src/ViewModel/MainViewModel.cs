/*
 * Acts as the main window's view model: it builds the step sub-view-models, exposes commands for
 * switching steps, dialogs, links and UI language, and derives warning and status values the
 * window binds to. The constructor sets up SolutionVM and loads its lists first, then creates the
 * other sub-view-models with a reference back to this instance, registers commands, validates the
 * license and finds installed UI languages. Step changes from tabs or commands all go through
 * ActiveView, which reports telemetry, raises PhaseChanged and activates the matching
 * sub-view-model. The four warning properties have no backing fields and read SolutionVM's current
 * selections, so RefreshWarningMessages must be called after those selections change. Small
 * display classes at the end pair an enum or culture value with a name whose ToString gives that
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Reflection;
using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.SolutionManagement;
using System.ComponentModel;
using Zenletia.VBUpgrade;
using System.IO;
using System.Resources;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUMShell.ViewModel.UpgradeOptions;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using IPluginRegistry = Zenletia.VBUMKernel.PluginServices;

namespace Zenletia.VBUMShell.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Not read by the AdvancedMode getter, which checks the persisted GUIMode setting.
        /// </summary>
        private bool advancedMode = false; //use this property to move gui and functionality through simple options or allow more inputs from the user

        /// <summary>
        /// Backing field for IsPhasesExpanded; assign through the property so the caption and
        /// notification stay in step.
        /// </summary>
        Boolean _IsPhasesExpanded = false;

        public event Action RequestClose;

        public event Action TogglePhasesView;

        public event Action<int> PhaseChanged;

        public bool AdvancedMode
        {
            get
            {
                // Only the exact, case-sensitive value "expert" turns this on; any other value,
                // including different casing, means false.
                return UserSettings.Instance.GUIMode.Equals("expert");
            }
        }

        /// <summary>
        /// Gets the sub-VM for Status (mostly used in the StatusBar).
        /// </summary>
        public StatusViewModel StatusVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for the Startup procedures.
        /// </summary>
        public StartupViewModel StartupVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for the Solution handling procedures.
        /// </summary>
        public SolutionViewModel SolutionVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for License status and Licensing procedures.
        /// </summary>
        public LicenseViewModel LicenseVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for the UpgradeOptions handling procedures.
        /// </summary>
        public MainUpgradeOptionsViewModel UpgradeOptionsVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for the References handling procedures.
        /// </summary>
        public ReferencesViewModel ReferencesVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for the Progress handling procedures.
        /// </summary>
        public ProgressViewModel ProgressVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for the Phases handling procedures.
        /// </summary>
        public PhasesViewModel PhasesVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for the PostUpgrade handling procedures.
        /// </summary>

        public PostUpgradeViewModel PostUpgradeVM { get; private set; }

        /// <summary>
        /// Gets the sub-VM for the Upgrade Callouts procedures.
        /// </summary>
        public FeatureDescriptionViewModel FeatureDescriptionVM { get; private set; }

        /// <summary>
        ///  Gets the calculated visibility of the 
        ///  selected .NET Framework Warning.
        ///  setter is discarded.
        /// </summary>
        [DefaultValueAttribute(Visibility.Collapsed)]
        public Visibility ShowNewDotNETWarning
        {
            get
            {
                // Visible only when .NET 6, 8 or 9 is chosen and the Visual Studio version is not
                // 2022; e.g. .NET 8 with an older Visual Studio gives Visible, .NET 8 with 2022
                // gives Collapsed.
                bool isAnyNetFramework = SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET6 ||
                                         SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET8 ||
                                         SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET9;

                bool isVS2022 = SolutionVM.CurrentVisualStudioVersion == VisualStudioVersion.Visual_Studio_2022;

                return (!isAnyNetFramework || isVS2022) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        ///  Gets the calculated visibility of the 
        ///  selected Visual Studio Warning.
        ///  setter is discarded.
        /// </summary>
        [DefaultValueAttribute(Visibility.Collapsed)]
        public Visibility ShowNewVSWarning
        {
            get
            {
                // Visible only when Visual Studio 2022 is chosen with a framework other than .NET
                // 6/8/9, e.g. 2022 with Framework 4.8. Together with the other two version
                // warnings, at most one of the three is Visible for any selection.
                bool isNot2022 = SolutionVM.CurrentVisualStudioVersion != VisualStudioVersion.Visual_Studio_2022;
                bool dotNetValid = SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET6 ||
                                   SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET8 ||
                                   SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET9;

                return (isNot2022 || dotNetValid || ShowNewVSNewDotNetWarning == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        ///  Gets the calculated visibility of the Visual Studio
        ///  and .NET Warning.
        ///  setter is discarded.
        /// </summary>
        [DefaultValueAttribute(Visibility.Collapsed)]
        public Visibility ShowNewVSNewDotNetWarning
        {
            get
            {
                // Visible only for Visual Studio 2022 together with .NET 6, 8 or 9, the one pair
                // that the other two version warnings both collapse for.
                bool is2022 = SolutionVM.CurrentVisualStudioVersion == VisualStudioVersion.Visual_Studio_2022;
                bool isDotNetSelected = SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET6 ||
                                        SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET8 ||
                                        SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET9;

                return (is2022 && isDotNetSelected) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        ///  Gets the calculated visibility of the .NET / Windows
        ///  compatibility Warning.
        ///  setter is discarded.
        /// </summary>
        [DefaultValueAttribute(Visibility.Collapsed)]
        public Visibility ShowNewDotNETOldWindowsWarning
        {
            get
            {
                 
                // The warning needs two things at once: either a .NET 6/8/9 target or WPF helpers
                // mode, and a true result from VBUpgradeSolution.IsWindowsVistaOrPrevious().
                // Framework 4.8 with non-WPF helpers stays Collapsed whatever that check returns.
                bool newDotnetselected =    SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET6
                                         || SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET8
                                         || SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.DotNET9;

                bool wpfSelected = SolutionVM.CurrentHelpersMode == HelpersIntegrationMode.Wpf;

                bool environmentRequired = VBUpgradeSolution.IsWindowsVistaOrPrevious();

                return ((!newDotnetselected && !wpfSelected) || !environmentRequired) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        #region Command Executions and Available Logic

        /// <summary>
        /// Gets the <see cref="CloseApplication" /> command.
        /// </summary>
        public RelayCommand CloseApplication { get; private set; }

        /// <summary>
        /// Gets the <see cref="ActivateSolutionCommand" /> command.
        /// </summary>
        public RelayCommand ActivateSolutionCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="ActivateReferencesCommand" /> command.
        /// </summary>
        public RelayCommand ActivateReferencesCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="ActivateUpgradeOptionsCommand" /> command.
        /// </summary>
        public RelayCommand ActivateUpgradeOptionsCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="ActivateUpgradeCommand" /> command.
        /// </summary>
        public RelayCommand ActivateUpgradeCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="ActivatePostUpgradeCommand" /> command.
        /// </summary>
        public RelayCommand ActivatePostUpgradeCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="ActivateHelpCommand" /> command.
        /// </summary>
        public RelayCommand ActivateHelpCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="TogglePhasesViewCommand" /> command.
        /// </summary>
        public RelayCommand TogglePhasesViewCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="DisplayAboutCommand" /> command.
        /// </summary>
        public RelayCommand DisplayAboutCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="DisplayLicenseCommand" /> command.
        /// </summary>
        public RelayCommand DisplayLicenseCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="DisplayActivationCommand" /> command.
        /// </summary>
        public RelayCommand DisplayActivationCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="CollectSupportFilesCommand" /> command.
        /// </summary>
        public RelayCommand CollectSupportFilesCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="SetLanguageCommand" /> command.
        /// </summary>
        public RelayCommand<LanguageInfo> SetLanguageCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="TabSelectionChangedCommand" /> command.
        /// </summary>
        public RelayCommand<SelectionChangedEventArgs> TabSelectionChangedCommand { get; private set; }


        /// <summary>
        /// Gets the <see cref="NavigateUrlCommand" /> command.
        /// </summary>
        public RelayCommand<string> NavigateUrlCommand { get; private set; }

        
        

        #endregion

        #region Command Execution and Feature Methods

        /// <summary>
        /// Checks whether every reference of the solution is resolved.
        /// </summary>
        public bool SolutionUpgradavilityCheckFor_UnresolvedReferences()
        {
            // Starts true so an empty ReferenceList counts as resolved.
            bool res = true;

            // Verify all References are Resolved
            foreach (ReferenceViewModel rvm in ReferencesVM.ReferenceList)
            {
                // Stops at the first unresolved reference; later entries are not read.
                res = res && rvm.Resolved;
                if (!res) break;
            }
            return res;
        }
            

        public bool SolutionUpgradavilityCheckFor_MissingFiles()
        {
            // Starts true, so a solution with no projects or no supported source files passes.
            bool res=true;

            // Verify all files exist
            foreach (ProjectViewModel pvm in SolutionVM.Projects)
            {
                foreach (SourceFileBasic sfile in pvm.SourceFilesSupported)
                {
                    // A missing file ends the inner loop, and the check after it ends the outer
                    // loop too, so scanning stops at the first missing file in any project.
                    res = res && (!sfile.Missing);
                    if (!res) break;
                }
                if (!res) break;
            }
            return res;
        }

        /// <summary>
        /// Checks whether the solution can be upgraded:
        /// all references resolved and no source files missing.
        /// </summary>
        public bool SolutionUpgradavility()
        {
            // Gives false when ReferencesVM is not yet built, so the check is safe to call during
            // construction. Missing files are only scanned once every reference resolves, since
            // the first failure already decides the result.
            bool res=true;

            // Make sure the sub VM are initialized
            if (this != null && this.ReferencesVM != null)
            {
                res = res && this.SolutionUpgradavilityCheckFor_UnresolvedReferences();
                if (res)
                    res = res && this.SolutionUpgradavilityCheckFor_MissingFiles();
            }
            else
                res = false;
            
            return res;
        }

        /// <summary>
        /// Expandability text in Phases view.
        /// </summary>
        public string ExpandedCaption
        {
            get
            {
                return _expandedCaption;
            }
            set
            {
                {
                    // No equality check here, so every assignment raises a change notification
                    // even for the same text.
                    _expandedCaption = value;
                    RaisePropertyChanged("ExpandedCaption");
                }
            }
        }

        private string _expandedCaption;


        public virtual void Close()
        {
            // Cleanup runs before RequestClose so the view model is torn down before the window's
            // handler closes it.
            Cleanup();
            if (RequestClose != null)
            {
                RequestClose();
            }
        }

        public void Instrumentation_Close()
        {
            
        }

        public virtual void TogglePhases()
        {
            // With no subscriber the expanded state is left unchanged, so the flag and the view
            // cannot drift apart.
            if (TogglePhasesView != null)
            {
                // Flipping the property first updates ExpandedCaption before the view is asked to
                // toggle.
                IsPhasesExpanded = !IsPhasesExpanded;
                TogglePhasesView();
            }
        }

        public bool IsPhasesExpanded
        {
            get { return _IsPhasesExpanded; }
            set{
                _IsPhasesExpanded = value;
                // The caption is set before the IsPhasesExpanded notification, so bindings reading
                // both see matching values.
                SetExpandedCaption();
                RaisePropertyChanged("IsPhasesExpanded");
            }
        }

        void SetExpandedCaption()
        {
            if (IsPhasesExpanded)
            {
                // The caption names the action the button would take: hide when expanded, show
                // when collapsed.
                ExpandedCaption = StringResources.Commands.HidePhasesUpgradeProcess;
            }
            else
            {
                ExpandedCaption = StringResources.Commands.ShowPhasesUpgradeProcess;
            }
        }

        #endregion

        #region Public/readable Notifiable properties
        /// <summary>
        /// The <see cref="StatusText" /> property's name.
        /// </summary>
        public const string StatusTextPropertyName = "StatusText";

        /// <summary>
        /// Starts empty rather than null so bindings get a string from the start.
        /// </summary>
        private string _statusText = string.Empty;
        
        /// <summary>
        /// Gets/Sets the Status text displayed on the left of the MainWindow context.
        /// </summary>
        public string StatusText
        {
            get
            {
                return _statusText;
            }
            set
            {
                // Skipping equal values avoids both a redundant notification and the message pump
                // below.
                if (_statusText == value)
                {
                    return;
                }

                string _oldValue = _statusText;
                _statusText = value;
                RaisePropertyChanged(StatusTextPropertyName);
                // Application.DoEvents processes pending Windows messages so the new text can be
                // drawn before the setter returns; any queued input can also run here, inside the
                // setter.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The <see cref="StatusTextVisibility" /> property's name.
        /// </summary>
        public const string StatusTextVisibilityPropertyName = "StatusTextVisibility";

        /// <summary>
        /// Defaults to true, so the status text is shown until something hides it.
        /// </summary>
        private bool _statusTextVisibility = true;

        /// <summary>
        /// Gets/Sets the visibility of the Status text displayed on the left of the MainWindow context.
        /// </summary>
        public bool StatusTextVisibility
        {
            get
            {
                return _statusTextVisibility;
            }
            set
            {
                if (_statusTextVisibility == value)
                {
                    return;
                }
                bool _oldValue = _statusTextVisibility;
                _statusTextVisibility = value;
                RaisePropertyChanged(StatusTextVisibilityPropertyName);
                Application.DoEvents();
            }
        }
        
        /// <summary>
        /// The <see cref="ProgressVisible" /> property's name.
        /// </summary>
        public const string ProgressVisiblePropertyName = "ProgressVisible";

        /// <summary>
        /// Starts false, so the constructor's ProgressVisible = false meets the equality guard and
        /// raises nothing.
        /// </summary>
        private bool _progressVisible;

        /// <summary>
        /// Gets/Sets the Visibility of the Progress Bar.
        /// </summary>
        public bool ProgressVisible
        {
            get
            {
                return _progressVisible;
            }
            set
            {
                if (_progressVisible == value)
                {
                    return;
                }

                bool _oldValue = _progressVisible;
                _progressVisible = value;
                RaisePropertyChanged(ProgressVisiblePropertyName);

                // Pumps the message queue like the other status setters, so visibility changes can
                // show during long work on this thread.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The <see cref="ProgressValue" /> property's name.
        /// </summary>
        public const string ProgressValuePropertyName = "ProgressValue";

        /// <summary>
        /// Progress values are floats and start at 0, matching a 0 minimum and 0 maximum until
        /// ranges are set.
        /// </summary>
        private float _progressValue = 0;

        /// <summary>
        /// Gets/Sets the Progress Bar value.
        ///This value should be between Minimum and Maximum.
        /// </summary>
        public float ProgressValue
        {
            get
            {
                return _progressValue;
            }
            set
            {
                if (_progressValue == value)
                {
                    return;
                }

                float _oldValue = _progressValue;
                _progressValue = value;
                // The plain notification updates bindings; the second call also broadcasts the old
                // and new values as a PropertyChangedMessage through the MvvmLight Messenger. This
                // setter, unlike Minimum and Maximum, does not pump messages.
                RaisePropertyChanged(ProgressValuePropertyName);
                RaisePropertyChanged(ProgressValuePropertyName, _oldValue, value, true);
            }
        }

        /// <summary>
        /// The <see cref="ProgressMinimum" /> property's name.
        /// </summary>
        public const string ProgressMinimumPropertyName = "ProgressMinimum";

        private float _progressMinimum = 0;

        /// <summary>
        /// Gets/Sets the minimum progress value.
        /// </summary>
        public float ProgressMinimum
        {
            get
            {
                return _progressMinimum;
            }
            set
            {
                if (_progressMinimum == value)
                {
                    return;
                }

                float _oldValue = _progressMinimum;
                _progressMinimum = value;
                RaisePropertyChanged(ProgressMinimumPropertyName);
                // Broadcasting the old and new minimum lets Messenger listeners react to range
                // changes as well as bindings.
                RaisePropertyChanged(ProgressMinimumPropertyName, _oldValue, value, true);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The <see cref="ProgressMaximum" /> property's name.
        /// </summary>
        public const string ProgressMaximumPropertyName = "ProgressMaximum";

        private float _progressMaximum = 0;

        /// <summary>
        /// Gets/Sets the maximum progress value.
        /// </summary>
        public float ProgressMaximum
        {
            get
            {
                return _progressMaximum;
            }
            set
            {
                if (_progressMaximum == value)
                {
                    return;
                }

                float _oldValue = _progressMaximum;
                _progressMaximum = value;
                RaisePropertyChanged(ProgressMaximumPropertyName);
                // Same pattern as ProgressMinimum: binding notification, Messenger broadcast, then
                // a message pump.
                RaisePropertyChanged(ProgressMaximumPropertyName, _oldValue, value, true);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The <see cref="LicenseStatusText" /> property's name.
        /// </summary>
        public const string LicenseStatusTextPropertyName = "LicenseStatusText";

        /// <summary>
        /// Filled by SetLicenseStatusText, which the constructor registers for license refresh
        /// events.
        /// </summary>
        private string _licenseStatusText = string.Empty;

        /// <summary>
        /// Gets/Sets the license status text.
        /// </summary>
        public string LicenseStatusText
        {
            get
            {
                return _licenseStatusText;
            }
            set
            {
                if (_licenseStatusText == value)
                {
                    return;
                }

                string _oldValue = _licenseStatusText;
                _licenseStatusText = value;
                RaisePropertyChanged(LicenseStatusTextPropertyName);
                Application.DoEvents();
            }
        }

        public string CopyrightInfoFull
        {
            get
            {
                return (Application.ProductName + " " + GlobalStringDefs.COPYRIGHTINFO + " " + GlobalStringDefs.MSCOPYRIGHTINFO);
            }
        }

        public string VBUCVersionNumber
        {
            get
            {
                // Any exception in the lookup below leaves this empty string as the result.
                string ret = "";
                try
                {
                    // Takes the last space-separated word of the product name, or the one before
                    // it when the name ends in " (Beta)". Example: "Tool 1.2.3 (Beta)" splits into
                    // 3 tokens, so index 3 - 2 = 1 gives "1.2.3"; "Tool 1.2.3" gives index 1 as
                    // well.
                    string[] tokens = Application.ProductName.Split(' ');
                    ret = tokens[tokens.Length - 
                        (Application.ProductName.EndsWith(" (Beta)") ? 2 : 1)];
                }
                catch
                {
                }
                return ret;
            }
        }
        #endregion

        /// <summary>
        /// Updates the license status text from the current license details.
        /// </summary>
        private void SetLicenseStatusText()
        {
            // Runs at each LicenseRefreshEvent, rebuilding the text from LicenseDetails each time.
            string status;
            if (LicenseDetails.Instance.LicenseFileAccepted)
            {
                // For an accepted license the text is the label, then "(Trial) " only for trial
                // licenses, then the company name.
                status = StringResources.Default.LicenseStatusLabel + " " + (LicenseDetails.Instance.Trial ? "(Trial) " : "") + LicenseDetails.Instance.Company;
            }
            else
            {
                status = StringResources.Default.LicPopMessageNoInstalled;
            }
            // A trailing space is always appended, whichever branch ran.
            LicenseStatusText = status + " ";
        }

        public MainViewModel()
        {
            // Handle license refresh
            LicenseDetails.Instance.LicenseRefreshEvent += new LicenseDetails.LicenseRefreshHandler(SetLicenseStatusText);
            // Create the SubViewsModes
            // This should be first as it initializes
            // the complete status of the solution, from
            // Target lang to Refs to Upgrade Options
            SolutionVM = new SolutionViewModel();
            // Target languages, Visual Studio versions, frameworks and helper modes are loaded
            // before anything reads SolutionVM's current selections, such as the warning getters.
            SolutionVM.LoadTargetLanguages();
            SolutionVM.LoadVisualStudioVersions();
            SolutionVM.LoadNetFrameworkVersions();
            SolutionVM.LoadHelpersIntegrationModes();
            // Gives SolutionVM a reference back to this instance, as the other sub-view-models get
            // through their constructors below.
            SolutionVM.SetMainReference(this);

            // These sub-view-models are created after SolutionVM is set up; several take this
            // instance, which is not fully built yet when they receive it.
            StatusVM = new StatusViewModel();
            ReferencesVM = new ReferencesViewModel(this);
            ProgressVM = new ProgressViewModel(this);
            PhasesVM = new PhasesViewModel(this);
            // PostUpgradeVM takes its back reference through a setter instead of its constructor.
            PostUpgradeVM = new PostUpgradeViewModel();
            PostUpgradeVM.SetMainReference(this);
            UpgradeOptionsVM = new MainUpgradeOptionsViewModel(this);

            

            // Register Executable Commands
            RegisterCommands();

            // Hide the Progress Bar
            ProgressVisible = false;

            // License View Model
            LicenseVM = LicenseViewModel.Instance;

            // Validation runs after the commands exist and before the startup view is chosen.
            LicenseVM.PerformValidation(false);

            // Force the SetStartupView in the PhasesVM
            PhasesVM.SetStartupView();
            // Starts with the phases panel expanded; the setter also sets the caption.
            IsPhasesExpanded = true;
            SetExpandedCaption();

            // Check installed languages
            VerifyLanguages();

            // The last step reports an "Initializing" event with license attributes, after
            // languages are checked.
            Dictionary<String, String> attributes = LicenseDetails.Instance.GetLicenseAttributes("");
            TelemetriaProxy.Instance.ReportEvent("Initializing", attributes);
        }

        /// <summary>
        /// Refresh the internal data and the sub-VM
        /// that depend on the loaded solution.
        /// </summary>
        public void RefreshAfterLoadingSolution()
        {
            // Warning notifications are raised first so the view re-reads them against the newly
            // loaded solution.
            RefreshWarningMessages();
            SolutionVM.LoadTargetLanguages();
            SolutionVM.LoadVisualStudioVersions();
            // After a load the options list is reloaded with false, unlike RefreshUpgradeOptions
            // which passes the ShowAllUpgradeOptions setting.
            UpgradeOptionsVM.FeatureSummaryVM.LoadUpgradeOptionsList(false);
        }

        /// <summary>
        /// Refresh the internal UpgradeOptions
        /// </summary>
        public void RefreshUpgradeOptions()
        {
            RefreshWarningMessages();
            // The list follows the user's show-all choice, and any earlier confirmation is cleared
            // so the new options must be confirmed again.
            UpgradeOptionsVM.FeatureSummaryVM.LoadUpgradeOptionsList(this.SolutionVM.ShowAllUpgradeOptions);
            UpgradeOptionsVM.FeatureSummaryVM.Confirmed = false;
        }

        public void SendToTelemetryCustomMaps()
        {
            // Lists custom mapping binaries found under the migrator path and reports one event
            // per binary.
            IEnumerable<string> custom = UpgradeOptionsVM.FeatureSummaryVM.CustomMappings(Utils.GetMigratorPath());
            foreach (string dll in custom)
            {
                try
                {
                    // The attribute key binaryName is set after reading metadata, so it replaces
                    // any metadata entry with that name.
                    Dictionary<string, string> attributes = Zenletia.VBUpgrade.Utils.GetDllMetadata(dll);
                    attributes["binaryName"] = dll;
                    TelemetriaProxy.Instance.ReportEvent("Custom Mapping", attributes);
                }
                catch (Exception ex)
                {
                    // Each binary has its own try/catch, so a failure is logged at ERROR and the
                    // loop goes on with the rest.
                    Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Error in custom mapping " + dll + ": " + ex.Message);
                }
            }
        }

        public void RefreshWarningMessages()
        {
            // The four warnings are computed getters with no backing fields, so views only re-read
            // them on these notifications; call this after SolutionVM's Visual Studio, framework
            // or helper selections change.
            RaisePropertyChanged("ShowNewDotNETWarning");
            RaisePropertyChanged("ShowNewDotNETOldWindowsWarning");
            RaisePropertyChanged("ShowNewVSWarning");
            RaisePropertyChanged("ShowNewVSNewDotNetWarning");
        }

        /// <summary>
        ///This method initiates the plugins. 
        ///The shell need to access the VBUtils plugins instancing them.
        /// </summary>
        public void InitializePlugins()
        {
            // Reading Global.Plugins through its alias is the only step taken here.
            IPluginRegistry plugins = Global.Plugins;
        }

        #region Methods to handle the licence status

        /// <summary>
        /// The <see cref="LicenseStatusOk" /> 
        /// gets true if a license is applied and not expired.
        /// </summary>
        public bool LicenseStatusOk
        {
            // Mirrors LicenseFileAccepted each time it is read; no change notification is raised
            // for it.
            get { return LicenseDetails.Instance.LicenseFileAccepted; }
        }
        #endregion

        /// <summary>
        /// Step names indexed by the selected step index 0 to 5; ActiveView uses them only to tag
        /// the telemetry event.
        /// </summary>
        private String[] stages = new string[] { "Solution", "References", "Options", "Upgrade", "Compile/Debug/Run", "Tools" };
        /// <summary>
        /// Set while ActiveView runs so that a nested ActiveView call, started from inside an
        /// activation, does not report a second telemetry event.
        /// </summary>
        private bool activatingView = false;

        #region Command Execution and Feature Methods

        /// <summary>
        /// Called when we need to unfocus every available tab and focus given index
        /// we also refresh the sub-ViewModels here.
        /// </summary>
        private void ActiveView(int selectedIndex)
        {
            // Keeps the value seen on entry so it can be restored at the end: an outer call starts
            // with false and restores false, a nested call starts with true and keeps it true.
            bool finalized = activatingView;
            if (!activatingView)
            {
                //Set a new TelemetryMessage to record the changes in the ViewModel and gather all the SolutionStatus to send to Telemetry Viz Server.
                TelemetriaProxy.Instance.ReportEvent("Phase Changed", this.SolutionVM.GetSolutionStatus(stages[selectedIndex]));
            }

            activatingView = true;

            // Invoked directly, so a PhaseChanged handler must be attached before any step command
            // or tab change runs.
            PhaseChanged(selectedIndex);

            switch (selectedIndex)
            {
                case 0:
                    // Returning to the solution step resets the references view after activating
                    // the solution view.
                    SolutionVM.Activate();
                    ReferencesVM.Reset.Execute(null);
                    break;
                case 1:
                    // References are reset and projects reselected before the view is activated,
                    // so activation sees freshly gathered data.
                    ReferencesVM.Reset.Execute(null);
                    ReferencesVM.SelectProjects.Execute(null);
                    ReferencesVM.Activate();
                    break;
                case 2:
                    UpgradeOptionsVM.MyActivate();
                    break;
                case 3:
                    ProgressVM.Activate();
                    break;
                case 4:
                    PostUpgradeVM.Activate();
                    break;
                // Index 5, the last step name, and any other index only report telemetry and raise
                // PhaseChanged.
                default:
                    break;
            }

            // Restoring instead of clearing keeps an outer ActiveView call marked as running when
            // a nested one returns.
            activatingView = finalized;
        }

        /// <summary>
        /// Registration of various Commands methods.
        /// </summary>
        private void RegisterCommands()
        {
            // Each command is created only when still null, so calling this again leaves existing
            // instances and their bindings in place.
            if (CloseApplication == null)
            {
                CloseApplication = new RelayCommand(
                    () => {
                        Close();
                    },
                    () =>
                    {
                        // Closing is disabled while a solution upgrade is in progress.
                        return !SolutionVM.UpgradingSolution;
                    });
            }

            if (ActivateSolutionCommand == null)
            {
                ActivateSolutionCommand = new RelayCommand(
                    () =>
                    {
                        // Each step command passes a fixed index to ActiveView, matching the order
                        // in the stages array.
                        ActiveView(0);
                    });
            }

            if (ActivateReferencesCommand == null)
            {
                ActivateReferencesCommand = new RelayCommand(
                    () =>
                    {
                        ActiveView(1);
                    });
            }

            if (ActivateUpgradeOptionsCommand == null)
            {
                ActivateUpgradeOptionsCommand = new RelayCommand(
                    () =>
                    {
                        ActiveView(2);
                    });
            }

            if (ActivateUpgradeCommand == null)
            {
                ActivateUpgradeCommand = new RelayCommand(
                    () =>
                    {
                        ActiveView(3);
                    });
            }

            if (ActivatePostUpgradeCommand == null)
            {
                ActivatePostUpgradeCommand = new RelayCommand(
                    () =>
                    {
                        ActiveView(4);
                    });
            }

            if (TogglePhasesViewCommand == null)
            {
                TogglePhasesViewCommand = new RelayCommand(
                    () =>
                    {
                        TogglePhases();
                    });
            }

            if (TabSelectionChangedCommand == null)
            {
                TabSelectionChangedCommand = new RelayCommand<SelectionChangedEventArgs>(x =>
                    {
                        // Reads SelectedIndex through reflection from whatever control raised the
                        // event, so any source with an int SelectedIndex property works; a source
                        // without one makes GetProperty return null and the call throws.
                        int selectedIndex = (int)x.Source.GetType().GetProperty("SelectedIndex").GetValue(x.Source, null);
                        ActiveView(selectedIndex);
                    });
                
            }

            if (NavigateUrlCommand == null)
            {
                NavigateUrlCommand = new RelayCommand<string>(x =>
                {
                    // Null or empty input does nothing.
                    if (!String.IsNullOrEmpty(x))
                    {
                        string url = x;
                        // Add proper protocol if missing
                        if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                        {
                            url = "http://" + url;
                        }
                        // Process.Start with a URL string opens it with the shell's default
                        // handler.
                        Process.Start(url);
                    }
                });
            }

            if (ActivateHelpCommand == null)
            {
                // Forwards to NavigateUrlCommand, so the help link gets the same empty check and
                // scheme handling.
                ActivateHelpCommand = new RelayCommand(() => NavigateUrlCommand.Execute(LinksConstants.VBUC_GETTING_STARTED));
            }

            if (DisplayAboutCommand == null)
            {
                DisplayAboutCommand = new RelayCommand(
                    () =>
                    {
                        // The dialog service is looked up from ServiceContainer on each run; when
                        // none is registered the command does nothing.
                        IAboutDialogService aboutDialog = ServiceContainer.Instance.GetService<IAboutDialogService>();
                        if (aboutDialog != null)
                        {
                            aboutDialog.ShowDialog();
                        }
                    });
            }

            if (DisplayActivationCommand == null)
            {
                DisplayActivationCommand = new RelayCommand(
                    () =>
                    {
                        IActivationWizardDialogService activationDialog = ServiceContainer.Instance.GetService<IActivationWizardDialogService>();
                        if (activationDialog != null)
                        {
                            activationDialog.ShowDialog();

                            // Do not refresh the under trial popup if not necessary.
                            LicenseDetails.Instance.RefreshStatus(false);
                        }
                    });
            }

            if (DisplayLicenseCommand == null)
            {
                DisplayLicenseCommand = new RelayCommand(
                    () =>
                    {
                        // Same lookup-then-show pattern as the About command; no registered
                        // service means no dialog.
                        ILicenseInfoDialogService licenseDialog = ServiceContainer.Instance.GetService<ILicenseInfoDialogService>();
                        if (licenseDialog != null)
                        {
                            licenseDialog.ShowDialog();
                        }
                    });
            }
            
            if (CollectSupportFilesCommand == null)
            {
                CollectSupportFilesCommand = new RelayCommand(
                    () =>
                    {
                        // Resolved on each run like the other dialog commands.
                        IContactSupportDialogService contactDialog = ServiceContainer.Instance.GetService<IContactSupportDialogService>();
                        if (contactDialog != null)
                        {
                            contactDialog.ShowDialog();
                        }
                    });
            }

            if (this.SetLanguageCommand == null)
            {
                SetLanguageCommand = new RelayCommand<LanguageInfo>(newCulture =>
                {
                    // Only a different, non-null culture is saved; picking the current one does
                    // nothing and shows no message.
                    if (newCulture != null && UserSettings.Instance.UiCulture != newCulture.Culture)
                    {
                        UserSettings.Instance.UiCulture = newCulture.Culture;
                        // The new culture is persisted right away; the setting is saved before the
                        // user is told about the change.
                        UserSettings.Instance.Save();
                        // The message is skipped when no message box service is set, but the saved
                        // setting still stands.
                        if (Services.MessageBoxService != null)
                        {
                            Services.MessageBoxService.Show(
                                StringResources.Default.LanguageChangedMessage,
                                StringResources.Default.LanguageChangedTitle,
                                MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }, x => !SolutionVM.UpgradingSolution);
            }
        }
        #endregion

        public override void Cleanup()
        {
            // MvvmLight's base Cleanup unregisters this instance from the default Messenger.
            base.Cleanup();
        }

        public TServiceContract GetService<TServiceContract>() where TServiceContract : class
        {
            // Thin pass-through so views can resolve services through the view model.
            return ServiceContainer.Instance.GetService<TServiceContract>();
        }

        public RecentFilesViewModel RecentSolutionFiles
        {
            get
            {
                // Always returns the shared singleton.
                return RecentFilesViewModel.Instance;
            }
            set
            {
                // The assigned value is never stored; a different value only raises a
                // notification, after which the getter still gives the singleton.
                if (value != RecentFilesViewModel.Instance)
                {
                    RaisePropertyChanged("RecentSolutionFiles");
                }
            }
        }

        public bool HasLanguagesInstalled
        {
            // English is always in the list, so this is true only when at least one more language
            // was found; it is false before VerifyLanguages runs.
            get { return LanguagesInstalled != null && LanguagesInstalled.Count > 1; }
        }

        public string CurrentLanguage
        {
            get { return _currentLanguage; }
            set
            {
                // Null is ignored, and an equal value raises no notification.
                if (value != null && _currentLanguage != value)
                {
                    _currentLanguage = value;
                    RaisePropertyChanged("CurrentLanguage");
                }
            }
        }
        private string _currentLanguage;

        /// <summary>
        /// Null until VerifyLanguages creates it in the constructor.
        /// </summary>
        public ObservableCollection<LanguageInfo> LanguagesInstalled { get; set; }

        private void VerifyLanguages()
        {
            // Starts from the saved UI culture, whether or not that culture's resources are found
            // below.
            CurrentLanguage = UserSettings.Instance.UiCulture;

            FileInfo fInfo = new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", ""));
            // CheckLanguage relies on this root, so it must be set before any check runs.
            _binRootDir = fInfo.Directory.FullName;

            LanguagesInstalled = new ObservableCollection<LanguageInfo>();
            // English is added without a file check and always comes first; the rest are added in
            // the order checked below.
            LanguagesInstalled.Add(new LanguageInfo("en", StringResources.Commands.English));
            
            // Verify languages installed
            CheckLanguage("de", StringResources.Commands.German);
            CheckLanguage("es", StringResources.Commands.Spanish);
            CheckLanguage("fr", StringResources.Commands.French);
            CheckLanguage("it", StringResources.Commands.Italian);
            CheckLanguage("ja", StringResources.Commands.Japanese);
            CheckLanguage("ko", StringResources.Commands.Korean);
            CheckLanguage("ru", StringResources.Commands.Russian);
            CheckLanguage("zh-CN", StringResources.Commands.SimplifiedChinese);
            CheckLanguage("zh-TW", StringResources.Commands.TraditionalChinese);
        }

        private void CheckLanguage(String culture, String name)
        {
            // A culture counts as installed only if <bin>/<culture>/Zenletia.Strings.resources.dll
            // exists. An empty culture folder is ignored.
            string path = Path.Combine(_binRootDir, culture);
            if (Directory.Exists(path))
            {
                string dllPath = Path.Combine(path, "Zenletia.Strings.resources.dll");
                if (File.Exists(dllPath))
                {
                    // Only cultures whose satellite resource file exists are listed.
                    LanguagesInstalled.Add(new LanguageInfo(culture, name));
                }
            }
        }

        /// <summary>
        /// Set in VerifyLanguages; empty until then.
        /// </summary>
        private string _binRootDir;
    }

    /// <summary>
    /// Pairs a culture code with a display name and a flag image path for the language picker.
    /// </summary>
    public class LanguageInfo
    {
        public string Culture { get; set; }
        public string Name { get; set; }
        public string ImageSource { get; set; }

        public LanguageInfo(string culture, string name)
        {
            Culture = culture;
            Name = name;
            // The image path follows the culture code, e.g. "de" gives "Resources/Flags/de.png".
            ImageSource = String.Format("Resources/Flags/{0}.png", culture);
        }
        public override string ToString()
        {
            // Returning Name lets lists and combo boxes show the display name without a template.
            return Name;
        }
    }

    /// <summary>
    /// Pairs a CreateObjectSearchOption value with the name shown for it.
    /// </summary>
    public class CreateObjectSearchOptionsInfo
    {
        public CreateObjectSearchOption CreateObjectOption { get; set; }
        public string Name { get; set; }
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Pairs a helpers integration mode with its display name and image path.
    /// </summary>
    public class HelpersIntegrationModeInfo
    {
        public HelpersIntegrationMode HelpersMode { get; set; }
        public string Name { get; set; }
        public string ImageSource { get; set; }
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Pairs a logging level with a display name and a tooltip.
    /// </summary>
    public class LoggingLevelInfo
    {
        public VBUCLoggingLevel Level { get; set; }
        public string Name { get; set; }
        public string ToolTip { get; set; }
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Pairs a target language value with its display name and image.
    /// </summary>
    public class TargetLanguageInfo
    {
        public Zenletia.VBUMKernel.Enums.TargetLanguage TargetLanguage { get; set; }
        public string Name { get; set; }
        public string ImageSource { get; set; }
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Pairs a Visual Studio version with its display name and image.
    /// </summary>
    public class VisualStudioVersionInfo
    {
        public VisualStudioVersion VisualStudioVersion { get; set; }
        public string Name { get; set; }
        public string ImageSource { get; set; }
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Display wrapper for a framework version; names come from the enum value instead of a stored
    /// string.
    /// </summary>
    public class NETFrameworkVersionInfo
    {
        public DotNETFrameworkVersion NETFrameworkVersion { get; set; }
        public string ImageSource { get; set; }

        public string CompleteName {
            get
            {
                // Values without a case, including any added to the enum later, give an empty
                // name.
                switch (NETFrameworkVersion)
                {
                    case DotNETFrameworkVersion.DotNETFramework47:
                        return ".NET Framework 4.7";
                    case DotNETFrameworkVersion.DotNETFramework472:
                        return ".NET Framework 4.7.2";
                    case DotNETFrameworkVersion.DotNETFramework48:
                        return ".NET Framework 4.8";
                    case DotNETFrameworkVersion.DotNET6:
                        return ".NET 6";
                    case DotNETFrameworkVersion.DotNET8:
                        return ".NET 8";
                    case DotNETFrameworkVersion.DotNET9:
                        return ".NET 9";
                    default:
                        return String.Empty;
                }
            }
        }

        public string ShortName
        {
            get
            {
                // Differs from CompleteName only for the Framework 4.x values, which drop the
                // ".NET " start; .NET 6, 8 and 9 give the same text in both.
                switch (NETFrameworkVersion)
                {
                    case DotNETFrameworkVersion.DotNETFramework47:
                        return "Framework 4.7";
                    case DotNETFrameworkVersion.DotNETFramework472:
                        return "Framework 4.7.2";
                    case DotNETFrameworkVersion.DotNETFramework48:
                        return "Framework 4.8";
                    case DotNETFrameworkVersion.DotNET6:
                        return ".NET 6";
                    case DotNETFrameworkVersion.DotNET8:
                        return ".NET 8";
                    case DotNETFrameworkVersion.DotNET9:
                        return ".NET 9";
                    default:
                        return String.Empty;
                }
            }
        }

        public override string ToString()
        {
            // Lists show the complete name, e.g. ".NET Framework 4.7.2" rather than "Framework
            // 4.7.2".
            return CompleteName;
        }
    }

    /// <summary>
    /// Adds no members to MvvmLight's ViewModelBase.
    /// </summary>
    public class ProfileViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        public ProfileViewModel()
            : base()
        {

        }
    }
}
