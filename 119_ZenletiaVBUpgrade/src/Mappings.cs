using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using System.IO;
using System.Reflection;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.UpgradeOptions;
using Miberia.Mapping.Utils;
using RSObjects;
using HelpersXML;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Class to handle the Mappings classes in the Mapping assembly.
    /// </summary>
    public class MapPrimitive : Zenletia.Kablok.Runtime.evaluator.primitives.Primitive
    {
        /// <summary>
        /// Looks up the map for the first argument's unquoted text; any further arguments are
        /// ignored.
        /// </summary>
        public virtual Flowable apply(Compound arguments, Flowable expression)
        {
            return Zenletia.VBUpgrade.MapManager.GetMap(arguments.getCar().toUnquotedString());
        }
        public virtual int getNumberOptionalParameters()
        {
            return 0;
        }
        public virtual int getNumberParameters()
        {
            return 1;
        }
        public override string ToString()
        {
            // The name under which this primitive is shown to the evaluator.
            return "utils-get-map";
        }
    }

    /// <summary>
    /// Class to manage the Mapping process.
    /// </summary>
    public class MapManager
    {
        /// <summary>
        /// RSObject.
        /// </summary>
        private static RSObjects.Globals m_RSObjects;
        /// <summary>
        /// Main object from the Analyzer.
        /// </summary>
        private static MainBase m_Main;
        /// <summary>
        /// List of Mapping rules.
        /// </summary>
        private static List<KeyValuePair<string, Assembly>> assemblyMappingsList;
        /// <summary>
        /// Hash table of COM classes.
        /// </summary>
        private static Dictionary<string, string> m_tableGUIDs;
        /// <summary>
        /// Namespace of the map classes.
        /// </summary>
        private const string m_strMappingsNameSpace = "Zenletia.VBUpgrade.Maps";

        /// <summary>
        /// MapManager class constructor, 
        /// </summary>
        private MapManager()
        {
            // The private constructor exists only to set up the logger and the GUID table;
            // LoadVBMapsAssembly creates it once for that purpose.
            m_RSObjects = new RSObjects.Globals(1);
            m_tableGUIDs = new Dictionary<string, string>();
        }

        /// <summary>
        /// Main object accessor setter.
        /// </summary>
        /// <param name="m"></param>
        public static void SetMain(MainBase m)
        {
            m_Main = m;
        }

        /// <summary>
        /// MAin object accessor getter.
        /// </summary>
        /// <returns></returns>
        public static MainBase GetMain()
        {
            return m_Main;
        }

        /// <summary>
        /// Falls back to the evaluator's global user environment until SetMain has been called.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.environments.Environment Env { get { return (m_Main == null) ? Zenletia.Kablok.Runtime.evaluator.Globals.actualglobals.THE_USER_ENVIRONMENT : m_Main.getGlobals().THE_USER_ENVIRONMENT; } }

        /// <summary>
        /// It loads the Visual basic mappings and maps from the Mapping assembly.
        /// </summary>
        public static void LoadVBMapsAssembly()
        {
            Assembly currentMap = Assembly.GetExecutingAssembly();
            AssemblyName myassemblyName = currentMap.GetName();

            // Loading happens at most once; later calls do nothing even if the Maps folder was
            // missing the first time.
            if (assemblyMappingsList == null)
            {
                assemblyMappingsList = new List<KeyValuePair<string, Assembly>>();

                MapManager m = new MapManager();
                string thePath = m.GetType().Assembly.CodeBase;
                m = null;
                thePath = thePath.Substring(0, thePath.LastIndexOf("/"));
                thePath = new Uri(thePath).LocalPath;

                string bmPath = thePath + "/Maps/";
                // Without a Maps folder nothing is loaded, though the list now exists, so GetMap
                // always falls back to NOMAP.
                if (!Directory.Exists(bmPath))
                    return;

                #region Loads the generated map
                string strAsm = "ASPMappings.dll";

                string pathMap = bmPath + strAsm;
                Assembly vbUpgradeMap = Assembly.LoadFrom(pathMap);
                // The generated map is added only when its major and minor version match this
                // assembly; the result is not otherwise used.
                IsSameAssemblyVersion(myassemblyName, strAsm, vbUpgradeMap);
                #endregion

                #region Loads the active Maps from extensibility folder
                string bmExtPath = thePath + "/Extensibility/";
                // Extensibility is searched before Packages, so a file present in both is taken
                // from Extensibility and the second copy is logged as already loaded.
                foreach (string map in UpgradeOptionsWrapper.Instance().GetActiveMaps())
                {
                    foreach (string assembly in UpgradeOptionsWrapper.Instance().GetBinaryFiles(map))
                    {
                        string mapPath = bmExtPath + assembly;
                        var exist = assemblyMappingsList.Where(elem => elem.Key.Equals(assembly));

                        // Avoids duplicates
                        // Assembly exist, and it does not exist in the assemblyMappingsList
                        if (File.Exists(mapPath) && exist.Count() == 0)
                        {
                            try
                            {
                                Assembly a = Assembly.LoadFrom(mapPath);
                                object[] attribs = a.GetCustomAttributes(typeof(MappingAssembly), true);
                                object[] guids = a.GetCustomAttributes(typeof(GUID), true);
                                for (int i = 0; i < attribs.Length; i++)
                                {
                                    //to avoid reference to a not valid Mapping map (not builded with the current version)
                                    if (attribs[i].ToString() == "Zenletia.VBUpgrade.MappingAssembly")
                                    {
                                        // A version mismatch skips GUID registration, so
                                        // references this map would replace stay in place.
                                        if (!IsSameAssemblyVersion(myassemblyName, assembly, a))
                                            break;
                                        foreach (string guid in UpgradeOptionsWrapper.Instance().GetGuids(map))
                                            AddGuid(guid, map);
                                        // Only the first MappingAssembly attribute counts.
                                        break;
                                    }
                                }
                            }
                            catch (Exception rx)
                            {
                                // A failed load is logged and the remaining assemblies are still
                                // tried.
                                m_RSObjects.LogMessage("Error loading Map " + assembly + " " + rx.ToString(), 1001);
                            }
                        }
                        else
                            m_RSObjects.LogMessage("- Assembly Map (" + assembly + ") doesn't exist or already loaded.", 1004);
                    }
                }
                #endregion

                #region Loads the active Maps from Packages folder
                // Same logic as the Extensibility pass, reading from the Maps folder.
                foreach (string map in UpgradeOptionsWrapper.Instance().GetActiveMaps())
                {
                    foreach (string assembly in UpgradeOptionsWrapper.Instance().GetBinaryFiles(map))
                    {
                        string mapPath = bmPath + assembly;
                        var exist = assemblyMappingsList.Where(elem => elem.Key.Equals(assembly));
                        
                        // Avoids duplicates
                        // Assembly exist, and it does not exist in the assemblyMappingsList
                        if (File.Exists(mapPath) && exist.Count() == 0)
                        {
                            try
                            {
                                Assembly a = Assembly.LoadFrom(mapPath);
                                object[] attribs = a.GetCustomAttributes(typeof(MappingAssembly), true);
                                object[] guids = a.GetCustomAttributes(typeof(GUID), true);
                                for (int i = 0; i < attribs.Length; i++)
                                {
                                    //to avoid reference to a not valid Mapping map (not builded with the current version)
                                    if (attribs[i].ToString() == "Zenletia.VBUpgrade.MappingAssembly")
                                    {
                                        if (!IsSameAssemblyVersion(myassemblyName, assembly, a))
                                            break;
                                        foreach (string guid in UpgradeOptionsWrapper.Instance().GetGuids(map))
                                            AddGuid(guid, map);
                                        break;
                                    }
                                }
                            }
                            catch (Exception rx)
                            {
                                m_RSObjects.LogMessage("Error loading Map " + assembly + " " + rx.ToString(), 1001);
                            }
                        }
                        else
                            m_RSObjects.LogMessage("- Assembly Map (" + assembly + ") doesn't exist or already loaded.", 1004);
                    }
                }
                #endregion

                #region Loads the Pre-Upgrade and Post-Upgrade rules to get the GUIDs of classes to eliminate.

                string bmExtRulesPath = thePath + "/Rules/";
                foreach (string rule in UpgradeOptionsWrapper.Instance().GetActiveRules())
                {
                    foreach (string assemblyName in UpgradeOptionsWrapper.Instance().GetBinaryFiles(rule))
                    {
                        string rulePath = bmExtRulesPath + assemblyName;
                        if (File.Exists(rulePath))
                        {
                            try
                            {
                                Assembly ru = Assembly.LoadFrom(rulePath);
                                AssemblyName assemblyRule = ru.GetName();
                                //to avoid reference to a not valid Upgrade rule (not builded with the current version)
                                if (myassemblyName.Version.Major == assemblyRule.Version.Major && myassemblyName.Version.Minor == assemblyRule.Version.Minor)
                                {
                                    foreach (string guid in UpgradeOptionsWrapper.Instance().GetGuids(rule))
                                        AddGuid(guid, rule);
                                }
                            }
                            catch (Exception rx)
                            {
                                m_RSObjects.LogMessage("Error loading Rule " + assemblyName + " " + rx.ToString(), 1001);
                            }
                        }
                        else
                            m_RSObjects.LogMessage("- Assembly Rule (" + assemblyName + ") doesn't exist.", 1001);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Checks if the Mapping rule is for the last analyzer version.
        /// </summary>
        /// <param name="myAssemblyName">New analyzer version.</param>
        /// <param name="strAsm">Assembly name.</param>
        /// <param name="asm">Assembly object.</param>
        /// <returns>True if it is for the last version, otherwise False.</returns>
        private static bool IsSameAssemblyVersion(AssemblyName myAssemblyName, string strAsm, Assembly asm)
        {
            bool flag = false;
            AssemblyName assemblyMapping = asm.GetName();
            //to avoid reference to a not valid Mapping map (not builded with the current version)
            if (myAssemblyName.Version.Major != assemblyMapping.Version.Major || myAssemblyName.Version.Minor != assemblyMapping.Version.Minor)
            {
                m_RSObjects.LogMessage("- Assembly Map " + assemblyMapping.Name.ToString() + "(" + assemblyMapping.Version.ToString() + ") version is incorrect.", 1001);
            }
            else
            {
                // Side effect: a matching assembly is registered for lookup here, so callers must
                // not add it again.
                assemblyMappingsList.Add(new KeyValuePair<string, Assembly>(strAsm, asm));
                m_RSObjects.LogMessage("- Assembly Map " + assemblyMapping.Name.ToString() + " loaded.", 1004);
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// to ennable  segmented references in mappings
        /// </summary>
        static ArrayList assembliesWithRuntimeReferences = new ArrayList(10);

        /// <summary>
        /// to ennable segmented references in mappings
        /// </summary>
        private static string lastMappingRuntimeReference = "";

        public static string GetLastMappingRuntimeReference()
        {
            return lastMappingRuntimeReference;
        }

        /// <summary>
        /// to ennable segmented references in mappings
        /// </summary>
        private static string lastMappingSupportReference = "";

        public static string GetLastMappingSupportReference()
        {
            return lastMappingSupportReference;
        }

        /// <summary>
        /// Adds a new GUID of the COM class to set the hash table of COM class.
        /// </summary>
        /// <param name="guid">COM class GUID.</param>
        /// <param name="strKey">Interchange Format name</param>
        public static void AddGuid(string guid, string strKey)
        {
            // Keys are lowercased so lookups ignore case; the first key to register a GUID keeps
            // it.
            if (!m_tableGUIDs.ContainsKey(guid.ToLowerInvariant()))
                m_tableGUIDs.Add(guid.ToLowerInvariant(), strKey);
        }

        private static string[] m_Guids = null;

        /// <summary>
        /// Gets the GUIDs from the hash table of COM classes.
        /// </summary>
        /// <returns></returns>
        public static string[] GetGUIDs()
        {
            // Built once and then kept; GUIDs added later are not reflected. Returns null while
            // the table is empty.
            if (m_Guids == null && m_tableGUIDs != null && m_tableGUIDs.Count > 0)
            {
                m_Guids = new string[m_tableGUIDs.Count];
                m_tableGUIDs.Keys.CopyTo(m_Guids, 0);
            }
            return m_Guids;
        }

        /// <summary> 
        /// Function IsGuidBeingMapped checks if we are mapping a .NET construct from the guid passed as argument. 
        /// This function checks if the guid belongs to a pre-upgrade rule listed under a tech pack. 
        /// </summary>
        /// <param name="guid">The guid of the reference to be quered</param>
        /// <returns>true if we are mapping a .NET construct from the guid passed as argument</returns>
        public static bool IsGuidBeingMapped(string guid)
        {
            // The all-zero GUID is always treated as mapped, before the table is consulted.
            if (String.Equals(guid, "{00000000-0000-0000-0000-000000000000}"))
                return true;

            // Whether the reference is removed depends on the current options for the package that
            // registered the GUID.
            if (!String.IsNullOrEmpty(guid) && m_tableGUIDs != null && m_tableGUIDs.ContainsKey(guid.ToLowerInvariant()))
            {
                string ruleConfigStatus = m_tableGUIDs[guid.ToLowerInvariant()];
                return UpgradeOptionsWrapper.Instance().ShouldRemoveReference(ruleConfigStatus);
            }
            return false;
        }

        static StringAtom NOMAP_STRING = new StringAtom("NOMAP");

        /// <summary>
        /// It gets the Map to the class name.
        /// </summary>
        /// <param name="className"></param>
        /// <returns></returns>
        public static Atom GetMap(string className)
        {
            string originalKey = className;
            Atom map = null;
            // Cached by the unmodified name, so both hits and NOMAP results skip the reflection
            // lookup.
            if ((map = MappingCache.InnerCache.Get(originalKey)) != null)
                return map;

            // Turns the name into a type name, e.g. "A~B.C" becomes "A__B_C" inside the Maps
            // namespace.
            className = className.Replace("~", "__");
            className = className.Replace(".", "_"); ;

            Type t = null;
            string fullClassName = m_strMappingsNameSpace + '.' + className;
            if (assemblyMappingsList != null)
            {
                foreach (KeyValuePair<string, Assembly> pair in assemblyMappingsList)
                {
                    // Lookup ignores case; the first assembly in load order that defines the type
                    // wins.
                    t = pair.Value.GetType(fullClassName, false, true);
                    if (t != null)
                        break;
                }
            }
            if (t != null)
            {
                ConstructorInfo cInfo = t.GetConstructor(new Type[] { typeof(Zenletia.Kablok.Runtime.evaluator.environments.Environment) });
                // Only types with a constructor taking an Environment are used; others end up as
                // NOMAP.
                if (cInfo != null)
                    map = (Atom)cInfo.Invoke(new object[] { Env });
            }            
            // Reset on every uncached call, so the references describe only the last map resolved.
            lastMappingRuntimeReference = "(segment)";
            lastMappingSupportReference = "(segment)";
            if (map == null)
                map = NOMAP_STRING;
            else if (!assembliesWithRuntimeReferences.Contains(map.GetType().Assembly))
            {
                // Loads map attributes with Runtime references.
                object[] vattr = map.GetType().Assembly.GetCustomAttributes(typeof(RuntimeReference), true);
                if (vattr != null && vattr.Length > 0 && vattr[0] is RuntimeReference)
                {
                    lastMappingRuntimeReference = "(segment ";
                    lastMappingSupportReference = "(segment ";                    
                    // Each reference is quoted into support or runtime, e.g. "a b" gives (segment
                    // "a" "b" ) in one of them.
                    string[] references = ((RuntimeReference)vattr[0]).Reference.Split(' ');
                    foreach (string reference in references)
                    {
                        if (Utils.IsSupportReference(reference))
                            lastMappingSupportReference = lastMappingSupportReference + "\"" + reference + "\" ";
                        else
                            lastMappingRuntimeReference = lastMappingRuntimeReference + "\"" + reference + "\" ";
                    }
                    lastMappingRuntimeReference += ")";
                    lastMappingSupportReference += ")";
                    assembliesWithRuntimeReferences.Add(map.GetType().Assembly);
                }
            }
            return MappingCache.InnerCache.Put(originalKey, map);
        }
    }

    /// <summary>
    /// Fixed-size cache with first-in, first-out eviction; reading an entry does not refresh its
    /// place.
    /// </summary>
    public class MappingCacheClass
    {
        public Atom Put(string name, Atom atom)
        {
            // An existing key keeps its old value; the new atom is returned but not stored.
            if (_Cache.ContainsKey(name))
                return atom;

            // At 500 entries the oldest inserted name is evicted first.
            if (_Cache.Count == CACHE_SIZE)
            {
                // removes first item in queue
                string key = _Queue.Dequeue();

                // removes corresponding atom
                _Cache.Remove(key);
            }

            // stores item in queue
            _Queue.Enqueue(name);
            
            // stores item in cache
            _Cache.Add(name, atom);

            return atom;
        }

        public Atom Get(string name)
        {
            Atom atomValue;
            // Returns null when the name is absent.
            _Cache.TryGetValue(name, out atomValue);
            return atomValue;
        }

        private const int CACHE_SIZE = 500;
        private Dictionary<string, Atom> _Cache = new Dictionary<string, Atom>(CACHE_SIZE);
        private Queue<string> _Queue = new Queue<string>(CACHE_SIZE);
    }

    /// <summary>
    /// Get and Put use OuterCache, while GetMap uses InnerCache directly, so the two hold separate
    /// entries.
    /// </summary>
    public static class MappingCache
    {
        public static Atom Get(string name)
        {
            return OuterCache.Get(name);
        }

        public static Atom Put(string name, Atom atom)
        {
            return OuterCache.Put(name, atom);
        }

        public static MappingCacheClass InnerCache = new MappingCacheClass();
        public static MappingCacheClass OuterCache = new MappingCacheClass();
    }

    /// <summary>
    /// Keeps the aliases and parents of the mapped names.
    /// </summary>
    public class MappingUtils
    {
        private static MappingAlias aliasesTable = new MappingAlias();
        private static MappingParent inheritanceTable = new MappingParent();

        public static string GetAlias(string completeName)
        {
            // Indexer behaviour for a missing name depends on MappingAlias.
            return aliasesTable[completeName];
        }

        /// <summary>
        /// Adds or overwrites, so the last alias given for a name wins.
        /// </summary>
        public static void AddAlias(string completeName, string aliasName)
        {
            if (!aliasesTable.ContainsKey(completeName))
                aliasesTable.Add(completeName, aliasName);
            else
                aliasesTable[completeName] = aliasName;
        }

        public static string GetParent(string completeName)
        {
            return inheritanceTable[completeName];
        }
    }
}
