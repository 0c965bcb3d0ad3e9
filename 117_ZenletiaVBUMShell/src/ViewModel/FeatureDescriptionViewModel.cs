/*
 * Drives a feature picker for one category of upgrade options. LoadGroupsForCategory asks the
 * options manager for the category's group names and their migration options, wraps them in group
 * and feature view models and publishes them through Groups. Choosing a group fills
 * CurrentSelectedFeatures and preselects the feature the manager reports as active. Choosing a
 * feature outside a load writes the selection back to the manager, refreshes the summary list and
 * saves it. The IsLoading flag separates these two paths, so a selection made while groups are
 * being filled is not treated as a user choice.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using Zenletia.UpgradeOptions;
using Zenletia.VBUMShell.ViewModel.UpgradeOptions;

namespace Zenletia.VBUMShell.ViewModel
{
    public class FeatureDescriptionViewModel : ViewModelBase
    {
        private ObservableCollection<FeatureViewModel> _currentSelectedFeatures = new ObservableCollection<FeatureViewModel>();
        private MainUpgradeOptionsViewModel _mainUpgradeOptionsViewModel;
        private UpgradeOptionsManager manager;
        private UpgradeOptionsGroupViewModel _currentGroup;
        private FeatureViewModel _currentFeature;
        private ObservableCollection<UpgradeOptionsGroupViewModel> _groups;

        /// <summary>
        /// Set while groups or features are being filled in, so that the CurrentFeature setter only
        /// records the selection instead of pushing it to the manager and saving it.
        /// </summary>
        bool IsLoading;

        public FeatureDescriptionViewModel(MainUpgradeOptionsViewModel upgradeOptionsViewModel)
        {
            _mainUpgradeOptionsViewModel = upgradeOptionsViewModel;
            manager = upgradeOptionsViewModel.UOManager;

            Category = "";
            Group = "";
        }
  
        public FeatureViewModel CurrentFeature
        {
            get { return _currentFeature; }
            set        
            {
                // Null and the already-selected feature are ignored, so re-sending the same value
                // from a binding triggers no save.
                if (value != null)
                {
                    if (_currentFeature != value)
                    {
                        if (!IsLoading)
                        {
                            // The manager identifies a feature by the ID of its first property.
                            // The summary list is reloaded before the selection is saved, and the
                            // summary's Confirmed flag is cleared so the changed choice has to be
                            // confirmed again.
                            manager.SetOptionSelected(value.Feature.Properties[0].ID);
                            _mainUpgradeOptionsViewModel.FeatureSummaryVM.LoadUpgradeOptionsList(true);
                            manager.SaveCurrentSelectedOption();
                            ViewModelLocator.MainStatic.UpgradeOptionsVM.FeatureSummaryVM.Confirmed = false;
                        }
                        _currentFeature = value;
                        
                    }
                }
            }
        }

        public ObservableCollection<FeatureViewModel> CurrentSelectedFeatures
        {
            get { return _currentSelectedFeatures; }
            set
            {
                _currentSelectedFeatures = value;
            }
        }

        public UpgradeOptionsGroupViewModel CurrentGroup
        {
            get { return _currentGroup; }
            set
            {
                // Loading is flagged before any feature is assigned, so marking the active feature
                // below does not write back to the manager.
                IsLoading = true;
                _currentGroup = value;
                CurrentSelectedFeatures.Clear();
                CurrentFeature = null;
                foreach (FeatureViewModel feature in _currentGroup.Features)
                {
                    CurrentSelectedFeatures.Add(feature);

                    // Each feature the manager reports as active becomes current in turn, so if
                    // several are active the last one in the group stays selected.
                    if (ViewModelLocator.MainStatic.UpgradeOptionsVM.UOManager.IsFeatureActive(feature.Feature.Properties[0].ID))
                    {
                        CurrentFeature = feature;
                    }
                }
                IsLoading = false;
                RaisePropertyChanged("CurrentGroup");
                RaisePropertyChanged("CurrentSelectedFeatures");
                // The CurrentFeature notification is sent only when the current feature is not
                // null after the loop.
                if (CurrentFeature != null)
                {
                    RaisePropertyChanged("CurrentFeature");
                }
            }
        }

        public ObservableCollection<UpgradeOptionsGroupViewModel> Groups
        {
            get { return _groups; }
            set 
            { 
                _groups = value;
                // When no group is current, the first group of the new collection becomes current,
                // so the collection must hold at least one group at this point.
                if (CurrentGroup == null)
                {
                    CurrentGroup = value[0];
                }
               
                RaisePropertyChanged("Groups"); 
            }
        }

        public void LoadGroupsForCategory(string category, string selectGroup)
        {
            IsLoading = true;
            Category = category;
            Group = selectGroup;

            // An empty category only updates Category and Group and leaves Groups and the current
            // group as they were.
            if (category.Length > 0)
            {
                Groups = GetGroupsForCategory(category, selectGroup);
            }
            IsLoading = false;
        }

        public string Category { get; set; }
        
        public string Group {get; set; }
        
        public string GroupName
        {
            get
            {
                string realGroup = string.Empty;
                
                // The display name is looked up in the feature string resources under "Group_"
                // plus the group, e.g. group Forms uses the key Group_Forms. A missing key returns
                // null, and the raw group name is shown instead.
                realGroup = StringResources.Features.ResourceManager.GetString("Group_" + Group);
                    
                if(realGroup == null)
                {
                    realGroup = Group;
                }

                return realGroup;
            }
        }

        private ObservableCollection<UpgradeOptionsGroupViewModel> GetGroupsForCategory(string category, string selectGroup)
        {
            List<UpgradeOptionsGroupViewModel> groups = new List<UpgradeOptionsGroupViewModel>();
            // The current group is cleared first so that, if no group matches selectGroup, the
            // Groups setter falls back to the first group.
            _currentGroup = null;
     
            foreach (string group in manager.GetGroupsForCategory(category))
            {
                UpgradeOptionsGroupViewModel newGroups = new UpgradeOptionsGroupViewModel(group, GetFeaturesForGroup(category, group));
                if ((group == selectGroup))
                {
                     // Assigning through the property fills the feature list and marks the active
                     // feature for the requested group while the groups are still being built.
                     CurrentGroup = newGroups;
                }
                groups.Add(newGroups);
            }

            return new ObservableCollection<UpgradeOptionsGroupViewModel>(groups);
        }

        private ObservableCollection<FeatureViewModel> GetFeaturesForGroup(string category, string group)
        {
            List<FeatureViewModel> features = new List<FeatureViewModel>();

            foreach (MigrationOption mo in manager.GetFeaturesForGroup(category, group))
            {
                FeatureViewModel feature = new FeatureViewModel(mo);
                features.Add(feature);
            }
            return new ObservableCollection<FeatureViewModel>(features);
        }

        private void InsertDefaultValue()
        {
            FeatureViewModel theDefault = new FeatureViewModel();
        }
    }
}
