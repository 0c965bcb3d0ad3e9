using Zenletia.UpgradeOptions;

namespace Zenletia.VBUMShell.ViewModel.UpgradeOptions
{
    /// <summary>
    /// One upgrade-option feature as shown in the description view: the feature's data and the
    /// Features resource keys of its title, description and code samples. The keys share the stem
    /// of the feature's short-description key ("FormConstructorsNone_Title" gives
    /// "FormConstructorsNone_Description", "_VB6Code", "_VBNetCode", "_CSCode").
    /// </summary>
    public class FeatureViewModel : ViewModelBase
    {
        private readonly MigrationOption _feature;

        public FeatureViewModel()
        {
        }

        public FeatureViewModel(MigrationOption feature)
        {
            _feature = feature;
        }

        public MigrationOption Feature
        {
            get { return _feature; }
        }

        public string Title
        {
            get
            {
                string key = TitleKey;
                string res = string.IsNullOrEmpty(key) ? null : StringResources.Features.ResourceManager.GetString(key);
                return res ?? (_feature != null ? _feature.ID : string.Empty);
            }
        }

        public string DocumentationDescriptionKey
        {
            get { return KeyFor("_Description"); }
        }

        public string VisualBasic6CodeSampleKey
        {
            get { return KeyFor("_VB6Code"); }
        }

        public string VisualBasicNetCodeSampleKey
        {
            get { return KeyFor("_VBNetCode"); }
        }

        public string CSharpCodeSampleKey
        {
            get { return KeyFor("_CSCode"); }
        }

        private string TitleKey
        {
            get { return (_feature != null && _feature.Properties.Count > 0) ? _feature.Properties[0].ShortDescriptionLocalizationKey : null; }
        }

        private string KeyFor(string suffix)
        {
            string key = TitleKey;
            if (string.IsNullOrEmpty(key))
                return null;
            return (key.EndsWith("_Title") ? key.Substring(0, key.Length - "_Title".Length) : key) + suffix;
        }
    }
}
