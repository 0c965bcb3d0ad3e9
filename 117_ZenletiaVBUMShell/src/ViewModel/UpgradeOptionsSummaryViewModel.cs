/*
 * Builds the upgrade option groups shown to the user from the shared upgrade options manager, and
 * keeps the manager's saved selection in step with the user's choices. LoadUpgradeOptionsList
 * walks every category, group and feature. For each value it decides the selected state from the
 * target .NET version, language and Visual Studio version, filters groups by the references in
 * use, and publishes the finished list on the UI dispatcher. Each published group's
 * PropertyChanged is wired back here, so picking a value saves it through the manager and clears
 * the feature summary's confirmation. The Confirmed flag drives the caption and the upgrade
 * options phase, and the NuGet tooltips come from an embedded JSON mapping.
 */
using Zenletia.UpgradeOptions;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.ViewModel.UpgradeOptions;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;

namespace Zenletia.VBUMShell.ViewModel
{
    public class UpgradeOptionsSummaryViewModel : ViewModelBase
    {

        private MainViewModel _mainViewModel;
        private MainUpgradeOptionsViewModel _mainUpgradeOptionsViewModel;
        /// <summary>
        /// Shared with the main upgrade options view model; this class reads and saves all
        /// selections through it.
        /// </summary>
        private UpgradeOptionsManager manager;

        private ObservableCollection<UpgradeOptionViewModel> _OptionsList;

        public ObservableCollection<UpgradeOptionViewModel> UpgradeOptionsList
        {
            get { return _OptionsList; }
            set { _OptionsList = value; RaisePropertyChanged("UpgradeOptionsList"); }
        }
        /// <summary>
        /// Categories listed here are hidden in the in-use view unless a reference or another rule
        /// in shouldIncludeOption includes them. A category not listed is always shown.
        /// </summary>
        private readonly List<string> normalCategories = new List<string> {"dataaccess","others", "grids", "microsoft", "sheridan", "codeconversion", "asp", "csharpfeatures"};         

        /// <summary>
        /// Set while groups are rebuilt, so selection changes made during loading are not treated
        /// as user edits. It is cleared only inside the dispatcher callback that publishes the new
        /// list.
        /// </summary>
        private bool IsLoading;
        /// <summary>
        /// The list is created before loading so that the dispatcher callback has a collection to
        /// Clear. SetCaption then shows the unconfirmed caption, because Confirmed starts false.
        /// </summary>
        public UpgradeOptionsSummaryViewModel(MainUpgradeOptionsViewModel upgradeOptionsViewModel)
        {
            _mainUpgradeOptionsViewModel = upgradeOptionsViewModel;
            this._mainViewModel = upgradeOptionsViewModel.MainVM;
            manager = upgradeOptionsViewModel.UOManager;
            UpgradeOptionsList = new ObservableCollection<UpgradeOptionViewModel>();
            LoadUpgradeOptionsList();
            SetCaption();
            RegisterCommands();
        }

        void UpgradeOptionsSummaryViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedUpgradeOptionsForGroup")
            {
                if (IsLoading == false)
                {
                    var upgradeOption = (UpgradeOptionViewModel)sender;
                    // The current selection is saved before the new key is applied. If that save
                    // fails, an error is shown and the list is rebuilt from the manager, which
                    // drops the user's pick.
                    if (!manager.SaveCurrentSelectedOption())
                    {
                        Services.MessageBoxService.Show(StringResources.Default.UpgradeOptionErrorSaving, StringResources.Default.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                        LoadUpgradeOptionsList();
                    }
                    else
                    {
                        // On success, the picked value's key becomes the manager's selected option
                        // and is saved again.
                        this.manager.SetOptionSelected(upgradeOption.SelectedUpgradeOptionsForGroup.Key);
                        this.manager.SaveCurrentSelectedOption();
                    }

                    // A user change clears the feature summary confirmation whether or not saving
                    // worked.
                    this._mainViewModel.UpgradeOptionsVM.FeatureSummaryVM.Confirmed = false;
                }
            }
        }

