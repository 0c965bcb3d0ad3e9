/*
 * Keeps a fixed table of shared s-expression values for data-grid mapping, made of two kinds of
 * public static field. Over two hundred Compound slots start as null, and nothing in the class
 * assigns any of them, so each stays null until code outside the class stores a value. Over two
 * hundred string, character and integer atoms are each built once by the type initializer, in
 * declaration order, and every reader then shares that one instance. Many string atoms are fully
 * qualified enum member names written out beside a separate atom for their type name. Dotted
 * property paths appear both whole and split into single segments. Because every field is static,
 * an instance of the class holds no state of its own.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.DataWidgetsGrid {
    /// <summary>
    /// Serialization of an instance covers instance fields only, and the class declares none, so a
    /// serialized instance carries no data and none of the static atoms or Compound slots travel
    /// with it.
    /// </summary>
    [Serializable()]
    public class GridMappingTable {
        /// <summary>
        /// Every Compound slot is public, static and not readonly, and is set to null here with no
        /// later store in this class. A value stored by one caller is seen by every other caller in
        /// the application domain. A read before any store returns null, and a member access on
        /// that null throws NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3366 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3362 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3358 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3354 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3350 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13345 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13343 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13341 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3302 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13301 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3298 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13297 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3196 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3128 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13095 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13075 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3054 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13013 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2948 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2942 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2906 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12905 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2904 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12903 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12837 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2804 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12797 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12767 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12679 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12577 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12561 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2558 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2524 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12485 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2482 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2448 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2384 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2312 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2030 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1972 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11971 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11933 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11931 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11929 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11893 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11891 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11837 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11835 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1794 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11789 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1784 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11779 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1774 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1768 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1766 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1764 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11725 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1720 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1714 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1712 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1710 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11671 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1666 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1660 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1658 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1656 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11617 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1610 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1606 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1602 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11597 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11595 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11593 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11555 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1550 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11545 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11537 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11535 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1496 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1492 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11483 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1478 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11473 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1466 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1464 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1462 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1458 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1410 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1402 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11397 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11393 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11389 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11383 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11361 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11355 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11351 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11337 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1336 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11335 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1324 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1322 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11313 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11299 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1294 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1290 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11277 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11273 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1264 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1262 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1058 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1038 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11029 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11019 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1014 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1989 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m944 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1921 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m912 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1881 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1871 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m868 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1857 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1847 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1843 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1839 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m836 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m822 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1811 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1783 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m778 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m750 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m740 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1735 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m730 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1725 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m720 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1715 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m710 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1695 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1657 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1655 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m644 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1637 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m628 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m614 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m592 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m588 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1583 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m578 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m472 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m430 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m426 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1425 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1421 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m418 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m392 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m390 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m388 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m346 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1341 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m336 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1329 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1327 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m286 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1275 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1199 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
        /// <summary>
        /// No initializer in this class reads another field, so a Compound slot and an atom are
        /// never linked by value here, even where their names look alike, as with z143 and z141.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// The atom initializers below run in textual order inside the same type initializer as the
        /// null stores above. If any atom constructor throws, the type initializer fails, and every
        /// later access to any field of the class throws TypeInitializationException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "" );
        /// <summary>
        /// z141, m44 and m48 here, and z1391 further down, are all-capital single words rather than
        /// dotted names. They are plain StringAtoms like the rest, so nothing in their declarations
        /// marks them as a different kind of value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ACTIVEXTOINTRINSIC" );
        /// <summary>
        /// m42 is the type name that z155, m60 and z165 extend with a member suffix. For example,
        /// m42 followed by ".Default" gives the text of z155. Each of the four is its own literal,
        /// so editing m42 leaves the other three unchanged, and all four must be kept in step by
        /// hand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.AllowColSwapping" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "INHERITANCE" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_VbControlExtender_Intrinsic" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TYPEMAPS" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.AllowColSwapping.Default" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraGridCell" );
        /// <summary>
        /// z1115 and m120 hold the short selection member names, while the longer forms sit in m582
        /// and z1587, declared later. No field links a short name to its long form, so any pairing
        /// is made by the code that reads both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SelLength" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SelStart" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Value" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ColumnsCollection" );
        /// <summary>
        /// z1259 is the bare member name, and m262 is the qualified type name whose last segment
        /// has the same text. They are distinct atoms, so code that needs the full type name must
        /// use m262.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValueList" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.ValueList" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Insert" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m274 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "HeadStyleSet" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Remove" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "RemoveAll" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.AppearancesCollection" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Add" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Clear" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraCombo" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DEFAULTPROPERTIES" );
        /// <summary>
        /// z1417 holds the text of the VB conversion operator CType, and m2714 further down holds
        /// the C# keyword typeof, next to z12713 for the GetType method. All three are text atoms
        /// only, and nothing here resolves them against a type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CType" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataSource" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinDataSource.UltraDataSource" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m424 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Rows" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Split" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbTab" );
        /// <summary>
        /// The C# literal '\\' is a single backslash character, so m440 and z1441 hold the two
        /// single characters backslash and t. Both are CharacterAtoms rather than strings, while
        /// m436 holds the VB tab constant name as a StringAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom( '\\' );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom( 't' );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DropDownWidth" );
        /// <summary>
        /// There is one integer atom per value: z1461 holds 0, m462 holds -1, m502 holds 1, z1567
        /// holds 2, m840 holds 3 and m844 holds 4. -1 is the only negative value, and any integer
        /// outside these six has no atom in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 0 );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( -1 );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1471 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValueMember" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m494 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ColumnsCount" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 1 );
        /// <summary>
        /// m504 ends with an opening parenthesis, and m506 and m510 begin with a closing one, so
        /// none of the three is a whole member name. Joined with an index between them, m504, "0"
        /// and m510 read Columns(0)Name, and m504, "0" and m506 read Columns(0)DataField.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Columns(" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ")DataField" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m510 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ")Name" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataFiledList" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayMember" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m542 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataFieldToDisplay" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataMode" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Recordset" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 2 );
        /// <summary>
        /// z1577 and z1627 keep their whole dotted path in one atom, while z1613, z1615 and z1617
        /// hold DisplayLayout, Override and DefaultRowHeight as separate atoms. No single atom
        /// spells DisplayLayout.Override.DefaultRowHeight, and no atom holds AllowAddNew or
        /// AllowDelete on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Override.AllowAddNew" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SelectionLength" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SelectionStart" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1613 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Override" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DefaultRowHeight" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Override.AllowDelete" );
        /// <summary>
        /// m636 is the dotted form and z1643 its first segment alone. The second segment, Index,
        /// has no atom of its own in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m636 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ActiveRow.Index" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1643 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ActiveRow" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m654 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Bands" );
        /// <summary>
        /// m656 equals m666, a dot and m694 joined together. Both the joined form and the split
        /// form are kept, and they are unrelated instances.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Columns.Count" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Columns" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Count" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "GroupHeaders" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ListAutoPosition" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Mask" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m724 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PromptInclude" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1729 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ListAutoValidate" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m734 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataField" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DoClick" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_StockProps" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "BevelColorFace" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UseExactRowCount" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DropppedDown" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m766 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DroppedDown" );
        /// <summary>
        /// z1779 and m782 share one action-type prefix with m1084, m1100, m1116 and m1132 further
        /// down. The six literals are scattered through the declarations, so adding or renaming an
        /// action means finding each one by its text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1777 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PerformAction" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "match-case!" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m796 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DropDownStyle" );
        /// <summary>
        /// z1807 and m810 differ only in their last segment, DropDown against DropDownList. A
        /// starts-with test on z1807's text therefore also matches m810, and only an exact
        /// comparison tells them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m810 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1821 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Scrollbars" );
        /// <summary>
        /// m832, z1835, m838, m842 and m846 each equal z11763, declared later, with a member suffix
        /// added; for example, z11763 plus ".Both" gives m842. The integer atoms m840 and m844
        /// between them hold plain numbers and take no part in these strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Scrollbars.None" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Scrollbars.Vertical" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 3 );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Scrollbars.Both" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 4 );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m846 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Scrollbars.Automatic" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m856 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "AllowNull" );
        /// <summary>
        /// Only the True and False members of this boolean type have atoms. No atom holds the type
        /// name alone or any third member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1867 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.DefaultableBoolean.True" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.DefaultableBoolean.False" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m880 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "BackColor" );
        /// <summary>
        /// z1907 is a qualified type name whose last segment equals the text of z1911. z1905 starts
        /// with an underscore and a lower-case letter, so it equals neither of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1905 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_appearanceItem" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.Appearance" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Appearance" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ForeColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1943 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ColHeadersVisible" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1959 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_UltraGridBand" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1975 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Refresh" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData" );
        /// <summary>
        /// These four paths differ in two places, RowAlternateAppearance against RowAppearance and
        /// BackColor against ForeColor, giving one atom for each combination. z1983 is alternate
        /// with back, m988 is plain with back, m1008 is alternate with fore, and z11013 is plain
        /// with fore.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1983 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Override.RowAlternateAppearance.BackColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Override.RowAppearance.BackColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Override.RowAlternateAppearance.ForeColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11013 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Override.RowAppearance.ForeColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1018 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "FieldSeparator" );
        /// <summary>
        /// m1028 ends at the layout's Appearance.FontData, and z11037 ends at
        /// Override.HeaderAppearance.FontData. The two paths share only their first and last
        /// segments.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1028 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Appearance.FontData" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11037 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Override.HeaderAppearance.FontData" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "IsItemInList" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11057 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MaxDropDownItems" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MinDropDownItems" );
        /// <summary>
        /// These four complete the action names begun at z1779. The movement words MoveFirst
        /// through MovePrevious at m1472 to z11487 use different wording, for example FirstRow
        /// against MoveFirst, so neither set can be derived from the other by text alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1084 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11137 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Rebind" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Selected.Rows" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UseExtractRowCount" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraDropDown" );
        /// <summary>
        /// m1272 and z11285 sit directly under DisplayLayout.Appearance, one level above the
        /// Override row paths at z1983 to z11013. The two sets are distinct texts even though both
        /// end in the same colour names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Appearance.BackColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Appearance.ForeColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Font" );
        /// <summary>
        /// m1388 ends in a method name with no parentheses. The atom is text only, and nothing in
        /// its declaration makes it a call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1388 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Handle.ToInt32" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Name" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11409 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Visible" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "tmpRow" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraGridRow" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "AddNew" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11465 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Cells" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MoveFirst" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MoveLast" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MoveNext" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MovePrevious" );
        /// <summary>
        /// m1544, z11549, m1554, and m2008 further down, each equal m1534 with a member suffix; for
        /// example, m1534 plus ".Left" gives z11549. All five are separate literals, so a change to
        /// the type name means editing each of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1534 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.HAlign" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.HAlign.Center" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.HAlign.Left" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1554 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.HAlign.Right" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1616 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ssColCapAlignUseColumnAlignment" );
        /// <summary>
        /// z11665 and m1670 are z11655 with ".NextCell" and ".NextControl" added. The two member
        /// texts share the prefix Next, so only the whole string tells them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.TabNavigation" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11665 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.TabNavigation.NextCell" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1670 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.TabNavigation.NextControl" );
        /// <summary>
        /// z11719 and m1724 extend z11709 with ".None" and ".Solid". These are the only two
        /// border-style members that have atoms here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UIElementBorderStyle" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UIElementBorderStyle.None" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1724 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UIElementBorderStyle.Solid" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Scrollbars" );
        /// <summary>
        /// z11773 to z11793 leave out the leading namespace segment that m832 to m846 carry. For
        /// Both, the long form is m842 and the short form is m1788, and the two strings are not
        /// equal, so a table keyed on one form misses the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UltraWinGrid.Scrollbars.None" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UltraWinGrid.Scrollbars.Horizontal" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UltraWinGrid.Scrollbars.Vertical" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UltraWinGrid.Scrollbars.Both" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11793 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UltraWinGrid.Scrollbars.Automatic" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.UltraGridColumn" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Item" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1884 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_UltraGridColumn" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Alignment" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CellAppearance" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1892 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TextHAlign" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11969 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CaptionAlignment" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1970 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Header" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.HAlign.Default" );
        /// <summary>
        /// m2014 is a whole path whose segments also exist alone, as m1970, z1911 and m1892. m1890
        /// names a different middle segment, so no single atom spells CellAppearance.TextHAlign.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2014 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Header.Appearance.TextHAlign" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "HeadBackColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "HeadForeColor" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Caption" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2382 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "FieldLen" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MaxLength" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Case" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CharacterCasing" );
        /// <summary>
        /// These three use the platform enum System.Windows.Forms.CharacterCasing rather than a
        /// grid type. There is no atom for the bare type name, only for its Normal, Upper and Lower
        /// members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.CharacterCasing.Normal" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2484 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.CharacterCasing.Upper" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.CharacterCasing.Lower" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Locked" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12523 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CellActivation" );
        /// <summary>
        /// z12557, m2560 and m2576 are complete literals sharing one Activation prefix. No atom
        /// holds that type name alone, so renaming the type means editing all three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Activation.AllowEdit" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Activation.NoEdit" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2576 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.Activation.ActivateOnly" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VertScrollBar" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2678 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataType" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_UltraDataColumn" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "GetType" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "typeof" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MaskInput" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2766 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MaskDisplayMode" );
        /// <summary>
        /// m2796 is the only mask-mode member that has an atom. Any other mode has no text here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2796 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Hidden" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12941 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Text" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2992 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CellValue" );
        /// <summary>
        /// The text of the bare property name in m3012 also appears as the last type segment inside
        /// both z13025 and z13031. A search for that text therefore finds all three atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3012 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ButtonDisplayStyle" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13025 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate" );
        /// <summary>
        /// z13053 differs from the opening of m1272 and z11285 only by its final s. A starts-with
        /// test on DisplayLayout.Appearance matches all three, so only an exact comparison singles
        /// out z13053.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DisplayLayout.Appearances" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3084 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DropDownHwn" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3094 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Format" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13127 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Style" );
        /// <summary>
        /// m3162 to m3174 each equal m3340 with a member suffix, yet m3340 is declared last. The
        /// order has no effect, because no initializer reads another field. m3162 is a prefix of
        /// z13165, Edit against EditButton, so a starts-with test on m3162 also matches z13165.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3162 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ColumnStyle.Edit" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ColumnStyle.Button" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Tag" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Width" );
        /// <summary>
        /// z13243 joins its two parts with a tilde rather than a dot. It is stored verbatim, and
        /// nothing in this class splits it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB~TwipsToPixelsX" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "AddItem" );
        /// <summary>
        /// z1259 is a prefix of m3300, so a starts-with test on ValueList matches both atoms, while
        /// an exact comparison matches only one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ValueListItems" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Infragistics.Win.UltraWinGrid.ColumnStyle" );
    }
}
