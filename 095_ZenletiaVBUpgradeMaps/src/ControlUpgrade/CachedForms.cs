/*
 * Holds the shared s-expression values for the upgrade maps as public static fields of one class.
 * First comes a long run of Compound slots that start as null. Next come string, integer and
 * character atoms built from fixed text. Mixed in near the end are fields that point at atoms
 * already held by UpgradeMappings or GridMappingTable. All values are set when the class's static
 * initializer runs, no later than the first access to one of its static fields, and every reader
 * gets the same objects. No initializer reads another field of this class, so the order of the
 * declarations does not change any value.
 */
namespace Zenletia.VBUpgrade.Maps.ControlUpgrade {
    /// <summary>
    /// The Serializable attribute lets instances pass through the runtime's formatter-based
    /// serializers. Those serializers write instance fields only, and this class declares none. A
    /// serialized instance therefore carries no data, and none of the static values below is saved
    /// or restored by it.
    /// </summary>
    [System.Serializable]
    public class CachedForms {
        /// <summary>
        /// The constructor sets no state. Every member is static, so all instances, and code that
        /// never creates one, read exactly the same fields.
        /// </summary>
        public CachedForms() {
        }
        /// <summary>
        /// The Compound slots begin as null. Reading one before an assignment gives null, and
        /// calling a member on that null throws NullReferenceException, so a slot must be filled
        /// before use. The fields are public and not readonly, so one assignment replaces the value
        /// that every later reader sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4736 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4735 = null;
        /// <summary>
        /// Each slot spells out the full namespace path of Compound. No using directive is in scope
        /// for this namespace block, so a shorter type name would need one added above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4733 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4661 = null;
        /// <summary>
        /// The explicit null initializer matches the default for a reference-type static field.
        /// Deleting it would leave the starting value unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4659 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4657 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4649 = null;
        /// <summary>
        /// Expression4638 and the m4638 slot near the end are two separate fields whose digits
        /// match, as are Expression4182 with m4182, Expression4184 with m4184, and Expression4186
        /// with m4186. Each starts as null, and storing a form in one leaves its partner null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4638 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4637 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4635 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4632 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4629 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4516 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4486 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4424 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4339 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4182 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4096 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4091 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4071 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4066 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4056 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4051 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4041 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4021 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression4015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3988 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3936 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3881 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3840 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3829 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3818 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3786 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3785 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3770 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3765 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3760 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3756 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3751 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3745 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3741 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3736 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3731 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3724 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3720 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3681 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3632 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3631 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3610 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3592 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3568 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3567 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3565 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3527 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3486 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3485 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3451 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3433 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3408 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3407 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3405 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3366 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3362 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3358 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3354 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3350 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3345 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3343 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3341 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3302 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3301 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3298 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3297 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3196 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3128 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3095 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3075 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3054 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3013 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression3004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2948 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2942 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2906 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2905 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2904 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2903 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2837 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2804 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2797 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2767 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2679 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2577 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2561 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2558 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2524 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2485 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2482 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2448 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2384 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2312 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2030 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression2009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1972 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1971 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1933 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1931 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1929 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1893 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1891 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1837 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1835 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1794 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1789 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1784 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1779 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1774 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1768 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1766 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1764 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1725 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1720 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1714 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1712 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1710 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1671 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1666 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1660 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1658 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1656 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1617 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1610 = null;
        /// <summary>
        /// The numeric suffixes only tell the slots apart. Nothing in this class indexes, sorts or
        /// loops over them by that number. The listing order, from 4736 down to 43, has no effect
        /// at run time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1606 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1602 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1597 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1595 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1593 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1555 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1550 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1545 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1537 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1535 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1496 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1492 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1483 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1478 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1473 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1467 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1466 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1464 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1462 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1458 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1410 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1402 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1397 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1393 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1389 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1383 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1361 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1355 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1351 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1337 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1336 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1335 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1324 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1322 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1313 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1299 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1294 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1290 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1286 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1277 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1273 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1264 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1262 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1058 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1038 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1029 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1019 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1014 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression1009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression989 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression978 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression976 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression944 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression921 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression912 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression881 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression871 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression868 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression857 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression847 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression843 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression839 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression836 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression822 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression811 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression808 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression797 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression783 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression778 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression767 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression755 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression750 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression745 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression740 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression735 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression730 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression725 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression720 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression715 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression710 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression695 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression667 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression657 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression655 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression644 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression637 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression628 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression618 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression614 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression592 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression588 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression583 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression578 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression564 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression522 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression472 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression452 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression442 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression437 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression430 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression426 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression425 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression423 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression421 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression418 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression392 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression390 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression388 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression346 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression341 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression336 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression329 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression327 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression286 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression275 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression263 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression260 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression201 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression199 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression61 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression47 = null;
        /// <summary>
        /// Expression43 ends the 317 null slots, counted from Expression4736 on. From the next
        /// field on, each initializer allocates an atom during type initialization, so those texts
        /// exist before any code can read them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Expression43 = null;
        /// <summary>
        /// Appearances, with a final s, is a different text from the Appearance held by
        /// AppearanceText further down. An equality test by text tells the two apart, but a test
        /// for text starting with Appearance accepts both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearancesText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearances");
        /// <summary>
        /// Strikeout, Italic and Underline here are the bare names. The fully qualified FontStyle
        /// member paths for the same three styles are separate atoms a few fields below, so the
        /// bare and qualified forms never hold equal text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrikeoutText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Strikeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItalicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Italic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlineText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Underline");
        /// <summary>
        /// SizeInPoints is stored as one unbroken word with no dot or space. A match on a dotted
        /// form such as Size.InPoints would not equal it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeInPointsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeInPoints");
        /// <summary>
        /// These three texts name members of System.Drawing.FontStyle with their full namespace, in
        /// the form of member-access paths. Splitting System.Drawing.FontStyle.Italic at its last
        /// dot gives the type System.Drawing.FontStyle and the member Italic.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleStrikeoutText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Strikeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleItalicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Italic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleUnderlineText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Underline");
        /// <summary>
        /// FontData is the bare member name. LayoutFontDataText and HeaderFontDataText hold dotted
        /// paths that end in .FontData, and HasFontDataText holds it after Has. A contains test on
        /// FontData matches all four atoms, while an equality test matches only this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontDataText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontData");
        /// <summary>
        /// ImageWithSpaceText holds Image followed by one space, six characters in all. ImageText
        /// on the next field holds the five letters alone. They compare unequal by text, and Image
        /// is a prefix of the spaced form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageWithSpaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
        /// <summary>
        /// Picture is a prefix of PictureRight, PictureLeft and PictureBottom further down, so a
        /// starts-with test on Picture accepts all four texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
        /// <summary>
        /// HasFont, on the next field, is a prefix of HasFontData. The longer atom is declared
        /// first, which has no effect because neither initializer reads the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasFontDataText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasFontData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasFontText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasFont");
        /// <summary>
        /// Its leading underscore means _Appearance neither equals nor starts with Appearance,
        /// although it ends with it. The underscore is part of the stored text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceInterfaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Appearance");
        /// <summary>
        /// StyleSets is plural. HeadStyleSetText further down holds the singular StyleSet after
        /// Head. Neither text equals the other, and Style, held alone by StyleText, is a prefix of
        /// StyleSets only.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleSetsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StyleSets");
        /// <summary>
        /// ColOffset uses the short Col rather than Column, so Column is not a prefix of it. A
        /// starts-with test on ColumnText's value passes ColOffset by.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColOffsetText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColOffset");
        /// <summary>
        /// Right, Left and Bottom each appear in four families of three texts: Text, Picture,
        /// ButtonToCol and Button. Those three directions are the only ones declared for any family
        /// in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextRightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextLeftText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBottomText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureRightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureLeftText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBottomText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MnemonicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mnemonic");
        /// <summary>
        /// Column is a prefix of Columns, ColumnsCount, Columns.Count and Columns( below. It is not
        /// a prefix of the qualified ColumnStyle or UltraGridColumn paths, which carry the word in
        /// the middle.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
        /// <summary>
        /// ButtonRight is not a prefix of ButtonToColRight because ToCol comes between. Both start
        /// with Button, and a starts-with test on Button accepts these six texts plus
        /// ButtonBitmapID, Buttons and ButtonDisplayStyle.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonToColRightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonToColRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonToColLeftText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonToColLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonToColBottomText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonToColBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonRightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonLeftText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonBottomText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonBottom");
        /// <summary>
        /// ButtonBitmapID ends in a capital ID, while the field name writes Id. The atom text, not
        /// the field name, is what a comparison by text sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonBitmapIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonBitmapID");
        /// <summary>
        /// CheckStateCheckedText holds the qualified path System.Windows.Forms.CheckState.Checked.
        /// CheckStateText on the next field is the bare property name. The bare name is contained
        /// in the path, but the two never compare equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateCheckedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Checked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
        /// <summary>
        /// The field name adds Text to the atom's own text, DisplayText, as many atom fields here
        /// do. That is why the name reads DisplayTextText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayTextText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataValue");
        /// <summary>
        /// Buttons is a prefix of nothing else here, but NumberOfButtons on the next field ends
        /// with it. An ends-with test on Buttons accepts both, while equality keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Buttons");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfButtonsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberOfButtons");
        /// <summary>
        /// Add, held by AddText further down, is a prefix of AddRange, AddItem and AddNew. Each of
        /// the four is its own atom with its own text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddRangeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
        /// <summary>
        /// The qualified type text contains ValueListItem with a capital V. The variable-style text
        /// on the next field is _valueListItem, with a leading underscore and a lower-case v. An
        /// ordinal comparison of ValueListItem against valueListItem fails on the first letter,
        /// even after the underscore is removed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListItemTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ValueListItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListItemVariableText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_valueListItem");
        /// <summary>
        /// Items is the plural of ItemText's Item further down. Item is a prefix of Items, so only
        /// an equality test separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckedIndex");
        /// <summary>
        /// TabIndex and CheckedIndex both end in Index, held alone two fields down. An ends-with
        /// test on Index accepts both and also ActiveRow.Index.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        /// <summary>
        /// _ExtentY, _ExtentX and _Version carry a leading underscore, as _StockProps does further
        /// down. The underscore is part of each text, so ExtentX without it does not equal
        /// _ExtentX.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentYText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentXText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Version");
        /// <summary>
        /// The UltraOptionSet path is qualified through the UltraWinEditors namespace segment. It
        /// shares no namespace segment past Win with the UltraWinGrid paths, so a prefix test on
        /// the grid namespace does not accept it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraOptionSetTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinEditors.UltraOptionSet");
        /// <summary>
        /// mapped is lower case, unlike the capitalised property names around it, so an ordinal
        /// comparison against Mapped fails. It is also not contained in nomap, which ends in map
        /// without the ed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        /// <summary>
        /// Index is a prefix of the IndexOffset and IndexSeparator texts further down. It is also
        /// contained in CheckedIndex, TabIndex and ActiveRow.Index. A contains test on it therefore
        /// matches six texts, while equality matches one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        /// <summary>
        /// nomap is lower case and one word, with no space or capital M. Its only shared letters
        /// with mapped are the final map.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
        /// <summary>
        /// This is the bare ColumnStyle type path. Each of the five member texts further down
        /// extends it by a dot and a member name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListItemsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueListItems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
        /// <summary>
        /// A tilde separates VB from the name in VB~TwipsToPixelsX. The tilde is part of the text,
        /// so the atom neither equals nor starts with TwipsToPixelsX.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        /// <summary>
        /// Width is contained in DropDownWidth near the end, but the two are separate atoms and
        /// compare unequal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        /// <summary>
        /// Button, DropDown, CheckBox, EditButton and Edit are the five ColumnStyle members held
        /// here. The ColumnStyle.Edit path is a prefix of the ColumnStyle.EditButton path, so a
        /// starts-with test on Edit accepts both. Only an equality test separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleButtonText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Button");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleDropDownText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleCheckBoxText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleEditButtonText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleEditText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Edit");
        /// <summary>
        /// Style is a prefix of StyleSets above and of StyleSets alone among the texts here.
        /// HeadStyleSet only contains it, after Head.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownHwnText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownHwn");
        /// <summary>
        /// DisplayLayout.Appearances is a two-part dotted path. Its first part equals
        /// DisplayLayoutText and its second equals AppearancesText, and both parts are also held as
        /// separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearancesText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearances");
        /// <summary>
        /// Two ButtonDisplayStyle member paths are held here, OnCellActivate and Always. The bare
        /// ButtonDisplayStyle name follows them, but no qualified text for the type alone is
        /// declared.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleOnCellActivateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleAlwaysText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonDisplayStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellValue");
        /// <summary>
        /// Text is a prefix of TextRight, TextLeft, TextBottom and TextHAlign, and is contained in
        /// DisplayText. A prefix test on Text accepts the four Text family members but not
        /// DisplayText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiddenText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hidden");
        /// <summary>
        /// IncludeBoth is reached through the MaskMode type under the UltraWinMaskedEdit namespace.
        /// MaskDisplayMode and MaskInput on the next two fields are bare property names, and
        /// MaskText further down is a prefix of both but not of this path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskModeIncludeBothText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskDisplayModeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskDisplayMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskInputText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskInput");
        /// <summary>
        /// typeof is all lower case, while GetType on the next field is Pascal case. An ordinal
        /// comparison of typeof against TypeOf fails on the capital O.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeOfText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        /// <summary>
        /// _UltraDataColumn uses the same leading-underscore form as _UltraGridColumn and
        /// _UltraGridBand further down. The underscore keeps each one unequal to the plain type
        /// name it contains.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDataColumnVariableText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraDataColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
        /// <summary>
        /// VertScrollBar has a capital B in ScrollBar, while every Scrollbars text below writes a
        /// lower-case b. An ordinal search for ScrollBar finds only this atom, and a search for
        /// Scrollbar misses this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VertScrollBarText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VertScrollBar");
        /// <summary>
        /// ActivateOnly, NoEdit and AllowEdit are three Activation member paths. CellActivation on
        /// the field after them is the bare property name, and it is not contained in any of the
        /// three paths.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationActivateOnlyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.ActivateOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationNoEditText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.NoEdit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivationAllowEditText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.AllowEdit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellActivationText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellActivation");
        /// <summary>
        /// Locked is a plain property name. Nothing else in this class contains it, so any text
        /// test on Locked matches this atom alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
        /// <summary>
        /// Lower, Upper and Normal are members of CharacterCasing, written with the full
        /// System.Windows.Forms namespace. CharacterCasingText after them is the bare name, and it
        /// appears inside each path right after System.Windows.Forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingLowerText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Lower");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingUpperText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Upper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingNormalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Normal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharacterCasing");
        /// <summary>
        /// Case is a different text from CharacterCasing. It is not contained in it either, since
        /// Casing there is followed by ing rather than ending at Case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Case");
        /// <summary>
        /// MaxLength and FieldLen on the next field are unrelated texts. Len is not a prefix of
        /// Length in a case-sensitive sense here only because the full words differ after Len.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxLengthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldLenText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldLen");
        /// <summary>
        /// Caption is a prefix of CaptionAlignment further down. A starts-with test on Caption
        /// accepts both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        /// <summary>
        /// HeadForeColor ends in ForeColor and HeadBackColor ends in BackColor. An ends-with test
        /// on ForeColor accepts HeadForeColor, the three dotted ForeColor paths and ForeColorText
        /// itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadForeColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadBackColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadBackColor");
        /// <summary>
        /// Header.Appearance.TextHAlign is a dotted path. Each of its three parts equals an atom
        /// held alone: HeaderText, AppearanceText and TextHAlignText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderTextHAlignText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Header.Appearance.TextHAlign");
        /// <summary>
        /// HAlign.Default is a fourth HAlign member path, declared apart from Right, Left and
        /// Center, which sit further down next to the bare HAlign type text. Cutting any of the
        /// four at the last dot leaves the HAlignTypeText value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignDefaultText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Default");
        /// <summary>
        /// Header is a prefix of Header.Appearance.TextHAlign. It is not a prefix of HeadForeColor
        /// or HeadBackColor, which share only Head.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Header");
        /// <summary>
        /// CaptionAlignment ends in Alignment, held alone three fields down. CellAppearance,
        /// between them, ends in Appearance, so two pairs of ends-with matches run through this
        /// short group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextHAlignText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextHAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellAppearanceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellAppearance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        /// <summary>
        /// _UltraGridColumn is the underscore form. The qualified type path two fields down ends
        /// with UltraGridColumn but never equals the underscore text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridColumnVariableText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridColumnTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridColumn");
        /// <summary>
        /// These five texts start at UltraWinGrid.Scrollbars, without the leading namespace carried
        /// by the Scrollbars member texts further down. Each long text ends with its short partner.
        /// For example, the long None path ends with UltraWinGrid.Scrollbars.None, so an ends-with
        /// test links them while equality does not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsAutomaticText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Automatic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsBothText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Both");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsVerticalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Vertical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsHorizontalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Horizontal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortScrollbarsNoneText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.None");
        /// <summary>
        /// Adding a dot and a member name to this type text gives each long Scrollbars member text.
        /// For example, appending .None gives the ScrollbarsNoneText value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars");
        /// <summary>
        /// Solid and None are the two UIElementBorderStyle members held here. BorderStyleTypeText
        /// follows them and is a prefix of both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleSolidText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle");
        /// <summary>
        /// NextControl and NextCell are the two TabNavigation members held here. They share the
        /// prefix TabNavigation.Next, so a starts-with test on that stops short of telling them
        /// apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationNextControlText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationNextCellText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
        /// <summary>
        /// The atom holds the whole identifier ssColCapAlignUseColumnAlignment. It equals neither
        /// CaptionAlignment nor Alignment, though it ends with Alignment and so passes an ends-with
        /// test on it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseColumnAlignmentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
        /// <summary>
        /// Right, Left and Center sit beside HAlignTypeText, which is a prefix of each. Default is
        /// declared further up, apart from them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignRightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignLeftText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignCenterText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Center");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign");
        /// <summary>
        /// MovePrevious, MoveNext, MoveLast and MoveFirst all start with Move. The combo-action
        /// paths below end in PrevRow, NextRow, LastRow and FirstRow, so Previous and Prev name the
        /// same step in two spellings that never compare equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        /// <summary>
        /// Cells is plural. CellValue and CellAppearance start with Cell, not Cells, so a prefix
        /// test on Cells accepts only this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cells");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
        /// <summary>
        /// The UltraGridRow type path is qualified. The tmpRow on the next field is a short
        /// lower-case text with no namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridRowTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
        /// <summary>
        /// tmpRow starts in lower case and writes tmp, while the field name spells TempRow.
        /// Comparisons see the atom text, not the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempRowText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tmpRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        /// <summary>
        /// Name is contained at the end of the )Name suffix text further down and inside
        /// DisplayMember and ValueMember only as far as Member goes. That is, it is not contained
        /// in those two at all.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        /// <summary>
        /// Handle.ToInt32 is a dotted member path whose second part names a method. The atom holds
        /// it as plain text, with no parentheses.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        /// <summary>
        /// Font is a prefix of FontData. It is also contained in HasFont, HasFontData and the two
        /// FontData paths, so a contains test on Font matches six texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        /// <summary>
        /// Both colour paths start with DisplayLayout.Appearance. They differ only in the final
        /// segment, ForeColor or BackColor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LayoutForeColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LayoutBackColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDropDownTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
        /// <summary>
        /// UseExtractRowCount and UseExactRowCount, declared further down, differ by the letters tr
        /// in the middle. They are separate atoms that compare unequal, so each matches only its
        /// own spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseExtractRowCountText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExtractRowCount");
        /// <summary>
        /// Selected.Rows ends with Rows, held alone further down. An ends-with test on Rows accepts
        /// both texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedRowsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Selected.Rows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
        /// <summary>
        /// PrevRow, NextRow, LastRow and FirstRow are four UltraComboAction member paths.
        /// CloseDropdown and Dropdown, further down, are two more members of the same type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionPrevRowText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionNextRowText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionLastRowText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionFirstRowText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
        /// <summary>
        /// MinDropDownItems and MaxDropDownItems differ only in Min against Max at the start. They
        /// share the DropDownItems ending, so an ends-with test cannot tell them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDropDownItemsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDropDownItems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInListText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsItemInList");
        /// <summary>
        /// Both paths start with DisplayLayout and end in FontData. The header path runs through
        /// Override.HeaderAppearance and the layout path through Appearance, so only the middle
        /// segments differ.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderFontDataText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LayoutFontDataText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.FontData");
        /// <summary>
        /// FieldSeparator shares the Separator ending with the NameSeparator and IndexSeparator
        /// texts further down. An ends-with test on Separator accepts all three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldSeparatorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSeparator");
        /// <summary>
        /// The normal and alternate row texts sit under DisplayLayout.Override. Each pair shares
        /// its start and end and differs only in RowAppearance against RowAlternateAppearance in
        /// the middle.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowForeColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternateRowForeColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowBackColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternateRowBackColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
        /// <summary>
        /// The RefreshRow.ReloadData path contains Refresh inside RefreshRow. Refresh, on the next
        /// field, is therefore contained in this path but is not a prefix of it, because the path
        /// begins with its namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshRowReloadDataText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        /// <summary>
        /// _UltraGridBand joins _UltraGridColumn and _UltraDataColumn as the underscore-led texts
        /// naming grid objects. Each differs from every qualified type path by its underscore.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridBandVariableText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridBand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColHeadersVisibleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColHeadersVisible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        /// <summary>
        /// Appearance is a prefix of Appearances and is contained in several dotted paths. The
        /// qualified AppearanceTypeText and the _appearanceItem text follow, and _appearanceItem
        /// writes appearance in lower case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.Appearance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceItemVariableText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_appearanceItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        /// <summary>
        /// False and True here are DefaultableBoolean enum member paths, not boolean values. The
        /// atoms hold text ending in .False and .True.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultableFalseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.False");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultableTrueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.True");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowNullText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowNull");
        /// <summary>
        /// Automatic, Both, Vertical, Horizontal and None are the long Scrollbars member paths.
        /// Four and Three sit between them, which changes nothing, because no initializer here
        /// reads another field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsAutomaticText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
        /// <summary>
        /// Each integer atom wraps a 64-bit long literal. Zero, One, Two, Three, Four and MinusOne
        /// are the only integer atoms built in this class, and m502 near the end refers to one from
        /// UpgradeMappings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Four = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsBothText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Three = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsVerticalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsHorizontalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsNoneText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
        /// <summary>
        /// Scrollbars is the bare property name, with a lower-case b. It is the last segment of
        /// every Scrollbars path above and differs from VertScrollBar in the case of that letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
        /// <summary>
        /// The UltraComboStyle.DropDown path is a prefix of the UltraComboStyle.DropDownList path.
        /// A starts-with test on the DropDown text accepts both, and equality keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboStyleDropDownListText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboStyleDropDownText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownStyleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
        /// <summary>
        /// match-case! keeps its hyphen and trailing exclamation mark as part of the text. Like
        /// mapped and nomap, it is lower case, unlike the property names around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// Here Dropdown has a lower-case d, unlike DropDown in the combo style and column style
        /// paths. An ordinal comparison treats Dropdown and DropDown as different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionCloseDropdownText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboActionDropdownText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PerformActionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformAction");
        /// <summary>
        /// DroppedDown and the text on the next field, DropppedDown, differ by one extra p. They
        /// are separate atoms that compare unequal, so each matches only its own spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDownText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MisspelledDroppedDownText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropppedDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseExactRowCountText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExactRowCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");
        /// <summary>
        /// _StockProps carries a leading underscore like _ExtentX, _ExtentY and _Version.
        /// StockProps without the underscore would not equal it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StockPropsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StockProps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoClickText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoClick");
        /// <summary>
        /// DataField is a prefix of DataFieldToDisplay. It is also the tail of the )DataField
        /// suffix text, so both starts-with and ends-with tests reach beyond this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoValidateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoValidate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PromptIncludeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PromptInclude");
        /// <summary>
        /// Mask is a prefix of MaskDisplayMode and MaskInput above. It is not a prefix of the
        /// qualified MaskMode path, which begins with its namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mask");
        /// <summary>
        /// ListAutoPosition and ListAutoValidate share the ListAuto prefix. Only the words after it
        /// tell them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoPositionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoPosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");
        /// <summary>
        /// Count is contained in Columns.Count, ColumnsCount, UseExtractRowCount and
        /// UseExactRowCount. An equality test on it matches this atom only.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        /// <summary>
        /// Columns.Count joins Columns and Count with a dot, while ColumnsCountText further down
        /// joins the same two words with none. The 13-character and 12-character texts never
        /// compare equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountPathText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns.Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
        /// <summary>
        /// ActiveRow is a prefix of ActiveRow.Index on the next field. Splitting that path at its
        /// dot gives ActiveRow and Index, and both are held as atoms on their own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveRowText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveRowIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow.Index");
        /// <summary>
        /// AllowDelete and AllowAddNew, a few fields down, both sit under DisplayLayout.Override.
        /// They differ only in the final segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDeleteText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowDelete");
        /// <summary>
        /// DefaultRowHeight, Override and DisplayLayout are bare names. Override and DisplayLayout
        /// also appear as segments of several dotted paths above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultRowHeightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultRowHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Override");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout");
        /// <summary>
        /// SelectionStart and SelectionLength spell out the words that SelStart and SelLength
        /// shorten further down. The long and short forms are separate atoms and never compare
        /// equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowAddNewText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowAddNew");
        /// <summary>
        /// Two wraps the long 2. It is placed among string atoms, which has no effect on any value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Two = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        /// <summary>
        /// Recordset and DataMode are bare property names. DataMode shares only the Data prefix
        /// with DataField, DataValue, DataType and DataSource.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
        /// <summary>
        /// DataFieldToDisplay and DisplayMember both contain Display. Only the first is a
        /// continuation of DataField.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldToDisplayText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFieldToDisplay");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMemberText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMember");
        /// <summary>
        /// DataFiledList is stored exactly as written, with Filed. It therefore does not start with
        /// DataField, and a prefix test on DataField passes it by.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFiledListText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFiledList");
        /// <summary>
        /// The two suffixes and the Columns( prefix fit around an index. Columns(, then 2, then
        /// )Name reads Columns(2)Name, and the same frame with )DataField reads
        /// Columns(2)DataField.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnNameSuffixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnDataFieldSuffixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")DataField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsPrefixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns(");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        /// <summary>
        /// ColumnsCount has no dot between its words. Its text is therefore not equal to
        /// Columns.Count, even though both combine the same two words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
        /// <summary>
        /// ValueMember and DisplayMember share the Member ending. Value is a prefix of ValueMember,
        /// so a starts-with test on Value takes it in along with ValueList and ValueListItems.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueMemberText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueMember");
        /// <summary>
        /// MinusOne wraps the long -1. Zero wraps 0, and One wraps 1 higher up; each is its own
        /// object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownWidthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownWidth");
        /// <summary>
        /// LetterT and Backslash are character atoms, not strings. Side by side, Backslash then
        /// LetterT spell the two characters \t, while VbTabText holds the word vbTab as text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Backslash = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\\');
        /// <summary>
        /// vbTab is a lower-case-initial word stored as a string atom. Split, on the next field, is
        /// a separate plain name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTabText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTab");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
        /// <summary>
        /// The UltraDataSource type path ends with UltraDataSource, which in turn ends with
        /// DataSource. An ends-with test on DataSourceText's value therefore accepts the type path
        /// too.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDataSourceTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        /// <summary>
        /// CType keeps its capital C and T. A comparison against ctype or Ctype fails ordinally.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        /// <summary>
        /// DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the only texts in
        /// this class written entirely in capitals. An ordinal comparison against any mixed-case
        /// spelling of them fails.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        /// <summary>
        /// The UltraCombo type path is a prefix of every UltraComboAction and UltraComboStyle
        /// member path above. A starts-with test on it therefore accepts those as well as itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearancesCollectionTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.AppearancesCollection");
        /// <summary>
        /// Remove is a prefix of RemoveAll. Only an equality test separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAllText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        /// <summary>
        /// HeadStyleSet starts with Head, as HeadForeColor and HeadBackColor do, but not with
        /// Header. A starts-with test on Header passes all three by.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadStyleSetText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadStyleSet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        /// <summary>
        /// The qualified ValueList type path ends with ValueList, held alone on the next field.
        /// ValueListItems and the ValueListItem paths also start or contain it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ValueList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueList");
        /// <summary>
        /// The ColumnsCollection path contains Columns after UltraWinGrid. It is unrelated by text
        /// to ColumnsCount or Columns.Count past that word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCollectionTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
        /// <summary>
        /// Value is a prefix of ValueList, ValueListItems and ValueMember, and appears inside
        /// DataValue and CellValue. Equality picks out this atom alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
        /// <summary>
        /// The UltraGridCell path shares the UltraWinGrid namespace prefix with the row, column and
        /// band paths. Only the last segment tells them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridCellTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
        /// <summary>
        /// WithinGroup, NotAllowed and Default are three AllowColSwapping member paths. Their type
        /// text is declared further down, after TYPEMAPS, and it is a prefix of each.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingWithinGroupText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingNotAllowedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingDefaultText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// _VbControlExtender_Intrinsic contains two underscores, one leading and one inside. Both
        /// are part of the text, so it does not equal VbControlExtender_Intrinsic or any form
        /// without them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// AllowColSwappingTypeText is declared after the member paths it prefixes. Since
        /// initializers here read no sibling field, its placement changes nothing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// m920 builds no atom. It takes the reference held in UpgradeMappings.m920 when this
        /// class's static initializer runs, and that read first forces UpgradeMappings to
        /// initialize if it has not already done so. A later assignment to UpgradeMappings.m920 is
        /// not seen here, and an assignment here does not change UpgradeMappings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m920 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m920;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m880 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m880;
        /// <summary>
        /// m4182 is a null Compound slot declared among the aliases. It takes nothing from
        /// UpgradeMappings, unlike the atom fields around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4182 = null;
        /// <summary>
        /// z141 and z1907 read their values from UpgradeMappings in declaration order, under the
        /// same rule as m920. The declared StringAtom type must fit the source field's type, or the
        /// line does not compile.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = Zenletia.VBUpgrade.Maps.UpgradeMappings.z141;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907 = Zenletia.VBUpgrade.Maps.UpgradeMappings.z1907;
        /// <summary>
        /// m44, m46 and m48 are aliases of like-named UpgradeMappings fields. The null slots m4184
        /// and m4186 between them are plain fields of this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m44;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m46;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m48;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4186 = null;
        /// <summary>
        /// From here on, each field built with new holds text equal to its own field name; for
        /// example, NameSeparator holds NameSeparator. Renaming a field does not change its text,
        /// so the two must be edited separately to stay in step.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameSeparator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOffset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOffset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemIdName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CollectionIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CollectionIdName");
        /// <summary>
        /// BackColorNameList is a null Compound slot. BackColorName, on the next field, is an alias
        /// of UpgradeMappings.BackColorName and a different object from BackColorText above, whose
        /// text is set here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BackColorNameList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = Zenletia.VBUpgrade.Maps.UpgradeMappings.BackColorName;
        /// <summary>
        /// The Underline, Italic and Strikeout pairs each set a null Compound slot next to an alias
        /// of the like-named UpgradeMappings field. Those aliases are separate objects from
        /// UnderlineText, ItalicText and StrikeoutText, which are built at the top of the atom
        /// block.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnderlineArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlineName = Zenletia.VBUpgrade.Maps.UpgradeMappings.UnderlineName;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ItalicArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItalicName = Zenletia.VBUpgrade.Maps.UpgradeMappings.ItalicName;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound StrikeoutArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrikeoutName = Zenletia.VBUpgrade.Maps.UpgradeMappings.StrikeoutName;
        /// <summary>
        /// IndexSeparator and NameSeparator share the Separator ending but are separate texts. An
        /// equality test on either matches only that one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexSeparator");
        /// <summary>
        /// ValueArgs is a null slot. ValueName is an alias from UpgradeMappings and a different
        /// object from ValueText, which is built in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ValueArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = Zenletia.VBUpgrade.Maps.UpgradeMappings.ValueName;
        /// <summary>
        /// GuardSymbol and GuardName, near the end, share the Guard prefix. Only their second
        /// words, Symbol and Name, tell them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuardSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GuardSymbol");
        /// <summary>
        /// The atom text repeats the field name m4202 exactly. It is built here, not taken from
        /// another class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4202 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4202");
        /// <summary>
        /// m1858 is the one alias in this class that reads from GridMappingTable rather than
        /// UpgradeMappings. It follows the same rule: the reference is taken once, when this class
        /// initializes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1858 = Zenletia.VBUpgrade.Maps.DataWidgetsGrid.GridMappingTable.m1858;
        /// <summary>
        /// z14233 holds its own field name as text and is built here, not aliased.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z14233");
        /// <summary>
        /// m502 is declared as IntegerAtom. The UpgradeMappings.m502 field it copies must therefore
        /// be an IntegerAtom or convert implicitly to one, or this line does not compile.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m502 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m502;
        /// <summary>
        /// KeywordForm is a fixed name atom built here. Its text does not appear inside any other
        /// text in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordForm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordForm");
        /// <summary>
        /// Each z slot in this run starts as null and is followed by an m atom whose text is that
        /// atom's own field name. Slot and atom share no storage, and filling a slot leaves the
        /// atom's text as it is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4550");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4650");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14657 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4656");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14659 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4658 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4658");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14661 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4660");
        /// <summary>
        /// z14649 is a null slot, while z11401 on the next field aliases UpgradeMappings.z11401. So
        /// the z prefix alone does not show whether a field is a slot or an atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14649 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11401 = Zenletia.VBUpgrade.Maps.UpgradeMappings.z11401;
        /// <summary>
        /// m4638 starts as null. z1867 and m1360, after it, are aliases read from UpgradeMappings
        /// at initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4638 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1867 = Zenletia.VBUpgrade.Maps.UpgradeMappings.z1867;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m1360;
        /// <summary>
        /// CollectionMemberName, ItemMemberName, HasFontMemberName, ParentMemberName,
        /// FontMemberName, OuterMemberName and InnerMemberName all end in MemberName. An ends-with
        /// test on MemberName accepts all seven.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CollectionMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CollectionMemberName");
        /// <summary>
        /// PropertyNameArgs is a null slot. PropertyName, on the next field, is contained in
        /// SetPropertyName and GetPropertyName near the end, so a contains test matches three texts
        /// while equality picks one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyNameArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemMemberName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasFontMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasFontMemberName");
        /// <summary>
        /// ValueAppearanceInfix joins Value and Appearance with Infix and holds that whole word as
        /// its text. It is not equal to ValueText or AppearanceText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAppearanceInfix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueAppearanceInfix");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParentMemberName");
        /// <summary>
        /// FontMemberArgs is a null slot paired with FontMemberName. FontMemberName starts with
        /// Font, so a prefix test on FontText's value accepts it too.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FontMemberArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontMemberName");
        /// <summary>
        /// FirstIdArgs, SecondIdArgs and ThirdIdArgs each come before an atom whose text is
        /// FirstIdName, SecondIdName or ThirdIdName. The slots start null and the names are fixed,
        /// so the three pairs are independent of one another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstIdArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstIdName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondIdArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondIdName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ThirdIdArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThirdIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThirdIdName");
        /// <summary>
        /// SelectorName and GuardName both end in Name. The trailing Name is part of each text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectorName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GuardName");
        /// <summary>
        /// NameTextArgs starts as null like the other Args slots. ConstructorArgs, declared right
        /// after it, is a separate slot paired with ConstructorName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NameTextArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstructorArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstructorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConstructorName");
        /// <summary>
        /// OuterMemberName and InnerMemberName differ only in Outer against Inner at the start.
        /// They share the MemberName ending with the other member-name atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OuterMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OuterMemberName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InnerMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerMemberName");
        /// <summary>
        /// NotUpgradedMessage holds that single word as its text, not a message sentence. It is
        /// built the same way as the other name atoms around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotUpgradedMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotUpgradedMessage");
        /// <summary>
        /// SetPropertyNameArgs and GetPropertyNameArgs are null slots, each paired with a name
        /// atom. They are independent of PropertyNameArgs above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SetPropertyNameArgs = null;
        /// <summary>
        /// SetPropertyName and GetPropertyName differ only in their first letter, S against G. Any
        /// test that skips the first character treats them alike, and only that letter separates
        /// them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetPropertyName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetPropertyNameArgs = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPropertyName");
    }
}
