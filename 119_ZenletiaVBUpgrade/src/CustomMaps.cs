/*
 * Looks up user-defined rename and removal entries for VB6 project symbols in one or more loaded
 * XML files, and turns a match into a small s-expression string for the rule engine.
 * InitializeCustomMapsFile appends a parsed document and sets the shared initialized flag; the Get
 * and Should lookups return null or false until then. Each lookup fills basicQuery plus a per-kind
 * filter with names escaped by XPathLiteral, checks a MapsCache bucket under a "Project.Source"
 * key, and asks ApplyQuerySingleNode for the first matching CustomMap element. The matched
 * attributes are then translated by action: Leave gives null, while Remove and Modify give the bag
 * or marker strings each caller expects.
 */
using System.Collections.Generic;

namespace Zenletia.VBUpgrade
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.XPath;
    using System.Windows.Forms;
    using System.Security;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.evaluator.streams;

    public static class CustomMaps
    {
        /// <summary>
        /// One cache instance is shared by every lookup method, and its declaration bucket holds
        /// both member entries and TYPE:-prefixed type entries.
        /// </summary>
        private static MapsCache myCache = new MapsCache();
        
        /// <summary>
        /// Small per-kind caches keyed by "Project.Source" (type declarations by "TYPE:Project.Source"). Null results are stored too, so misses
        /// are not queried again.
        /// </summary>
        private class MapsCache
        {
            /// <summary>
            /// When a bucket has grown past MAX_ENTRIES, five random entries are dropped before the
            /// next insert, so an add at 101 entries leaves 97.
            /// </summary>
            private const int MAX_ENTRIES = 100;
            private const int ENTRIES_TO_CLEAR_IF_CACHE_FULL = 5;
            Dictionary<string, string> declarationsCache = new Dictionary<string, string>();
            Dictionary<string, string> referencesCache = new Dictionary<string, string>();
            Dictionary<string, string> typeReferenceCache = new Dictionary<string, string>();



            /// <summary>
            /// Dictionary.Add throws on an existing key, so each caller tests the matching Has
            /// method before querying and adding.
            /// </summary>
            public void AddDeclarationsCacheEntry(string completeName, string result)
            {
                MakeSpaceInCache(declarationsCache);
                declarationsCache.Add(completeName, result);

            }

            public void AddReferencesCacheEntry(string completeName, string result)
            {
                MakeSpaceInCache(referencesCache);
                referencesCache.Add(completeName, result);

            }

            internal void AddTypeReferenceCacheEntry(string completeName, string map)
            {
                MakeSpaceInCache(typeReferenceCache);
                typeReferenceCache.Add(completeName, map);
            }

            public bool HasTypeReference(string completeName)
            {
                return typeReferenceCache.ContainsKey(completeName);
            }


            public bool HasDeclaration(string completeName)
            {
                return declarationsCache.ContainsKey(completeName);

            }

            public bool HasReference(string completeName)
            {
                return referencesCache.ContainsKey(completeName);
            }

            /// <summary>
            /// Takes a snapshot of the keys and removes the one at a random index below
            /// min(MAX_ENTRIES, Count). It is reached only from MakeSpaceInCache, which means the
            /// bucket holds more than MAX_ENTRIES keys and the index is always within range.
            /// </summary>
            private void RemoveEntryFromCache(Dictionary<string, string> cache)
            {
                Random generator = new Random();
                int keyIndex;

                keyIndex = generator.Next(Math.Min(MAX_ENTRIES, cache.Keys.Count));
                List<String> tKeys = new List<string>(cache.Keys);
                if(cache.ContainsKey(tKeys[keyIndex]))
                    cache.Remove(tKeys[keyIndex]);
            }

            /// <summary>
            /// These indexer lookups throw KeyNotFoundException for absent keys, so each is called
            /// only after its Has check has succeeded.
            /// </summary>
            internal string GetFromTypeReferenceCache(string completeName)
            {
                return typeReferenceCache[completeName];
            }

            internal string GetFromReferenceCache(string completeName)
            {
                return referencesCache[completeName];
            }

            internal string GetFromDeclarationCache(string completeName)
            {
                return declarationsCache[completeName];
            }

            private void MakeSpaceInCache(Dictionary<string, string> cache)
            {
                // The test is strictly greater-than, so a bucket can reach MAX_ENTRIES + 1 entries
                // before pruning starts.
                if (cache.Count > MAX_ENTRIES)
                {
                    for (int i = 0; i < ENTRIES_TO_CLEAR_IF_CACHE_FULL; i++)
                    {
                        RemoveEntryFromCache(cache);
                    }
                }
            }
        }



        // Custom Maps
        private const string CUSTOM_MAPS_DIRECTORY ="CustomMaps";  
        public const string CUSTOM_MAPS = ("CustomMaps");
        private const string DOCUMENT_ROOT_ELEMENT = ("CustomMaps");

        /// <summary>
        /// MapType is compared against the CM_MAPTYPE values and actions against the CM_ACTIONS
        /// values. GetMapType rewrites MapType into the CM_TAG strings, which end up quoted inside
        /// the generated bag expressions.
        /// </summary>
        public const string CUSTOM_MAP_TAG = ("CustomMap");
        public const string CM_MAPTYPE_MEMBER = ("Member");
        public const string CM_MAPTYPE_CLASS = ("Type");
        public const string CM_ACTIONS_LEAVE = ("Leave");
        public const string CM_ACTIONS_MODIFY = ("Modify");
        public const string CM_ACTIONS_REMOVE = ("Remove");
        public const string CM_TAG_CLASS = ("TYPE");
        public const string CM_TAG_MEMBER = ("MEMBER");
        public const string CM_TAG_INVALID = ("INVALID");
        public const string CM_TAG_MEMBER_DECL = ("MDECL");


        /// <summary>
        /// Set by the first successful InitializeCustomMapsFile and cleared by FinalizeConnetion;
        /// the lookups return early while it is false.
        /// </summary>
        private static bool initialized = false;

        /// <summary>
        /// Holds the loaded files in the order they were added; ApplyQuerySingleNode searches them
        /// front to back, so an earlier file wins when two files define the same entry.
        /// </summary>
        static List<XPathNavigator> documents = new List<XPathNavigator>();

        public static string XPathCaseInsensitiveComp(string name1, string name2)
        {
            string tName1 = "translate(" + name1 + ", 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ')";
            string tName2 = "translate(" + name2 + ", 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ')";

            return ("(" + tName1 + " = " + tName2 + ")");
        }

        /// <summary>
        /// Quotes a value as an XPath string literal. It uses single quotes unless the value
        /// contains one, then double quotes, and a value holding both kinds is split into a concat
        /// call, e.g. a'b"c becomes concat('a',"'",'b"c').
        /// </summary>
        private static string XPathLiteral(string value)
        {
            if (value == null) value = "";
            if (!value.Contains("'")) return "'" + value + "'";
            if (!value.Contains("\"")) return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Shared predicate that opens with '['. string.Format fills {0} with the escaped source
        /// name and {1} with the escaped project name. An entry matches when SourceName equals the
        /// source and VB6Project either equals the project or is empty, so an entry without a
        /// project applies to every project. Each query below appends its own conditions and the
        /// closing ']'.
        /// </summary>
        private static string basicQuery = "["+XPathCaseInsensitiveComp("@SourceName", "{0}")+" and (" + XPathCaseInsensitiveComp("@VB6Project", "{1}")+ "or string-length(@VB6Project)=0)";
        /// <summary>
        /// References need a non-empty ReferenceAction and declarations a non-empty
        /// DeclarationAction, and MapType narrows to Member or Type. The remove-file query needs a
        /// Type entry whose DeclarationAction is exactly 'Remove', a case-sensitive XPath test,
        /// unlike the C# action checks.
        /// </summary>
        private static string getMapForReferenceUse = (@"/CustomMaps/CustomMap" + basicQuery + " and string-length(@ReferenceAction)>0]");
        private static string getShouldRemoveFile = (@"/CustomMaps/CustomMap" + basicQuery + " and @MapType='Type' and @DeclarationAction='Remove']");
        private static string getDeclarationMapQuery = @"/CustomMaps/CustomMap" + basicQuery + " and string-length(@DeclarationAction)>0 and @MapType = 'Member']";
        private static string getTypeMapQuery = @"/CustomMaps/CustomMap" + basicQuery + " and string-length(@ReferenceAction)>0 and @MapType = 'Type']";
        private static string getTypeDeclMapQuery = (@"/CustomMaps/CustomMap" + basicQuery + " and string-length(@DeclarationAction)>0 and @MapType = 'Type']");

        // Perfomance helpers
        public static bool IsInitialized()
        {
            return initialized;
        }
        // Implementation Details
        public static bool InitializeCustomMapsFile(string filename)
        {
            // Each successful call appends one more document, so several map files can be active
            // at once. On failure a message box reports the error and false is returned, while
            // documents already loaded and the flag are kept.
            try
            {
                // XPathDocument reads the whole stream into memory, so closing the stream after
                // parsing leaves the navigator usable.
                FileStream fs = File.OpenRead(filename);
                System.Xml.XPath.XPathDocument xpd = new System.Xml.XPath.XPathDocument(fs);
                System.Xml.XPath.XPathNavigator doc = xpd.CreateNavigator();
                documents.Add(doc);
                fs.Close();
                initialized = true;
            }
            catch (Exception ex)
            {
                string message = "The filename {0} could not be opened an exception occured {1}!";
                MessageBox.Show(string.Format(message, filename, ex.Message));
                return false;
            }
            return initialized;
        }

        public static XPathNavigator ApplyQuerySingleNode(string query)
        {
            // Returns the first node found, trying documents in load order; it returns null when
            // nothing matches or no document is loaded.
            foreach (XPathNavigator navi in documents)
            {
                XPathNavigator singleNode = navi.SelectSingleNode(query);
                if (singleNode != null)
                {
                    return singleNode;
                }
            }
            return null;
        }

        public static bool FinalizeConnetion()
        {
            // Drops every loaded document and resets the flag, so a later InitializeCustomMapsFile
            // starts a fresh set.
            initialized = false;
            documents.Clear();
            return true;
        }

        /// <summary>
        /// Maps a reference to a source symbol. When an entry is found, its result, including null,
        /// is cached under "Project.Source". When no entry matches, nothing is cached and null is
        /// returned.
        /// </summary>
        public static string GetMapForReference(string ProjectName, string SourceName)
        {
            if (!initialized) return null;

            string result = null;
            try
            {
                string getMapQuery = string.Format(getMapForReferenceUse, XPathLiteral(SourceName), XPathLiteral(ProjectName));

                // The key has no kind prefix because it lives in the reference bucket, apart from
                // the declaration keys.
                string key = ProjectName + "." + SourceName;
                if (myCache.HasReference(key))
                {
                    return myCache.GetFromReferenceCache(key);
                }
                XPathNavigator singleNode = ApplyQuerySingleNode(getMapQuery);
                string newName = "";
                // do we have a results
                if (singleNode != null)
                {

                    string mapType = GetMapType(singleNode);
                    if (mapType == null)
                    {
                        result = null;
                    }
                    else
                    {
                        string DeclarationAction = singleNode.GetAttribute("ReferenceAction", singleNode.NamespaceURI);
                        newName = singleNode.GetAttribute("NewReferenceName", singleNode.NamespaceURI);


                        // Action names are matched ignoring case.
                        if (DeclarationAction.Equals(CM_ACTIONS_LEAVE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = null;
                        }
                        else if (DeclarationAction.Equals(CM_ACTIONS_REMOVE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Remove keeps the map tag but leaves the name slot empty, e.g. a Type
                            // entry gives (bag "TYPE" () ).
                            result = "(bag " + ReturnValueForEmptyOrNull(mapType) + " () )";
                        }
                        else if (DeclarationAction.Equals(CM_ACTIONS_MODIFY, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // For example, MapType Member with NewReferenceName Foo gives (bag
                            // "MEMBER" "Foo"), and a blank name gives (bag "MEMBER" ()).
                            result = "(bag " + ReturnValueForEmptyOrNull(mapType) + " " + ReturnValueForEmptyOrNull(newName) + ")";
                        }
                        else
                        {
                            // An unrecognized ReferenceAction is shown in a message box and
                            // treated as no map.
                            MessageBox.Show(DeclarationAction);
                            result = null;
                        }
                    }
                    myCache.AddReferencesCacheEntry(key, result);
                    
                    return result;
                }
            }
            catch (Exception ex)
            {
            }
            // Reached when no entry matches or when any exception was caught above.
            return null;
        }

        /// <summary>
        /// Returns true when any loaded document has a Type entry for this source and project whose
        /// DeclarationAction is Remove. Nothing is cached, and errors give false.
        /// </summary>
        public static bool ShouldRemoveFile(string ProjectName, string SourceName)
        {
            if (!initialized) return false;

            try
            {
                string removeFileQuery = string.Format(getShouldRemoveFile, XPathLiteral(SourceName), XPathLiteral(ProjectName));

                XPathNavigator singleNode = ApplyQuerySingleNode(removeFileQuery);
                if (singleNode != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }


        /// <summary>
        /// Normalizes MapType ignoring case: Member becomes MEMBER and Type becomes TYPE. Anything
        /// else, including a missing attribute (which GetAttribute returns as an empty string),
        /// becomes INVALID, so the result is never null.
        /// </summary>
        private static string GetMapType(XPathNavigator data)
        {
            string mapType = data.GetAttribute("MapType", data.NamespaceURI);

            if (mapType.Equals(CM_MAPTYPE_MEMBER, StringComparison.CurrentCultureIgnoreCase))
                mapType = CM_TAG_MEMBER;
            else if (mapType.Equals(CM_MAPTYPE_CLASS, StringComparison.CurrentCultureIgnoreCase))
                mapType = CM_TAG_CLASS;
            else
                mapType = CM_TAG_INVALID;

            return mapType;
        }

        /// <summary>
        /// Renders a value for a bag slot. Null, empty or whitespace-only input gives the empty
        /// list (); anything else is wrapped in double quotes, so Foo becomes "Foo".
        /// </summary>
        private static string ReturnValueForEmptyOrNull(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "()";
            if (string.IsNullOrEmpty(value.Trim()))
                return "()";
            
            return "\"" + value + "\"";
        }

        /// <summary>
        /// Turns a Visibility attribute into a modifier keyword for the type-declaration bag. The
        /// comparison ignores case, Internal maps to :friend-modifier, and blank or unknown values
        /// give ().
        /// </summary>
        private static string ReturnVisibilityInRescue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "()";
            if (string.IsNullOrEmpty(value.Trim()))
                return "()";

            if (string.Equals(value, "Public", StringComparison.CurrentCultureIgnoreCase))
                return "(:public-modifier)";
            if (string.Equals(value, "Private", StringComparison.CurrentCultureIgnoreCase))
                return "(:private-modifier)";
            if (string.Equals(value, "Protected", StringComparison.CurrentCultureIgnoreCase))
                return "(:protected-modifier)";
            if (string.Equals(value, "Internal", StringComparison.CurrentCultureIgnoreCase))
                return "(:friend-modifier)";

            return "()";
        }

        /// <summary>
        /// Looks up a member declaration. Modify builds a three-slot bag of new name, target return
        /// and visibility, e.g. NewDeclarationName Bar, an empty TargetReturn and Visibility Public
        /// give (bag "Bar" () "Public"); Remove gives (bag () () ()). Only misses are written to
        /// the cache, so matched entries are queried again on each call.
        /// </summary>
        public static string GetMapForDeclaration(string ProjectName, string SourceName)
        {
            if (!initialized) return null;
            
            string result = null;
            try
            {
                string getMapQuery = string.Format(getDeclarationMapQuery, XPathLiteral(SourceName), XPathLiteral(ProjectName));

                string key = ProjectName + "." + SourceName;
                if (myCache.HasDeclaration(key))
                {
                    return myCache.GetFromDeclarationCache(key);
                }
                    
                XPathNavigator singleNode = ApplyQuerySingleNode(getMapQuery);
                if (singleNode != null)
                {
                    string mapType = GetMapType(singleNode);
                    if (mapType == null || !mapType.Equals(CM_TAG_MEMBER, StringComparison.CurrentCultureIgnoreCase))
                    {
                        result = null;
                    }
                    else
                    {

                        string DeclarationAction = singleNode.GetAttribute("DeclarationAction", singleNode.NamespaceURI);
                        string newName = singleNode.GetAttribute("NewDeclarationName", singleNode.NamespaceURI);
                        string targetReturn = singleNode.GetAttribute("TargetReturn", singleNode.NamespaceURI);
                        string visibility = singleNode.GetAttribute("Visibility", singleNode.NamespaceURI);

                        if (DeclarationAction == null)
                            result = null;
                        else if (DeclarationAction.Equals(CM_ACTIONS_LEAVE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = null;
                        }
                        else if (DeclarationAction.Equals(CM_ACTIONS_REMOVE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = "(bag () () ())";
                        }
                        else if (DeclarationAction.Equals(CM_ACTIONS_MODIFY, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = "(bag " + 
                                ReturnValueForEmptyOrNull(newName) + " " +
                                ReturnValueForEmptyOrNull(targetReturn) + " " +
                                ReturnValueForEmptyOrNull(visibility) + ")";
                        }
                        else
                        {
                            result = null;
                        }
                    }
                    return result;
                }
                else
                {
                    result = null;

                    myCache.AddDeclarationsCacheEntry(key, result);

                    return result;
                }

            }
            catch (Exception ex)
            {
            }

            return null;
        }


        /// <summary>
        /// Looks up a type declaration. Remove gives the marker "&lt;delete-decl&gt;" with its
        /// quotes included. Modify gives the new name with a visibility modifier, e.g. Form2 with
        /// Public gives (bag "Form2" (:public-modifier) ). An unrecognized action leaves null, and
        /// as in GetMapForDeclaration only misses are cached.
        /// </summary>
        public static string GetMapForTypeDecl(string ProjectName, string SourceName)
        {
            if (!initialized) return null;

            string result = null;
            try
            {
                string getMapQuery = string.Format(getTypeDeclMapQuery, XPathLiteral(SourceName), XPathLiteral(ProjectName));

                string key = CM_TAG_CLASS + ":" + ProjectName + "." + SourceName;
                // This shares the declarations cache with GetMapForDeclaration, so the key carries
                // a prefix that keeps type entries apart from member entries.
                if (myCache.HasDeclaration(key))
                {
                    return myCache.GetFromDeclarationCache(key);
                }

                XPathNavigator singleNode = ApplyQuerySingleNode(getMapQuery);
                if (singleNode != null)
                {
                    string mapType = GetMapType(singleNode);
                    // GetMapType returns TYPE while CM_MAPTYPE_CLASS is Type; the case-insensitive
                    // comparison makes the two equal.
                    if (mapType == null || !mapType.Equals(CM_MAPTYPE_CLASS, StringComparison.CurrentCultureIgnoreCase))
                    {
                        result = null;
                    }
                    else
                    {

                        string DeclarationAction = singleNode.GetAttribute("DeclarationAction", singleNode.NamespaceURI);
                        string newName = singleNode.GetAttribute("NewDeclarationName", singleNode.NamespaceURI);
                        string visibility = singleNode.GetAttribute("Visibility", singleNode.NamespaceURI);

                        if (DeclarationAction == null)
                            result = null;
                        else if (DeclarationAction.Equals(CM_ACTIONS_LEAVE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = null;
                        }
                        else if (DeclarationAction.Equals(CM_ACTIONS_REMOVE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = "\"<delete-decl>\"";
                        }
                        else if (DeclarationAction.Equals(CM_ACTIONS_MODIFY, StringComparison.CurrentCultureIgnoreCase))
                        {

                            if (newName == null)
                                result = null;
                            else
                                result = "(bag \"" + newName + "\" " +
                                    ReturnVisibilityInRescue(visibility) +
                                    " )";

                        }
                    }
                    return result;
                }
                else
                {
                    result = null;

                    myCache.AddDeclarationsCacheEntry(key, result);

                    return result;
                }

            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns true only when GetMapForType gives non-blank text. Leave, no match, and a Modify
        /// entry with an empty NewReferenceName all count as no map.
        /// </summary>
        public static bool CheckForAMapForType(string ProjectName, string SourceName)
        {
            string mapResult = GetMapForType(ProjectName, SourceName);

            return mapResult != null && !mapResult.Trim().Equals("", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Looks up a type reference; unlike the declaration forms, the result is not wrapped in a
        /// bag. Remove gives the bare marker &lt;delete-decl&gt;, and Modify gives the
        /// NewReferenceName text itself. Results go into the type-reference bucket, and only misses
        /// are stored.
        /// </summary>
        public static string GetMapForType(string ProjectName, string SourceName)
        {
            if (!initialized) return null;

            string result = null;
            try
            {
                string getMapQuery = string.Format(getTypeMapQuery, XPathLiteral(SourceName), XPathLiteral(ProjectName));

                string key = ProjectName + "." + SourceName;
                if (myCache.HasTypeReference(key))
                {
                    return myCache.GetFromTypeReferenceCache(key);
                }

                XPathNavigator singleNode = ApplyQuerySingleNode(getMapQuery);
                if (singleNode != null)
                {
                    string mapType = GetMapType(singleNode);
                    if (mapType == null || !mapType.Equals(CM_MAPTYPE_CLASS, StringComparison.CurrentCultureIgnoreCase))
                    {
                        result = null;
                    }
                    else
                    {
                        string TypeAction = singleNode.GetAttribute("ReferenceAction", singleNode.NamespaceURI);
                        string newType = singleNode.GetAttribute("NewReferenceName",singleNode.NamespaceURI);

                        if (TypeAction==null)
                        result = null;
                    else if (TypeAction.Equals(CM_ACTIONS_LEAVE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = null;
                        }
                        else if (TypeAction.Equals(CM_ACTIONS_REMOVE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = "<delete-decl>";
                        }
                        else if (TypeAction.Equals(CM_ACTIONS_MODIFY, StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (newType == null)
                                result = null;
                            else
                                result = newType;
                        }

                    }
                    return result;
                }
                else
                {
                    result = null;
                    myCache.AddTypeReferenceCacheEntry(key, result);

                    return result;
                }

            }
            catch (Exception ex)
            {
            }

            return null;
        }


        /// <summary>
        /// Returns the CustomMaps folder under the all-users application data path, creating it
        /// when absent. If creation fails, an error box is shown and the DirectoryInfo is still
        /// returned, so Exists may be false for the caller.
        /// </summary>
        public static DirectoryInfo GetCustomMapsDir()
        {
            DirectoryInfo customMapsDir;

            string customMapsDirectory = System.IO.Path.Combine(Utils.GetAllUsersVbucAppDataPath(), CUSTOM_MAPS_DIRECTORY);
            customMapsDir = new DirectoryInfo(customMapsDirectory);
            try
            {
                if (!customMapsDir.Exists) customMapsDir.Create();
            }
            catch
            {
                MessageBox.Show(null, "Problem getting CustomMaps dir", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return customMapsDir;
        }

        public static bool ValidateCustomMaps(object feat)
        {
            return false;
        }
    }
}
