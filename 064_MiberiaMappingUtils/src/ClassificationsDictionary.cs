namespace Miberia.Mapping.Utils {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Custom Dictionary to manage the classifications for VB6 in .NET
    /// </summary>
    public class ClassificationsDictionary : Dictionary<ElementIdentifier, MapDescription> {
        /// <summary>
        /// The class map missing
        /// </summary>
        private const string ClassificationNotFound = "<ClassMapMissing>";

        /// <summary>
        /// The mapping alias
        /// </summary>
        private MappingAlias mappingAlias;

        /// <summary>
        /// The mapping parent
        /// </summary>
        private MappingParent mappingParent;

        /// <summary>
        /// The separator
        /// </summary>
        private readonly string separator = ".";

        /// <summary>
        /// The tag special open
        /// </summary>
        private readonly string tagSpecialOpen = "<";

        /// <summary>
        /// The targets separator
        /// </summary>
        private readonly string targetsSeparator = " | ";

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassificationsDictionary" /> class by populating itself from the CSV file path
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="additionaParentFile">The additional parent file.</param>
        /// <param name="toLower">if set to <c>true</c> [automatic lower].</param>
        public ClassificationsDictionary(string filename = null, string additionaParentFile = null, bool toLower = false) {
            // The aliases and parents must exist before ReadFromFile runs and before any lookup.
            this.mappingAlias = new MappingAlias();
            if (string.IsNullOrEmpty(additionaParentFile)) {
                this.mappingParent = new MappingParent();
            }
            else {
                // The extra file is added on top of the built-in parent table, and its rows
                // override built-in entries with the same key.
                this.mappingParent = new MappingParent(additionaParentFile);
            }

            if (!string.IsNullOrEmpty(filename)) {
                // With no filename, the dictionary stays empty but still resolves through the
                // aliases and parents.
                this.ReadFromFile(filename, toLower);
            }
        }

        /// <summary>
        /// Defaults the instance.
        /// </summary>
        /// <returns>An empty classification dictionairy</returns>
        private static ClassificationsDictionary DefaultInstance() {
            return new ClassificationsDictionary();
        }

        /// <summary>
        /// Read From Filename
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="toLower">if set to <c>true</c> [automatic lower].</param>
        private void ReadFromFile(string filename, bool toLower = false) {
            /* CSV File
             * Ignore Header about Format 
             * << Source Element >>,<< Location >>,<< Count >>,<< Classification >>,<< Target(s) >>
             */
            var lines = Common.ReadLines(filename);
            // The first line is the header and is skipped. Index 0 is therefore the first data
            // row, so it is reported as row number 1.
            var selectedItems = lines.Skip(1).Select((item, index) => new { index, item });
            foreach (var it in selectedItems) {
                // This is a plain comma split with no quoting, so a comma inside any field changes
                // the column count and fails the check below.
                var data = it.item.Split(new char[] { ',' });
                if (data.Count() != 5) {
                    throw new Exception(string.Format("Column number not match in filename '{0}', row '{1}', row number {2}", filename, it.item, it.index + 1));
                }

                MapDescription mapDescription;
                // The element is keyed with an empty project and file name, and a location name
                // that is not recognised becomes LocationType.NotOk.
                ElementIdentifier ei = new ElementIdentifier(toLower ? data[0].ToLower() : data[0], LocationTypeExtension.GetFromName(LocationType.NotOk, data[1]), "", "");
                if (data[4].Contains("|")) {
                    // Both " | " and a bare "|" are accepted as target separators. Example: "A |
                    // B|C" gives [A, B, C].
                    var targets = new List<string>(data[4].Replace(" | ", "|").Split(new char[] { '|' }));
                    mapDescription = new MapDescription(ei, long.Parse(data[2]), MapClassificationUtils.NameToEnum(data[3]), targets);
                }
                else {
                    mapDescription = new MapDescription(ei, long.Parse(data[2]), MapClassificationUtils.NameToEnum(data[3]), data[4]);
                }

                // This calls the base Add, which throws on a duplicate key. It does not merge.
                this.Add(ei, mapDescription);
            }
        }

        /// <summary>
        /// Saves to file.
        /// </summary>
        /// <param name="outputFullFileField">The output full file field.</param>
        public void SaveToFile(string outputFullFileField) {
            string header = "Source Element,Location,Count,Classification,Target";
            // The existing file is deleted first, so an exception while writing leaves no file
            // behind.
            if (File.Exists(outputFullFileField)) {
                File.Delete(outputFullFileField);
            }

            using (StreamWriter sw = new StreamWriter(outputFullFileField)) {
                sw.WriteLine(header);
                this.ToCsvList().ForEach(sw.WriteLine);
                sw.Close();
            }
        }

        /// <summary>
        /// Adds the specified new description.
        /// </summary>
        /// <param name="newDescription">The new description.</param>
        public void Add(MapDescription newDescription) {
            MapDescription original;
            // A new source is inserted as given. An existing one is merged into the stored
            // instance, so that instance is changed in place.
            if (!this.TryGetValue(newDescription.Source, out original)) {
                this.Add(newDescription.Source, newDescription);
            }
            else {
                original.Merge(newDescription);
            }
        }

        /// <summary>
        /// Adds the specified new source element.
        /// </summary>
        /// <param name="newSourceElement">The new source element.</param>
        /// <param name="newTargetElement">The new target element.</param>
        public void Add(ElementIdentifier newSourceElement, string newTargetElement) {
            // The classification is taken from the target text, and the count starts at 0.
            this.Add(new MapDescription(newSourceElement, 0, MapClassificationUtils.GetClassificationFromTarget(newTargetElement), newTargetElement));
        }

        /// <summary>
        /// Is the type passed intrinsic?
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        /// <returns>A boolean with the result of the operation</returns>
        public static bool IsIntrinsicLibrary(string elementName) {
            var listCheck = new string[] { "vb", "vba", "vbrun", "asptypelibrary", "stdole" };
            // The trailing dot is needed for a match, so "vbx.Foo" and a bare "vb" do not match.
            // The comparison ignores case.
            return listCheck.Any(item => elementName.StartsWith(item + ".", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Gets the default map for member from mapped intrinsic class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Directly search for the member of a class should be probably mapped correctly</returns>
        private MapDescription GetDefaultMapForMemberFromMappedIntrinsicClass(ElementIdentifier key) {
            var stringValue = key.ElementName;

            var countPoint = stringValue.Count(x => x == '.');
            // At least two dots are needed, as in lib.Class.Member, so that stripping the member
            // still leaves a qualified class.
            if (countPoint >= 2 && IsIntrinsicLibrary(stringValue)) {
                var lastIndexOfPoint = stringValue.LastIndexOf('.');
                var newElement = new ElementIdentifier(stringValue.Substring(0, lastIndexOfPoint), key.Location, key.ProjectName, key.FileName);
                // The class is resolved through the whole chain, including aliases and parents.
                // Only a class that maps to Mapped passes its targets down to its members.
                var lookup = this.GetMapDescription(newElement, newElement);
                if (lookup.Classification == MapClassification.Mapped) {
                    var memberName = stringValue.Substring(lastIndexOfPoint + 1);
                    // Example: the class targets ["X.Y"] with member "Foo" become ["X.Y.Foo"].
                    var newTargets = lookup.Targets.Select(classTarget => classTarget + "." + memberName).ToList();
                    return new MapDescription(key, 0, MapClassification.Mapped, newTargets);
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the map description.
        /// </summary>
        /// <param name="originalKey">The key.</param>
        /// <param name="currentKey">The current key.</param>
        /// <returns>The map description</returns>
        private MapDescription GetMapDescription(ElementIdentifier originalKey, ElementIdentifier currentKey) {
            // A null ElementName means the alias or parent lookup found nothing, which ends that
            // branch of the recursion.
            if (currentKey == null || currentKey.ElementName == null) {
                return null;
            }

            MapDescription description = null;
            if (this.TryGetValue(currentKey, out description)) {
                // The result is copied under originalKey so that the caller's element is the
                // source. The Targets list is shared with the stored entry.
                description = new MapDescription(originalKey, 0, description.Classification, description.Targets);
            }

            if (description == null) {
                // The aliased name is followed recursively. Alias or parent entries that form a
                // cycle would recurse with no end.
                description = this.GetMapDescription(originalKey, new ElementIdentifier(this.mappingAlias[currentKey.ElementName], currentKey.Location, currentKey.ProjectName, currentKey.FileName));
            }

            if (description == null) {
                // The parent is tried only after the alias fails, so aliases take priority.
                description = this.GetMapDescription(originalKey, new ElementIdentifier(this.mappingParent[currentKey.ElementName], currentKey.Location, currentKey.ProjectName, currentKey.FileName));
            }

            if (description == null) {
                // The intrinsic-member fallback always uses originalKey, so it can run once at
                // every level of recursion.
                description = this.GetDefaultMapForMemberFromMappedIntrinsicClass(originalKey);
            }

            if (description == null && object.ReferenceEquals(originalKey, currentKey)) {
                // The outermost call never returns null for a non-null key. Unresolved elements become
                // NotIncluded with no targets; nested calls return null so the next fallback is tried.
                description = new MapDescription(originalKey, 0, MapClassification.NotIncluded, new List<string>());
            }

            return description;
        }

        /// <summary>
        /// Get Map
        /// </summary>
        /// <param name="originalKey">Original element</param>
        /// <param name="count">Map Counter</param>
        /// <returns>MapDescription</returns>
        public MapDescription GetMapDescription(ElementIdentifier originalKey, long count) {
            var found = this.GetMapDescription(originalKey, originalKey);

            // The count is set on the copy that is returned, so the stored entry keeps its own
            // count.
            found.Count = count;
            return found;
        }

        /// <summary>
        /// To the CSV list.
        /// </summary>
        /// <returns>The CSV List</returns>
        public List<string> ToCsvList() {
            // Sorting relies on ElementIdentifier being comparable, and it gives a stable file
            // order.
            return this
                .OrderBy(item => item.Key)
                .Select(item => string.Format("{0},{1},{2},{3},{4}",
                    item.Key.ElementName,
                    LocationTypeExtension.GetName(item.Value.Source.Location),
                    item.Value.Count,
                    MapClassificationUtils.EnumToName(item.Value.Classification),
                    string.Join(this.targetsSeparator, item.Value.Targets.ToArray())))
                .ToList();
        }

        /// <summary>
        /// Gets the class map or default.
        /// Get the class map size of the original element if exists; otherwise NOT_FOUND
        /// </summary>
        /// <param name="originalElement">The original element.</param>
        /// <returns>The class or default element</returns>
        private MapDescription GetClassMapOrDefault(ElementIdentifier originalElement) {
            MapDescription classMapping = null;

            // Everything before the last dot is the class. Example: "prog.class1.Test1" gives
            // "prog.class1".
            var classMethodSeparatorPriorTo = originalElement.ElementName.LastIndexOf(this.separator);
            if (classMethodSeparatorPriorTo != -1) {
                var classElement = new ElementIdentifier(originalElement.ElementName.Substring(0, classMethodSeparatorPriorTo), originalElement.Location, originalElement.ProjectName, originalElement.FileName);
                // This is a direct lookup only, with no alias or parent resolution.
                this.TryGetValue(classElement, out classMapping);
            }

            if (classMapping == null) {
                // Without a class entry, the single target is the "<ClassMapMissing>" marker,
                // which the qualification below prefixes to bare targets.
                classMapping = new MapDescription(new ElementIdentifier(originalElement.ElementName, originalElement.Location, originalElement.ProjectName, originalElement.FileName), MapClassification.Unknown, ClassificationsDictionary.ClassificationNotFound);
            }

            return classMapping;
        }

        /// <summary>
        /// Get the Method Classification adding the qualification to all the targers.
        ///
        /// Adding the final qualification to the target...
        /// SOURCE | TARGET (NULL)  |  TARGET CLASS  | FINAL TARGET
        /// prog.class1.Test1 | Test1 NOT NULL SPECIAL  | any class         | Conserve TargetElement
        /// prog.class1.Test1 | Test1 NOT NULL Mapped   | DeterminedClass | Conserve TargetElement
        /// prog.class1.Test1 | Test1 NOT NULL Mapped   | Default         | FinalTarget = DeterminedClass + "." + TargetElement
        /// prog.class1.Test1 | NULL                    |                 | FinalTarget = DeterminedClass + "." + "Method"
        /// </summary>
        public void AddQualifications() {
            foreach (var item in this) {
                List<string> newTargets = new List<string>();
                var finalClassMap = this.GetClassMapOrDefault(item.Key);

                // Each class target combines with each member target, so a class with two targets
                // can double the member's targets.
                foreach (var targetClass in finalClassMap.Targets) {
                    foreach (var currentTarget in item.Value.Targets) {
                        var finalTarget = currentTarget;
                        // Only bare Mapped names are qualified. Targets that already contain a
                        // dot, special targets and targets starting with "<" are kept as they are.
                        if (MapClassificationUtils.GetClassificationFromTarget(currentTarget) == MapClassification.Mapped && !MapClassificationUtils.IsSpecialTarget(currentTarget) && !currentTarget.Contains(this.separator) && !currentTarget.StartsWith(this.tagSpecialOpen)) {
                            // Example: the class "NS.Cls" and the target "Run" give "NS.Cls.Run".
                            // Trimming removes stray dots when the class target is empty.
                            finalTarget = string.Join(this.separator, new string[] { targetClass, currentTarget }).Trim(this.separator.ToCharArray());
                        }

                        // Duplicates are dropped without regard to case, and the first spelling is
                        // kept.
                        if (!newTargets.Contains(finalTarget, StringComparer.InvariantCultureIgnoreCase)) {
                            newTargets.Add(finalTarget);
                        }
                    }
                }

                // Only the Targets property of each value is assigned, not the dictionary entry,
                // so changing it while iterating the dictionary is allowed.
                item.Value.Targets = newTargets;
            }
        }
    }
}
