/*
 * Holds one selectable value of an upgrade option group: its key, resource name, new .NET
 * compatibility flag and NuGet tooltip text.
 */
using System.Text;
using GalaSoft.MvvmLight;

namespace Zenletia.VBUMShell.ViewModel
{
    public class UpgradeOptionItemValueViewModel : ViewModelBase
    {
        public string Key { get; set; }

        public string ItemValue { get; set; }

        public string LocalizedName
        {
            get
            {
                string localizedName = string.Empty;
                localizedName = Zenletia.StringResources.Features.ResourceManager.GetString(this.ItemValue);
                // Falls back to the raw ItemValue when the feature resources have no string for
                // it.
                if (localizedName == null)
                {
                    localizedName = this.ItemValue;
                }
                return localizedName;
            }
        }

        public bool IsNewDotNETCompatible { get; set; }

        public string NugetDescription { get; internal set; }
    }
}
