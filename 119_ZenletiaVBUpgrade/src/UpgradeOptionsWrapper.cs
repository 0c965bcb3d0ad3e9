/*
 * Exposes upgrade-option queries to COM clients by forwarding most calls to one
 * UpgradeOptionsManager held in a static field. Each constructor call replaces that shared
 * manager. The first object constructed, or the one Instance() creates, becomes the singleton.
 * SetOption switches the option and then loads each active custom map's binary files into
 * CustomMaps, so the loaded map data follows the chosen option.
 */
namespace Zenletia.VBUpgrade
{
    using Zenletia.UpgradeOptions;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach the members only through the
    /// _UpgradeOptionsWrapper interface, and COM creation by ProgId or Guid uses the public
    /// parameterless constructor.
    /// </summary>
    [ComVisible(true)]
    [ProgId("Zenletia.VBCompanion.UpgradeOptionsWrapper")]
    [Guid("E40B6664-6B70-4DF2-9B6A-E6EF8C66EB41")]
    [ClassInterface(ClassInterfaceType.None)]
    public class UpgradeOptionsWrapper : _UpgradeOptionsWrapper
    {
        /// <summary>
        /// Static, so every instance shares it, and each new instance overwrites it with a fresh
        /// manager, dropping any option set earlier.
        /// </summary>
        private static UpgradeOptionsManager upgradeOptionsManager;
        private static UpgradeOptionsWrapper _instance;

        /// <summary>
        /// Creates the instance lazily on the first call, and later calls return the same object.
        /// </summary>
        public static UpgradeOptionsWrapper Instance() { 
            if(_instance == null){
                _instance = new UpgradeOptionsWrapper();
            }
            return _instance;
    }

        public UpgradeOptionsWrapper()
        {
            upgradeOptionsManager = new UpgradeOptionsManager();
            // Check if Singleton instance has been set by another constructor
            if(_instance == null){ 
                _instance = this;
            }
        }

        public string SetOption(string option)
        {
            var result = "";
            if (upgradeOptionsManager != null)
            {
                result = upgradeOptionsManager.SetOption(option);
                // Runs only after the option has changed, so the custom maps it loads come from
                // the new option's active list.
                InitializeCustomMaps();
            }
            return result;
        }

        /// <summary>
        /// Unlike SetOption, this does not load the custom map files again.
        /// </summary>
        public void Reload(string option)
        {
            upgradeOptionsManager.ReloadOption(option);
        }
        
        private void InitializeCustomMaps()
        {
            // Instance() reads the same static manager, and each binary file of each active custom
            // map key is handed to CustomMaps in list order.
            foreach(var mapKey in Instance().GetActiveCustomMaps())
            {
                foreach(var mapValue in Instance().GetBinaryFiles(mapKey))
                {
                    CustomMaps.InitializeCustomMapsFile(mapValue);
                }
            }
        }

        public bool IsFeatureEnabled(string feature)
        {
            bool result = false;
            if (upgradeOptionsManager != null)
            {
                result = upgradeOptionsManager.IsFeatureActive(feature);
            }
            return result;
        }

        public string GetCurrentUpgradeOption()
        {
            return upgradeOptionsManager.GetCurrentUpgradeOption();
        }

        public List<string> GetBinaryFiles(string key)
        {
            return upgradeOptionsManager.GetBinaryFiles(key);
        }

        public List<string> GetActiveMaps()
        {
            return upgradeOptionsManager.GetActiveMaps();
        }

        public List<string> GetActiveCustomMaps()
        {
            return upgradeOptionsManager.GetActiveCustomMaps();
        }

        public List<string> GetActiveRules()
        {
            return upgradeOptionsManager.GetActiveRules();
        }

        public bool ShouldRemoveReference(string key)
        {
            return upgradeOptionsManager.ShouldRemoveReference(key);
        }

        public List<string> GetGuids(string key)
        {
            return upgradeOptionsManager.GetGuids(key);
        }

        public List<string> GetAllOptions()
        {
            return upgradeOptionsManager.GetAllOptions();
        }
        
        public string FindKeyOfFile(string filePath)
        {
            // Starts as the input path, so a path with no matching entry comes back unchanged.
            var result = filePath;
            // Looks up a key by its value: it scans the source file entries and compares paths
            // ignoring case under the current culture, and the first matching entry's key is
            // returned.
            foreach(var file in upgradeOptionsManager.UpgradeOptionsFiles.SourceFiles)
            {
                if(file.Value.Equals(filePath, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = file.Key;
                    break;
                }
            }
            return result;
        }
        
        public bool CustomMaps_CheckForAMapForType(string ProjectName, string SourceName)
        {
            return CustomMaps.CheckForAMapForType(ProjectName, SourceName);
        }
    }
}
