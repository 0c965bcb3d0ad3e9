/*
 * Groups a set of feature view models under one group name for display, with a GroupName that uses
 * a localized resource string when one exists.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using Zenletia.StringResources;

namespace Zenletia.VBUMShell.ViewModel.UpgradeOptions
{
    public class UpgradeOptionsGroupViewModel : ViewModelBase
    {
        private string _name;
        private ObservableCollection<FeatureViewModel> _features;
        /// <summary>
        /// The default instance has an empty name and an empty feature collection.
        /// </summary>
        public UpgradeOptionsGroupViewModel()
        {
            _name = string.Empty;
            _features = new ObservableCollection<FeatureViewModel>();
        }
        public UpgradeOptionsGroupViewModel(string groupName, ObservableCollection<FeatureViewModel> features)
        {
            _name = groupName;
            // The caller's collection is stored as given, so later changes to it show through
            // Features.
            _features = features;
        }
        public string Name
        {
            get
            {
                return _name;
            }
        }
        public string GroupName
        {
            get
            {
                string res = string.Empty;
                // Looks up "Group_" plus the name, for example "Group_Forms" for group Forms, and
                // falls back to the raw name when no such resource exists.
                res = StringResources.Features.ResourceManager.GetString("Group_" + Name);
                if (res == null)
                    res = Name;
                return res;
            }
        }
        public ObservableCollection<FeatureViewModel> Features
        {
            get
            {
                return _features;
            }
        }
    }
}
