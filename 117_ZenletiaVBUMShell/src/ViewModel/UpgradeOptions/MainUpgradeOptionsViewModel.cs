/*
 * Drives the upgrade-options screen. It keeps the current option name and the list of available
 * option names, and switches between a summary view model and a feature-description view model.
 * Relay commands bound by the UI call an UpgradeOptionsManager to create, reset, import and export
 * option files. Changes of current option then go through SetCurrentOption, which reloads the
 * option, can refresh the name list, raises the property change and reloads both sub-views. Import
 * and export copy .option files into or out of the all-users UpgradeOptions folder, and ask before
 * replacing an existing file.
 */
using Zenletia.UpgradeOptions;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUMShell.ViewModel.UpgradeOptions;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Microsoft.VisualBasic;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
namespace Zenletia.VBUMShell.ViewModel.UpgradeOptions
{
    public class MainUpgradeOptionsViewModel : ViewModelBase
    {
        public UpgradeOptionsManager UOManager;
        /// <summary>
        /// The sub-view model now shown. InitFeatureDescriptionView and InitFeaturesSummaryView
        /// switch it, and MyActivate activates it.
        /// </summary>
        ViewModelBase _currentView;
        UpgradeOptionsSummaryViewModel _featureSummaryVM;
        FeatureDescriptionViewModel _featureDescriptionVM;
        ObservableCollection<string> _upgradeOptions;
        public MainViewModel MainVM { get; set; }
        public UpgradeOptionsSummaryViewModel FeatureSummaryVM
        {
            get { return _featureSummaryVM; }
        }
        public FeatureDescriptionViewModel FeatureDescriptionVM
        {
            get { return _featureDescriptionVM; }
        }

        public MainUpgradeOptionsViewModel(MainViewModel mainViewModel)
        {
            MainVM = mainViewModel;
            UOManager = new UpgradeOptionsManager();
            // The backing field is set directly, not through CurrentUpgradeOption, because the
            // setter ends in RefreshView. RefreshView uses FeatureSummaryVM and
            // FeatureDescriptionVM, which are not created until the lines below.
            _currentUpgradeOption = "Standard";
            UOManager.SetOption(_currentUpgradeOption);
            UpgradeOptions = new ObservableCollection<string>(UOManager.UpgradeOptionsFiles.Names);
            _featureSummaryVM = new UpgradeOptionsSummaryViewModel(this);
            _featureDescriptionVM = new FeatureDescriptionViewModel(this);
            _currentView = _featureSummaryVM;
            RegisterCommands();
            // Raised once the sub-views exist, so bindings pick up the initial "Standard" name.
            this.RaisePropertyChanged(MainUpgradeOptionsViewModel.CurrentUpgradeOptionName);
        }
        public void MyActivate()
        {
            _currentView.Activate();
        }
        public RelayCommand FeatureSummary { get; private set; }
        public RelayCommand<string> CategoryAction { get; private set; }
        public RelayCommand NewUpgradeOption { get; private set; }
        public RelayCommand ResetUpgradeOption { get; private set; }
        public RelayCommand ImportUpgradeOption { get; private set; }
        public RelayCommand ExportUpgradeOption { get; private set; }
        public RelayCommand<string> SetCurrentUpgradeOptionCommand { get; private set; }
        /// <summary>
        /// Commands that use FeatureSummaryMenuState are always enabled. Reset is enabled only for
        /// predetermined options, and each category command only when its category has at least one
        /// group.
        /// </summary>
        private void RegisterCommands()
        {
            FeatureSummary = new RelayCommand(() => this.FeatureSummaryAction(),
                () => FeatureSummaryMenuState());
            CategoryAction = new RelayCommand<string>(
                    (x) => FeatureCategorySelect(x),
                    (x) => FeatureCategoryState(x));
            NewUpgradeOption = new RelayCommand(() => this.NewUpgradeOptionFile(),
                () => FeatureSummaryMenuState());
            ResetUpgradeOption = new RelayCommand(() => this.ResetCurrentUpgradeOption(),
                () => CheckIsIntrinsic());
            ImportUpgradeOption = new RelayCommand(() => this.ImportUpgradeOptionFile(),
                () => FeatureSummaryMenuState());
            ExportUpgradeOption = new RelayCommand(() => this.ExportUpgradeOptionFile(),
                () => FeatureSummaryMenuState());
            // This command changes only the manager's option. It does not go through
            // SetCurrentOption, so it raises no property change and refreshes no view.
            SetCurrentUpgradeOptionCommand = new RelayCommand<string>(
                (x) => { this.UOManager.SetOption(x); },
                (x) => this.FeatureSummaryMenuState());
        }
        public void FeatureSummaryAction()
        {
            InitFeaturesSummaryView();
        }

