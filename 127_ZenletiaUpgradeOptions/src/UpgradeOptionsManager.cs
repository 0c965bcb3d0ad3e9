using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Zenletia.VBUpgrade;

namespace Zenletia.UpgradeOptions
{
    /// <summary>
    /// Upgrade options ("profiles"). The catalogue (UpgradeOptions/Features.xml in the product
    /// folder) lists the map and rules packages (key = assembly name, type Maps or Rules, binary
    /// file, whether the COM references they map are removed, GUIDs of the COM libraries they
    /// map) and the features, by key "Category/Group/Feature" (a few keys are a single word),
    /// each with the packages it turns on. Custom map files of the all-users CustomMaps folder are
    /// features of type CustomMaps. An option file (&lt;Name&gt;.option) names the features and
    /// packages that option turns on; within a group one feature is chosen. The predetermined
    /// options ship in the product folder; created, imported and changed ones are kept in the
    /// all-users UpgradeOptions folder, which takes precedence.
    /// </summary>
    public class UpgradeOptionsManager
    {
        public const string TypeMaps = "Maps";
        public const string TypeRules = "Rules";
        public const string TypeCustomMaps = "CustomMaps";
        public const string CustomFeaturesCategory = "CustomFeatures";

        private readonly List<MigrationOption> features = new List<MigrationOption>();
        private List<string> active = new List<string>();
        private string currentOption = "";

        public UpgradeOptionsManager()
        {
            UpgradeOptionsFiles = new UpgradeOptionsFiles();
            UpgradeOptionsList = new Dictionary<string, MigrationOption>();
            Categories = new List<string>();
            predeterminatedOptions = new List<string>();
            string catalogue = Path.Combine(ProductOptionsFolder, XMLReader.FeaturesFileName);
            if (File.Exists(catalogue))
            {
                foreach (MigrationOption feature in XMLReader.ReadFeatures(catalogue))
                    AddFeature(feature);
            }
            ReloadCustomMaps();
            LoadOptionFiles();
        }

        public UpgradeOptionsFiles UpgradeOptionsFiles { get; private set; }

        /// <summary>Feature key → feature.</summary>
        public Dictionary<string, MigrationOption> UpgradeOptionsList { get; private set; }

        /// <summary>Categories of the features, in catalogue order.</summary>
        public List<string> Categories { get; private set; }

        /// <summary>The options shipped with the product (they can be reset).</summary>
        public List<string> predeterminatedOptions { get; private set; }

        public static string GetAllUsersVbucAppDataPath()
        {
            return Utils.GetAllUsersVbucAppDataPath();
        }

