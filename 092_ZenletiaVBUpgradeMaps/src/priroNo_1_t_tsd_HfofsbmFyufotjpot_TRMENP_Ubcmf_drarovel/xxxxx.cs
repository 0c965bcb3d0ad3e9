/*
 * Holds a fixed pool of s-expression atoms as public static fields of one serializable class. The
 * string atoms carry type names, member names, dotted member paths and enum member names from the
 * Microsoft.SqlServer.Management.Smo, Microsoft.SqlServer.Replication and System namespaces, names
 * in SQLDMO_ form, and upper-case words such as TYPEMAPS. Besides these there are two integer
 * atoms and a long run of Compound slots. Each atom is built once, when the runtime initializes
 * the type, and every read of a field returns that same shared object until someone assigns the
 * field. The Compound slots start null and nothing in the class fills them, and since no
 * initializer reads another field, declaration order carries no dependency.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_Ubcmf_drarovel
{
    /// <summary>
    /// Serialization of an instance captures only instance fields, and this class declares none.
    /// Every atom and Compound slot is static, so a serialized xxxxx carries no data, and the
    /// receiving side gets its atoms from its own type initialization rather than from the stream.
    /// </summary>
    [System.Serializable]
    public class xxxxx
    {
        /// <summary>
        /// The constructor does no work, since every field is static. Creating an xxxxx stores
        /// nothing, and code can read the atoms through the type name without ever making an
        /// instance.
        /// </summary>
        public xxxxx()
        {
        }
        /// <summary>
        /// Compound slots run from here down to m44, each initialized to an explicit null, which is
        /// the same as the default for a reference field. Nothing in the class assigns them, so a
        /// read before any caller stores a value yields null, and member access on that null throws
        /// NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13627 = null;
        /// <summary>
        /// Each slot is public, static and not readonly, so there is one copy per type rather than
        /// per instance. A single assignment anywhere in the process changes the value every reader
        /// sees, and nothing in the class orders writes made from several threads.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13607 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3594 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13593 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3550 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13545 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3526 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3502 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13501 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3468 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13461 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3430 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3400 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13395 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3388 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3384 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3344 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13339 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3334 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13333 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3328 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3316 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13315 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3058 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13041 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3000 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12967 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12949 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12931 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2914 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2902 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2886 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12881 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2880 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2876 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12839 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2826 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12817 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2808 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12803 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12799 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12777 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12759 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2758 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12743 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2734 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2718 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2716 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2714 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2710 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12709 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12707 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12705 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2652 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12481 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2464 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12447 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2430 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2428 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12411 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2394 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2392 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12389 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2370 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2346 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12341 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2318 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12317 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2314 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12287 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2282 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2234 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2136 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12099 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2074 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12001 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1988 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1980 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1974 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11951 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11949 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11947 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11869 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1868 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11855 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1834 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11831 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1800 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11795 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11777 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1772 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1766 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11761 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1760 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1746 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11745 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1740 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1734 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1728 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11697 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1696 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1694 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1688 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1642 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11641 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11617 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11611 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11591 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1576 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1560 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1554 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11513 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1508 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11507 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1492 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1490 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1466 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1464 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1462 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11415 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1364 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1358 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1352 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11333 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1332 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11323 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11321 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11319 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11269 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11267 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11265 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1216 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11123 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012 = null;
        /// <summary>
        /// The slots continue with shorter numbers in their names but are declared exactly like
        /// those above. Each is an independent reference, so assigning one never changes another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1993 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1965 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m920 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m916 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m876 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m832 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m814 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1765 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1761 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m718 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m698 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m682 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1677 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m662 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1657 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m652 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1631 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m606 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1595 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m590 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1585 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1575 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m534 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1529 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1523 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m518 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1513 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m508 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m482 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1465 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1447 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m432 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1417 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m402 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1391 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1385 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m380 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m368 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m350 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1301 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m296 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m286 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m220 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m210 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m190 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m164 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m90 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m80 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m70 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z165 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m60 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        /// <summary>
        /// m44 closes the Compound run, and the integer and string atoms follow. Because every
        /// Compound initializer is the literal null, none of them reads the atoms below, so moving
        /// either block changes no value seen at first access.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m44 = null;
        /// <summary>
        /// String atoms start here. Each initializer wraps its literal in a new StringAtom once, at
        /// type initialization, so every read of z13661 and its neighbours returns the same object.
        /// View2, TextBody, View, Parent and Owner are short names, while m3592 below carries a
        /// fully qualified Smo type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("View2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextBody");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13621 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("View");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3602 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Owner");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.View");
        /// <summary>
        /// z13549 and m3500 hold the Smo ViewCollection and TableCollection names, and z13383 holds
        /// the Table name. Indexes and Columns are short names with no namespace, and because each
        /// atom holds exactly one string, the qualified and short spellings stay separate values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ViewCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.TableCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indexes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3394 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Table");
        /// <summary>
        /// DropMember and AddMember are short names placed just before m3332 and m3314, which hold
        /// the ServerRole and ServerRoleCollection names from Microsoft.SqlServer.Management.Smo.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerRole");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3314 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerRoleCollection");
        /// <summary>
        /// This run, from m3126 through z12885, holds short names such as SQLServer2, InstanceName,
        /// Collation, ReadErrorLog, KillProcess and several names beginning with Enum. They carry
        /// no namespace, and z12913 is the only entry in the run written in the upper-case SQLDMO_
        /// form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLServer2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InstanceName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13069 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13057 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadErrorLog");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PingSQLServerVersion");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13035 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KillProcess");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13019 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteWithResults");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3014 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteInmediate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12999 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumProcesses");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12983 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumServerAttributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumLocks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumErrorLogs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumDirectories");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12913 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_MEDIA_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12901 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumAvailableMedia");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12885 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisConnect");
        /// <summary>
        /// z12879 holds the qualified Microsoft.SqlServer.Management.Common.ServerConnection name,
        /// the one string in the class under the Common namespace rather than Smo, Smo.Agent or
        /// Replication. z12875 is a short name beside it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Common.ServerConnection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempConnection");
        /// <summary>
        /// m2838, z12825 and m2816 each hold a dotted path such as Version.ToString or
        /// Version.Major as a single string. m2836 holds Version alone, so a whole-string
        /// comparison sets apart Version (7 characters) and Version.Major (13 characters). z12835,
        /// VersionString, is yet another separate value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version.ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VersionString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version.Major");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2816 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version.Minor");
        /// <summary>
        /// Registry, ServerRoles, Roles, LoginTimeOut, SQLServer, Logins, Login, JobServer and
        /// Databases are short names. m2776 holds the dotted path ConnectionContext.LoginSecure,
        /// whose last 11 characters equal z12775's LoginSecure. The two remain distinct atoms
        /// because each keeps its whole literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Registry");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ServerRoles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Roles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeOut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionContext.LoginSecure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12775 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginSecure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2770 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLServer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12755 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logins");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Login");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobServer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Databases");
        /// <summary>
        /// z12713 holds the Smo Server type name. m2708, m2706 and m2704 hold
        /// Microsoft.SqlServer.ConnectionInfo, Microsoft.SqlServer.SmoExtended and
        /// Microsoft.SqlServer.Smo, which have the form of SMO assembly names rather than type
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Server");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.ConnectionInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2706 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.SmoExtended");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2704 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Smo");
        /// <summary>
        /// BackupDirectory and SQLDataRoot are short names with no namespace, like most of the
        /// single-word atoms in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackupDirectory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2658 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDataRoot");
        /// <summary>
        /// m2494 holds Tables.Count as one dotted string. The atoms that follow hold System.Convert
        /// method names written with a Convert. prefix, such as ToString, ToInt32, ToDateTime and
        /// IsDBNull. z12427 is the one entry in this run that spells out its namespace, as
        /// System.DBNull.Value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2494 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables.Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToInt32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToDateTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DBNull.Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2410 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToDouble");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.ToBoolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert.IsDBNull");
        /// <summary>
        /// CurrentRecordSet, ColumnType, Connection and ColumnName are short names, and ColumnType
        /// and ColumnName share their first six characters, Column, with z1875 further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2388 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentRecordSet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
        /// <summary>
        /// m2344 is an IntegerAtom holding 1, and z12315 below is the other IntegerAtom, holding 0.
        /// They are the only integer atoms in the class, and every other initialized field holds a
        /// StringAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m2344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        /// <summary>
        /// GetColumns, Rows and Tables are short names. z12293 holds GetColumns().Count, text that
        /// includes a call's parentheses, and it is a single string that is not built from m2340
        /// and m836, the separate GetColumns and Count atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables");
        /// <summary>
        /// RecordCount is a short name, and z12293 beside it keeps the dotted call text as one
        /// literal, so nothing in the class splits it back into parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumns().Count");
        /// <summary>
        /// m2284 holds SPECIALCONSTRUCTOR, an upper-case word of the same kind as INHERITANCE,
        /// CLASSNOTSUPPORTED, TYPEMAPS and ACTIVEXTOINTRINSIC further down. z12281 holds
        /// ADORecordSetHelper.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
        /// <summary>
        /// IndexOf, FindName and NameList are short names, and m2186 holds the qualified
        /// System.Collections.Specialized.StringCollection type name from the base class library.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12223 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Specialized.StringCollection");
        /// <summary>
        /// z12141 and z12071 hold the Smo LoginCollection and Login type names. Between them sit
        /// short names such as ChangePassword, ListMembers, Language and IsSystemObject, and m2100
        /// in the SQLDMO_LOGIN_TYPE form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangePassword");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2106 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListMembers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_LOGIN_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logintype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Language");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12087 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSystemObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2082 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("denyWindowsLogin");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Login");
        /// <summary>
        /// m1966 holds LogFile, and m1946 holds the qualified Smo LogFile name. The short and
        /// qualified forms end in the same word but are two separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1946 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LogFile");
        /// <summary>
        /// z11867 and m1832 hold the Smo.Agent JobStepCollection and JobStep names, z11859 and
        /// z11853 hold OnSuccessAction and OnFailAction, and m1854 is in the
        /// SQLDMO_JOBSTEPACTION_TYPE form. m1846, DatabaseNameUserName, starts with m1842's 12
        /// characters, DatabaseName, yet is a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11867 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStepCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11863 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnSuccessAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_JOBSTEPACTION_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnFailAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1846 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseNameUserName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Command");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobStep");
        /// <summary>
        /// m1830 holds Microsoft.SqlServer.SqlEnum, which, like m2704 and z11693, has the form of
        /// an SMO assembly name rather than a type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.SqlEnum");
        /// <summary>
        /// StopMonitor, StartMonitor, Refresh, Status and Jobs are short names, and z11771 is in
        /// the SQLDMO_SVCSTATUS_TYPE form. z11759 holds the qualified Smo.Agent JobServer type
        /// name, a different string from m2742, which holds JobServer alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StopMonitor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartMonitor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SVCSTATUS_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1770 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Jobs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11759 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobServer");
        /// <summary>
        /// m1744 holds the Smo.Agent JobScheduleCollection name. Three SQLDMO_FREQ strings each sit
        /// just before a Frequency short name: z11739 before m1738, z11733 before m1732 and z11727
        /// before m1726. The four Active names that follow keep start and end, time and date, as
        /// separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobScheduleCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQUENCY_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQSUB_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencySubDay");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_FREQRELATIVE_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyRelativeInterval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1722 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyRecurrenceFactor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrequencyInterval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveStartTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1710 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveEndTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1706 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveStartDate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11701 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveEndDate");
        /// <summary>
        /// z11695 holds the Replication ReplicationAgentSchedule type name. z11693 holds
        /// Microsoft.SqlServer.Rmo, which has the form of the RMO assembly name under which the
        /// Microsoft.SqlServer.Replication names further down belong.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11695 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ReplicationAgentSchedule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Rmo");
        /// <summary>
        /// Schedule, DoAlter, Alter, BeginAlter and JobSchedule are short names, and m1640 holds
        /// the Smo.Agent JobSchedule type name. JobSchedule is therefore present both bare, in
        /// z11659, and qualified.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Schedule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoAlter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginAlter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSchedule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobSchedule");
        /// <summary>
        /// z11615 and z11461 hold the Smo.Agent JobCollection and Job type names. Between them are
        /// short names such as Drop, Remove, Stop, Start, ApplyToTargetServer, StartStepID and
        /// JobID. m1550 holds JobSteps.Add as one dotted string, while m1512 holds JobSteps alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.JobCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplyToTargetServer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobStep");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSteps.Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddStepToJob");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Job");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartStepID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSteps");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobSchedules");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("JobID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.Job");
        /// <summary>
        /// z11413 and m1318 hold the Smo IndexCollection and Index type names, with z11351 in the
        /// SQLDMO_INDEX_TYPE form. m1350 holds IndexType as a bare word, and m224 further down
        /// holds the qualified Smo IndexType enum name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Script");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecalculateSpaceUsage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLObjectList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexedColumns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_INDEX_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpaceUsed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillFactor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Index");
        /// <summary>
        /// z11279 holds Text and m1264 holds the Smo ScriptingOptions type name. The Script atom,
        /// m1390, is separate from both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");
        /// <summary>
        /// RecoveryModel, SingleUser, RecursiveTriggersEnabled, ReadOnly, ColumnsNullByDefault and
        /// the four Auto names are short names, followed by m1120 with the Smo DatabaseOptions type
        /// name. z11215 holds RecoveryModel bare, and m162 below holds the qualified enum name
        /// ending in the same segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecoveryModel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleUser");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecursiveTriggersEnabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMapMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsNullByDefault");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoUpdateStatistics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoShrink");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoCreateStatistics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoClose");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");
        /// <summary>
        /// Size, Shrink, FileName, PhysicalName, MaxSize, MaximumSize, GrowthType, Growth,
        /// FileGrowth and DbFile are short names, and z11071 is in the SQLDMO_SHRINK_TYPE form.
        /// FileGrowth ends with the six characters of Growth, so only a whole-string comparison
        /// keeps the two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SHRINK_TYPE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11069 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shrink");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PhysicalName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11027 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrowthType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Growth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGrowth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11005 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbFile");
        /// <summary>
        /// z1991, m982, z1963 and z1915 hold the Smo DataFile, DataFileCollection, FileGroup and
        /// FileGroupCollection type names, with DBFiles, Files and ItemById as short names between
        /// them. z11005 DbFile and z1977 DBFiles differ in letter case and a trailing s, so an
        /// ordinal string comparison treats them as different.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBFiles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1973 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Files");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemById");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");
        /// <summary>
        /// Column, SQLDMO, Add and Count are short names, and m830 holds the Smo ColumnCollection
        /// type name. DRIDefault, NumericScale, NumericPrecision, Name, Length and Nullable follow.
        /// z1779 holds the qualified Smo DataType name and m778 the bare DataType, two atoms for
        /// the same final word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DRIDefault");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericPrecision");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable");
        /// <summary>
        /// m764 holds _VbControlExtender_Intrinsic, the one string in the class that begins with an
        /// underscore, and m762 holds INHERITANCE. m760 holds the Smo Column type name, whose last
        /// segment z1875 above holds bare.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m760 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Column");
        /// <summary>
        /// From here, several groups of atoms follow one layout. Each group has strings of the form
        /// namespace.EnumType.Member, and after them one string with namespace.EnumType alone,
        /// sometimes with SQLDMO-form strings mixed in. Here z1717 and m712 are the
        /// RestoreActionType members Files and Database, and z1707 is the type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");
        /// <summary>
        /// m702 holds SQLDMOBackup_Differential, a SQLDMO-form string placed just before the
        /// BackupActionType members Log, Files and Database (z1697, m692, z1687) and the type name
        /// in z1681.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOBackup_Differential");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");
        /// <summary>
        /// m676, SQLDMOjobStepAction_Unknown, comes before the Smo.Agent StepCompletionAction
        /// members QuitWithSuccess, QuitWithFailure, GotoStep and GotoNextStep. m650 holds the type
        /// name, and each member atom's text is m650's text followed by a dot and the member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOjobStepAction_Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");
        /// <summary>
        /// The ScheduleFrequencyType members under Microsoft.SqlServer.Replication are Weekly,
        /// Unknown, OnIdle, Onetime, MonthlyRelative, Monthly, Daily and Continuously, with m640
        /// SQLDMOFreq_Valid placed among them and z1599 holding the type name. m620's text is
        /// z1615's text plus Relative, so only a whole-string match tells them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOFreq_Valid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m630 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");
        /// <summary>
        /// The ScheduleFrequencySubDay members Valid, Unknown, Once, Minute and Hour are under
        /// Microsoft.SqlServer.Replication, and m568 holds the type name after them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m584 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m574 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");
        /// <summary>
        /// The ScheduleRelativeIntervals members Valid, Unknown, Third, Second, Last, Fourth and
        /// First are declared in that order, followed by z1527 with the type name. Each member's
        /// text starts with z1527's text and a dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");
        /// <summary>
        /// The Smo ServerStatus members Unknown, OfflinePending, Offline, OnlinePending and Online
        /// come first, then three SQLDMOSvc_ strings for Pausing, Paused and Continuing, then z1481
        /// with the type name. OfflinePending and OnlinePending extend Offline and Online by the
        /// seven characters Pending.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Pausing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Paused");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Continuing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");
        /// <summary>
        /// Four SQLDMOJobOutcome_ strings follow, for Unknown, InProgress, Succeeded and Failed.
        /// Unlike the groups around them, they have no qualified Smo names beside them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_InProgress");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Succeeded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Failed");
        /// <summary>
        /// z1441 holds CLASSNOTSUPPORTED, an upper-case word set between the job outcome strings
        /// and the data type strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// SQLDMO_DType names are interleaved here with type words in mixed casing: int, double,
        /// single and string in lower case, and Decimal, DateTime, Boolean and Long capitalized.
        /// Each atom keeps its literal exactly, so the casing written here is part of the value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeVarchar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarBinary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarchar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUnknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUChar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeSQLVariant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeNText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeImage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateGUID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat8");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("single");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeChar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBinary");
        /// <summary>
        /// z1311 holds typeof and m300 holds System.Type. In this run they are the only entries
        /// that are neither an SQLDMO_DType name nor a type word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBigInt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
        /// <summary>
        /// There are twelve SQLDMOIndex_ strings, from Valid through DRIIndex, that share one
        /// prefix and have no qualified Smo form in this run. z1285's text is m280's SortedData
        /// plus the five characters Reorg.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Valid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Unique");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedDataReorg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_PadIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_NoRecompute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_IgnoreDupKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Hypothetical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DropExist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIUniqueKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIPrimaryKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIIndex");
        /// <summary>
        /// The Smo IndexType members NonClusteredIndex and ClusteredIndex come first, then m224
        /// with the qualified type name. m224 shares its last segment with m1350, the bare
        /// IndexType.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");
        /// <summary>
        /// The Smo MediaTypes members are Tape, SharedFixedDisk, Floppy, FixedDisk, CDRom and All,
        /// followed by m188 with the type name. SharedFixedDisk ends with the text of FixedDisk, so
        /// the two stay apart only under whole-string comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");
        /// <summary>
        /// z1183, SQLDMORECOVERY_Unknown, comes before the Smo RecoveryModel members Simple, Full
        /// and BulkLogged and before m162, which holds the type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMORECOVERY_Unknown");
        /// <summary>
        /// m162's text, Microsoft.SqlServer.Management.Smo.RecoveryModel, is 48 characters long,
        /// and m178 is that text plus .Simple, 55 characters in all. Dropping the first 49
        /// characters of m178, which are the type name and the dot, leaves Simple.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");
        /// <summary>
        /// The Smo ShrinkMethod members are TruncateOnly, NoTruncate, EmptyFile and Default, and
        /// m136 closes the group with the type name. z11069 further up holds Shrink as a bare word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");
        /// <summary>
        /// The Smo FileGrowthType members Percent and None come first, then z1121 SQLDMOGrowth_MB,
        /// then z1115 with the type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOGrowth_MB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");
        /// <summary>
        /// The Smo LoginType members WindowsGroup, WindowsUser and SqlLogin are followed by m94,
        /// which holds the type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m94 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");
        /// <summary>
        /// The Smo DatabaseStatus members run from Suspect through EmergencyMode, and z153
        /// SQLDMODBStat_All and z145 TYPEMAPS sit between them and z143, the type name. z179 here
        /// and m512 in the ServerStatus group both end in Offline but differ in their enum type
        /// segment, so they are distinct strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");
        /// <summary>
        /// The member text reads Inaccessible as written. Because lookups compare exact strings,
        /// this spelling is the one that is matched or emitted.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m64 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMODBStat_All");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");
        /// <summary>
        /// m42 holds ACTIVEXTOINTRINSIC, an upper-case word like TYPEMAPS just above. Its INTRINSIC
        /// differs in case from the Intrinsic inside m764, so the two texts never match in an
        /// ordinal comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
