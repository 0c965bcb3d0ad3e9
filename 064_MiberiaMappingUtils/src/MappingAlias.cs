namespace Miberia.Mapping.Utils {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Xml;

    /// <summary>
    /// Mapping Alias detail
    /// </summary>
    public class MappingAlias : Dictionary<string, string> {
        /// <summary>
        /// Element Separator
        /// We don't use Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar because it is platform specific
        /// </summary>
        private const string ElementSeparator = @".";

        /// <summary>
        /// Xml Resource name
        /// </summary>
        private const string XmlResourceName = "LibraryElementsAlias";

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingAlias" /> class.
        /// </summary>
        public MappingAlias() : base(StringComparer.InvariantCultureIgnoreCase) {
            // The aliases are loaded in the constructor, so every instance starts with the
            // embedded aliases before any caller adds its own.
            this.LoadFromResource();
        }

        /// <summary>
        /// Gets or sets the <see cref="System.String" /> with the specified key.
        /// </summary>
        /// <value>
        /// The <see cref="System.String" />.
        /// </value>
        /// <param name="key">The key.</param>
        /// <returns>The map alias.</returns>
        public new string this[string key] {
            /// <summary>
            /// Get the alias name
            /// </summary>
            /// <param name="key">Element Name</param>
            /// <returns><value>null</value> if no mapping alias doesn't exist otherwise the mapping alias</returns>
            get {
                // The indexer does not do a plain lookup: it resolves the longest aliased prefix,
                // and it returns null instead of throwing when nothing matches.
                return this.GetMapAlias(key);
            }

            /// <summary>
            /// Set a new alias for an element
            /// </summary>
            /// <param name="key">Element</param>
            /// <param name="value">Target Element</param>
            set {
                // Setting a value goes straight to the base dictionary, so the key is stored
                // exactly as given, with a case-insensitive comparer.
                base[key] = value;
            }
        }

        /// <summary>
        /// Gets the alias simple.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The mapping alias</returns>
        private string GetAliasSimple(string key) {
            string aliasTarget;
            if (this.TryGetValue(key, out aliasTarget)) {
                return aliasTarget;
            }

            return null;
        }

        /// <summary>
        /// Get the map alias
        /// </summary>
        /// <param name="mapLibraryElement">Map library element</param>
        /// <returns>The map alias element</returns>
        public string GetMapAlias(string mapLibraryElement) {
            var length = mapLibraryElement.Length;

            string aliasTarget = null;

            // The stack pops the full length first and then the dot positions from right to left,
            // so the longest prefix is tried first.
            var analyzeElements = this.GetIndexStack(mapLibraryElement);
            foreach (var itemIndex in analyzeElements) {
                // The first pass uses the whole name. Later passes use each prefix that ends just
                // before a dot.
                var subElement = mapLibraryElement.Substring(0, itemIndex);
                var newAliasTarget = this.GetAliasSimple(subElement);
                if (newAliasTarget != null) {
                    // The remainder keeps its leading dot. Example: with "A.B" aliased to "X",
                    // "A.B.C" splits at index 3 into "A.B" and ".C", giving "X.C".
                    var subClassMethod = mapLibraryElement.Substring(itemIndex, length - itemIndex);
                    aliasTarget = string.Format("{0}{1}", newAliasTarget, subClassMethod);
                    break;
                }
            }

            // This stays null when no prefix has an alias. A null argument throws on the Length
            // read before the lookup.
            return aliasTarget;
        }

        /// <summary>
        /// Get a Stack with all the index where there is a separator
        /// </summary>
        /// <param name="mapLibraryElement">The map library element.</param>
        /// <returns>The index stack where there is a separator are also the end of the string</returns>
        private Stack<int> GetIndexStack(string mapLibraryElement) {
            Stack<int> indexStack = new Stack<int>();
            // The separator is escaped because a bare "." in a regex matches any character. The
            // IgnoreCase option has no effect on a dot.
            var matches = Regex.Matches(mapLibraryElement, Regex.Escape(ElementSeparator), RegexOptions.IgnoreCase);
            foreach (Match match in matches) {
                indexStack.Push(match.Index);
            }

            // The end of the string is pushed last so that it pops first and the whole name is
            // tried before any prefix.
            indexStack.Push(mapLibraryElement.Length);

            return indexStack;
        }

        /// <summary>
        /// Get a tuple with the list of attached strings based on a specific index
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="separator">The separator.</param>
        /// <param name="indexStack">The index stack.</param>
        /// <returns>The tuple list</returns>
        private List<Tuple<string, string>> GetStringParts(string input, string separator, Stack<int> indexStack) {
            // The added trailing separator keeps Substring(key + 1) in range when key is the
            // original length.
            input += separator;
            var length = input.Length;
            var parts = new List<Tuple<string, string>>();
            foreach (var key in indexStack) {
                var filled = input.Substring(0, key);
                // Example: for "a.b" with key 1, filled is "a" and empty is "b".
                var empty = input.Substring(key + 1, length - key - 1).Trim(separator.ToCharArray());
                parts.Add(new Tuple<string, string>(filled, empty));
            }

            return parts;
        }

        /// <summary>
        /// Load the Xml File from resources
        /// </summary>
        private void LoadFromResource() {
            var assy = Assembly.GetExecutingAssembly();
            // The first resource whose name contains the fragment is used. When there is no such
            // resource, the dictionary stays empty and no error is raised.
            var selectedResource = assy.GetManifestResourceNames().Where(rname => rname.Contains(XmlResourceName)).FirstOrDefault();
            if (!string.IsNullOrEmpty(selectedResource)) {
                using (var stream = assy.GetManifestResourceStream(selectedResource)) {
                    var xmlAlias = new XmlDocument();
                    xmlAlias.Load(stream);
                    this.LoadFromXml(xmlAlias);
                }
            }
        }

        /// <summary>
        /// Load Eleents from the Xml
        /// </summary>
        /// <param name="xmlAlias">Xml to load</param>
        /// <exception cref="System.Exception">Error Loading the Alias XML</exception>
        private void LoadFromXml(XmlDocument xmlAlias) {
            try {
                // Each Element node must have both a Name and an AliasName attribute. A missing
                // one throws a NullReferenceException, which is wrapped below.
                foreach (XmlNode myChild in xmlAlias.DocumentElement.SelectNodes("Element")) {
                    var item1 = myChild.Attributes["Name"].Value;
                    var item2 = myChild.Attributes["AliasName"].Value;
                    // This goes through the indexer, so a duplicate Name overwrites the earlier
                    // value and does not throw.
                    this[item1] = item2;
                }
            }
            catch (Exception ex) {
                // The original exception is kept as InnerException so the cause survives the
                // wrapping.
                throw new Exception("Error Loading the Alias XML: " + ex.Message, ex);
            }
        }
    }
}