        /// <summary>Folder of the shipped catalogue and options.</summary>
        public static string ProductOptionsFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(UpgradeOptionsManager).Assembly.CodeBase).LocalPath), "UpgradeOptions"); }
        }

        /// <summary>Folder of the options the user created, imported or changed.</summary>
        public static string UserOptionsFolder
        {
            get { return Path.Combine(GetAllUsersVbucAppDataPath(), "UpgradeOptions"); }
        }

        /// <summary>Selects an option by name or by the path of its file; see <see cref="ReloadOption"/>.</summary>
        public string SetOption(string option)
        {
            return ReloadOption(option);
        }

        /// <summary>
        /// Loads an option, given by name or by the path of an option file (which then becomes a
        /// known option). Returns the name of the option loaded; an unknown name loads nothing and
        /// gives an empty string.
        /// </summary>
        public string ReloadOption(string option)
        {
            if (string.IsNullOrEmpty(option))
                return "";
            string key = option;
            if (Path.IsPathRooted(option) && File.Exists(option))
            {
                key = Path.GetFileNameWithoutExtension(option);
                UpgradeOptionsFiles.SourceFiles[key] = option;
            }
            string file;
            if (!UpgradeOptionsFiles.SourceFiles.TryGetValue(key, out file))
                return "";
            string name;
            active = XMLReader.ReadOption(file, out name);
            currentOption = UpgradeOptionsFiles.SourceFiles.Keys.First(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
            return currentOption;
        }

        public string GetCurrentUpgradeOption()
        {
            return currentOption;
        }

        /// <summary>True when the current option turns the feature on (keys compare exactly).</summary>
        public bool IsFeatureActive(string featurePath)
        {
            return active.Contains(featurePath);
        }

        /// <summary>The features the current option turns on.</summary>
        public List<string> GetAllOptions()
        {
            return new List<string>(active);
        }

        public List<string> GetActiveMaps()
        {
            return ActiveOfType(TypeMaps);
        }

        public List<string> GetActiveRules()
        {
            return ActiveOfType(TypeRules);
        }

        public List<string> GetActiveCustomMaps()
        {
            return ActiveOfType(TypeCustomMaps);
        }

        /// <summary>The binary files of a package (file names in Maps/, Rules/ or Extensibility/; paths of custom map files).</summary>
        public List<string> GetBinaryFiles(string key)
        {
            MigrationOption feature;
            if (key == null || !UpgradeOptionsList.TryGetValue(key, out feature) || feature.Properties[0].Binary == null)
                return new List<string>();
            return feature.Properties[0].Binary.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        /// <summary>GUIDs of the COM libraries a package maps.</summary>
        public List<string> GetGuids(string key)
        {
            MigrationOption feature;
            if (key == null || !UpgradeOptionsList.TryGetValue(key, out feature))
                return new List<string>();
            return feature.Library.Select(l => l.GUID).Where(g => !string.IsNullOrEmpty(g)).ToList();
        }

        /// <summary>True when the package is on and the COM references it maps are removed from the upgraded project.</summary>
        public bool ShouldRemoveReference(string key)
        {
            MigrationOption feature;
            return key != null && UpgradeOptionsList.TryGetValue(key, out feature) && ActiveOfType(feature.Properties[0].Type).Contains(key)
                && string.Equals(feature.Properties[0].RemoveReference, "true", StringComparison.OrdinalIgnoreCase);
        }

        public List<string> GetGroupsForCategory(string category)
        {
            return features.Where(f => CategoryOf(f.ID) == category).Select(f => GroupOf(f.ID)).Distinct().ToList();
        }

        public List<string> GetFeaturesNamesForGroup(string category, string group)
        {
            return GetFeaturesForGroup(category, group).Select(f => f.ID).ToList();
        }

        public List<MigrationOption> GetFeaturesForGroup(string category, string group)
        {
            return features.Where(f => CategoryOf(f.ID) == category && GroupOf(f.ID) == group).ToList();
        }

        /// <summary>The feature the current option chose in the group of <paramref name="featurePath"/>; empty when none.</summary>
        public string GetOptionSelected(string featurePath)
        {
            string group = GroupKey(featurePath);
            return active.FirstOrDefault(a => GroupKey(a) == group) ?? "";
        }

        /// <summary>Chooses the feature in its group for the current option (in memory; see <see cref="SaveCurrentSelectedOption"/>).</summary>
        public void SetOptionSelected(string featurePath)
        {
            string group = GroupKey(featurePath);
            if (group != null)
                active.RemoveAll(a => GroupKey(a) == group);
            if (!active.Contains(featurePath))
                active.Add(featurePath);
        }

        /// <summary>Writes the current option to the all-users UpgradeOptions folder.</summary>
        public bool SaveCurrentSelectedOption()
        {
            if (string.IsNullOrEmpty(currentOption))
                return false;
            try
            {
                string file = Path.Combine(UserOptionsFolder, currentOption + XMLReader.UpgradeOptionsExt);
                XMLReader.WriteOption(file, currentOption, active);
                UpgradeOptionsFiles.SourceFiles[currentOption] = file;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates option <paramref name="name"/> as a copy of <paramref name="basedOn"/>. Returns
        /// 0 when created, 1 when the name exists, 2 when the base is unknown.
        /// </summary>
        public int CreateOptionBasedOn(string name, string basedOn)
        {
            if (UpgradeOptionsFiles.SourceFiles.ContainsKey(name))
                return 1;
            string baseFile;
            if (!UpgradeOptionsFiles.SourceFiles.TryGetValue(basedOn ?? "", out baseFile))
                return 2;
            string ignored;
            string file = Path.Combine(UserOptionsFolder, name + XMLReader.UpgradeOptionsExt);
            XMLReader.WriteOption(file, name, XMLReader.ReadOption(baseFile, out ignored));
            UpgradeOptionsFiles.SourceFiles[name] = file;
            return 0;
        }

        /// <summary>Puts a predetermined option back as shipped and reloads it when it is the current one.</summary>
        public void ResetIntrinsicOption(string name)
        {
            string shipped = Path.Combine(ProductOptionsFolder, name + XMLReader.UpgradeOptionsExt);
            if (!File.Exists(shipped))
                return;
            string file = Path.Combine(UserOptionsFolder, name + XMLReader.UpgradeOptionsExt);
            Directory.CreateDirectory(UserOptionsFolder);
            File.Copy(shipped, file, true);
            UpgradeOptionsFiles.SourceFiles[name] = file;
            if (string.Equals(currentOption, name, StringComparison.OrdinalIgnoreCase))
                ReloadOption(name);
        }

        /// <summary>Copies the shipped options the all-users folder lacks into it, then lists the options again.</summary>
        public void LoadDefaultOptions()
        {
            try
            {
                Directory.CreateDirectory(UserOptionsFolder);
                foreach (string shipped in ShippedOptionFiles())
                {
                    string file = Path.Combine(UserOptionsFolder, Path.GetFileName(shipped));
                    if (!File.Exists(file))
                        File.Copy(shipped, file);
                }
            }
            catch (Exception)
            {
                // An unwritable all-users folder leaves the shipped options in use.
            }
            LoadOptionFiles();
        }

        /// <summary>
        /// Lists the custom map files of the all-users CustomMaps folder as features
        /// "CustomFeatures/&lt;name&gt;/&lt;name&gt;" of type CustomMaps.
        /// </summary>
        public void ReloadCustomMaps()
        {
            foreach (MigrationOption old in features.Where(f => f.Properties[0].Type == TypeCustomMaps).ToList())
            {
                features.Remove(old);
                UpgradeOptionsList.Remove(old.ID);
            }
            string folder = Path.Combine(GetAllUsersVbucAppDataPath(), "CustomMaps");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    XmlDocument doc = new XmlDocument();
                    XmlElement element = doc.CreateElement("Feature");
                    element.SetAttribute("ID", CustomFeaturesCategory + "/" + name + "/" + name);
                    element.SetAttribute("Type", TypeCustomMaps);
                    element.SetAttribute("Binary", file);
                    AddFeature(XMLReader.ReadFeature(element));
                }
            }
        }

        private void AddFeature(MigrationOption feature)
        {
            // A feature also carries the libraries of the packages it turns on.
            foreach (string package in Activated(feature))
            {
                MigrationOption target;
                if (UpgradeOptionsList.TryGetValue(package, out target))
                {
                    foreach (MigrationOption.LibraryRow library in target.Library)
                        feature.Library.AddRow(library.GUID, library.Name);
                }
            }
            features.Add(feature);
            UpgradeOptionsList[feature.ID] = feature;
            string category = CategoryOf(feature.ID);
            if (category != null && !Categories.Contains(category))
                Categories.Add(category);
        }

        private void LoadOptionFiles()
        {
            UpgradeOptionsFiles.SourceFiles.Clear();
            predeterminatedOptions.Clear();
            foreach (string file in ShippedOptionFiles())
            {
                string key = Path.GetFileNameWithoutExtension(file);
                predeterminatedOptions.Add(key);
                UpgradeOptionsFiles.SourceFiles[key] = file;
            }
            if (Directory.Exists(UserOptionsFolder))
            {
                foreach (string file in Directory.GetFiles(UserOptionsFolder, "*" + XMLReader.UpgradeOptionsExt).OrderBy(f => f))
                    UpgradeOptionsFiles.SourceFiles[Path.GetFileNameWithoutExtension(file)] = file;
            }
        }

        private static IEnumerable<string> ShippedOptionFiles()
        {
            if (!Directory.Exists(ProductOptionsFolder))
                return new string[0];
            return Directory.GetFiles(ProductOptionsFolder, "*" + XMLReader.UpgradeOptionsExt).OrderBy(f => f);
        }

        /// <summary>Entries of the type that are on: listed by the option or turned on by a feature it lists.</summary>
        private List<string> ActiveOfType(string type)
        {
            HashSet<string> on = new HashSet<string>(active);
            foreach (string key in active)
            {
                MigrationOption feature;
                if (UpgradeOptionsList.TryGetValue(key, out feature))
                    on.UnionWith(Activated(feature));
            }
            return features.Where(f => f.Properties[0].Type == type && on.Contains(f.ID)).Select(f => f.ID).ToList();
        }

        private static IEnumerable<string> Activated(MigrationOption feature)
        {
            string packages = MigrationOption.Get(feature.Properties[0], "Activates");
            return packages == null ? new string[0] : packages.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0);
        }

        private static string CategoryOf(string key)
        {
            string[] parts = (key ?? "").Split('/');
            return parts.Length == 3 ? parts[0] : null;
        }

        private static string GroupOf(string key)
        {
            string[] parts = (key ?? "").Split('/');
            return parts.Length == 3 ? parts[1] : null;
        }

        /// <summary>"Category/Group" of a key; null for a key outside any group.</summary>
        private static string GroupKey(string key)
        {
            string[] parts = (key ?? "").Split('/');
            return parts.Length == 3 ? parts[0] + "/" + parts[1] : null;
        }
    }
}
