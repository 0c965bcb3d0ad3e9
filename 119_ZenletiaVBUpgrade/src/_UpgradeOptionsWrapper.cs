namespace Zenletia.VBUpgrade
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM interface of UpgradeOptionsWrapper for the native engine: the wrapper's public methods.
    /// </summary>
    [ComVisible(true)]
    public interface _UpgradeOptionsWrapper
    {
        /// <summary>
        /// Member order sets the COM vtable slots, so adding or reordering members changes what
        /// early-bound native callers reach.
        /// </summary>
        string SetOption(string option);
        void Reload(string option);
        bool IsFeatureEnabled(string feature);
        string GetCurrentUpgradeOption();
        List<string> GetBinaryFiles(string key);
        List<string> GetActiveMaps();
        List<string> GetActiveCustomMaps();
        List<string> GetActiveRules();
        bool ShouldRemoveReference(string key);
        List<string> GetGuids(string key);
        List<string> GetAllOptions();
        string FindKeyOfFile(string filePath);
        bool CustomMaps_CheckForAMapForType(string ProjectName, string SourceName);
    }
}