        public void FeatureCategorySelect(string category)
        {
            InitFeatureDescriptionView();
            // Passes an empty group name, whereas FeatureCategorySelectLink passes the linked
            // option's group.
            FeatureDescriptionVM.LoadGroupsForCategory(category, "");
        }
        public string CustomFeatures_Description
        {
            get
            {
                // The text switches to the "none" description when the CustomFeatures category has
                // no groups.
                return (FeatureCategoryState("CustomFeatures")) ?
                    StringResources.Commands.CustomFeatures_Description
                    : StringResources.Commands.CustomFeaturesNone_Description;
            }
        }
        public void FeatureCategorySelectLink(UpgradeOptionViewModel uo)
        {
            InitFeatureDescriptionView();
            FeatureDescriptionVM.LoadGroupsForCategory(uo.Category, uo.Group);
        }
        private void NewUpgradeOptionFile()
        {
            INewUpgradeOptionDialogService dialog = MainVM.GetService<INewUpgradeOptionDialogService>();
            dialog.UpgradeOptionsList = UOManager.UpgradeOptionsFiles.Names;
            dialog.CurrentUpgradeOption = UOManager.GetCurrentUpgradeOption();
            bool? result = dialog.Show();
            if (result == true)
            {
                // A result of 0 makes the new option current and reloads the name list. Any other
                // result shows the "exists, not added" message.
                if (UOManager.CreateOptionBasedOn(dialog.UpgradeOptionName, dialog.BasedOn) == 0)
                    this.SetCurrentOption(dialog.UpgradeOptionName, true);
                else
                    Services.MessageBoxService.Show(StringResources.VBUMShell.UpgradeOptionExistsNotAdded, StringResources.VBUMShell.UpgradeOptionNew, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        private void ResetCurrentUpgradeOption()
        {
            if (Services.MessageBoxService.Show("Reset Current Upgrade Option", "Reset Current Upgrade Option", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                string currentOption = UOManager.GetCurrentUpgradeOption();
                UOManager.ResetIntrinsicOption(currentOption);
                // Clearing the backing field makes the setter see a changed value. The same option
                // name is then reloaded from its reset state and the views refresh.
                _currentUpgradeOption = "";
                CurrentUpgradeOption = currentOption;
            }
        }
        /// <summary>
        /// Reloads the summary list, following the solution's ShowAllUpgradeOptions setting, and
        /// reloads the description view for the category and group it already shows.
        /// </summary>
        private void RefreshView()
        {
            FeatureSummaryVM.LoadUpgradeOptionsList(MainVM.SolutionVM.ShowAllUpgradeOptions);
            FeatureDescriptionVM.LoadGroupsForCategory(FeatureDescriptionVM.Category, FeatureDescriptionVM.Group);
        }
        private void ImportUpgradeOptionFile()
        {
            IFileOpenDialogService dialog = MainVM.GetService<IFileOpenDialogService>();
            if (dialog == null)
                return;

            dialog.Title = "Import Upgrade Option";
            dialog.Filter = "Upgrade Option (*.option)|*.option";
            bool? result = dialog.ShowDialog();
            if (result == true)
            {
                string FilenameToOpen = dialog.FileResult;

                // The imported file keeps its file name and goes into the UpgradeOptions subfolder
                // of the all-users app-data path. Example: D:\x\My.option becomes
                // UpgradeOptions\My.option under that path.
                string destPath = Path.Combine(Path.Combine(UpgradeOptionsManager.GetAllUsersVbucAppDataPath(), "UpgradeOptions" + Path.DirectorySeparatorChar), Path.GetFileName(FilenameToOpen));
                Boolean importOk = false;
                // Full paths are compared case-insensitively. Picking a file that is already in
                // the target folder therefore neither deletes it nor copies it onto itself.
                Boolean sameFile = string.Equals(Path.GetFullPath(FilenameToOpen), Path.GetFullPath(destPath), StringComparison.OrdinalIgnoreCase);
                if (File.Exists(destPath))
                {
                    if (Services.MessageBoxService.Show("Upgrade Option already exists. Do you want to replace it?", "Import", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The existing copy is deleted first because File.Copy without an
                        // overwrite flag throws when the target exists.
                        if (!sameFile)
                            File.Delete(destPath);
                        importOk = true;
                    }
                }
                else
                {
                    importOk = true;
                }
                if (importOk)
                {
                    if (!sameFile)
                        File.Copy(FilenameToOpen, destPath);
                    // The imported option is selected by its file name without extension, and the
                    // name list is reloaded so it includes the new option.
                    this.SetCurrentOption(Path.GetFileNameWithoutExtension(FilenameToOpen), true);
                }
            }
        }
        private void ExportUpgradeOptionFile()
        {
            ISaveFileDialogService dialog = MainVM.GetService<ISaveFileDialogService>();
            if (dialog == null)
                return;
            dialog.Title = "Export Upgrade Option";
            dialog.Filter = "Upgrade Option (*.option)|*.option";
            bool? result = dialog.ShowDialog();
            if (result == true)
            {
                string fileDest = dialog.FileResult;
                bool canExport = false;
                if (File.Exists(fileDest))
                {
                    if (Services.MessageBoxService.Show("File already exist. Do you want to continue?", "Export", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Deleted after confirmation because the File.Copy below, called without
                        // an overwrite flag, would throw on an existing target.
                        File.Delete(fileDest);
                        canExport = true;
                    }
                }
                else
                {
                    canExport = true;
                }
                if (canExport)
                {
                    // The source is the current option's file in the all-users UpgradeOptions
                    // folder, named from the current option plus XMLReader.UpgradeOptionsExt.
                    File.Copy(Path.Combine(Path.Combine(UpgradeOptionsManager.GetAllUsersVbucAppDataPath(), "UpgradeOptions" + Path.DirectorySeparatorChar), this.UOManager.GetCurrentUpgradeOption()
                        + XMLReader.UpgradeOptionsExt)
                        , fileDest);
                }
            }
        }

        private void InitFeatureDescriptionView()
        {
            // The view switches only when a different view is showing, so clicking again does not
            // reactivate the view already on screen.
            if (_currentView != FeatureDescriptionVM)
            {
                _currentView = FeatureDescriptionVM;
                MyActivate();
            }
        }
        private void InitFeaturesSummaryView()
        {
            if (_currentView != FeatureSummaryVM)
            {
                _currentView = FeatureSummaryVM;
                MyActivate();
            }
        }
        private Boolean CheckIsIntrinsic()
        {
            Boolean canBeReset = false;
            String currentUpgradeOption = this.UOManager.GetCurrentUpgradeOption();
            // The comparison ignores case, so a current option named "STANDARD" matches a
            // predetermined "Standard".
            foreach (String optionName in UOManager.predeterminatedOptions)
            {
                if (optionName.ToLower().CompareTo(currentUpgradeOption.ToLower()) == 0)
                {
                    canBeReset = true;
                    break;
                }
            }
            return canBeReset;
        }
        private Boolean FeatureSummaryMenuState()
        {
            return true;
        }
        private Boolean FeatureCategoryState(string category)
        {
            // A category with no groups disables its command.
            return this.UOManager.GetGroupsForCategory(category).Count > 0;
        }
        private Boolean FeatureCategoryStateLink(UpgradeOptionViewModel uo)
        {
            return this.UOManager.GetGroupsForCategory(uo.Category).Count > 0;
        }

        public ObservableCollection<string> UpgradeOptions
        {
            get { return _upgradeOptions; }
            set
            {

                _upgradeOptions = value;
                RaisePropertyChanged("UpgradeOptions");
            }
        }
        public void LoadDefaultUpgradeOptions()
        {
            UOManager.LoadDefaultOptions();
            UpgradeOptions = new ObservableCollection<string>(UOManager.UpgradeOptionsFiles.Names);
        }

        public const string CurrentUpgradeOptionName = "CurrentUpgradeOption";
        private string _currentUpgradeOption;
        public string CurrentUpgradeOption
        {
            get { return _currentUpgradeOption; }
            set
            {
                // A null value is ignored and an unchanged name skips the reload, but the change
                // notification is raised in every case.
                if (value != null)
                    if (_currentUpgradeOption != value)
                        SetCurrentOption(value, false);
                RaisePropertyChanged(CurrentUpgradeOptionName);
            }
        }
        public void SetCurrentOption(string option, Boolean loadList)
        {
            // A relative file name with an extension is resolved against the solution's source
            // path. Example: "custom.option" with source path C:\src becomes C:\src\custom.option,
            // which is then normalized and reloaded.
            if (System.IO.Path.HasExtension(option) && !System.IO.Path.IsPathRooted(option))
            {
                _currentUpgradeOption = System.IO.Path.Combine(this.MainVM.SolutionVM.Solution.SourcePath, option);
                _currentUpgradeOption = System.IO.Path.GetFullPath(_currentUpgradeOption);
                // The backing field takes the name that ReloadOption returns, not the path passed
                // in.
                _currentUpgradeOption = this.UOManager.ReloadOption(_currentUpgradeOption);
            }
            else
            {
                // Plain names without an extension, and rooted paths, are passed to ReloadOption
                // unchanged.
                _currentUpgradeOption = UOManager.ReloadOption(option);
            }
            if (loadList)
                UpgradeOptions = new ObservableCollection<string>(UOManager.UpgradeOptionsFiles.Names);
            RaisePropertyChanged(CurrentUpgradeOptionName);
            RefreshView();
        }
    }
}