        public RelayCommand ConfirmOptions { get; private set; }

        public RelayCommand ShowAllUpgradeOptions { get; private set; }

        public RelayCommand ShowUpgradeOptionsInUse { get; private set; }

        private void RegisterCommands()
        {
            ConfirmOptions = new RelayCommand(() => ConfirmOptionsAction());
            ShowAllUpgradeOptions = new RelayCommand(() => ShowAllUpgradeOptionsAction());
            ShowUpgradeOptionsInUse = new RelayCommand(() => ShowUpgradeOptionsInUseAction());
        }
        public void ShowAllUpgradeOptionsAction()
        {
            LoadUpgradeOptionsList(true);
        }

        public void ShowUpgradeOptionsInUseAction()
        {
            LoadUpgradeOptionsList(false);
        }

        bool _confirmed;
        public void ConfirmOptionsAction()
        {
            // Each call flips the flag, so the same command both confirms and unconfirms.
            Confirmed = !Confirmed;
        }

        string _confirmationCaption;
        public string ConfirmationCaption
        {
            get { return _confirmationCaption; }
            set { _confirmationCaption = value; RaisePropertyChanged("ConfirmationCaption"); }
        }
        public bool Confirmed
        {
            get { return _confirmed; }
            // Every assignment, even of the current value, refreshes the caption, notifies the
            // upgrade options phase and raises the change.
            set
            {
                _confirmed = value;
                SetCaption();
                ViewModelLocator.MainStatic.PhasesVM.UpgradeOptionsPhase.ConfirmOptions(value);
                RaisePropertyChanged("Confirmed");
            }
        }

        private void SetCaption()
        {
            if (Confirmed)
            {
                ConfirmationCaption = StringResources.Commands.ConfirmedOptions;
            }
            else
            {
                ConfirmationCaption = StringResources.Commands.ConfirmOptions;
            }
        }
        public void ReloadUpgradeOptionsList()
        {
            // Custom maps are reloaded in the manager first, so the rebuilt list reflects them.
            manager.ReloadCustomMaps();
            LoadUpgradeOptionsList();
        }
        
        /// <summary>
        /// A true argument shows every group. False keeps only the groups that shouldIncludeOption
        /// allows, based on references and category.
        /// </summary>
        public void LoadUpgradeOptionsList(bool loadAllOptions = true)
        {
            this.IsLoading = true;
            try
            {
                // The chosen view mode is recorded on the solution view model.
                this._mainViewModel.SolutionVM.ShowAllUpgradeOptions = loadAllOptions;
                List<UpgradeOptionViewModel> currentOptions = new List<UpgradeOptionViewModel>();
                
                //Need to call this to generate the references and avoid the wrong "Option In Use" check
                System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
                {
                    // Invoke waits for this to finish, so references exist before HasThisReference
                    // is checked below.
                    _mainViewModel.ReferencesVM.SelectProjects.Execute(null);
                }));

                //We ned to create the dictionary of the NuGets equivalences
                //Reading from a json file
                Dictionary<string, Dictionary<string, JObject>> assemblyToNugetMappings;
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                string jsonResourceMappings = "Zenletia.VBUMShell.NugetUsedVersion.json";
                // Null if the resource is missing or unreadable. GetNugetDescriptionForToolTip
                // then fails inside its try and returns an empty tooltip.
                assemblyToNugetMappings = ReadJsonNugets(currentAssembly, jsonResourceMappings);

