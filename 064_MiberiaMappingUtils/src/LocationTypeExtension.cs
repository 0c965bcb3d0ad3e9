using System;
using System.Collections.Generic;
using System.Linq;
namespace Miberia.Mapping.Utils
{
    /// <summary>
    /// extend the location type using extension method
    /// </summary>
    public static class LocationTypeExtension
    {
        /// <summary>
        /// Each LocationType value appears once here, so lookups by value and by name are
        /// one-to-one.
        /// </summary>
        private static readonly KeyValuePair<string, LocationType>[] locationTypeConversions =
        {
            new KeyValuePair<string, LocationType>("Logic", LocationType.Logical),
            new KeyValuePair<string, LocationType>("Design", LocationType.Design),
            new KeyValuePair<string, LocationType>("General", LocationType.General)
        };

        /// <summary>
        /// Get the name based on the location type using extension method
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static string GetName(this LocationType instance)
        {
            // Compares the whole value, so a combined flag value not listed here is not split into
            // its parts.
            var locationText = locationTypeConversions.Where(ru => ru.Value.Equals(instance)).Select(ru => ru.Key);
            if (locationText.Any())
                return locationText.First();

            // Unlisted values map to the General name; this recursion ends because General is in
            // the table.
            return LocationType.General.GetName();
        }

        /// <summary>
        /// Get the location type using extension method
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="locationText"></param>
        /// <returns></returns>
        public static LocationType GetFromName(this LocationType instance, string locationText)
        {
            // The instance is ignored; only the text decides the result, compared ignoring case.
            var conversion = locationTypeConversions.Where(c => c.Key.Equals(locationText, StringComparison.InvariantCultureIgnoreCase)).Select(c => c.Value);
            if (conversion.Any())
                return conversion.First();

            // Unknown, null or empty text defaults to General.
            return LocationType.General;
        }
    }
}
