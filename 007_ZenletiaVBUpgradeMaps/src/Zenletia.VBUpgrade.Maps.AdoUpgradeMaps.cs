/*
 * Holds fixed s-expression values as public static fields of a single class: a block of 280
 * Compound fields set to null (plus one more further down), StringAtom values whose texts spell
 * ADO names and .NET System.Data, System.IO and System.Text names, three IntegerAtom values, and
 * one SymbolAtom taken from SymbolTable. There are no methods, and nothing here reads any field.
 * Every value comes from a field initializer, and these run once, in textual order, when the
 * runtime initializes the type. Because no static constructor exists, that may happen at any
 * moment before the first static field access, not exactly at it. Every field is public and not
 * readonly, so a value stored by any code is seen by every reader in the same application domain.
 */
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// The attribute applies only to instances, and the class declares no instance fields, so a
    /// serialized instance carries no data. None of the static atoms or Compound slots below is
    /// written or restored by serialization. A process that deserializes an instance sees whatever
    /// its own static initialization built, plus any later assignments made in that process.
    /// </summary>
    [System.Serializable]
    public class AdoUpgradeMaps
    {
        /// <summary>
        /// Lines from here through Compound143 declare 280 Compound fields, each set explicitly to
        /// null. A static reference field is already null before any initializer runs, so the
        /// explicit value changes nothing. No line in this class stores anything else in them, so
        /// they stay null until code outside the class assigns one. Until then, any member access
        /// on one throws NullReferenceException. They are not readonly, so an assignment replaces
        /// the value for all readers at once. The block is not ordered by the number in each name,
        /// so a field has to be found by its full name, not by its position.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3438 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3436 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3372 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3370 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13329 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3324 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13319 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3314 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13309 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3304 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3296 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13291 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3284 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3282 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3280 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3224 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3222 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3092 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13003 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2998 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2994 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12989 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12979 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2966 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2960 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12943 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2926 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12921 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2916 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2912 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2908 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2902 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12897 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2892 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12867 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2860 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2856 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2852 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2848 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2834 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12819 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12813 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12811 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12809 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2756 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2658 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12653 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12647 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12645 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12643 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2604 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12597 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2592 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12587 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2582 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2576 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2574 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2572 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12533 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2528 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12523 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2518 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2510 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12509 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12489 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2484 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12479 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12473 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12469 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12463 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2460 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12455 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12453 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12451 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2412 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12407 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2402 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12397 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2392 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2384 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2382 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12343 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2338 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12333 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2328 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12323 = null;
        /// <summary>
        /// Fields in this block differ only by the digits in their names; a name typed with one
        /// digit wrong, such as Compound2318 instead of Compound2312, still compiles if that other
        /// field also exists, and then reads a different slot that is just as likely to hold null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2318 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2312 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12307 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2302 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12295 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12293 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12291 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2252 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2222 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2218 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2198 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12173 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2170 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2164 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2144 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12041 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2030 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2022 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12013 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12003 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1998 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1992 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1922 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11917 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11909 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11907 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11845 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1840 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11835 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11825 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1820 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11815 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11789 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11781 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11773 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11759 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1754 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11749 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1744 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11733 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1728 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11723 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1718 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11713 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11705 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11703 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11701 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11571 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1566 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11547 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1542 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1538 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11525 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1500 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11495 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11477 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1470 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1464 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1460 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1448 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1446 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11443 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11427 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1402 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1396 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11389 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1380 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11365 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1356 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1334 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11315 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1296 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1292 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1264 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11257 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1254 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1242 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1188 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11183 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1170 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1164 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11159 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11087 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1074 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11059 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1048 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11035 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11033 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1022 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11007 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound996 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound994 = null;
        /// <summary>
        /// From here the numbers in the names start again from a higher value than the line above
        /// (1979 follows 994), so the block contains at least two separate runs. Sorting or
        /// bisecting by name suffix would not match the order of declaration.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1979 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1977 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1961 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound900 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1887 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1867 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound854 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1841 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound828 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1775 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1759 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound746 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1733 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound720 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1707 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound702 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1697 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound692 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound686 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1669 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1667 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound646 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1641 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound634 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound622 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1617 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound612 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1605 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1603 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1591 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound540 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1533 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1491 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1471 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1461 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1451 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound444 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound418 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1413 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound404 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1399 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound394 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1389 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1377 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1375 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1363 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound348 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound312 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1299 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1285 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1283 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound218 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound158 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound146 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound147 = null;
        /// <summary>
        /// This is the last field of the null block. A new Compound field added anywhere in the
        /// class starts as null whether or not it has an initializer, and it joins the same shared,
        /// writable state as the fields above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound143 = null;

        /// <summary>
        /// Fifteen reason texts start here and end at AdRsnAddNewAtom. Each begins with a dot even
        /// though no field name says so, so go by the text in the constructor call, not by the
        /// name. The same fifteen texts are built again further down under Dot-prefixed names. Each
        /// initializer calls new, so those are separate instances from these. Whether two of them
        /// count as equal depends on how StringAtom compares, not on anything declared here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnFirstChangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");

        /// <summary>
        /// The text ".adRsnMove" is a leading part of ".adRsnMoveLast", ".adRsnMovePrevious",
        /// ".adRsnMoveNext" and ".adRsnMoveFirst". Only an exact-text comparison separates it from
        /// those four; a prefix test on ".adRsnMove" matches all five.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnCloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");

        /// <summary>
        /// The text ends in "Resynch", with a trailing h, while ResyncAtom further down holds
        /// "Resync". The two differ by one letter, so an exact match on one never matches the
        /// other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnResynchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnRequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");

        /// <summary>
        /// The three Undo texts differ from the plain ".adRsnDelete", ".adRsnAddNew" and
        /// ".adRsnUpdate" below only by the "Undo" in the middle. For example, ".adRsnUndoDelete"
        /// contains "Delete" but does not end with ".adRsnDelete".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");

        /// <summary>
        /// The enum-name text has no leading dot, unlike the fifteen member texts above. Writing a
        /// member text directly after it gives "EventReasonEnum.adRsnAddNew" with one dot, because
        /// the separator is part of the member text and not of this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");

        /// <summary>
        /// Five status texts start here, each with a leading dot. The last, ".adStatusOK", is built
        /// in three fields of this class: AdStatusOKAtom, DotAdStatusOkAtom and DotAdStatusOKAtom.
        /// The last two names differ only in letter case, which C# treats as different identifiers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusUnwantedEventAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCantDenyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusErrorsOccurredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusOKAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");

        /// <summary>
        /// Like EventReasonEnumAtom, this enum-name text has no leading dot, so the dotted status
        /// texts above can be written directly after it, as in "EventStatusEnum.adStatusCancel".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");

        /// <summary>
        /// The eight mode texts from here to AdModeReadAtom have no leading dot, unlike the reason,
        /// status and affect groups around them. So writing one directly after an enum name does
        /// not add a separator the way the dotted groups do. "adModeRead" is also a leading part of
        /// "adModeRecursive"? No: the two share only "adModeRe", so the texts never match each
        /// other under exact comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeWriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareExclusiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");

        /// <summary>
        /// The three ShareDeny texts share the prefix "adModeShareDeny" and differ only in the last
        /// word: Write, Read or None. "adModeShareExclusive" shares only "adModeShare" with them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyWriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeRecursiveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");

        /// <summary>
        /// The three affect texts carry a leading dot, and AffectEnumAtom holds the bare enum name.
        /// The same three dotted texts are built again near the end of the class as separate
        /// instances under Dot-prefixed names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectAllAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");

        /// <summary>
        /// The three cursor-location texts carry a leading dot. The matching enum-name text
        /// "CursorLocationEnum" and the property-name text "CursorLocation" are declared much
        /// further down, not next to them. The same three texts appear again near the end of the
        /// class as separate instances.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseServerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseClientAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");

        /// <summary>
        /// The five lock texts start with ".Lock" and have no "ad" prefix, unlike most dotted texts
        /// here. Their enum name "LockTypeEnum" and the property name "LockType" are declared
        /// further down. All five are built again near the end of the class under Dot-prefixed
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");

        /// <summary>
        /// "WriteLine" and "adWriteLine" differ by the "ad" prefix and by the case of the W, so
        /// they are two distinct texts. "Write" is a leading part of "WriteLine", so only an exact
        /// comparison tells "Write" apart from it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");

        /// <summary>
        /// "Type" is a short, common text, and it appears whole inside "GetType", "DataTypeEnum"
        /// and several other texts here. Only an exact match keeps it from matching those.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");

        /// <summary>
        /// "BaseStream.Length" is a single atom whose text contains a dot between two member names;
        /// it is not split into two atoms. BaseStreamPositionAtom below is built the same way, so
        /// both are matched as whole strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");

        /// <summary>
        /// "EOS" is the trailing part of "SetEOS". It differs from "EOF" in one letter, so the
        /// stream atoms and the recordset EOF atoms never hold the same text. SetEosAtom and
        /// EosAtom near the end of the class are built from these same two texts under names that
        /// differ only in case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEOSAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");

        /// <summary>
        /// "TempBuf" starts with a capital T, like "TempCommand" and "TempParameter" further down,
        /// while "tempVar" starts with a lowercase t. A case-sensitive comparison keeps "tempVar"
        /// apart from the others even where the rest of the spelling would line up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");

        /// <summary>
        /// This is the first of only three IntegerAtom fields in the class; the others hold -1 and
        /// 0. The L suffix makes the literal a long, so the value is -2 as a 64-bit number whatever
        /// the size of int. The value is stored as a number, not as the text "-2", so it is not
        /// interchangeable with any StringAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusTwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);

        /// <summary>
        /// "Read" is a leading part of both "ReadToEnd" and "ReadLine", so a prefix test on "Read"
        /// matches all three texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");

        /// <summary>
        /// This text pairs with BaseStreamLengthAtom: both begin "BaseStream." and differ only in
        /// the member after the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");

        /// <summary>
        /// "NewLine" has no "Write" or "Read" in it; it is a separate text from "WriteLine" and
        /// "ReadLine", although all three end in "Line".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");

        /// <summary>
        /// "LoadFromFile" and "SaveToFile" share no leading text, so a rule that matches one does
        /// not match the other by prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EOSAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");

        /// <summary>
        /// Four pairs start here. Each pairs a full System.Text.Encoding property path with a short
        /// name: UTF7 with "UTF-7", ASCII with "ASCII", UTF8 with "UTF-8" and Unicode with
        /// "Unicode". The short UTF names contain a hyphen that the property paths lack, so neither
        /// text can be made from the other by trimming a prefix. These texts are plain strings, so
        /// the compiler never checks that any of the named properties exists.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUTF7Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UTF7NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingASCIIAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ASCIINameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUTF8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UTF8NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");

        /// <summary>
        /// This fourth pair has no counterpart among the Utf-named fields near the end of the
        /// class, which cover only the UTF7, ASCII and UTF8 pairs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUnicodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");

        /// <summary>
        /// "Encoding" is the segment that sits between "System.Text." and the final property name
        /// in each path above. For example, "System.Text.Encoding.UTF8" contains it once.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");

        /// <summary>
        /// The type name is a plain string, so renaming or moving System.IO.StreamWriter would not
        /// break the build here; only the text would stop matching.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StreamWriterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");

        /// <summary>
        /// "Parameters" appears inside both "DeriveParameters" and "ParametersHelper": at the end
        /// of the first and at the start of the second. A contains-test on "Parameters" therefore
        /// matches all three texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

        /// <summary>
        /// The full namespace path is part of the text, so it is matched as one string and is not
        /// tied to the actual System.Data.Common.DbParameterCollection type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");

        /// <summary>
        /// "adParamUnknown" has no leading dot and no enum prefix. The four
        /// System.Data.ParameterDirection texts that follow spell every member of that enum:
        /// ReturnValue, Output, InputOutput and Input.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdParamUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionReturnValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");

        /// <summary>
        /// "System.Data.ParameterDirection.Output" is not a leading part of the InputOutput text,
        /// because the latter continues with "Input" after the last dot. Prefix tests on these four
        /// paths are therefore unambiguous once the final segment is reached.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionOutputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputOutputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionInputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");

        /// <summary>
        /// Each of the four direction texts above is this type path plus a dot and a member name.
        /// For example, this text followed by ".Input" gives
        /// "System.Data.ParameterDirection.Input".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");

        /// <summary>
        /// "Value" is the trailing part of "UnderlyingValue" and "OriginalValue", declared further
        /// down, so only an exact comparison separates the three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

        /// <summary>
        /// Despite its short name, this field holds the full type path "System.Data.DbType". The
        /// same text is built in SystemDataDbTypeAtom and SystemDbTypeAtom, so three separate
        /// instances carry it, while DbTypePropertyAtom holds only "DbType".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");

        /// <summary>
        /// "Size" is the trailing part of "ActualSize", declared further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDbDataParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");

        /// <summary>
        /// "Scale" is the trailing part of "NumericScale", declared further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");

        /// <summary>
        /// "ParameterName" begins with "Parameter", which is also the start of "Parameters", so a
        /// prefix test on "Parameter" alone would match both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");

        /// <summary>
        /// "CreateParameter" is a method-name text with no type path, while DbParameterAtom below
        /// is a full type path. Only the latter contains a namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");

        /// <summary>
        /// Five System.Data.ConnectionState member paths start here: Open, Fetching, Executing,
        /// Connecting and Closed. ConnectionStateAtom after them holds the type path that each
        /// member path extends by one dotted segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateOpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateFetchingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateExecutingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateConnectingAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateClosedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");

        /// <summary>
        /// Six System.Data.IsolationLevel member paths start here, followed by three bare "adXact"
        /// texts with no dot or enum prefix and then the type path. The same type path
        /// "System.Data.IsolationLevel" is also built in IsolationLevelAtom and
        /// SystemIsolationLevelAtom, so three separate instances carry it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelSerializableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelRepeatableReadAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");

        /// <summary>
        /// "ReadUncommitted" and "ReadCommitted" differ by "Un", so the ReadCommitted path is not a
        /// leading part of the ReadUncommitted one, although both start
        /// "System.Data.IsolationLevel.Read".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadUncommittedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelReadCommittedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelChaosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");

        /// <summary>
        /// These three ADO-style texts sit among .NET paths and have no "System." prefix and no
        /// dot, so a rule that looks for the "System.Data" prefix will not match them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactIsolatedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactCursorStabilityAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactBrowseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");

        /// <summary>
        /// These are bare member-name texts. "Add" is also contained in "FieldsMetadata.Add" and
        /// "AddNew", and ".Add" with a dot is a separate field further down, so an exact match is
        /// needed to tell them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        /// <summary>
        /// "FieldsMetadata.Add" is this text followed by ".Add". "FieldsMetadata" has an s after
        /// "Field", while the texts further down that start "FieldMetadata." have none, so the two
        /// families never match each other exactly or by prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");

        /// <summary>
        /// This is the bare enum name. The full member paths further down start
        /// "UpgradeHelpers.DB.FieldAttributeEnum.", so this text appears inside each of them but is
        /// not a prefix of any of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");

        /// <summary>
        /// "DataTypeEnum" is bare, like the ADO data type texts further down, which have no enum
        /// prefix either.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");

        /// <summary>
        /// "FieldsHelper", with an s, and "FieldHelper" further down differ by one letter, so they
        /// are distinct texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");

        /// <summary>
        /// "GetType" contains "Type", so a contains-test on TypeAtom's text also matches it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");

        /// <summary>
        /// The same text "DBUtils" is built again in DbUtilsAtom further down. The field names
        /// differ only in letter case; the texts do not differ at all.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DBUtilsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");

        /// <summary>
        /// "FieldMetadata.DataType", "FieldMetadata.ColumnName" and "FieldMetadata.MaxLength" share
        /// the prefix "FieldMetadata." and are each a single atom. None of them starts with
        /// "FieldsMetadata".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");

        /// <summary>
        /// The same text "GetDBType" is built again in GetDbTypeAtom further down; only the case of
        /// the field names differs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDBTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");

        /// <summary>
        /// "OriginalValue" ends in "Value", like "UnderlyingValue" above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");

        /// <summary>
        /// "GetChunk" and "AppendChunk" share only the trailing "Chunk".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");

        /// <summary>
        /// Nineteen System.Data.DbType member paths start here and end with the Object member.
        /// SystemDataDbTypeAtom after them holds the type path that each of them extends by one
        /// dotted segment, for example "System.Data.DbType" plus ".Int32".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");

        /// <summary>
        /// "System.Data.DbType.Single" and the other paths here are plain strings, so they are not
        /// checked against the real enum at compile time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");

        /// <summary>
        /// "System.Data.DbType.Date" is a leading part of "System.Data.DbType.DateTime". Only an
        /// exact comparison separates the Date path from the DateTime path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");

        /// <summary>
        /// The text is the same as in DbTypeAtom and SystemDbTypeAtom; three separate instances
        /// carry "System.Data.DbType".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");

        /// <summary>
        /// The texts from here through CommitAtom are bare member names, apart from the full
        /// IsolationLevel and DbCommand paths and the two DbConnectionHelper paths among them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");

        /// <summary>
        /// The text is the same as in SystemDataIsolationLevelAtom and SystemIsolationLevelAtom,
        /// and it differs from IsolationLevelPropertyAtom, which holds only "IsolationLevel".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");

        /// <summary>
        /// "ExecuteNonQuery" begins with "Execute", the text of ExecuteAtom further down, so a
        /// prefix test on "Execute" matches both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");

        /// <summary>
        /// "ResetCommandTimeOut" is a bare name, while SetCommandTimeOutAtom and
        /// GetCommandTimeOutAtom below hold full paths beginning
        /// "UpgradeHelpers.DB.DbConnectionHelper.". All three spell "TimeOut" with a capital O, but
        /// CommandTimeoutAtom and ConnectionTimeoutAtom use a lowercase o, so the two spellings
        /// never match exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");

        /// <summary>
        /// "DbConnectionHelper" also appears inside the two full TimeOut paths below, as their
        /// third segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");

        /// <summary>
        /// "CommandTypeEnum" is bare. The next field holds the full path "System.Data.CommandType",
        /// which is also built in SystemDataCommandTypeAtom and SystemCommandTypeAtom, while
        /// CommandTypePropertyAtom holds only "CommandType".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");

        /// <summary>
        /// "TempCommand" starts with "Temp", as do "TempBuf" and "TempParameter". A prefix test on
        /// "Temp" matches all three, but not "tempVar", whose first letter is lowercase.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");

        /// <summary>
        /// "ConnectionTimeout" uses a lowercase o in "out", unlike the "TimeOut" texts nearby.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");

        /// <summary>
        /// This text is a full path ending in "SetCommandTimeOut", so it differs from
        /// ResetCommandTimeOutAtom's text both in its prefix and in the missing "Re". A match on
        /// the bare name "SetCommandTimeOut" would not equal this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");

        /// <summary>
        /// "Enlist" is the trailing part of "DeEnlist", so a test on the end of a text matches
        /// both, while exact comparison keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");

        /// <summary>
        /// "CreateConnection" and "CreateConnetion" (CreateConnetionAtom further down) differ by
        /// one letter, so the two atoms never hold the same string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");

        /// <summary>
        /// "SPECIALCONSTRUCTOR" is all uppercase, like "TYPEMAPS", "INHERITANCE",
        /// "ACTIVEXTOINTRINSIC" and "CLASSNOTSUPPORTED" further down. Case is part of the text, so
        /// a case-sensitive comparison with a lowercase spelling fails.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");

        /// <summary>
        /// "adCmdUnknown", "adCmdFile" and "adCmdUnspecified" are bare ADO-style texts. The three
        /// System.Data.CommandType paths between them spell every member of that enum: Text,
        /// TableDirect and StoredProcedure. The group ends with the type path, which is built three
        /// times in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");

        /// <summary>
        /// Eighteen texts from here through EndOfRecordsetEventArgsAtom form nine handler and
        /// argument pairs. Each pair shares a stem and ends in "EventHandler" or "EventArgs", so
        /// the stem plus either ending gives the other text, for example "MoveComplete" with
        /// "EventArgs".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");

        /// <summary>
        /// "MoveEventHandler" and "MoveCompleteEventHandler" share the prefix "Move", so a prefix
        /// test on "Move" matches both along with the MoveNext family.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");

        /// <summary>
        /// The "RecordSetChange" stems have a capital S, while RecordsetAtom and ".NextRecordset"
        /// further down use a lowercase s, so the two spellings never match exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");

        /// <summary>
        /// "RecordSetChangeEventArgs" and "RecordChangeEventArgs" differ by the "Set" in the
        /// middle, so neither text is a prefix of the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");

        /// <summary>
        /// The FieldChange pairs start with "Field", as do many texts here, so only a comparison on
        /// the full text picks one out.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandlerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");

        /// <summary>
        /// "StringParameterType" is a single bare text with no namespace and no dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");

        /// <summary>
        /// The recordset member names from here through CloneAtom are bare texts. "Update" is a
        /// leading part of "UpdateBatch", and "Cancel" further down is a leading part of
        /// "CancelUpdate" and "CancelBatch", so prefix tests group them while exact comparison does
        /// not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");

        /// <summary>
        /// This text has a capital S in "RecordSet", while ".NextRecordset" further down has a
        /// lowercase s and a leading dot. Those are three differences: the dot, the case and
        /// nothing else, so an exact comparison treats them as unrelated.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");

        /// <summary>
        /// "AddNew" is the trailing part of ".adRsnAddNew" and ".adRsnUndoAddNew", so a test on the
        /// end of the text matches those too.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");

        /// <summary>
        /// The four Move texts from here all begin with "Move", the text of MoveAtom further down.
        /// ".MoveLast" and ".MoveFirst" near the end of the class add a leading dot and are
        /// separate texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");

        /// <summary>
        /// "StayInSync" contains "Sync" but not "Resync"; the two share no prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");

        /// <summary>
        /// "Save" has no dot, while ".Save" further down has one, so the two texts never match
        /// exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");

        /// <summary>
        /// The full enum path "ADODB.PersistFormatEnum.adPersistXML" is also built in
        /// AdodbPersistXmlAtom and PersistXMLAtom. AdorPersistXmlAtom differs only in its first
        /// segment, "ADOR" instead of "ADODB", so these texts never match the ADOR one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPersistXMLAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");

        /// <summary>
        /// "DOMDocument" is the trailing part of "IXMLDOMDocument". The same two texts are built
        /// again in DomDocumentAtom and IXmlDomDocumentAtom, whose names differ only in case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DOMDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXMLDOMDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");

        /// <summary>
        /// "State" without a dot and ".State" further down are different texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");

        /// <summary>
        /// "Source" with a capital S and "getSource" further down differ in case and prefix;
        /// "RecordSource" further down also ends in "Source".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");

        /// <summary>
        /// "LockTypeEnum" is "LockType" followed by "Enum", so a prefix test on LockTypeAtom's text
        /// also matches this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");

        /// <summary>
        /// "GetString" and "GetRows" are bare names, while the following text is a full path
        /// beginning "ADODB.". That path begins with the text of ADODBAtom, so a prefix test on
        /// "ADODB" matches it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");

        /// <summary>
        /// The second IntegerAtom; the long literal gives the value -1 as a 64-bit number. It is a
        /// number atom, not the text "-1".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);

        /// <summary>
        /// "Find", "PageSize", "PageCount", "Index" and "Filter" are bare names. "PageSize" and
        /// "PageCount" share the prefix "Page" and differ after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");

        /// <summary>
        /// The third and last IntegerAtom, holding 0 as a long. It is a numeric atom and not the
        /// text "0", so a comparison with any StringAtom here does not find it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);

        /// <summary>
        /// "Fields" is a leading part of "FieldsHelper" and "FieldsMetadata", but not of the
        /// "FieldMetadata." texts, which lack the s.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");

        /// <summary>
        /// "EOF" is built again in EofAtom, a field whose name differs only in letter case. C#
        /// identifiers are case-sensitive, so both fields compile. Code in a language that ignores
        /// case, such as Visual Basic, cannot tell the two fields apart by name. ".EOF" with a dot
        /// is a separate text, built in DotEofAtom and DotEOFAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EOFAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");

        /// <summary>
        /// "EditMode" is the start of "EditModeEnum" further down. The four dotted texts
        /// ".EditNone", ".EditInProgress", ".EditAdd" and ".EditDelete" begin with ".Edit", not
        /// "EditMode".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");

        /// <summary>
        /// "DataMember" and "DataSource" share the prefix "Data" with "DataFormat" and others, so
        /// only a full comparison separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");

        /// <summary>
        /// "CursorType" is a leading part of "CursorTypeEnum" further down, just as
        /// "CursorLocation" is of "CursorLocationEnum".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");

        /// <summary>
        /// "Resync" lacks the trailing h of ".adRsnResynch", so these texts do not match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");

        /// <summary>
        /// "CompareBookmarks" contains "Bookmark" (BookmarkAtom below) but does not start with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");

        /// <summary>
        /// "Recordset" with a lowercase s differs from the "RecordSet" spelling in
        /// NextRecordSetAtom and the event stems, so a case-sensitive comparison keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");

        /// <summary>
        /// The text "match-case!" contains a hyphen and an exclamation mark. It is built as a
        /// StringAtom, not as a SymbolAtom through SymbolTable.getSymbol as "command-state-segment"
        /// is below, so it stays a string value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

        /// <summary>
        /// "System.Data.DataRow" is a leading part of "System.Data.DataRowState" and of the
        /// DataRowState member paths further down, so a prefix test on it matches all of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");

        /// <summary>
        /// "BOF" is built again in BofAtom, a field whose name differs only in case. ".BOF" with a
        /// dot is a separate text, built in DotBofAtom and DotBOFAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BOFAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");

        /// <summary>
        /// "ConnectionString" starts with "Connection", the text of ConnectionAtom further down, so
        /// a prefix test on "Connection" matches it and "ConnectionTimeout" too.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");

        /// <summary>
        /// "ActiveConnection" and "ActiveCommand" share the prefix "Active" and differ after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");

        /// <summary>
        /// "Move" is a leading part of every MoveNext, MovePrevious, MoveLast and MoveFirst text,
        /// so only exact comparison picks out this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");

        /// <summary>
        /// "Cancel" is a leading part of "CancelUpdate" and "CancelBatch", and it appears inside
        /// ".adStatusCancel".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");

        /// <summary>
        /// "AbsolutePosition" and "AbsolutePage" share the prefix "Absolute". "PositionEnum" is the
        /// enum name that the dotted ".adPos" texts further down belong with; it does not carry
        /// their dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");

        /// <summary>
        /// The text "ADODB" is also built in AdodbAtom, a field whose name differs only in case. It
        /// is a leading part of "ADODB.GetRowsOptionEnum", "ADODB.Parameter", "ADODB.Connection"
        /// and others, but not of "ADOR" texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ADODBAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");

        /// <summary>
        /// "ADORecordSetHelper" is built again in AdoRecordSetHelperAtom. It starts with "ADOR",
        /// which is the text of AdorAtom, so a prefix test on "ADOR" matches it as well.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ADORecordSetHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");

        /// <summary>
        /// "adFlatBevel" and "ad3DBevel" share only the "ad" prefix and the "Bevel" ending.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");

        /// <summary>
        /// "TYPEMAPS" and "INHERITANCE" are all uppercase. Case is part of the text, so a
        /// case-sensitive comparison with a mixed-case spelling does not match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        /// <summary>
        /// The text begins with an underscore and contains a second one, so it does not start with
        /// "Vb"; only an exact comparison matches it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        /// <summary>
        /// "nomap" is all lowercase, like "mapped" further down. "nomap" does not contain "mapped",
        /// so neither text is part of the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        // Read by the rules in z-adocommon.cs and declared in no copy: the compound slot starts null, the symbol is spelled from its name.
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CommandStateSegmentArgs = null;
        /// <summary>
        /// Unlike every other initializer in the class, which either calls a constructor or assigns
        /// null, this one calls a method. It runs during static initialization, so if getSymbol
        /// throws, the whole type fails to initialize, and every later access to any field of the
        /// class throws TypeInitializationException. Because the class has no static constructor,
        /// the call may run earlier than the first read of a field, not exactly at it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandStateSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("command-state-segment");
        // Members that stand only in the copy AdoUpgradeMaps.2.cs (kept out of the build).
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrepareAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreparedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepared"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NamedParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NamedParameters"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setName");
        /// <summary>
        /// Several fields are declared on one line here and on the line above. Each declarator is
        /// still a separate field, and initializers on one line run left to right in the same
        /// textual order as the rest of the class. "Prepare" is a leading part of "Prepared".
        /// "setName" and "tempVar" start with lowercase letters, so case-sensitive comparisons keep
        /// them apart from "SetName" or "TempVar" spellings. "UpgradeHelpers.DB.ADO" is the shared
        /// start of no other text in this class, since the other UpgradeHelpers texts continue with
        /// "DB.DbConnectionHelper" or "DB.FieldAttributeEnum".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpgradeHelpersDbAdoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.ADO"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");
        /// <summary>
        /// "ADODB.Parameter" is a leading part of "ADODB.Parameters" on the next line, so only
        /// exact comparison tells the single-parameter text from the collection text.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Parameter");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbParametersAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Parameters");
        /// <summary>
        /// "Execute" is a leading part of "ExecuteNonQuery".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Execute");
        /// <summary>
        /// Three fields on one line. "adGUID" uses uppercase GUID, while "System.Guid" and
        /// "System.Data.DbType.Guid" use "Guid". Those texts differ in case and prefix, so none
        /// matches another exactly.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DialectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dialect"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adGUID"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
        /// <summary>
        /// "TempParameter" begins with "Temp", like "TempBuf" and "TempCommand", and not like
        /// "tempVar".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempParameterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempParameter");
        /// <summary>
        /// "CommandTimeout" uses a lowercase o, unlike "ResetCommandTimeOut" and the full
        /// SetCommandTimeOut and GetCommandTimeOut paths, so an exact comparison never pairs them.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");
        /// <summary>
        /// "CommandStream" shares only the "Command" prefix with the other command texts.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandStreamAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandStream");
        /// <summary>
        /// Two fields on one line. "CreateConnetion" differs from CreateConnectionAtom's
        /// "CreateConnection" by one letter, so the two atoms hold different strings and a match on
        /// one does not match the other.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Connection"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnetionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnetion");
        /// <summary>
        /// "Connection" is the trailing part of "ADODB.Connection" and "DbConnection", and a
        /// leading part of "ConnectionString" and "ConnectionTimeout".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
        /// <summary>
        /// "ADODB.Properties" ends in "Properties", the text of PropertiesAtom, so a test on the
        /// end of the text matches both.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Properties");
        /// <summary>
        /// "CLASSNOTSUPPORTED" is all uppercase, like the other keyword-style texts here.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// Four fields on one line. "System.Data.SqlClient.SqlErrorCollection" begins with
        /// "System.Data.SqlClient.SqlError", the text of SqlErrorAtom on the next line. A prefix
        /// test on the single-error text therefore matches the collection text too. "SQLState" uses
        /// uppercase SQL.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlErrorCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.SqlClient.SqlErrorCollection"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Number"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLState"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NativeError");
        /// <summary>
        /// Two fields on one line. "Message" is a bare member name. The SqlError path is only a
        /// string, so the type it names is never loaded or checked here.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Message"); public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.SqlClient.SqlError");
        /// <summary>
        /// Seventeen full member paths run from here through FieldAttributeCacheDeferredAtom, each
        /// starting "UpgradeHelpers.DB.FieldAttributeEnum.adFld". They share a long prefix, so a
        /// rule can tell them apart only by the part after "adFld".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUpdatableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUpdatable");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUnspecified");
        /// <summary>
        /// "adFldUnknownUpdatable" contains "Updatable", so a test on the end of the text matches
        /// both it and "adFldUpdatable".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeUnknownUpdatableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldUnknownUpdatable");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeRowVersionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldRowVersion");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeRowIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldRowID");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeNegativeScaleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldNegativeScale");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeMayDeferAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldMayDefer");
        /// <summary>
        /// "adFldMayBeNull" and "adFldMayDefer" share "adFldMay"; "adFldIsNullable" has "Null" as
        /// well but follows "Is".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeMayBeNullAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldMayBeNull");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeLongAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldLong");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeKeyColumnAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldKeyColumn");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsRowUrlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsRowURL");
        /// <summary>
        /// The full path ends in "adFldIsNullable", the text of AdFldIsNullableAtom further down,
        /// which holds only that last segment.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsNullableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsNullable");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsDefaultStreamAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsDefaultStream");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsCollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsCollection");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeIsChapterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldIsChapter");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeFixedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldFixed");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeCacheDeferredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.FieldAttributeEnum.adFldCacheDeferred");
        /// <summary>
        /// "mapped" is all lowercase, like "nomap". The two texts share no prefix.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        /// <summary>
        /// This is only the final segment of the full FieldAttributeIsNullableAtom path, with no
        /// namespace and no dot.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFldIsNullableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFldIsNullable");
        /// <summary>
        /// Twelve bare ADO data type texts run from here through AdArrayAtom. None has a dot or an
        /// enum prefix, so "DataTypeEnum" and a member combine only with an added separator.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUserDefinedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUserDefined");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedSmallIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedSmallInt");
        /// <summary>
        /// The text is "adUnsignedBigInt", which is exactly what AdUnsignedBigIntAtom near the end
        /// of the class also holds, so the two fields carry equal text in separate instances.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedBingIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedBigInt");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPropVariantAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adPropVariant");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdIUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adIUnknown");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFileTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFileTime");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adError");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdEmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adEmpty");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDispatchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDispatch");
        /// <summary>
        /// The text "adDBTime" is also built in AdDBTimeAtom near the end of the class; the two
        /// field names differ only in the case of "Db" and "DB".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDbTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDBTime");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdChapterAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adChapter");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdArrayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adArray");
        /// <summary>
        /// Five bare cursor type texts run from here, followed by the enum name "CursorTypeEnum".
        /// "adOpenUnspecified" and "adOpenStatic" share the prefix "adOpen" with the rest, so only
        /// the part after it separates them.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenUnspecified");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenStaticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenStatic");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenKeysetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenKeyset");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenForwardOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenForwardOnly");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdOpenDynamicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adOpenDynamic");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorTypeEnum");
        /// <summary>
        /// ".NextRecordset" has a leading dot and a lowercase s, while NextRecordSetAtom holds
        /// "NextRecordSet" with neither. ".Save" likewise differs from "Save" by its dot.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotNextRecordsetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NextRecordset");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSaveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Save");
        /// <summary>
        /// This path differs from the ADODB persist path only in its first segment. "ADOR" is a
        /// leading part of "ADORecordSetHelper" but not of "ADODB", so prefix tests treat the two
        /// libraries' texts apart.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorPersistXmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR.PersistFormatEnum.adPersistXML");
        /// <summary>
        /// ".State" differs from "State" only by its leading dot.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".State");
        /// <summary>
        /// "getSource" starts with a lowercase g, so it is not equal to "GetSource" or "Source".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getSource");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");
        /// <summary>
        /// Three dotted bookmark texts are followed by the bare enum name "BookmarkEnum".
        /// "Bookmark" is contained in all four, and in "CompareBookmarks" too.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkLast");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkFirst");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdBookmarkCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adBookmarkCurrent");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BookmarkEnum");
        /// <summary>
        /// Four dotted edit texts are followed by the bare enum name "EditModeEnum". Each edit text
        /// starts with ".Edit" and not with "EditMode".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditDelete");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditAdd");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditInProgressAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditInProgress");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEditNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EditNone");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeEnum");
        /// <summary>
        /// System.Data.DataRowState member paths run from here, with two bare "adRec" texts between
        /// them. DataRowStateAtom at the end of the group holds the type path that each member path
        /// extends by one dotted segment.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDetachedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Detached");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateModifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Modified");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateDeletedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Deleted");
        /// <summary>
        /// These two ADO-style texts have no dot or namespace, so a prefix test on
        /// "System.Data.DataRowState" does not match them even though they sit in that group.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecConcurrencyViolationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecConcurrencyViolation");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRecCantReleaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adRecCantRelease");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateUnchangedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState.Unchanged");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowStateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRowState");
        /// <summary>
        /// Five dotted member texts start here: ".EOF", ".MoveLast", ".Add", ".BOF" and
        /// ".MoveFirst". ".EOF" and ".BOF" are built again in DotEOFAtom and DotBOFAtom, whose
        /// names differ from these only in case.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotMoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveLast");
        /// <summary>
        /// ".Add" differs from "Add" only by its leading dot, and it is also the trailing part of
        /// "FieldsMetadata.Add".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAddAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Add");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotBofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotMoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
        /// <summary>
        /// Seven bare property-name texts run from here through QueryTimeoutAtom. They are names
        /// only; none holds a value such as a user name or password.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");
        /// <summary>
        /// "QueryTimeout", "CommandTimeout" and "ConnectionTimeout" all end in "Timeout" with a
        /// lowercase o.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
        /// <summary>
        /// "EOFActionEnum" and "EOFAction" are built again in EOFActionEnumAtom and EOFActionAtom,
        /// and "BOFActionEnum" and "BOFAction" in BOFActionEnumAtom and BOFActionAtom. Those pairs
        /// of field names differ only in letter case, while their texts are the same.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
        /// <summary>
        /// "MSAdodcLib" is built again in MSAdodcLibAtom, a field whose name differs only in case.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcLibAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
        /// <summary>
        /// "ADODataControlHelper" is built again in ADODataControlHelperAtom. It starts with "ADOD"
        /// but not with "ADODB", so a prefix test on "ADODB" does not match it.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDataControlHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");
        /// <summary>
        /// Three dotted position texts start here. ".adPosEOF" and ".adPosBOF" are built again in
        /// DotAdPosEOFAtom and DotAdPosBOFAtom, whose names differ only in case.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosEofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosBofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");
        /// <summary>
        /// These fifteen dotted reason texts are the same strings, in the same order, as those from
        /// AdRsnMoveLastAtom through AdRsnAddNewAtom near the top of the atoms. Each call to new
        /// makes a separate instance, so the two sets are separate objects with equal text.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveLastAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMovePreviousAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveNextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveFirstAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnFirstChangeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnMoveAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnCloseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnResynchAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnRequeryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUndoUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnUpdateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnDeleteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdRsnAddNewAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");
        /// <summary>
        /// These five dotted status texts equal the five from AdStatusUnwantedEventAtom through
        /// AdStatusOKAtom. ".adStatusOK" is built a third time in DotAdStatusOKAtom near the end of
        /// the class.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusUnwantedEventAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusCancelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusCantDenyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusErrorsOccurredAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusOkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");
        /// <summary>
        /// These three texts equal those of AdAffectAllAtom, AdAffectGroupAtom and
        /// AdAffectCurrentAtom.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectAllAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectGroupAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdAffectCurrentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");
        /// <summary>
        /// These three texts equal those of AdUseNoneAtom, AdUseServerAtom and AdUseClientAtom.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseNoneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseServerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdUseClientAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");
        /// <summary>
        /// These five texts equal those of the five Lock fields near the top of the atoms, each
        /// starting with ".Lock".
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockUnspecifiedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockBatchOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockOptimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockPessimisticAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLockReadOnlyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");
        /// <summary>
        /// "SetEOS" and "EOS" are the same texts as SetEOSAtom and EOSAtom; the field names differ
        /// only in case.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");
        /// <summary>
        /// Three encoding pairs follow, with the same texts as the UTF7, ASCII and UTF8 pairs
        /// above. There is no Unicode pair in this run.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUtf7Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingAsciiAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingUtf8Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");
        /// <summary>
        /// The third field holding "System.Data.IsolationLevel", along with
        /// SystemDataIsolationLevelAtom and IsolationLevelAtom.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemIsolationLevelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");
        /// <summary>
        /// "DBUtils", "GetDBType", "System.Data.DbType" and "System.Data.CommandType" here are the
        /// same texts as DBUtilsAtom, GetDBTypeAtom, SystemDataDbTypeAtom and
        /// SystemDataCommandTypeAtom. Each is a separate instance.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemCommandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
        /// <summary>
        /// The second of three fields holding the ADODB persist path; the others are
        /// AdPersistXMLAtom and PersistXMLAtom.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPersistXmlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
        /// <summary>
        /// "EOF", "BOF", "ADODB" and "ADORecordSetHelper" are the same texts as EOFAtom, BOFAtom,
        /// ADODBAtom and ADORecordSetHelperAtom. Each pair of field names differs only in case,
        /// which C# allows but case-insensitive languages do not.
        /// </summary>
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
        public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
        // Members that stand only in the copy AdoUpgradeMaps.3.cs (kept out of the build).
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEOFAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".EOF");
        /// <summary>
        /// ".BOF" is the same text as in DotBofAtom, and ".EOF" on the line above is the same text
        /// as in DotEofAtom; in each pair the names differ only in letter case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotBOFAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
        /// <summary>
        /// These enum and property texts equal the ones built in EofActionEnumAtom, EofActionAtom,
        /// BofActionEnumAtom and BofActionAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EOFActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EOFActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BOFActionEnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
        /// <summary>
        /// "MSAdodcLib" and the following "ADODataControlHelper" equal the texts of MsAdodcLibAtom
        /// and AdoDataControlHelperAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MSAdodcLibAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BOFActionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ADODataControlHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");
        /// <summary>
        /// ".adPosEOF" and ".adPosBOF" equal the texts of DotAdPosEofAtom and DotAdPosBofAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosEOFAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdPosBOFAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");
        /// <summary>
        /// The third field holding ".adStatusOK", after AdStatusOKAtom and DotAdStatusOkAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAdStatusOKAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");
        /// <summary>
        /// Each of these three short texts is the last segment of a full type path built elsewhere
        /// in the class. For example, "System.Data.DbType" ends with "DbType", so a test on the end
        /// of the text matches both the short and the full form, while exact comparison does not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypePropertyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelPropertyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypePropertyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
        /// <summary>
        /// The third field holding "ADODB.PersistFormatEnum.adPersistXML", along with
        /// AdPersistXMLAtom and AdodbPersistXmlAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistXMLAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        // Members that stand only in the copy AdoUpgradeMaps.5.cs (kept out of the build).
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUnsignedBigIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adUnsignedBigInt");
        /// <summary>
        /// "adDBTime" equals the text of AdDbTimeAtom, and "adUnsignedBigInt" on the line above
        /// equals the text of AdUnsignedBingIntAtom. Each pair holds equal strings in separate
        /// instances.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdDBTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adDBTime");
    }
}
