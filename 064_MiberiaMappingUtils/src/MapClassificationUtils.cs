/*
 * Converts between MapClassification values, their display names and special target strings. The
 * name table is indexed by the enum's integer value, so its order must follow the enum's
 * declaration order. Target strings are matched without regard to case, and any target that is not
 * a marker counts as Mapped.
 */
using System;
using System.Linq;

namespace Miberia.Mapping.Utils
{
    public static class MapClassificationUtils
    {
        /// <summary>
        /// Position equals the enum value: NotIncluded is 0 and NotMapped is 4, so "Partial Mapped"
        /// sits at index 2 for PartialMapped.
        /// </summary>
        private static readonly string[] classificationNames =
        {
            "Not Included",
            "Mapped",
            "Partial Mapped",
            "Unknown",
            "Not Mapped"
        };

        private static readonly Tuple<string, MapClassification>[] classificationConversions =
        {
            new Tuple<string, MapClassification>("NoMap", MapClassification.NotMapped),
            new Tuple<string, MapClassification>("<NotMap>", MapClassification.NotMapped),
            new Tuple<string, MapClassification>("<Unknown>", MapClassification.Unknown),
            new Tuple<string, MapClassification>("mapped", MapClassification.Mapped)
        };

        public static bool IsSpecialTarget(string target)
        {
            return classificationConversions.Where(x => x.Item1.Equals(target, StringComparison.InvariantCultureIgnoreCase)).Any();
        }

        public static string EnumToName(MapClassification cls)
        {
            // A value outside 0 to 4 indexes past the array and throws IndexOutOfRangeException.
            return classificationNames[(int)cls];
        }

        public static MapClassification NameToEnum(string classificationDescription)
        {
            // Case is ignored, so "partial mapped" gives PartialMapped; any text that matches no
            // name falls through to NotIncluded.
            for (int i = 0; i < classificationNames.Length; i++)
                if (classificationNames[i].Equals(classificationDescription, StringComparison.InvariantCultureIgnoreCase))
                    return (MapClassification)i;

            return MapClassification.NotIncluded;
        }

        public static MapClassification GetClassificationFromTarget(string targetElement)
        {
            // For example, "<notmap>" gives NotMapped. A null or unlisted target matches no key
            // and falls back to Mapped, the same result the "mapped" entry yields.
            var conversion = classificationConversions.Where(c => c.Item1.Equals(targetElement, StringComparison.InvariantCultureIgnoreCase)).Select(c => c.Item2);
            if (conversion.Any())
                return conversion.First();

            return MapClassification.Mapped;
        }
    }
}
