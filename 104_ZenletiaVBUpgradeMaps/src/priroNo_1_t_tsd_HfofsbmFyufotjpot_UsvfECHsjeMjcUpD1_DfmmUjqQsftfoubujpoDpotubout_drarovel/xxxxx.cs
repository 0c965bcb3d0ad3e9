/*
 * Holds a fixed table of parser values as public static fields of one class. It has a block of
 * compound expression slots that start as null, followed by string and integer atoms built once
 * from literal text and numbers. Nothing in the class reads, combines or assigns these fields, so
 * any later change comes from outside by writing the public, non-readonly fields. The atoms are
 * created by static initialization in the order they are written, before the first access to a
 * static field of the class. The only instance member is an empty constructor, so every shared
 * value lives in the statics.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_DfmmUjqQsftfoubujpoDpotubout_drarovel
{
    /// <summary>
    /// Serialization of a class instance writes instance fields only, and static fields are never
    /// part of the stream. Since every field here is static, a serialized xxxxx carries no data:
    /// none of the compounds or atoms is written or restored with it.
    /// </summary>
    [Serializable()]
    public  class xxxxx
    {
        /// <summary>
        /// The constructor runs no code and touches no field. Every instance shares the same static
        /// compounds and atoms, so creating or discarding instances never changes what those fields
        /// hold.
        /// </summary>
        public xxxxx()
        {
        }
        /// <summary>
        /// The compound slots from here down are public static fields, not readonly, and start at
        /// null, which is also the default for a reference field. Code that reads one before
        /// something outside this class assigns it gets null. A value written to any slot is seen
        /// through the class name by every reader, not per instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13451 = null;
        /// <summary>
        /// Each compound slot is independent. Assigning one leaves all the others as they were, and
        /// no field in the class is computed from another, so there is no invariant between slots
        /// for this class to keep.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13447 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13443 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3438 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3436 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3434 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13395 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13391 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13387 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3382 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3380 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3338 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3330 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13323 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3318 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3312 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3310 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3262 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13257 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3252 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13201 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3182 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3180 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13131 = null;
        /// <summary>
        /// The null initializers have no side effects. The order of the compound declarations, and
        /// the mixing of m- and z-prefixed names, has no effect on when or how they are set up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3094 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13079 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13023 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2996 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12989 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12979 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12971 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12967 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12963 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12959 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12949 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2924 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12921 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12919 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2902 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2896 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2894 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2892 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12853 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12849 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12845 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2840 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12835 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12829 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12789 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12787 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12785 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2746 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2736 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12727 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2706 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12691 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12687 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2680 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2678 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2676 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12637 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2632 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2626 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12621 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2612 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2610 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2606 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12585 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12583 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12581 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2542 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2538 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2534 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12529 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12527 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2484 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2480 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2476 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2472 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2468 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2464 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2460 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12455 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12453 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2414 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12331 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12329 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12327 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12323 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12321 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12317 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12247 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2198 = null;
        /// <summary>
        /// The class adds no locking around these static fields. Callers that assign or read slots
        /// from several threads must coordinate among themselves, because a plain field write gives
        /// no ordering guarantee beyond what the runtime's memory model provides.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1784 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1782 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11779 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11773 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11755 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11753 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11739 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11527 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11507 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11487 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1462 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1444 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11439 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1434 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11429 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1424 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11419 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11381 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1376 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11361 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1356 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1328 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1310 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11301 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1296 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1288 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11285 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11275 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1258 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11245 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1240 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11235 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11211 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1190 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1128 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11091 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1066 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1038 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m996 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m994 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m980 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m944 = null;
        /// <summary>
        /// Reference fields are written and read atomically in .NET, so a reader sees either null
        /// or a whole compound, never a partly written reference. That atomicity covers only the
        /// reference, not the state of the object it points to.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1935 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1929 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m910 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m896 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1877 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m872 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1871 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m852 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1849 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1839 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1825 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m810 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1805 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m796 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m792 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m788 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1777 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m700 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1695 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m682 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1675 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m662 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m660 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1583 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m574 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m548 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1537 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1531 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m520 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1481 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1441 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m428 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m404 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m394 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1389 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1379 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1329 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1311 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1303 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m282 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m254 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1245 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m212 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m180 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        /// <summary>
        /// This is the last null slot. From the next field on, each initializer builds a new
        /// object, so after type initialization the atoms are non-null while these compounds stay
        /// null unless assigned elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// Each atom field gets its own object from its own constructor call, created when the type
        /// initializes. The class has no static constructor, so the runtime may run these
        /// initializers at any point before the first static field access. Code should not rely on
        /// a particular moment. If any of these constructors threw, every later access to a static
        /// member of the class would throw TypeInitializationException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13433 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum");
        /// <summary>
        /// The three border strings hold the member names of the platform enum
        /// System.Windows.Forms.BorderStyle only as text. The file imports nothing from that
        /// assembly, so a misspelled or renamed member here compiles without complaint.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgTrack3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        /// <summary>
        /// The bare enum type name is a separate atom from its member names. Nothing in the class
        /// joins or splits them, so a consumer that needs either form gets a string that is already
        /// complete.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.NoAddNew");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewPending");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13251 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewCurrent");
        /// <summary>
        /// The three add-new mode member names above are paired with this bare enum name only by
        /// position in the source. No code here links them, and each full dotted name stays one
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum");
        /// <summary>
        /// A dotted member path like this one is passed whole to the atom constructor. The dot is
        /// just a character in the text, the same as in the prefixed entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12891 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBDropdown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnIndex");
        /// <summary>
        /// "ColumnCount" and "ColumnIndex" share the "Column" prefix, but each field holds its own
        /// complete string. Picking the wrong field yields the other name, not an error.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCount");
        /// <summary>
        /// Entries prefixed "_PRIDALIN_TrueDBGrid" are dotted names kept as single string atoms. The
        /// dots are part of the text and are not split into separate atoms here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.RowBuffer");
        /// <summary>
        /// The all-capitals word is stored exactly as written. Any case-sensitive comparison made
        /// with this atom will not match the same word in other letter cases.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2784 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
        /// <summary>
        /// "Valuevt" and "Value" start with the same five characters yet are separate atoms in
        /// separate fields. Code that matches by prefix alone would not tell them apart, so choose
        /// the field by its full text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12745 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Valuevt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValuevt");
        /// <summary>
        /// The three "DisplayValue" strings share that prefix and differ only in their endings.
        /// Each is a distinct atom, and none is derived from another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValueCLSID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2686 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DefaultItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2636 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        /// <summary>
        /// "Values.Add" is a dotted call path kept as one atom, unlike bare method names such as
        /// "Add" and "Insert", which sit in their own fields further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values.Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12611 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PresentationConstants");
        /// <summary>
        /// "Presentation" is a prefix of "PresentationConstants" in the field above. Both are kept
        /// as complete strings, so neither depends on the other being present.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Presentation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
        /// <summary>
        /// This atom holds a full phrase with spaces. The constructor receives the literal
        /// unchanged, so the spaces and the lower-case words stay as they are.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Getting a DataColumn not from a split");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2246 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        /// <summary>
        /// This field is a string atom whose text is the single digit "0". It is a different kind
        /// of value from the integer atom built from 0L further down, so choose between them by the
        /// atom type needed, not by the printed value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHicon");
        /// <summary>
        /// The bitmap type name and "GetHicon" above it are separate atoms. The text names a
        /// platform type and one of its methods, but no call into System.Drawing happens here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
        /// <summary>
        /// The two lower-case letters are kept exactly. Like every atom here, the value is fixed at
        /// type initialization and can change only if outside code replaces the field itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetImageFromCursor");
        /// <summary>
        /// "ImagesHelper" and "GetImageFromCursor" are separate atoms, the same as "FontHelper" and
        /// "Change" further down. Any pairing between such names is left to the code that reads the
        /// fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1736 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImagesHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scroll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveRelative");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellContaining");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitContaining");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HoldFields");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11433 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearRegexCellStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearCellStyle");
        /// <summary>
        /// The regex and non-regex style names come in matched pairs held in four separate fields.
        /// Changing one string does not affect its partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11423 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRegexCellStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1418 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCellStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WrapCellPointer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExposeCellMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowDirection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowClose");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleCols");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
        /// <summary>
        /// The tab action members here and the bare enum name far above stay independent. No
        /// initializer reads another field, so reordering these declarations changes only the order
        /// of construction, not any value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1274 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitsCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11239 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle");
        /// <summary>
        /// The scroll bar style members are mixed with short prefixed words in the source order.
        /// That order makes no link between neighbouring fields, and each holds only its own
        /// literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgAutomatic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11163 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBoth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgVertical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1148 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHorizontal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VScrollBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11127 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HScrollBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1112 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNone");
        /// <summary>
        /// "Scrollbars" here and "ScrollBars" on the next line differ only in the case of one
        /// letter. They are two distinct atoms, so a case-sensitive lookup treats them as different
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11099 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTop");
        /// <summary>
        /// The tilde is an ordinary character inside a regular C# string literal and needs no
        /// escaping, so the atom holds the text exactly as shown.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
        /// <summary>
        /// The colour strings name members of the platform types System.Drawing.Color and
        /// System.Drawing.SystemColors as text only. No colour object is created, and the compiler
        /// does not check these names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11065 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightGray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgLightGrayLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.SystemColors.WindowText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11039 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgUseForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11037 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11025 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgInset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgRaised");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkGray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1997 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgDarkGrayLine");
        /// <summary>
        /// The line style member strings appear as separate fields among colour and prefixed words.
        /// Each is one full dotted name, and none of them is assembled from the bare line style
        /// parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1995 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Black");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1981 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBlackLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1979 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNoDividers");
        /// <summary>
        /// "RowDivider.Style" and "RowDivider.Color" below share their first segment. Each is still
        /// a single atom, and nothing here divides them at the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1943 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m900 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1895 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m876 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfosCount");
        /// <summary>
        /// This is the bare prefix on its own. The longer dotted forms elsewhere in the class are
        /// separate literals, not built by adding to this atom, so editing this string leaves them
        /// unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PostMsg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");
        /// <summary>
        /// The three multi-select member names match the bare enum type name near the top of the
        /// atom block only as text. The link between them rests on their spelling, not on any
        /// shared field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiSelect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultipleLines");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
        /// <summary>
        /// This integer atom gets the long literal 7L, a 64-bit value of 7. Its place between two
        /// string atoms gives it no tie to them, because each field's initializer uses only its own
        /// literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1795 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1793 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1791 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
        /// <summary>
        /// Across this run the integer atoms step down by one, from 7 in z1797 to 3 here. The
        /// smaller values 2, 1 and 0 are built by their own fields further down rather than
        /// continuing this run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
        /// <summary>
        /// The three cell and row marquee strings just above this line have no integer atom between
        /// them, unlike the earlier part of the run, so they form a plain list of names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSelected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeftCol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWndEditor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HighLightRowStyle");
        /// <summary>
        /// The long literal 17L is stored in its own integer atom. Like the other integer fields it
        /// is not readonly, so outside code can replace the object but nothing in this class does.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(17L);
        /// <summary>
        /// This dotted name begins with the same prefix as the bare atom elsewhere and continues
        /// past the dot. It is kept whole in one field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.Split");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m674 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("currentSplit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("headline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCaptionHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FootLines");
        /// <summary>
        /// "IFontDisp" and "stdole" on the next line are two separate atoms rather than one dotted
        /// name. Nothing in this class joins them with a dot or in any other way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m530 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1519 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle.Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1495 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FetchRowStyles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtendRightColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditorStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirectionAfterEnter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1403 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
        /// <summary>
        /// This is another dotted form of the shared prefix, and it is independent of the others.
        /// Renaming the prefix means editing every such literal by hand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataChanged");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m388 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColContaining");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearSelCols");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsDelay");
        /// <summary>
        /// The hyphen and exclamation mark are literal characters of this string. The constructor
        /// receives them unchanged, along with the lower-case letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m314 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
        /// <summary>
        /// This holds the long value 2 and the field two lines down holds 1, built from 2L and 1L.
        /// Like 7L above they are compile-time constants, with no runtime arithmetic involved.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m302 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTips");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        /// <summary>
        /// The unary minus applies to the literal 1L, so the constant -1 of type long is fixed at
        /// compile time and passed straight to the constructor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
        /// <summary>
        /// This integer atom holds the long value 0, built from 0L. It is a distinct object and a
        /// distinct atom type from the string atom that holds the text "0".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColSelect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowArrows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m86 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNewMode");
        /// <summary>
        /// The underscore-prefixed names keep the leading underscore as part of the text, so a
        /// lookup without it will not match these atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_WasPersistedAsPixels");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_RowHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PropDict");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m56 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_LayoutType");
        /// <summary>
        /// The capitalised words from here to the end are kept exactly as written. Their case
        /// matters to any case-sensitive use.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This is the last initializer in textual order, so it is the final atom constructed
        /// during type initialization. Its literal has no characters, and it is still an object of
        /// its own, separate from every other field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
