using System;

namespace Miberia.Mapping.Utils
{
    /// <summary>
    /// LocationType enum is used to classify the rules.
    /// </summary>
    [Flags]
    public enum LocationType
    {
        /// <summary>
        /// Not classified
        /// </summary>
        NotOk = 0x00,

        /// <summary>
        /// Logical 
        /// </summary>
        Logical = 0x01,

        /// <summary>
        /// Design
        /// </summary>
        Design = 0x02,

        /// <summary>
        /// Both logical and designed.
        /// </summary>
        General = Logical | Design
    }

    /// <summary>
    /// The numeric values index classificationNames in MapClassificationUtils; reordering or
    /// inserting members changes the names returned.
    /// </summary>
    public enum MapClassification
    {
        /// <summary>
        /// Nothing
        /// </summary>
        NotIncluded,

        /// <summary>
        /// Elements mapped
        /// </summary>
        Mapped,

        /// <summary>
        /// Elements partially mapped
        /// </summary>
        PartialMapped,

        /// <summary>
        /// The target element is unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// The target element does not exist
        /// </summary>
        NotMapped
    }
}
