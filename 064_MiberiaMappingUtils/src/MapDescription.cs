namespace Miberia.Mapping.Utils {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Map Description with the classification, Source and Target
    /// </summary>
    public class MapDescription {
        /// <summary>
        /// Gets or sets the classification.
        /// </summary>
        /// <value>
        /// The classification.
        /// </value>
        public MapClassification Classification { get; set; }

        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        /// <value>
        /// The source.
        /// </value>
        public ElementIdentifier Source { get; set; }

        /// <summary>
        /// Gets or sets the targets.
        /// </summary>
        /// <value>
        /// The targets.
        /// </value>
        public List<string> Targets { get; set; }

        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public long Count { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapDescription" /> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="count">The count.</param>
        /// <param name="classification">The classification.</param>
        /// <param name="targets">The targets.</param>
        public MapDescription(ElementIdentifier source, long count, MapClassification classification, List<string> targets) {
            this.Classification = classification;
            this.Source = source;
            this.Targets = targets;
            this.Count = count;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapDescription" /> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="count">The count.</param>
        /// <param name="classification">The classification.</param>
        /// <param name="firstTarget">The first target.</param>
        public MapDescription(ElementIdentifier source, long count, MapClassification classification, string firstTarget) : this(source, count, classification, new List<string>() { firstTarget }) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapDescription" /> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="classification">The classification.</param>
        /// <param name="firstTarget">The first target.</param>
        public MapDescription(ElementIdentifier source, MapClassification classification, string firstTarget) : this(source, 0, classification, firstTarget) {
        }

        /// <summary>
        /// Merges the specified new description.
        /// </summary>
        /// <param name="newDescription">The new description.</param>
        public void Merge(MapDescription newDescription) {
            var oldClassification = this.Classification;
            // This keeps the lower enum value of the two, so the enum order decides which
            // classification wins.
            this.Classification = oldClassification < newDescription.Classification ? oldClassification : newDescription.Classification;

            // Two different classifications that settle on Mapped are recorded as PartialMapped.
            if (this.Classification == MapClassification.Mapped && oldClassification != newDescription.Classification) {
                this.Classification = MapClassification.PartialMapped;
            }

            foreach (var newTarget in newDescription.Targets) {
                // Targets are added in place without regard to case, so a list shared with other
                // descriptions changes as well.
                if (!this.Targets.Contains(newTarget, StringComparer.InvariantCultureIgnoreCase)) {
                    this.Targets.Add(newTarget);
                }
            }

            // Counts add up and are not replaced. Example: 3 merged with 4 gives 7.
            this.Count = this.Count + newDescription.Count;
        }
    }
}