                foreach (string category in manager.Categories)
                {
                    foreach (string group in manager.GetGroupsForCategory(category))
                    {
                        Logger.Instance.AddEntry(VBUCLoggingLevel.Detailed, "  Loading Upgrade Option " + category + " / " + group);

                        // One group view model per category and group. Each feature name in the
                        // group becomes one selectable value.
                        var newItem = new UpgradeOptionViewModel();
                        newItem.Category = category;
                        newItem.ReferenceFound = false;
                        newItem.Group = group;
                        newItem.HasDocumentationURL = false;

                        bool referenceFoundInGroup = false;
                        foreach (string featureName in manager.GetFeaturesNamesForGroup(category, group))
                        {
                            Logger.Instance.AddEntry(VBUCLoggingLevel.Verbose, "    Loading Feature Option " + featureName);
                            Logger.Instance.AddEntry(VBUCLoggingLevel.Verbose, "      " + (this.manager != null).ToString());
                            Logger.Instance.AddEntry(VBUCLoggingLevel.Verbose, "      " + (this.manager.UpgradeOptionsList[featureName] != null).ToString());
                            try
                            {
                                // The group counts as referenced once any library GUID of any of
                                // its features matches a solution reference. The break only stops
                                // scanning this feature's libraries.
                                if (this.manager.UpgradeOptionsList[featureName].Library != null)
                                {
                                    foreach (MigrationOption.LibraryRow library in this.manager.UpgradeOptionsList[featureName].Library)
                                    {
                                        Logger.Instance.AddEntry(VBUCLoggingLevel.Verbose, "      Loading Library GUID: " + library.GUID.ToString());
                                        if (_mainViewModel.ReferencesVM.HasThisReference(library.GUID))
                                        {
                                            newItem.ReferenceFound = referenceFoundInGroup = true;
                                            break;
                                        }
                                    }
                                }
                                // Read from the first properties row. With several features, the
                                // last one processed sets FeatureType.
                                newItem.FeatureType = this.manager.UpgradeOptionsList[featureName].Properties[0].Type;
                                var localizationKey = this.manager.UpgradeOptionsList[featureName].Properties[0].ShortDescriptionLocalizationKey;

                                // Only the first feature whose table has a DocURL column supplies
                                // the group's documentation link.
                                if (!newItem.HasDocumentationURL && this.manager.UpgradeOptionsList[featureName].Properties[0].Table.Columns.Contains("DocURL"))
                                {
                                    newItem.HasDocumentationURL = true;
                                    newItem.DocumentationURL = this.manager.UpgradeOptionsList[featureName].Properties[0].DocURL;
                                }

                                string nugetDescription = string.Empty;
                                // NugetUsed on the group is overwritten for each feature, so the
                                // tooltip built here covers only this feature and is stored on its
                                // own value.
                                if (this.manager.UpgradeOptionsList[featureName].Properties[0].Table.Columns.Contains("NugetUsed"))
                                {
                                    newItem.NugetUsed = this.manager.UpgradeOptionsList[featureName].Properties[0].NugetUsed;
                                    nugetDescription = GetNugetDescriptionForToolTip(newItem, assemblyToNugetMappings);
                                }

                                bool selected;
                                // New .NET mode means a target of .NET 6, 8 or 9. Outside that
                                // mode every option counts as compatible.
                                bool newDotNetMode = (_mainViewModel.SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.NET6) || (_mainViewModel.SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.NET8) || (_mainViewModel.SolutionVM.CurrentNETFrameworkVersion == DotNETFrameworkVersion.NET9);
                                bool isNewDotNetCompatible = !newDotNetMode || IsUpgradeOptionNewDotNETCompatible(featureName);

                                selected = this.manager.IsFeatureActive(featureName);

                                //check if the option is for new .NET and the current option is not mov to next
                                var selectedFeatureFullKey = this.manager.GetOptionSelected(featureName);
                                bool selectedIsFeatureActive = false;
                                bool selectedIsNewDotNetCompatible = false;
                                bool newDotNETSelected = false;
                                // Nothing is adjusted when no selection is recorded for this
                                // feature.
                                if (!string.IsNullOrEmpty(selectedFeatureFullKey))
                                {
                                    selectedIsFeatureActive = this.manager.IsFeatureActive(selectedFeatureFullKey);
                                    selectedIsNewDotNetCompatible = IsUpgradeOptionNewDotNETCompatible(selectedFeatureFullKey);

                                    // In new .NET mode, a compatible feature replaces a recorded
                                    // selection that is not compatible, and the switch is saved
                                    // immediately. For example, on .NET 8 with recorded key A
                                    // lacking IsNetCoreCompatible true and feature B having it, B
                                    // is set, saved and marked selected.
                                    if (newDotNetMode && isNewDotNetCompatible && featureName != selectedFeatureFullKey && selectedIsNewDotNetCompatible == false)
                                    {
                                        this.manager.SetOptionSelected(featureName);
                                        this.manager.SaveCurrentSelectedOption();
                                        newDotNETSelected = true;
                                    }
                                    else if (featureName == selectedFeatureFullKey && selectedIsFeatureActive && isNewDotNetCompatible)
                                    {
                                        newDotNETSelected = true;
                                    }
                                }

                                //Some options are mutually exclusive.
                                //Check for incompatible options.
                                if (!this.IsUpgradeOptionLanguageCompatible(featureName, _mainViewModel.SolutionVM.CurrentTargetLanguage) ||
                                    !this.ISVisualStudioCompatible(featureName, _mainViewModel.SolutionVM.CurrentVisualStudioVersion) ||
                                     !this.IsNetPlatformCompatible(featureName, _mainViewModel.SolutionVM.CurrentNETFrameworkVersion))
                                {
                                    //If the option selected by default but it is incompatible with the current environment
                                    if (this.IsSelectedbyDefault(featureName))
                                    {
                                        // An incompatible option that is selected by default is
                                        // forced to be the group's selected value and saved.
                                        // Setting newDotNETSelected makes AddItemGroup select it
                                        // regardless of the other flags.
                                        newDotNETSelected = true;
                                        isNewDotNetCompatible = true;
                                        selected = true;
                                        newDotNetMode = true;
                                        this.manager.SetOptionSelected(featureName);
                                        this.manager.SaveCurrentSelectedOption();
                                    }
                                    else
                                    {
                                        // Any other incompatible option is added unselected and
                                        // flagged as not compatible.
                                        newDotNETSelected = false;
                                        isNewDotNetCompatible = false;
                                        selected = false;
                                        newDotNetMode = false;
                                    }
                                }

                                // The short description key becomes the value's ItemValue, which
                                // LocalizedName then looks up.
                                newItem.AddItemGroup(featureName, localizationKey, selected, isNewDotNetCompatible, newDotNetMode, newDotNETSelected, nugetDescription);
                            }
                            catch (Exception exc)
                            {
                                // A feature that throws while loading is logged and left out, and
                                // the rest of its group still loads.
                                Logger.Instance.AddEntry(VBUCLoggingLevel.Raw, "      Exception loading upgrade options list: " + exc.Message);
                            }
                        }
                        // Sorting runs once, after all of the group's values are added.
                        newItem.Sort();
                        // Groups that are left out get no PropertyChanged handler, so their
                        // changes are never saved.
                        if (shouldIncludeOption(loadAllOptions, referenceFoundInGroup, category.ToLower()))
                        {
                            newItem.PropertyChanged += new PropertyChangedEventHandler(UpgradeOptionsSummaryViewModel_PropertyChanged);
                            currentOptions.Add(newItem);
                        }
                    }
                }
                // BeginInvoke only queues the swap, so this method can return before the new list
                // is visible and before IsLoading clears.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
                {
                    UpgradeOptionsList.Clear();
                    UpgradeOptionsList = new ObservableCollection<UpgradeOptionViewModel>(currentOptions);
                    this.IsLoading = false;
                }));
            }
            catch (Exception ex)
            {
                // A failure outside a single feature abandons the whole load, and nothing new is
                // published.
                Logger.Instance.AddEntry(VBUCLoggingLevel.Raw, "!!!!!!!!! Unexpected exception while loading upgrade options: " + ex.Message);
            }
        }

        /// <summary>
        /// Expected JSON shape: outer keys are | separated names, inner keys are | separated
        /// framework strings, and each inner value is an object with Id and Version. Any failure
        /// returns null, including a missing resource, because StreamReader rejects a null stream.
        /// </summary>
        private Dictionary<string, Dictionary<string, JObject>> ReadJsonNugets(Assembly assembly, string resourceName)
        {
            try
            {
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                using (StreamReader reader = new StreamReader(stream))
                {
                    return JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, JObject>>>(reader.ReadToEnd());
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// For each ; separated name in NugetUsed, finds the first outer key that lists it, then
        /// takes every inner entry whose key lists the current framework string. Entries are keyed
        /// by Id, so a package reached twice appears once, with the last version seen. Example: on
        /// .NET 8, a name matched by an outer key with an inner key net6.0-windows|net8.0-windows
        /// holding Id X and Version 1.0 adds the line -X (1.0).
        /// </summary>
        private string GetNugetDescriptionForToolTip(UpgradeOptionViewModel option, Dictionary<string, Dictionary<string, JObject>> assemblyToNugetMappings)
        {
            try
            {
                string nugetDescription = "";
                var nugetUsedArray = option.NugetUsed.Split(';');
                var nugetVersionUsed = new Dictionary<string, string>();
                var netFrameworkVersion = GetNETFrameworkForProjectFile(_mainViewModel.SolutionVM.CurrentNETFrameworkVersion);

                for (int i = 0; i < nugetUsedArray.Length; i++)
                {
                    string nuget = nugetUsedArray[i];
                    foreach (var dllAndFrameworkKey in assemblyToNugetMappings.Keys)
                    {
                        // Check if nuget is inside the dllAndFrameworkKey
                        if (Array.Exists(dllAndFrameworkKey.Split('|'), element => element == nuget))
                        {
                            Dictionary<string, JObject> dicOfFrameworks = assemblyToNugetMappings[dllAndFrameworkKey];
                            foreach (var multiFrameworkKey in dicOfFrameworks.Keys)
                            {
                                // Check if netFrameworkVersion is inside the multiFrameworkKey
                                if (Array.Exists(multiFrameworkKey.Split('|'), element => element == netFrameworkVersion))
                                {
                                    JObject idAndVersion = dicOfFrameworks[multiFrameworkKey];
                                    nugetVersionUsed[idAndVersion["Id"].ToString()] = idAndVersion["Version"].ToString();
                                }
                            }
                            // Only the first outer key containing the name is used, even when
                            // other keys also contain it.
                            break;
                        }
                    }
                }
                foreach (var kv in nugetVersionUsed)
                {
                    // The header is added only when at least one package matched. With no matches
                    // the result stays empty.
                    if (string.IsNullOrEmpty(nugetDescription))
                    {
                        nugetDescription = "Selecting this option will use the following NuGet packages:";
                    }
                    nugetDescription += string.Format("\r\n -{0} ({1})", kv.Key, kv.Value);
                }
                return nugetDescription;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the framework strings that appear as inner keys in the NuGet JSON mapping. Any
        /// other version gives an empty string.
        /// </summary>
        private string GetNETFrameworkForProjectFile(DotNETFrameworkVersion frameworkVersion)
        {
            switch (frameworkVersion)
            {
                case DotNETFrameworkVersion.NET47: return "4.7";
                case DotNETFrameworkVersion.NET472: return "4.7.2";
                case DotNETFrameworkVersion.NET48: return "4.8";
                case DotNETFrameworkVersion.NET6: return "net6.0-windows";
                case DotNETFrameworkVersion.NET8: return "net8.0-windows";
                case DotNETFrameworkVersion.NET9: return "net9.0-windows";
                default: return "";
            }
        }

        private bool IsUpgradeOptionNewDotNETCompatible(string fullKey)
        {
            // Compatible only when the IsNetCoreCompatible column exists and holds exactly true,
            // which is case-sensitive.
            return (this.manager.UpgradeOptionsList[fullKey].Properties[0].Table.Columns.Contains("IsNetCoreCompatible") && "true".Equals(this.manager.UpgradeOptionsList[fullKey].Properties[0].IsNetCoreCompatible));
        }

        private bool IsNetPlatformCompatible(string fullKey, DotNETFrameworkVersion Currentplatform)
        {
            var netMinimalPlatform = DotNETFrameworkVersion.None;
            // Without the column the minimum stays None. An unparsable value makes TryParse set
            // the enum's default value instead.
            if (this.manager.UpgradeOptionsList[fullKey].Properties[0].Table.Columns.Contains("NetMinimalPlatform"))
            {
                Enum.TryParse(this.manager.UpgradeOptionsList[fullKey].Properties[0].NetMinimalPlatform, out netMinimalPlatform);
            }

            // The check relies on the numeric order of the framework enum.
            return Currentplatform >= netMinimalPlatform;
        }

        private bool IsUpgradeOptionLanguageCompatible(string fullKey, TargetLanguage language)
        {
            // Passes when there is no TargetLanguage column. Otherwise the language's enum name
            // must match the column exactly.
            return (!this.manager.UpgradeOptionsList[fullKey].Properties[0].Table.Columns.Contains("TargetLanguage") || language.ToString().Equals(this.manager.UpgradeOptionsList[fullKey].Properties[0].TargetLanguage));
        }

        private bool IsSelectedbyDefault(string fullKey)
        {
            // True only when the SelectedByDefault column exists and holds exactly true.
            return (this.manager.UpgradeOptionsList[fullKey].Properties[0].Table.Columns.Contains("SelectedByDefault") && "true".Equals(this.manager.UpgradeOptionsList[fullKey].Properties[0].SelectedByDefault));
        }

        private bool ISVisualStudioCompatible(string fullKey, VisualStudioVersion currentVersion)
        {
            // Auto skips the check entirely. Otherwise a missing VSMinimalVersion column leaves
            // All as the minimum, and the comparison uses enum order.
            if (currentVersion == VisualStudioVersion.Auto)
            {
                return true;
            }
            var minimalVersion = VisualStudioVersion.All;
            if (this.manager.UpgradeOptionsList[fullKey].Properties[0].Table.Columns.Contains("VSMinimalVersion"))
            {
                Enum.TryParse(this.manager.UpgradeOptionsList[fullKey].Properties[0].VSMinimalVersion, out minimalVersion);
            }

            return currentVersion >= minimalVersion;
        }

        private bool shouldIncludeOption(bool loadAllOptions, bool groupFound, string categoryLower)
        {
            // In the in-use view, a group is still shown if a reference was found, if its category
            // is csharpfeatures or codeconversion, if it is asp and the solution has an ASP
            // project, or if its category is not in normalCategories. For example, grids with no
            // reference is hidden, while an unlisted category is shown.
            return loadAllOptions
                   || groupFound
                   || categoryLower.Equals("csharpfeatures")
                   || categoryLower.Equals("codeconversion")
                   || (categoryLower.Equals("asp") && _mainViewModel.SolutionVM.Solution.HasAspProject())
                   || !normalCategories.Contains(categoryLower);
        }

        string GetDllName(string fullKey)
        {
            // Reads the Binary value from the first row of the table behind the properties' binary
            // column.
            return this.manager.UpgradeOptionsList[fullKey].Properties.BinaryColumn.Table.Rows[0]["Binary"].ToString();
        }

        /// <summary>
        /// Collects the DLL names of active features whose binary exists in the Extensibility
        /// subfolder of the given folder. Names are added once per active feature and are not
        /// de-duplicated.
        /// </summary>
        internal List<string> CustomMappings(string extesibility)
        {
            var customMappigns = new List<string>();
            foreach (string category in manager.Categories)
            {
                foreach (string group in manager.GetGroupsForCategory(category))
                {
                    foreach (string featureName in manager.GetFeaturesNamesForGroup(category, group))
                    {
                        if (this.manager.IsFeatureActive(featureName))
                        {
                            var dllName = GetDllName(featureName);
                            if (!string.IsNullOrEmpty(dllName) && File.Exists(string.Format(@"{0}\Extensibility\{1}", extesibility, dllName)))
                            {
                                customMappigns.Add(dllName);
                            }
                        }
                    }
                }
            }
            return customMappigns;
        }
    }
}
