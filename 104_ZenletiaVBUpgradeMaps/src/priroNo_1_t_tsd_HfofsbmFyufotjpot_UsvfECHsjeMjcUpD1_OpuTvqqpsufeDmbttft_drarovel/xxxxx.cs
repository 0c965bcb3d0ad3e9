/*
 * Holds a fixed set of s-expression values as public static fields and nothing else: a run of
 * Compound slots that all start null, then string and integer atoms. The string atoms hold fully
 * qualified enum member and type names from a grid namespace and from the System.Windows.Forms,
 * System.Drawing and System.Data namespaces, bare property and member names, dotted member paths,
 * and a few lowercase or all-capital keys. The class has no methods, so every value is reached by
 * its field name. The atoms are created by static field initializers, which C# runs in declaration
 * order when the type is initialized. No field is readonly, so an assignment from any code
 * replaces the value for every reader in the process.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_OpuTvqqpsufeDmbttft_drarovel
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// The Serializable attribute lets the runtime serializers accept an instance of this class,
    /// but static fields are not part of an instance's serialized state, so none of the values
    /// below travel with a serialized object.
    /// </summary>
    [Serializable]
    public class xxxxx
    {
        /// <summary>
        /// Every Compound field in this run is set to null by its initializer, and the class itself
        /// never assigns one, so each stays null until some code stores a Compound in it. Reading a
        /// slot before that yields null, and calling a member on the result throws
        /// NullReferenceException. Code that reads these slots has to handle the null case or be
        /// sure an assignment happened first.
        /// </summary>
        public static Compound z15435 = null; /* null */
        public static Compound m5430 = null; /* null */
        public static Compound z15425 = null; /* null */
        public static Compound m5420 = null; /* null */
        public static Compound z15397 = null; /* null */
        public static Compound m5396 = null; /* null */
        public static Compound m5394 = null; /* null */
        public static Compound z15355 = null; /* null */
        public static Compound m5350 = null; /* null */
        public static Compound z15345 = null; /* null */
        public static Compound m5340 = null; /* null */
        public static Compound z15335 = null; /* null */
        public static Compound m5330 = null; /* null */
        public static Compound z15325 = null; /* null */
        public static Compound m5320 = null; /* null */
        public static Compound z15315 = null; /* null */
        public static Compound m5310 = null; /* null */
        public static Compound m5304 = null; /* null */
        public static Compound m5302 = null; /* null */
        public static Compound m5228 = null; /* null */
        public static Compound m5226 = null; /* null */
        public static Compound m5224 = null; /* null */
        public static Compound m5168 = null; /* null */
        public static Compound m5160 = null; /* null */
        public static Compound z15155 = null; /* null */
        public static Compound m5136 = null; /* null */
        public static Compound m5134 = null; /* null */
        public static Compound m5132 = null; /* null */
        public static Compound m5130 = null; /* null */
        public static Compound m5128 = null; /* null */
        public static Compound m5126 = null; /* null */
        public static Compound m5124 = null; /* null */
        public static Compound m5122 = null; /* null */
        public static Compound z15111 = null; /* null */
        public static Compound m5074 = null; /* null */
        public static Compound m5066 = null; /* null */
        public static Compound z15065 = null; /* null */
        public static Compound m5056 = null; /* null */
        public static Compound z15043 = null; /* null */
        public static Compound z15035 = null; /* null */
        public static Compound z15031 = null; /* null */
        public static Compound z15027 = null; /* null */
        public static Compound z15017 = null; /* null */
        public static Compound m5016 = null; /* null */
        public static Compound z15007 = null; /* null */
        public static Compound z15005 = null; /* null */
        public static Compound z14991 = null; /* null */
        public static Compound m4974 = null; /* null */
        public static Compound z14969 = null; /* null */
        public static Compound m4964 = null; /* null */
        public static Compound m4960 = null; /* null */
        public static Compound z14955 = null; /* null */
        public static Compound z14949 = null; /* null */
        public static Compound z14947 = null; /* null */
        public static Compound z14945 = null; /* null */
        public static Compound m4900 = null; /* null */
        public static Compound m4886 = null; /* null */
        public static Compound z14877 = null; /* null */
        public static Compound z14867 = null; /* null */
        public static Compound m4858 = null; /* null */
        public static Compound z14853 = null; /* null */
        public static Compound m4848 = null; /* null */
        public static Compound m4838 = null; /* null */
        public static Compound z14837 = null; /* null */
        public static Compound m4828 = null; /* null */
        public static Compound z14823 = null; /* null */
        public static Compound m4818 = null; /* null */
        public static Compound z14795 = null; /* null */
        public static Compound m4790 = null; /* null */
        public static Compound z14785 = null; /* null */
        public static Compound m4780 = null; /* null */
        public static Compound m4768 = null; /* null */
        public static Compound m4766 = null; /* null */
        public static Compound m4752 = null; /* null */
        public static Compound m4738 = null; /* null */
        public static Compound m4724 = null; /* null */
        public static Compound m4710 = null; /* null */
        public static Compound m4708 = null; /* null */
        public static Compound z14687 = null; /* null */
        public static Compound m4664 = null; /* null */
        public static Compound m4662 = null; /* null */
        public static Compound z14659 = null; /* null */
        public static Compound m4654 = null; /* null */
        public static Compound m4644 = null; /* null */
        public static Compound z14643 = null; /* null */
        public static Compound z14641 = null; /* null */
        public static Compound m4626 = null; /* null */
        public static Compound m4620 = null; /* null */
        public static Compound m4618 = null; /* null */
        public static Compound m4616 = null; /* null */
        public static Compound m4574 = null; /* null */
        public static Compound z14535 = null; /* null */
        public static Compound m4528 = null; /* null */
        public static Compound m4526 = null; /* null */
        public static Compound z14511 = null; /* null */
        public static Compound z14509 = null; /* null */
        public static Compound z14487 = null; /* null */
        public static Compound z14483 = null; /* null */
        public static Compound m4482 = null; /* null */
        public static Compound z14431 = null; /* null */
        public static Compound m4430 = null; /* null */
        public static Compound m4428 = null; /* null */
        public static Compound m4426 = null; /* null */
        public static Compound z14387 = null; /* null */
        public static Compound m4382 = null; /* null */
        public static Compound z14377 = null; /* null */
        public static Compound m4372 = null; /* null */
        public static Compound z14367 = null; /* null */
        public static Compound m4366 = null; /* null */
        public static Compound z14361 = null; /* null */
        public static Compound m4356 = null; /* null */
        public static Compound z14351 = null; /* null */
        public static Compound m4346 = null; /* null */
        public static Compound z14341 = null; /* null */
        public static Compound m4340 = null; /* null */
        public static Compound z14335 = null; /* null */
        public static Compound m4330 = null; /* null */
        public static Compound z14325 = null; /* null */
        public static Compound m4320 = null; /* null */
        public static Compound z14315 = null; /* null */
        public static Compound m4310 = null; /* null */
        public static Compound z14305 = null; /* null */
        public static Compound m4300 = null; /* null */
        public static Compound z14295 = null; /* null */
        public static Compound m4290 = null; /* null */
        public static Compound z14289 = null; /* null */
        public static Compound m4284 = null; /* null */
        public static Compound z14279 = null; /* null */
        public static Compound m4266 = null; /* null */
        public static Compound m4262 = null; /* null */
        public static Compound z14255 = null; /* null */
        public static Compound z14251 = null; /* null */
        public static Compound z14247 = null; /* null */
        public static Compound m4246 = null; /* null */
        public static Compound z14239 = null; /* null */
        public static Compound z14235 = null; /* null */
        public static Compound z14231 = null; /* null */
        public static Compound m4226 = null; /* null */
        public static Compound m4222 = null; /* null */
        public static Compound z14217 = null; /* null */
        public static Compound z14213 = null; /* null */
        public static Compound m4208 = null; /* null */
        public static Compound z14171 = null; /* null */
        public static Compound z14169 = null; /* null */
        public static Compound z14167 = null; /* null */
        public static Compound z14119 = null; /* null */
        public static Compound m4078 = null; /* null */
        public static Compound m4076 = null; /* null */
        public static Compound z14055 = null; /* null */
        public static Compound m4052 = null; /* null */
        public static Compound z14049 = null; /* null */
        public static Compound m4010 = null; /* null */
        public static Compound z14001 = null; /* null */
        public static Compound z13997 = null; /* null */
        public static Compound m3992 = null; /* null */
        public static Compound m3946 = null; /* null */
        public static Compound z13921 = null; /* null */
        public static Compound m3918 = null; /* null */
        public static Compound z13915 = null; /* null */
        public static Compound m3912 = null; /* null */
        public static Compound z13909 = null; /* null */
        public static Compound m3906 = null; /* null */
        public static Compound z13903 = null; /* null */
        public static Compound m3900 = null; /* null */
        public static Compound z13861 = null; /* null */
        public static Compound z13843 = null; /* null */
        public static Compound m3796 = null; /* null */
        public static Compound m3782 = null; /* null */
        public static Compound z13781 = null; /* null */
        public static Compound z13747 = null; /* null */
        public static Compound z13727 = null; /* null */
        public static Compound m3724 = null; /* null */
        public static Compound z13721 = null; /* null */
        public static Compound m3680 = null; /* null */
        public static Compound m3668 = null; /* null */
        public static Compound m3666 = null; /* null */
        public static Compound m3664 = null; /* null */
        public static Compound m3662 = null; /* null */
        public static Compound z13659 = null; /* null */
        public static Compound z13647 = null; /* null */
        public static Compound m3632 = null; /* null */
        public static Compound m3596 = null; /* null */
        public static Compound m3582 = null; /* null */
        public static Compound m3530 = null; /* null */
        public static Compound z13509 = null; /* null */
        public static Compound m3494 = null; /* null */
        public static Compound m3492 = null; /* null */
        public static Compound m3490 = null; /* null */
        public static Compound z13451 = null; /* null */
        public static Compound z13447 = null; /* null */
        public static Compound z13443 = null; /* null */
        public static Compound m3438 = null; /* null */
        public static Compound m3436 = null; /* null */
        public static Compound m3434 = null; /* null */
        public static Compound z13395 = null; /* null */
        public static Compound z13391 = null; /* null */
        public static Compound z13387 = null; /* null */
        public static Compound m3382 = null; /* null */
        public static Compound m3380 = null; /* null */
        public static Compound m3338 = null; /* null */
        public static Compound m3330 = null; /* null */
        public static Compound z13323 = null; /* null */
        public static Compound m3318 = null; /* null */
        public static Compound m3312 = null; /* null */
        public static Compound m3310 = null; /* null */
        public static Compound m3262 = null; /* null */
        public static Compound z13257 = null; /* null */
        public static Compound m3252 = null; /* null */
        public static Compound m3246 = null; /* null */
        public static Compound m3244 = null; /* null */
        public static Compound z13205 = null; /* null */
        public static Compound z13201 = null; /* null */
        public static Compound z13197 = null; /* null */
        public static Compound z13191 = null; /* null */
        public static Compound z13187 = null; /* null */
        public static Compound m3182 = null; /* null */
        public static Compound m3180 = null; /* null */
        public static Compound z13141 = null; /* null */
        public static Compound z13137 = null; /* null */
        public static Compound z13131 = null; /* null */
        public static Compound m3094 = null; /* null */
        public static Compound z13081 = null; /* null */
        public static Compound m3080 = null; /* null */
        public static Compound z13079 = null; /* null */
        public static Compound m3078 = null; /* null */
        public static Compound z13053 = null; /* null */
        public static Compound z13023 = null; /* null */
        public static Compound m2996 = null; /* null */
        public static Compound z12989 = null; /* null */
        public static Compound z12979 = null; /* null */
        public static Compound z12971 = null; /* null */
        public static Compound z12967 = null; /* null */
        public static Compound z12963 = null; /* null */
        public static Compound z12959 = null; /* null */
        public static Compound z12949 = null; /* null */
        public static Compound m2924 = null; /* null */
        public static Compound z12921 = null; /* null */
        public static Compound z12919 = null; /* null */
        public static Compound m2902 = null; /* null */
        public static Compound m2896 = null; /* null */
        public static Compound m2894 = null; /* null */
        public static Compound m2892 = null; /* null */
        public static Compound z12853 = null; /* null */
        public static Compound z12849 = null; /* null */
        public static Compound z12845 = null; /* null */
        public static Compound m2840 = null; /* null */
        public static Compound z12835 = null; /* null */
        public static Compound z12829 = null; /* null */
        public static Compound z12789 = null; /* null */
        public static Compound z12787 = null; /* null */
        public static Compound z12785 = null; /* null */
        public static Compound m2746 = null; /* null */
        public static Compound m2736 = null; /* null */
        public static Compound z12727 = null; /* null */
        public static Compound m2722 = null; /* null */
        public static Compound m2706 = null; /* null */
        public static Compound z12691 = null; /* null */
        public static Compound z12687 = null; /* null */
        public static Compound m2680 = null; /* null */
        public static Compound m2678 = null; /* null */
        public static Compound m2676 = null; /* null */
        public static Compound z12637 = null; /* null */
        public static Compound m2632 = null; /* null */
        public static Compound m2626 = null; /* null */
        public static Compound z12621 = null; /* null */
        public static Compound m2612 = null; /* null */
        public static Compound m2610 = null; /* null */
        public static Compound m2606 = null; /* null */
        public static Compound z12585 = null; /* null */
        public static Compound z12583 = null; /* null */
        public static Compound z12581 = null; /* null */
        public static Compound m2542 = null; /* null */
        public static Compound m2538 = null; /* null */
        public static Compound m2534 = null; /* null */
        public static Compound z12529 = null; /* null */
        public static Compound z12527 = null; /* null */
        public static Compound m2488 = null; /* null */
        public static Compound m2484 = null; /* null */
        public static Compound m2480 = null; /* null */
        public static Compound m2476 = null; /* null */
        public static Compound m2472 = null; /* null */
        public static Compound m2468 = null; /* null */
        public static Compound m2464 = null; /* null */
        public static Compound m2460 = null; /* null */
        public static Compound z12455 = null; /* null */
        public static Compound z12453 = null; /* null */
        public static Compound m2414 = null; /* null */
        public static Compound z12331 = null; /* null */
        public static Compound z12329 = null; /* null */
        public static Compound z12327 = null; /* null */
        public static Compound z12323 = null; /* null */
        public static Compound z12321 = null; /* null */
        public static Compound z12317 = null; /* null */
        public static Compound z12247 = null; /* null */
        public static Compound m2244 = null; /* null */
        public static Compound z12205 = null; /* null */
        public static Compound m2202 = null; /* null */
        public static Compound m2200 = null; /* null */
        public static Compound m2198 = null; /* null */
        public static Compound m1784 = null; /* null */
        public static Compound m1782 = null; /* null */
        public static Compound z11779 = null; /* null */
        public static Compound z11773 = null; /* null */
        public static Compound z11755 = null; /* null */
        public static Compound z11753 = null; /* null */
        public static Compound z11739 = null; /* null */
        public static Compound m1552 = null; /* null */
        public static Compound z11547 = null; /* null */
        public static Compound z11527 = null; /* null */
        public static Compound z11507 = null; /* null */
        public static Compound z11487 = null; /* null */
        public static Compound m1462 = null; /* null */
        public static Compound m1444 = null; /* null */
        public static Compound z11439 = null; /* null */
        public static Compound m1434 = null; /* null */
        public static Compound z11429 = null; /* null */
        public static Compound m1424 = null; /* null */
        public static Compound z11419 = null; /* null */
        public static Compound m1414 = null; /* null */
        public static Compound z11391 = null; /* null */
        public static Compound m1386 = null; /* null */
        public static Compound z11381 = null; /* null */
        public static Compound m1376 = null; /* null */
        public static Compound z11371 = null; /* null */
        public static Compound m1366 = null; /* null */
        public static Compound z11361 = null; /* null */
        public static Compound m1356 = null; /* null */
        public static Compound m1346 = null; /* null */
        public static Compound m1328 = null; /* null */
        public static Compound m1310 = null; /* null */
        public static Compound z11301 = null; /* null */
        public static Compound m1296 = null; /* null */
        public static Compound z11291 = null; /* null */
        public static Compound m1288 = null; /* null */
        public static Compound z11285 = null; /* null */
        public static Compound z11275 = null; /* null */
        public static Compound m1266 = null; /* null */
        public static Compound m1258 = null; /* null */
        public static Compound z11253 = null; /* null */
        public static Compound z11245 = null; /* null */
        public static Compound m1240 = null; /* null */
        public static Compound z11235 = null; /* null */
        public static Compound z11225 = null; /* null */
        public static Compound z11211 = null; /* null */
        public static Compound m1202 = null; /* null */
        public static Compound z11197 = null; /* null */
        public static Compound m1190 = null; /* null */
        public static Compound z11149 = null; /* null */
        public static Compound m1134 = null; /* null */
        public static Compound m1132 = null; /* null */
        public static Compound m1130 = null; /* null */
        public static Compound m1128 = null; /* null */
        public static Compound z11103 = null; /* null */
        public static Compound z11091 = null; /* null */
        public static Compound m1086 = null; /* null */
        public static Compound m1076 = null; /* null */
        public static Compound m1066 = null; /* null */
        public static Compound m1052 = null; /* null */
        public static Compound m1038 = null; /* null */
        public static Compound m1024 = null; /* null */
        public static Compound m1010 = null; /* null */
        public static Compound m996 = null; /* null */
        public static Compound m994 = null; /* null */
        public static Compound m980 = null; /* null */
        public static Compound m958 = null; /* null */
        public static Compound m944 = null; /* null */
        public static Compound z1935 = null; /* null */
        public static Compound z1929 = null; /* null */
        public static Compound m910 = null; /* null */
        public static Compound z1905 = null; /* null */
        public static Compound m896 = null; /* null */
        public static Compound z1877 = null; /* null */
        public static Compound m872 = null; /* null */
        public static Compound z1871 = null; /* null */
        public static Compound z1865 = null; /* null */
        public static Compound m860 = null; /* null */
        public static Compound z1855 = null; /* null */
        public static Compound m852 = null; /* null */
        public static Compound z1849 = null; /* null */
        public static Compound z1839 = null; /* null */
        public static Compound m830 = null; /* null */
        public static Compound z1825 = null; /* null */
        public static Compound m820 = null; /* null */
        public static Compound z1815 = null; /* null */
        public static Compound m810 = null; /* null */
        public static Compound z1805 = null; /* null */
        public static Compound m800 = null; /* null */
        public static Compound m796 = null; /* null */
        public static Compound m792 = null; /* null */
        public static Compound m788 = null; /* null */
        public static Compound m784 = null; /* null */
        public static Compound m780 = null; /* null */
        public static Compound z1777 = null; /* null */
        public static Compound m774 = null; /* null */
        public static Compound m764 = null; /* null */
        public static Compound z1755 = null; /* null */
        public static Compound z1745 = null; /* null */
        public static Compound z1731 = null; /* null */
        public static Compound m722 = null; /* null */
        public static Compound z1717 = null; /* null */
        public static Compound m700 = null; /* null */
        public static Compound z1695 = null; /* null */
        public static Compound m688 = null; /* null */
        public static Compound m682 = null; /* null */
        public static Compound z1675 = null; /* null */
        public static Compound m672 = null; /* null */
        public static Compound m662 = null; /* null */
        public static Compound m660 = null; /* null */
        public static Compound z1651 = null; /* null */
        public static Compound z1641 = null; /* null */
        public static Compound z1611 = null; /* null */
        public static Compound z1597 = null; /* null */
        public static Compound z1583 = null; /* null */
        public static Compound m574 = null; /* null */
        public static Compound z1569 = null; /* null */
        public static Compound m548 = null; /* null */
        public static Compound m546 = null; /* null */
        public static Compound z1537 = null; /* null */
        public static Compound z1531 = null; /* null */
        public static Compound m520 = null; /* null */
        public static Compound z1481 = null; /* null */
        public static Compound m468 = null; /* null */
        public static Compound z1463 = null; /* null */
        public static Compound m458 = null; /* null */
        public static Compound z1441 = null; /* null */
        public static Compound z1433 = null; /* null */
        public static Compound m428 = null; /* null */
        public static Compound z1423 = null; /* null */
        public static Compound m412 = null; /* null */
        public static Compound m404 = null; /* null */
        public static Compound m394 = null; /* null */
        public static Compound z1389 = null; /* null */
        public static Compound z1379 = null; /* null */
        public static Compound m370 = null; /* null */
        public static Compound z1363 = null; /* null */
        public static Compound m344 = null; /* null */
        public static Compound z1335 = null; /* null */
        public static Compound z1329 = null; /* null */
        public static Compound z1319 = null; /* null */
        public static Compound z1311 = null; /* null */
        public static Compound z1307 = null; /* null */
        public static Compound z1303 = null; /* null */
        public static Compound z1291 = null; /* null */
        public static Compound m282 = null; /* null */
        public static Compound z1277 = null; /* null */
        public static Compound m254 = null; /* null */
        public static Compound z1245 = null; /* null */
        public static Compound z1219 = null; /* null */
        public static Compound z1215 = null; /* null */
        public static Compound m212 = null; /* null */
        public static Compound m192 = null; /* null */
        public static Compound m180 = null; /* null */
        public static Compound z1175 = null; /* null */
        public static Compound z1153 = null; /* null */
        public static Compound z1137 = null; /* null */
        public static Compound z1135 = null; /* null */
        public static Compound z1111 = null; /* null */
        public static Compound m106 = null; /* null */
        public static Compound z187 = null; /* null */
        public static Compound m72 = null; /* null */
        public static Compound z167 = null; /* null */
        public static Compound m62 = null; /* null */
        public static Compound z157 = null; /* null */
        public static Compound m50 = null; /* null */
        public static Compound z147 = null; /* null */
        /// <summary>
        /// z143 is the last Compound slot; every field after it is an atom whose value comes from
        /// its initializer instead of being left null.
        /// </summary>
        public static Compound z143 = null; /* null */
        /// <summary>
        /// From here on, each atom is built by a constructor call in its initializer when the type
        /// is initialized, and the field keeps that atom until some code assigns another. The first
        /// four texts are dotted names that share the _PRIDALIN_ prefix and differ only in the
        /// member type after the dot.
        /// </summary>
        public static StringAtom m5434 = new StringAtom("_PRIDALIN_TrueDBGrid.DataObject"); /* "_PRIDALIN_TrueDBGrid.DataObject" */
        public static StringAtom z15429 = new StringAtom("_PRIDALIN_TrueDBGrid.MoveDirectionConstants"); /* "_PRIDALIN_TrueDBGrid.MoveDirectionConstants" */
        public static StringAtom m5424 = new StringAtom("_PRIDALIN_TrueDBGrid.Layouts"); /* "_PRIDALIN_TrueDBGrid.Layouts" */
        public static StringAtom z15419 = new StringAtom("_PRIDALIN_TrueDBGrid.PrintInfos"); /* "_PRIDALIN_TrueDBGrid.PrintInfos" */
        /// <summary>
        /// The lowercase key nomap stands apart from the dotted names around it; z14573 further
        /// down holds the other lowercase single-word key, mapped. Both are kept exactly as shown,
        /// because any change of letter or case gives a different atom text.
        /// </summary>
        public static StringAtom z15393 = new StringAtom("nomap"); /* "nomap" */
        /// <summary>
        /// The ten atoms from here through z15309 hold PointAtEnum member names under the grid
        /// namespace, and z15301 right after them holds the enum type name alone. Each member text
        /// is the type text, a dot and the member, so the text of z15301 followed by .AtCaption
        /// gives the text of m5314. Members come first and the type name last, the same order used
        /// by several later enum groups.
        /// </summary>
        public static StringAtom m5354 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtDataArea"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtDataArea" */
        public static StringAtom z15349 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnSize"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnSize" */
        public static StringAtom m5344 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnFooter"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnFooter" */
        public static StringAtom z15339 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnHeader"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnHeader" */
        public static StringAtom m5334 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtRowSize"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtRowSize" */
        public static StringAtom z15329 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtRowSelect"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtRowSelect" */
        public static StringAtom m5324 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtSplitSizeBox"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtSplitSizeBox" */
        public static StringAtom z15319 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtSplitHeader"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtSplitHeader" */
        public static StringAtom m5314 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.AtCaption"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.AtCaption" */
        public static StringAtom z15309 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum.NotInGrid"); /* "C1.Win.C1TrueDBGrid.PointAtEnum.NotInGrid" */
        public static StringAtom z15301 = new StringAtom("C1.Win.C1TrueDBGrid.PointAtEnum"); /* "C1.Win.C1TrueDBGrid.PointAtEnum" */
        /// <summary>
        /// SplitCollection here and Split in m4944 are type names in the grid namespace, with the
        /// bare property names Size, AllowRowSelect and AllowFocus declared between them.
        /// </summary>
        public static StringAtom z15223 = new StringAtom("C1.Win.C1TrueDBGrid.SplitCollection"); /* "C1.Win.C1TrueDBGrid.SplitCollection" */
        public static StringAtom z15159 = new StringAtom("Size"); /* "Size" */
        public static StringAtom z14973 = new StringAtom("AllowRowSelect"); /* "AllowRowSelect" */
        public static StringAtom m4968 = new StringAtom("AllowFocus"); /* "AllowFocus" */
        public static StringAtom m4944 = new StringAtom("C1.Win.C1TrueDBGrid.Split"); /* "C1.Win.C1TrueDBGrid.Split" */
        /// <summary>
        /// From Collate down to PreviewFormClassName the atoms mostly hold bare print and
        /// page-layout property names with no namespace part, so they read as member names rather
        /// than type names.
        /// </summary>
        public static StringAtom z14899 = new StringAtom("Collate"); /* "Collate" */
        public static StringAtom z14885 = new StringAtom("Copies"); /* "Copies" */
        public static StringAtom m4876 = new StringAtom("PageFooter"); /* "PageFooter" */
        public static StringAtom m4866 = new StringAtom("PageFooterStyle"); /* "PageFooterStyle" */
        public static StringAtom z14857 = new StringAtom("PageFooterHeight"); /* "PageFooterHeight" */
        public static StringAtom m4852 = new StringAtom("OwnerDrawPageFooter"); /* "OwnerDrawPageFooter" */
        public static StringAtom z14847 = new StringAtom("PageHeader"); /* "PageHeader" */
        public static StringAtom m4836 = new StringAtom("PageHeaderStyle"); /* "PageHeaderStyle" */
        public static StringAtom z14827 = new StringAtom("PageHeaderHeight"); /* "PageHeaderHeight" */
        public static StringAtom m4822 = new StringAtom("OwnerDrawPageHeader"); /* "OwnerDrawPageHeader" */
        public static StringAtom z14817 = new StringAtom("PrintPreview"); /* "PrintPreview" */
        public static StringAtom m4794 = new StringAtom("RepeatColumnFooters"); /* "RepeatColumnFooters" */
        public static StringAtom z14789 = new StringAtom("RepeatColumnHeaders"); /* "RepeatColumnHeaders" */
        public static StringAtom m4784 = new StringAtom("RepeatGridHeader"); /* "RepeatGridHeader" */
        public static StringAtom z14779 = new StringAtom("RepeatSplitHeaders"); /* "RepeatSplitHeaders" */
        /// <summary>
        /// PrinterName and PrinterSettings are declared together. The single-word texts Bottom,
        /// Left, Right and Top that follow are closed by Margins, so the four side names sit
        /// directly before the name that groups them.
        /// </summary>
        public static StringAtom z14767 = new StringAtom("PrinterName"); /* "PrinterName" */
        public static StringAtom z14765 = new StringAtom("PrinterSettings"); /* "PrinterSettings" */
        public static StringAtom z14751 = new StringAtom("Bottom"); /* "Bottom" */
        public static StringAtom z14737 = new StringAtom("Left"); /* "Left" */
        public static StringAtom z14723 = new StringAtom("Right"); /* "Right" */
        public static StringAtom z14709 = new StringAtom("Top"); /* "Top" */
        public static StringAtom z14707 = new StringAtom("Margins"); /* "Margins" */
        /// <summary>
        /// PageSettings.Landscape keeps a two-part dotted path in one atom, unlike its bare
        /// neighbours. Splitting it into two atoms would give two different texts, not this one.
        /// </summary>
        public static StringAtom m4686 = new StringAtom("PageSettings.Landscape"); /* "PageSettings.Landscape" */
        public static StringAtom z14663 = new StringAtom("Height"); /* "Height" */
        public static StringAtom z14661 = new StringAtom("PreviewFormClassName"); /* "PreviewFormClassName" */
        /// <summary>
        /// System.Drawing.Printing.PaperSize is a full platform type name, while the PaperSize and
        /// PageSettings atoms after it are bare. The word PaperSize therefore appears once with its
        /// namespace and once without, as two separate atoms.
        /// </summary>
        public static StringAtom m4658 = new StringAtom("System.Drawing.Printing.PaperSize"); /* "System.Drawing.Printing.PaperSize" */
        public static StringAtom m4642 = new StringAtom("PaperSize"); /* "PaperSize" */
        public static StringAtom m4640 = new StringAtom("PageSettings"); /* "PageSettings" */
        /// <summary>
        /// The PrintInfo type name sits at the end of the print group, apart from the bare
        /// PrintInfo and PrintInfos member names declared much further down.
        /// </summary>
        public static StringAtom z14615 = new StringAtom("C1.Win.C1TrueDBGrid.PrintInfo"); /* "C1.Win.C1TrueDBGrid.PrintInfo" */
        public static StringAtom z14573 = new StringAtom("mapped"); /* "mapped" */
        public static StringAtom m4534 = new StringAtom("Remove"); /* "Remove" */
        /// <summary>
        /// Table.Rows.IndexOf keeps a three-part dotted path in one atom, and System.Data.DataRow
        /// after it is the platform's data row type name with its full namespace.
        /// </summary>
        public static StringAtom z14527 = new StringAtom("Table.Rows.IndexOf"); /* "Table.Rows.IndexOf" */
        public static StringAtom z14525 = new StringAtom("System.Data.DataRow"); /* "System.Data.DataRow" */
        /// <summary>
        /// CurrentPosition, CountSSS and SelectedRows are bare member names, and CountSSS is kept
        /// exactly as spelled. The SelectedRowCollection type name in z14425 closes this small
        /// group.
        /// </summary>
        public static StringAtom m4510 = new StringAtom("CurrentPosition"); /* "CurrentPosition" */
        public static StringAtom m4486 = new StringAtom("CountSSS"); /* "CountSSS" */
        public static StringAtom z14481 = new StringAtom("SelectedRows"); /* "SelectedRows" */
        public static StringAtom z14425 = new StringAtom("C1.Win.C1TrueDBGrid.SelectedRowCollection"); /* "C1.Win.C1TrueDBGrid.SelectedRowCollection" */
        /// <summary>
        /// The AlignHorzEnum members Far, Near, General and Center come before their type name in
        /// z14365, in the same members-then-type order as the PointAtEnum group.
        /// </summary>
        public static StringAtom m4386 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far"); /* "C1.Win.C1TrueDBGrid.AlignHorzEnum.Far" */
        public static StringAtom z14381 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near"); /* "C1.Win.C1TrueDBGrid.AlignHorzEnum.Near" */
        public static StringAtom m4376 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.General"); /* "C1.Win.C1TrueDBGrid.AlignHorzEnum.General" */
        public static StringAtom z14371 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center"); /* "C1.Win.C1TrueDBGrid.AlignHorzEnum.Center" */
        public static StringAtom z14365 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum"); /* "C1.Win.C1TrueDBGrid.AlignHorzEnum" */
        /// <summary>
        /// The PresentationEnum group has four member texts, SortedComboBox, Normal, ComboBox and
        /// CheckBox, and then z14339 with the type name alone.
        /// </summary>
        public static StringAtom m4360 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.SortedComboBox"); /* "C1.Win.C1TrueDBGrid.PresentationEnum.SortedComboBox" */
        /// <summary>
        /// Like its neighbours, this value uses PresentationEnum as the type segment. It is kept
        /// exactly as written, because any change alters what it maps to.
        /// </summary>
        public static StringAtom z14355 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.Normal"); /* "C1.Win.C1TrueDBGrid.PresentationEnum.Normal" */
        public static StringAtom m4350 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.ComboBox"); /* "C1.Win.C1TrueDBGrid.PresentationEnum.ComboBox" */
        public static StringAtom z14345 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox"); /* "C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox" */
        public static StringAtom z14339 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum"); /* "C1.Win.C1TrueDBGrid.PresentationEnum" */
        /// <summary>
        /// These two texts are dotted names under the _PRIDALIN_ prefix that end in Constants.
        /// Foreground here has a lowercase g, while the atoms from m3920 onward spell ForeGround
        /// with a capital G. The texts differ by case, so they are distinct atoms.
        /// </summary>
        public static StringAtom m4334 = new StringAtom("_PRIDALIN_TrueDBGrid.ForegroundPicturePositionConstants"); /* "_PRIDALIN_TrueDBGrid.ForegroundPicturePositionConstants" */
        public static StringAtom z14329 = new StringAtom("_PRIDALIN_TrueDBGrid.DataModeConstants"); /* "_PRIDALIN_TrueDBGrid.DataModeConstants" */
        /// <summary>
        /// dbgINVBOOKMARK is the first of several texts that begin with dbg. They are bare words
        /// with no namespace or dot, declared next to fully qualified names but never joined to
        /// them in one text.
        /// </summary>
        public static StringAtom m4324 = new StringAtom("dbgINVBOOKMARK"); /* "dbgINVBOOKMARK" */
        /// <summary>
        /// The six CellStyleFlag member texts, from AllCells to NormalCell, come before m4288,
        /// which holds the type name alone.
        /// </summary>
        public static StringAtom z14319 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.AllCells"); /* "C1.Win.C1TrueDBGrid.CellStyleFlag.AllCells" */
        public static StringAtom m4314 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.SelectedRow"); /* "C1.Win.C1TrueDBGrid.CellStyleFlag.SelectedRow" */
        public static StringAtom z14309 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.UpdatedCell"); /* "C1.Win.C1TrueDBGrid.CellStyleFlag.UpdatedCell" */
        public static StringAtom m4304 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.MarqueeRow"); /* "C1.Win.C1TrueDBGrid.CellStyleFlag.MarqueeRow" */
        public static StringAtom z14299 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.CurrentCell"); /* "C1.Win.C1TrueDBGrid.CellStyleFlag.CurrentCell" */
        public static StringAtom m4294 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.NormalCell"); /* "C1.Win.C1TrueDBGrid.CellStyleFlag.NormalCell" */
        public static StringAtom m4288 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag"); /* "C1.Win.C1TrueDBGrid.CellStyleFlag" */
        /// <summary>
        /// LineStyleEnum.Double comes before the type name in z14245, with dbgCustomColor declared
        /// between them. The other LineStyleEnum members, Inset, Raised, Single and None, are
        /// declared much lower, each next to its own dbg text.
        /// </summary>
        public static StringAtom z14283 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Double"); /* "C1.Win.C1TrueDBGrid.LineStyleEnum.Double" */
        public static StringAtom m4278 = new StringAtom("dbgCustomColor"); /* "dbgCustomColor" */
        public static StringAtom z14245 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum"); /* "C1.Win.C1TrueDBGrid.LineStyleEnum" */
        /// <summary>
        /// The member segment is spelled as it appears here, and the atom in z14221 uses the same
        /// spelling. The atoms in z1787 and z1779 hold the same texts as separate atoms, and each
        /// must stay as written.
        /// </summary>
        public static StringAtom m4230 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell" */
        public static StringAtom z14221 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell" */
        /// <summary>
        /// TextWrapping has two member texts, NoWrap and Wrap, and no atom holds its type name
        /// alone. z14075 holds the bare word Wrap, a different text from the qualified member in
        /// z14077.
        /// </summary>
        public static StringAtom m4118 = new StringAtom("C1.Win.C1TrueDBGrid.TextWrapping.NoWrap"); /* "C1.Win.C1TrueDBGrid.TextWrapping.NoWrap" */
        public static StringAtom z14077 = new StringAtom("C1.Win.C1TrueDBGrid.TextWrapping.Wrap"); /* "C1.Win.C1TrueDBGrid.TextWrapping.Wrap" */
        public static StringAtom z14075 = new StringAtom("Wrap"); /* "Wrap" */
        /// <summary>
        /// The AlignVertEnum members Center, Bottom and Top have no type-name atom of their own and
        /// are followed by the bare property name VerticalAlignment.
        /// </summary>
        public static StringAtom m4054 = new StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Center"); /* "C1.Win.C1TrueDBGrid.AlignVertEnum.Center" */
        public static StringAtom z14051 = new StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Bottom"); /* "C1.Win.C1TrueDBGrid.AlignVertEnum.Bottom" */
        public static StringAtom m4048 = new StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Top"); /* "C1.Win.C1TrueDBGrid.AlignVertEnum.Top" */
        public static StringAtom z14009 = new StringAtom("VerticalAlignment"); /* "VerticalAlignment" */
        /// <summary>
        /// TransparentForegroundPicture, Parent and Locked are bare member names; the first spells
        /// Foreground with a lowercase g.
        /// </summary>
        public static StringAtom m3996 = new StringAtom("TransparentForegroundPicture"); /* "TransparentForegroundPicture" */
        public static StringAtom z13991 = new StringAtom("Parent"); /* "Parent" */
        public static StringAtom z13945 = new StringAtom("Locked"); /* "Locked" */
        /// <summary>
        /// Eight ForeGroundPicturePositionEnum member texts run from here to z13899. m3860 after
        /// them holds the bare property name with the same capital-G spelling, and no atom holds
        /// the enum type name alone.
        /// </summary>
        public static StringAtom m3920 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TextOnly"); /* "C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TextOnly" */
        public static StringAtom z13917 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.PictureOnly"); /* "C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.PictureOnly" */
        public static StringAtom m3914 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.BottomOfText"); /* "C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.BottomOfText" */
        public static StringAtom z13911 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TopOfText"); /* "C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TopOfText" */
        public static StringAtom m3908 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.RightOfText"); /* "C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.RightOfText" */
        public static StringAtom z13905 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.LeftOfText"); /* "C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.LeftOfText" */
        public static StringAtom m3902 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Far"); /* "C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Far" */
        public static StringAtom z13899 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Near"); /* "C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Near" */
        public static StringAtom m3860 = new StringAtom("ForeGroundPicturePosition"); /* "ForeGroundPicturePosition" */
        /// <summary>
        /// ForegroundImage uses a lowercase g, unlike m3860 just above, and ForeColor and Font
        /// after it are bare names.
        /// </summary>
        public static StringAtom m3842 = new StringAtom("ForegroundImage"); /* "ForegroundImage" */
        public static StringAtom z13795 = new StringAtom("ForeColor"); /* "ForeColor" */
        public static StringAtom m3746 = new StringAtom("Font"); /* "Font" */
        /// <summary>
        /// BackgroundPictureDrawModeEnum has three member texts here, Stretch, Tile and Center.
        /// z13679 after them holds the property name BackgroundPictureDrawMode, not the enum type
        /// name.
        /// </summary>
        public static StringAtom m3726 = new StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Stretch"); /* "C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Stretch" */
        public static StringAtom z13723 = new StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Tile"); /* "C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Tile" */
        public static StringAtom m3720 = new StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Center"); /* "C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Center" */
        public static StringAtom z13679 = new StringAtom("BackgroundPictureDrawMode"); /* "BackgroundPictureDrawMode" */
        public static StringAtom z13671 = new StringAtom("BackgroundPicture"); /* "BackgroundPicture" */
        /// <summary>
        /// Read from z13661 up to z13667, these four atoms hold the segments System, Drawing, Image
        /// and FromFile of one dotted path, each as a separate atom. They are declared with the
        /// last segment first.
        /// </summary>
        public static StringAtom z13667 = new StringAtom("FromFile"); /* "FromFile" */
        public static StringAtom z13665 = new StringAtom("Image"); /* "Image" */
        public static StringAtom z13663 = new StringAtom("Drawing"); /* "Drawing" */
        public static StringAtom z13661 = new StringAtom("System"); /* "System" */
        /// <summary>
        /// Picture and BackgroundImage are bare names, and BackgroundImage differs from
        /// BackgroundPicture in z13671 only in its last word.
        /// </summary>
        public static StringAtom m3658 = new StringAtom("Picture"); /* "Picture" */
        public static StringAtom m3646 = new StringAtom("BackgroundImage"); /* "BackgroundImage" */
        /// <summary>
        /// OLE_COLOR and AlignmentConstants are bare type-like names with no namespace, unlike the
        /// qualified platform and grid type names elsewhere in the class.
        /// </summary>
        public static StringAtom z13631 = new StringAtom("OLE_COLOR"); /* "OLE_COLOR" */
        public static StringAtom z13581 = new StringAtom("AlignmentConstants"); /* "AlignmentConstants" */
        public static StringAtom z13529 = new StringAtom("HorizontalAlignment"); /* "HorizontalAlignment" */
        /// <summary>
        /// Name here begins with a capital N, while z1539 holds name in lowercase; they are
        /// distinct texts.
        /// </summary>
        public static StringAtom m3508 = new StringAtom("Name"); /* "Name" */
        /// <summary>
        /// The type names Style, CellTipEnum and MultiSelectEnum are declared here, but the
        /// CellTipEnum and MultiSelectEnum member texts are declared far below. A group's type name
        /// and its members are therefore not always adjacent.
        /// </summary>
        public static StringAtom z13489 = new StringAtom("C1.Win.C1TrueDBGrid.Style"); /* "C1.Win.C1TrueDBGrid.Style" */
        public static StringAtom z13433 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum"); /* "C1.Win.C1TrueDBGrid.CellTipEnum" */
        public static StringAtom z13379 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum"); /* "C1.Win.C1TrueDBGrid.MultiSelectEnum" */
        /// <summary>
        /// The BorderStyle group uses the platform's System.Windows.Forms names. FixedSingle, None
        /// and Fixed3D come before the type name in z13309, and dbgTrack3D is declared among them.
        /// </summary>
        public static StringAtom z13337 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle"); /* "System.Windows.Forms.BorderStyle.FixedSingle" */
        public static StringAtom z13329 = new StringAtom("dbgTrack3D"); /* "dbgTrack3D" */
        public static StringAtom m3322 = new StringAtom("System.Windows.Forms.BorderStyle.None"); /* "System.Windows.Forms.BorderStyle.None" */
        public static StringAtom z13317 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D"); /* "System.Windows.Forms.BorderStyle.Fixed3D" */
        public static StringAtom z13309 = new StringAtom("System.Windows.Forms.BorderStyle"); /* "System.Windows.Forms.BorderStyle" */
        /// <summary>
        /// The AddNewModeEnum members NoAddNew, AddNewPending and AddNewCurrent come before z13243,
        /// which holds the type name alone.
        /// </summary>
        public static StringAtom z13261 = new StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.NoAddNew"); /* "C1.Win.C1TrueDBGrid.AddNewModeEnum.NoAddNew" */
        public static StringAtom m3256 = new StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewPending"); /* "C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewPending" */
        public static StringAtom z13251 = new StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewCurrent"); /* "C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewCurrent" */
        public static StringAtom z13243 = new StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum"); /* "C1.Win.C1TrueDBGrid.AddNewModeEnum" */
        /// <summary>
        /// ScrollBarStyleEnum is declared here as a type name only. Its member texts Automatic,
        /// Always and None appear lower down among the scroll bar names that start at z11189.
        /// </summary>
        public static StringAtom z13179 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum"); /* "C1.Win.C1TrueDBGrid.ScrollBarStyleEnum" */
        /// <summary>
        /// Style.BackColor is a dotted path. The same shape, a style name, a dot and a color or
        /// font property, recurs later for SelectedStyle, InactiveStyle, HeadingStyle and
        /// FooterStyle, each as its own atom.
        /// </summary>
        public static StringAtom m2948 = new StringAtom("Style.BackColor"); /* "Style.BackColor" */
        public static StringAtom z12891 = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBDropdown"); /* "C1.Win.C1TrueDBGrid.C1TrueDBDropdown" */
        /// <summary>
        /// ColumnIndex, ColumnCount and the _PRIDALIN_ RowBuffer name are followed by the
        /// all-capital key CLASSNOTSUPPORTED. It is one of several all-capital texts in this class,
        /// along with DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC.
        /// </summary>
        public static StringAtom m2844 = new StringAtom("ColumnIndex"); /* "ColumnIndex" */
        public static StringAtom z12839 = new StringAtom("ColumnCount"); /* "ColumnCount" */
        public static StringAtom m2828 = new StringAtom("_PRIDALIN_TrueDBGrid.RowBuffer"); /* "_PRIDALIN_TrueDBGrid.RowBuffer" */
        public static StringAtom z12827 = new StringAtom("CLASSNOTSUPPORTED"); /* "CLASSNOTSUPPORTED" */
        public static StringAtom m2784 = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection"); /* "C1.Win.C1TrueDBGrid.GridStyleCollection" */
        /// <summary>
        /// Valuevt, Value, DisplayValuevt, DisplayValueCLSID and DisplayValue are kept exactly as
        /// spelled, including their mixed-case endings. Value and DisplayValue are the starts of
        /// longer texts here, but each atom is built from its own literal, not from the shorter
        /// ones.
        /// </summary>
        public static StringAtom z12745 = new StringAtom("Valuevt"); /* "Valuevt" */
        public static StringAtom z12735 = new StringAtom("Value"); /* "Value" */
        public static StringAtom m2726 = new StringAtom("DisplayValuevt"); /* "DisplayValuevt" */
        public static StringAtom z12721 = new StringAtom("DisplayValueCLSID"); /* "DisplayValueCLSID" */
        public static StringAtom z12705 = new StringAtom("DisplayValue"); /* "DisplayValue" */
        /// <summary>
        /// _DefaultItem begins with an underscore and is declared just before the ValueItem type
        /// name in z12675.
        /// </summary>
        public static StringAtom m2686 = new StringAtom("_DefaultItem"); /* "_DefaultItem" */
        public static StringAtom z12675 = new StringAtom("C1.Win.C1TrueDBGrid.ValueItem"); /* "C1.Win.C1TrueDBGrid.ValueItem" */
        /// <summary>
        /// Validate, Translate and Clear are bare names, while Values.Add keeps a dotted path in
        /// one atom. PresentationConstants and Presentation follow, and then the ValueItems type
        /// name in m2580.
        /// </summary>
        public static StringAtom m2636 = new StringAtom("Validate"); /* "Validate" */
        public static StringAtom z12631 = new StringAtom("Translate"); /* "Translate" */
        public static StringAtom z12625 = new StringAtom("Clear"); /* "Clear" */
        public static StringAtom m2620 = new StringAtom("Values.Add"); /* "Values.Add" */
        public static StringAtom z12611 = new StringAtom("PresentationConstants"); /* "PresentationConstants" */
        public static StringAtom z12605 = new StringAtom("Presentation"); /* "Presentation" */
        public static StringAtom m2580 = new StringAtom("C1.Win.C1TrueDBGrid.ValueItems"); /* "C1.Win.C1TrueDBGrid.ValueItems" */
        /// <summary>
        /// TabActionEnum and MarqueeEnum are declared here as type names alone. Their member texts
        /// come lower down: the TabActionEnum ones from m1290 to m1284, the MarqueeEnum ones from
        /// z1799 to z1773, and two more in m4230 and z14221.
        /// </summary>
        public static StringAtom m2526 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum"); /* "C1.Win.C1TrueDBGrid.TabActionEnum" */
        public static StringAtom m2452 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum" */
        /// <summary>
        /// RemoveAt, Count, Insert, Add and Item are kept as bare words. Add in z12243 is the same
        /// word that ends Values.Add in m2620, yet the two are separate texts.
        /// </summary>
        public static StringAtom z12413 = new StringAtom("RemoveAt"); /* "RemoveAt" */
        public static StringAtom m2340 = new StringAtom("Count"); /* "Count" */
        public static StringAtom m2330 = new StringAtom("DisplayColumns"); /* "DisplayColumns" */
        /// <summary>
        /// m2326 holds a plain English sentence, unlike the identifiers around it. Changing its
        /// wording changes only the text this atom carries.
        /// </summary>
        public static StringAtom m2326 = new StringAtom("Getting a DataColumn not from a split"); /* "Getting a DataColumn not from a split" */
        public static StringAtom m2322 = new StringAtom("Insert"); /* "Insert" */
        public static StringAtom m2316 = new StringAtom("tempColumn"); /* "tempColumn" */
        /// <summary>
        /// m2246 and z12197 hold the column and column-collection type names from the grid
        /// namespace, with Add, Item and DEFAULTPROPERTIES declared between them. tempColumn just
        /// above starts with a lowercase letter.
        /// </summary>
        public static StringAtom m2246 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn"); /* "C1.Win.C1TrueDBGrid.C1DataColumn" */
        public static StringAtom z12243 = new StringAtom("Add"); /* "Add" */
        public static StringAtom m2204 = new StringAtom("Item"); /* "Item" */
        public static StringAtom z12203 = new StringAtom("DEFAULTPROPERTIES"); /* "DEFAULTPROPERTIES" */
        public static StringAtom z12197 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection"); /* "C1.Win.C1TrueDBGrid.C1DataColumnCollection" */
        /// <summary>
        /// m1788 holds the digit 0 as text. It is a StringAtom, while z1147 holds the number 0 as
        /// an IntegerAtom, so the two are different kinds of atom even though both show 0.
        /// </summary>
        public static StringAtom m1788 = new StringAtom("0"); /* "0" */
        /// <summary>
        /// GetHicon sits next to the platform type names System.Drawing.Bitmap and
        /// System.Windows.Forms.Cursor. Cursor appears fully qualified here and bare in m1738.
        /// </summary>
        public static StringAtom z11783 = new StringAtom("GetHicon"); /* "GetHicon" */
        public static StringAtom z11781 = new StringAtom("System.Drawing.Bitmap"); /* "System.Drawing.Bitmap" */
        public static StringAtom m1778 = new StringAtom("System.Windows.Forms.Cursor"); /* "System.Windows.Forms.Cursor" */
        public static StringAtom m1754 = new StringAtom("Control"); /* "Control" */
        /// <summary>
        /// vb is an all-lowercase text and is kept that way. Control, MouseIcon, Cursor,
        /// GetImageFromCursor and ImagesHelper around it are bare mixed-case names.
        /// </summary>
        public static StringAtom m1752 = new StringAtom("vb"); /* "vb" */
        public static StringAtom z11743 = new StringAtom("MouseIcon"); /* "MouseIcon" */
        public static StringAtom m1738 = new StringAtom("Cursor"); /* "Cursor" */
        public static StringAtom z11737 = new StringAtom("GetImageFromCursor"); /* "GetImageFromCursor" */
        public static StringAtom m1736 = new StringAtom("ImagesHelper"); /* "ImagesHelper" */
        /// <summary>
        /// From Scroll down to Visible the atoms hold bare member names such as RefreshRow,
        /// RefetchRow, MoveRelative and VisibleRows. None carries a namespace or a dot.
        /// </summary>
        public static StringAtom z11551 = new StringAtom("Scroll"); /* "Scroll" */
        public static StringAtom m1546 = new StringAtom("RefreshRow"); /* "RefreshRow" */
        public static StringAtom m1526 = new StringAtom("RefreshCol"); /* "RefreshCol" */
        public static StringAtom m1506 = new StringAtom("RefetchRow"); /* "RefetchRow" */
        public static StringAtom m1486 = new StringAtom("MoveRelative"); /* "MoveRelative" */
        public static StringAtom z11461 = new StringAtom("CellContaining"); /* "CellContaining" */
        public static StringAtom z11443 = new StringAtom("SplitContaining"); /* "SplitContaining" */
        public static StringAtom m1438 = new StringAtom("HoldFields"); /* "HoldFields" */
        /// <summary>
        /// ClearRegexCellStyle and AddRegexCellStyle sit next to ClearCellStyle and AddCellStyle.
        /// The Regex forms differ from the plain ones only by that inserted word, and each is a
        /// separate atom.
        /// </summary>
        public static StringAtom z11433 = new StringAtom("ClearRegexCellStyle"); /* "ClearRegexCellStyle" */
        public static StringAtom m1428 = new StringAtom("ClearCellStyle"); /* "ClearCellStyle" */
        public static StringAtom z11423 = new StringAtom("AddRegexCellStyle"); /* "AddRegexCellStyle" */
        public static StringAtom m1418 = new StringAtom("AddCellStyle"); /* "AddCellStyle" */
        public static StringAtom z11413 = new StringAtom("PointAt"); /* "PointAt" */
        public static StringAtom z11395 = new StringAtom("WrapCellPointer"); /* "WrapCellPointer" */
        /// <summary>
        /// PrintInfos and Layouts here are bare, while z15419 and m5424 near the top hold the same
        /// words as the last part of _PRIDALIN_ dotted names. Bare and qualified forms are distinct
        /// texts.
        /// </summary>
        public static StringAtom m1390 = new StringAtom("PrintInfos"); /* "PrintInfos" */
        public static StringAtom z11385 = new StringAtom("OLEDropMode"); /* "OLEDropMode" */
        public static StringAtom m1380 = new StringAtom("OLEDragMode"); /* "OLEDragMode" */
        public static StringAtom z11375 = new StringAtom("Layouts"); /* "Layouts" */
        public static StringAtom m1370 = new StringAtom("ExposeCellMode"); /* "ExposeCellMode" */
        public static StringAtom z11365 = new StringAtom("AnimateWindowDirection"); /* "AnimateWindowDirection" */
        public static StringAtom m1360 = new StringAtom("AnimateWindowClose"); /* "AnimateWindowClose" */
        /// <summary>
        /// AnimateWindow is declared after its longer forms AnimateWindowDirection and
        /// AnimateWindowClose; all three are separate atoms.
        /// </summary>
        public static StringAtom z11355 = new StringAtom("AnimateWindow"); /* "AnimateWindow" */
        public static StringAtom z11345 = new StringAtom("Width"); /* "Width" */
        public static StringAtom z11327 = new StringAtom("VisibleCols"); /* "VisibleCols" */
        public static StringAtom z11309 = new StringAtom("VisibleRows"); /* "VisibleRows" */
        public static StringAtom m1300 = new StringAtom("Visible"); /* "Visible" */
        /// <summary>
        /// UpdateData is followed by the TabActionEnum member texts GridNavigation,
        /// ColumnNavigation and ControlNavigation, and then the bare property name TabAction. The
        /// type name alone is in m2526 above.
        /// </summary>
        public static StringAtom z11295 = new StringAtom("UpdateData"); /* "UpdateData" */
        public static StringAtom m1290 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation"); /* "C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation" */
        public static StringAtom z11287 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation"); /* "C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation" */
        public static StringAtom m1284 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation"); /* "C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation" */
        public static StringAtom m1274 = new StringAtom("TabAction"); /* "TabAction" */
        public static StringAtom z11265 = new StringAtom("Styles"); /* "Styles" */
        public static StringAtom z11257 = new StringAtom("SplitsCount"); /* "SplitsCount" */
        /// <summary>
        /// m1252 holds the bare word Split, while m4944 holds the qualified Split type name and
        /// z1687 the _PRIDALIN_ form, giving three separate atoms for one word.
        /// </summary>
        public static StringAtom m1252 = new StringAtom("Split"); /* "Split" */
        public static StringAtom m1244 = new StringAtom("Focus"); /* "Focus" */
        /// <summary>
        /// SelectedText, SelectionStart and SelectionLength are mixed with the dotted
        /// SelectedStyle.ForeColor and SelectedStyle.BackColor, and the bare SelectedStyle in m1196
        /// closes the group.
        /// </summary>
        public static StringAtom z11239 = new StringAtom("SelectedText"); /* "SelectedText" */
        public static StringAtom m1234 = new StringAtom("SelectionStart"); /* "SelectionStart" */
        public static StringAtom m1224 = new StringAtom("SelectedStyle.ForeColor"); /* "SelectedStyle.ForeColor" */
        public static StringAtom m1210 = new StringAtom("SelectedStyle.BackColor"); /* "SelectedStyle.BackColor" */
        public static StringAtom z11201 = new StringAtom("SelectionLength"); /* "SelectionLength" */
        public static StringAtom m1196 = new StringAtom("SelectedStyle"); /* "SelectedStyle" */
        /// <summary>
        /// The scroll bar group mixes the ScrollBarStyleEnum member texts Automatic, Always and
        /// None with dbg texts and with the names VScrollBar, HScrollBar and Style.
        /// </summary>
        public static StringAtom z11189 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic"); /* "C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic" */
        public static StringAtom m1176 = new StringAtom("dbgAutomatic"); /* "dbgAutomatic" */
        public static StringAtom z11163 = new StringAtom("dbgBoth"); /* "dbgBoth" */
        public static StringAtom m1150 = new StringAtom("dbgVertical"); /* "dbgVertical" */
        public static StringAtom m1148 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always"); /* "C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always" */
        public static StringAtom z11135 = new StringAtom("dbgHorizontal"); /* "dbgHorizontal" */
        public static StringAtom z11133 = new StringAtom("VScrollBar"); /* "VScrollBar" */
        public static StringAtom z11131 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None"); /* "C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None" */
        public static StringAtom z11129 = new StringAtom("Style"); /* "Style" */
        public static StringAtom z11127 = new StringAtom("HScrollBar"); /* "HScrollBar" */
        public static StringAtom m1112 = new StringAtom("dbgNone"); /* "dbgNone" */
        /// <summary>
        /// Scrollbars in m1102 and ScrollBars in z11099 differ only in the case of the b. As atom
        /// texts they are different, so both spellings are present.
        /// </summary>
        public static StringAtom m1102 = new StringAtom("Scrollbars"); /* "Scrollbars" */
        public static StringAtom z11099 = new StringAtom("ScrollBars"); /* "ScrollBars" */
        public static StringAtom m1090 = new StringAtom("RowTop"); /* "RowTop" */
        /// <summary>
        /// VB~TwipsToPixelsX joins its two parts with a tilde instead of a dot, and it is the only
        /// atom here that uses that separator. It has to stay exactly as written.
        /// </summary>
        public static StringAtom z11085 = new StringAtom("VB~TwipsToPixelsX"); /* "VB~TwipsToPixelsX" */
        public static StringAtom z11075 = new StringAtom("RowHeight"); /* "RowHeight" */
        /// <summary>
        /// From here to m966 each platform color name or LineStyleEnum member text comes just
        /// before a dbg text: LightGray then dbgLightGrayLine, WindowText then dbgUseForeColor,
        /// Inset then dbgInset, Raised then dbgRaised, DarkGray then dbgDarkGrayLine, and
        /// LineStyleEnum.None then dbgNoDividers. dbgBlackLine comes after two texts,
        /// LineStyleEnum.Single and Color.Black.
        /// </summary>
        public static StringAtom z11065 = new StringAtom("System.Drawing.Color.LightGray"); /* "System.Drawing.Color.LightGray" */
        public static StringAtom z11053 = new StringAtom("dbgLightGrayLine"); /* "dbgLightGrayLine" */
        public static StringAtom z11051 = new StringAtom("System.Drawing.SystemColors.WindowText"); /* "System.Drawing.SystemColors.WindowText" */
        public static StringAtom z11039 = new StringAtom("dbgUseForeColor"); /* "dbgUseForeColor" */
        public static StringAtom z11037 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset"); /* "C1.Win.C1TrueDBGrid.LineStyleEnum.Inset" */
        public static StringAtom z11025 = new StringAtom("dbgInset"); /* "dbgInset" */
        public static StringAtom z11023 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised"); /* "C1.Win.C1TrueDBGrid.LineStyleEnum.Raised" */
        public static StringAtom z11011 = new StringAtom("dbgRaised"); /* "dbgRaised" */
        public static StringAtom z11009 = new StringAtom("System.Drawing.Color.DarkGray"); /* "System.Drawing.Color.DarkGray" */
        public static StringAtom z1997 = new StringAtom("dbgDarkGrayLine"); /* "dbgDarkGrayLine" */
        public static StringAtom z1995 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single"); /* "C1.Win.C1TrueDBGrid.LineStyleEnum.Single" */
        public static StringAtom z1993 = new StringAtom("System.Drawing.Color.Black"); /* "System.Drawing.Color.Black" */
        public static StringAtom z1981 = new StringAtom("dbgBlackLine"); /* "dbgBlackLine" */
        public static StringAtom z1979 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None"); /* "C1.Win.C1TrueDBGrid.LineStyleEnum.None" */
        public static StringAtom m966 = new StringAtom("dbgNoDividers"); /* "dbgNoDividers" */
        /// <summary>
        /// RowDivider.Style and RowDivider.Color hold two dotted paths that share the RowDivider
        /// part, each in a single atom.
        /// </summary>
        public static StringAtom z1957 = new StringAtom("RowDivider.Style"); /* "RowDivider.Style" */
        public static StringAtom z1943 = new StringAtom("RowDivider.Color"); /* "RowDivider.Color" */
        /// <summary>
        /// RowContaining, RowBookmark, Row, Refresh, RecordSelectors, Rebind and PrintInfosCount
        /// are bare names. Row is the shortest and is also the start of several longer texts.
        /// </summary>
        public static StringAtom m934 = new StringAtom("RowContaining"); /* "RowContaining" */
        public static StringAtom m928 = new StringAtom("RowBookmark"); /* "RowBookmark" */
        public static StringAtom z1909 = new StringAtom("Row"); /* "Row" */
        public static StringAtom m904 = new StringAtom("Refresh"); /* "Refresh" */
        public static StringAtom m900 = new StringAtom("RecordSelectors"); /* "RecordSelectors" */
        public static StringAtom z1895 = new StringAtom("Rebind"); /* "Rebind" */
        public static StringAtom m876 = new StringAtom("PrintInfosCount"); /* "PrintInfosCount" */
        /// <summary>
        /// m870 holds the _PRIDALIN_ name alone, with no member part. Dotted names such as z1399
        /// and z1687 begin with this same text followed by a dot and a member type.
        /// </summary>
        public static StringAtom m870 = new StringAtom("_PRIDALIN_TrueDBGrid"); /* "_PRIDALIN_TrueDBGrid" */
        public static StringAtom z1869 = new StringAtom("PrintInfo"); /* "PrintInfo" */
        public static StringAtom m864 = new StringAtom("PostMsg"); /* "PostMsg" */
        public static StringAtom z1859 = new StringAtom("OddRowStyle"); /* "OddRowStyle" */
        /// <summary>
        /// The MultiSelectEnum member texts Extended, Simple and None are followed by the property
        /// name MultiSelect. The type name alone is in z13379 above.
        /// </summary>
        public static StringAtom m854 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended"); /* "C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended" */
        public static StringAtom z1851 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple"); /* "C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple" */
        public static StringAtom m848 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None"); /* "C1.Win.C1TrueDBGrid.MultiSelectEnum.None" */
        public static StringAtom m838 = new StringAtom("MultiSelect"); /* "MultiSelect" */
        /// <summary>
        /// MultipleLines leads the bare names MovePrevious, MoveNext, MoveLast and MoveFirst, which
        /// are declared in that order rather than first to last.
        /// </summary>
        public static StringAtom z1829 = new StringAtom("MultipleLines"); /* "MultipleLines" */
        public static StringAtom m824 = new StringAtom("MovePrevious"); /* "MovePrevious" */
        public static StringAtom z1819 = new StringAtom("MoveNext"); /* "MoveNext" */
        public static StringAtom m814 = new StringAtom("MoveLast"); /* "MoveLast" */
        public static StringAtom z1809 = new StringAtom("MoveFirst"); /* "MoveFirst" */
        public static StringAtom m804 = new StringAtom("MaxRows"); /* "MaxRows" */
        /// <summary>
        /// In the MarqueeEnum run, the integer atoms 7, 6, 5, 4 and 3 each come right after a
        /// member text, stepping down by one. HighlightCell, SolidCellBorder and DottedCellBorder
        /// at the end have no integer atom after them.
        /// </summary>
        public static StringAtom z1799 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder" */
        /// <summary>
        /// Each IntegerAtom here is built from a long literal, marked by the L suffix, so the value
        /// passed in is a 64-bit integer even when it is small.
        /// </summary>
        public static IntegerAtom z1797 = new IntegerAtom(7L);
        public static StringAtom z1795 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor" */
        public static IntegerAtom z1793 = new IntegerAtom(6L);
        public static StringAtom z1791 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee" */
        public static IntegerAtom z1789 = new IntegerAtom(5L);
        /// <summary>
        /// Here the member segment is spelled HighlightRowRaiseCell. The atom in m4230 holds the
        /// same text as a separate atom, so both are kept.
        /// </summary>
        public static StringAtom z1787 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell" */
        public static IntegerAtom z1785 = new IntegerAtom(4L);
        public static StringAtom z1783 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow" */
        public static IntegerAtom z1781 = new IntegerAtom(3L);
        public static StringAtom z1779 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell" */
        public static StringAtom m776 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder" */
        public static StringAtom z1773 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder"); /* "C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder" */
        /// <summary>
        /// MarqueeStyle is the bare property name that follows the MarqueeEnum member texts, and
        /// IsSelected after it is another bare name.
        /// </summary>
        public static StringAtom z1763 = new StringAtom("MarqueeStyle"); /* "MarqueeStyle" */
        public static StringAtom m754 = new StringAtom("IsSelected"); /* "IsSelected" */
        /// <summary>
        /// InactiveStyle.ForeColor and InactiveStyle.BackColor come before the bare InactiveStyle
        /// in m716, with LeftCol declared between them.
        /// </summary>
        public static StringAtom m744 = new StringAtom("InactiveStyle.ForeColor"); /* "InactiveStyle.ForeColor" */
        public static StringAtom m730 = new StringAtom("InactiveStyle.BackColor"); /* "InactiveStyle.BackColor" */
        public static StringAtom z1721 = new StringAtom("LeftCol"); /* "LeftCol" */
        public static StringAtom m716 = new StringAtom("InactiveStyle"); /* "InactiveStyle" */
        /// <summary>
        /// hWndEditor begins with a lowercase h. HighLightRowStyle spells Light with a capital L,
        /// while the MarqueeEnum texts above spell Highlight with a lowercase l, so the texts do
        /// not match letter for letter.
        /// </summary>
        public static StringAtom z1699 = new StringAtom("hWndEditor"); /* "hWndEditor" */
        public static StringAtom m694 = new StringAtom("HighLightRowStyle"); /* "HighLightRowStyle" */
        /// <summary>
        /// m690 holds the integer 17. It is declared between HighLightRowStyle and a _PRIDALIN_
        /// Split name, apart from the runs of integer atoms near the MarqueeEnum and CellTipEnum
        /// texts.
        /// </summary>
        public static IntegerAtom m690 = new IntegerAtom(17L);
        public static StringAtom z1687 = new StringAtom("_PRIDALIN_TrueDBGrid.Split"); /* "_PRIDALIN_TrueDBGrid.Split" */
        /// <summary>
        /// ColumnHeaders, currentSplit, headline, ColumnCaptionHeight and Splits are bare names.
        /// currentSplit and headline start in lowercase and are kept that way.
        /// </summary>
        public static StringAtom z1681 = new StringAtom("ColumnHeaders"); /* "ColumnHeaders" */
        public static StringAtom m674 = new StringAtom("currentSplit"); /* "currentSplit" */
        public static StringAtom z1671 = new StringAtom("headline"); /* "headline" */
        public static StringAtom z1661 = new StringAtom("ColumnCaptionHeight"); /* "ColumnCaptionHeight" */
        public static StringAtom z1659 = new StringAtom("Splits"); /* "Splits" */
        /// <summary>
        /// HeadingStyle is followed by its dotted forms with ForeColor, Font and BackColor, and
        /// then by Style.ForeColor. Each dotted form is its own atom, not built from HeadingStyle.
        /// </summary>
        public static StringAtom m650 = new StringAtom("HeadingStyle"); /* "HeadingStyle" */
        public static StringAtom m640 = new StringAtom("HeadingStyle.ForeColor"); /* "HeadingStyle.ForeColor" */
        public static StringAtom m610 = new StringAtom("HeadingStyle.Font"); /* "HeadingStyle.Font" */
        public static StringAtom m596 = new StringAtom("HeadingStyle.BackColor"); /* "HeadingStyle.BackColor" */
        public static StringAtom m582 = new StringAtom("Style.ForeColor"); /* "Style.ForeColor" */
        /// <summary>
        /// FooterStyle and FootLines are bare names; the dotted FooterStyle.Font in z1519 comes a
        /// few fields later.
        /// </summary>
        public static StringAtom z1573 = new StringAtom("FooterStyle"); /* "FooterStyle" */
        public static StringAtom m568 = new StringAtom("FootLines"); /* "FootLines" */
        /// <summary>
        /// IFontDisp and stdole, read bottom-up, are the two parts of stdole.IFontDisp held as
        /// separate atoms. The lowercase name, Change and FontHelper follow before the dotted
        /// FooterStyle.Font.
        /// </summary>
        public static StringAtom z1547 = new StringAtom("IFontDisp"); /* "IFontDisp" */
        public static StringAtom z1545 = new StringAtom("stdole"); /* "stdole" */
        public static StringAtom z1539 = new StringAtom("name"); /* "name" */
        public static StringAtom m536 = new StringAtom("Change"); /* "Change" */
        public static StringAtom m530 = new StringAtom("FontHelper"); /* "FontHelper" */
        public static StringAtom z1519 = new StringAtom("FooterStyle.Font"); /* "FooterStyle.Font" */
        /// <summary>
        /// FetchRowStyles, FirstRow, ExtendRightColumn and EvenRowStyle are bare names.
        /// EvenRowStyle here and OddRowStyle in z1859 are separate atoms.
        /// </summary>
        public static StringAtom z1495 = new StringAtom("FetchRowStyles"); /* "FetchRowStyles" */
        public static StringAtom m480 = new StringAtom("FirstRow"); /* "FirstRow" */
        public static StringAtom m472 = new StringAtom("ExtendRightColumn"); /* "ExtendRightColumn" */
        public static StringAtom z1467 = new StringAtom("EvenRowStyle"); /* "EvenRowStyle" */
        /// <summary>
        /// EOF here and BOF in m244 are short all-capital texts and are kept in that case.
        /// </summary>
        public static StringAtom m462 = new StringAtom("EOF"); /* "EOF" */
        public static StringAtom z1457 = new StringAtom("Enabled"); /* "Enabled" */
        public static StringAtom m440 = new StringAtom("EditorStyle"); /* "EditorStyle" */
        /// <summary>
        /// DirectionAfterEnter, DestinationRow, Delete and DataMode are bare names, and z1399 after
        /// them is the _PRIDALIN_ TDBGrid dotted name.
        /// </summary>
        public static StringAtom m432 = new StringAtom("DirectionAfterEnter"); /* "DirectionAfterEnter" */
        public static StringAtom z1427 = new StringAtom("DestinationRow"); /* "DestinationRow" */
        public static StringAtom m422 = new StringAtom("Delete"); /* "Delete" */
        public static StringAtom z1403 = new StringAtom("DataMode"); /* "DataMode" */
        public static StringAtom z1399 = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid"); /* "_PRIDALIN_TrueDBGrid.TDBGrid" */
        /// <summary>
        /// DataChanged, DataBindings and EditActive are bare names, declared between the _PRIDALIN_
        /// TDBGrid name and the column names.
        /// </summary>
        public static StringAtom z1393 = new StringAtom("DataChanged"); /* "DataChanged" */
        public static StringAtom m388 = new StringAtom("DataBindings"); /* "DataBindings" */
        public static StringAtom m378 = new StringAtom("EditActive"); /* "EditActive" */
        /// <summary>
        /// ColumnsCount here and ColumnCount in z12839 differ by one letter s and are separate
        /// atoms. Columns, ColContaining and Col follow as bare names.
        /// </summary>
        public static StringAtom z1369 = new StringAtom("ColumnsCount"); /* "ColumnsCount" */
        public static StringAtom m362 = new StringAtom("Columns"); /* "Columns" */
        public static StringAtom z1343 = new StringAtom("ColContaining"); /* "ColContaining" */
        public static StringAtom z1339 = new StringAtom("Col"); /* "Col" */
        /// <summary>
        /// ClearFields, ClearSelCols, CellTipsWidth and CellTipsDelay are bare names.
        /// </summary>
        public static StringAtom m334 = new StringAtom("ClearFields"); /* "ClearFields" */
        public static StringAtom m328 = new StringAtom("ClearSelCols"); /* "ClearSelCols" */
        public static StringAtom z1323 = new StringAtom("CellTipsWidth"); /* "CellTipsWidth" */
        public static StringAtom m318 = new StringAtom("CellTipsDelay"); /* "CellTipsDelay" */
        /// <summary>
        /// match-case! contains a hyphen and ends with an exclamation mark, unlike the identifier
        /// texts around it, and it is kept exactly as written.
        /// </summary>
        public static StringAtom m314 = new StringAtom("match-case!"); /* "match-case!" */
        /// <summary>
        /// The CellTipEnum run puts the integer 2 after Floating and 1 after Anchored, while
        /// NoCellTips has no integer atom after it. The bare property name CellTips follows, and
        /// the type name alone is in z13433 above.
        /// </summary>
        public static StringAtom m310 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating"); /* "C1.Win.C1TrueDBGrid.CellTipEnum.Floating" */
        public static IntegerAtom m308 = new IntegerAtom(2L);
        public static StringAtom m306 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored"); /* "C1.Win.C1TrueDBGrid.CellTipEnum.Anchored" */
        public static IntegerAtom m304 = new IntegerAtom(1L);
        public static StringAtom m302 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips"); /* "C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips" */
        public static StringAtom m290 = new StringAtom("CellTips"); /* "CellTips" */
        /// <summary>
        /// Caption and CaptionStyle are bare names; CaptionStyle has the same style-name shape as
        /// the other Style texts.
        /// </summary>
        public static StringAtom z1281 = new StringAtom("Caption"); /* "Caption" */
        public static StringAtom m276 = new StringAtom("CaptionStyle"); /* "CaptionStyle" */
        /// <summary>
        /// m272 holds -1, the only negative integer atom in this class.
        /// </summary>
        public static IntegerAtom m272 = new IntegerAtom(-1L);
        /// <summary>
        /// Bookmark, BOF and BackColor are bare names. BackColor also ends several dotted style
        /// paths, each held as its own atom.
        /// </summary>
        public static StringAtom z1253 = new StringAtom("Bookmark"); /* "Bookmark" */
        public static StringAtom m244 = new StringAtom("BOF"); /* "BOF" */
        public static StringAtom m240 = new StringAtom("BackColor"); /* "BackColor" */
        /// <summary>
        /// XArrayDB, XArrayCustom, DataSource and Array are bare names kept in their mixed case.
        /// </summary>
        public static StringAtom z1233 = new StringAtom("XArrayDB"); /* "XArrayDB" */
        public static StringAtom m218 = new StringAtom("XArrayCustom"); /* "XArrayCustom" */
        public static StringAtom m214 = new StringAtom("DataSource"); /* "DataSource" */
        public static StringAtom z1209 = new StringAtom("Array"); /* "Array" */
        /// <summary>
        /// RowCount and BorderStyle are bare. z13309 holds the full platform type name that ends in
        /// BorderStyle, so the two texts are distinct.
        /// </summary>
        public static StringAtom z1191 = new StringAtom("RowCount"); /* "RowCount" */
        public static StringAtom z1179 = new StringAtom("BorderStyle"); /* "BorderStyle" */
        /// <summary>
        /// AlternatingRows and AllowUpdate are bare property names.
        /// </summary>
        public static StringAtom m174 = new StringAtom("AlternatingRows"); /* "AlternatingRows" */
        public static StringAtom m170 = new StringAtom("AllowUpdate"); /* "AllowUpdate" */
        /// <summary>
        /// RowSizingEnum has two member texts, None and AllRows, with the integer 0 of z1147
        /// declared between them. No atom holds that type name alone, and m134 after them holds the
        /// property name AllowRowSizing.
        /// </summary>
        public static StringAtom m152 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None"); /* "C1.Win.C1TrueDBGrid.RowSizingEnum.None" */
        public static IntegerAtom z1147 = new IntegerAtom(0L);
        public static StringAtom m136 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows"); /* "C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows" */
        public static StringAtom m134 = new StringAtom("AllowRowSizing"); /* "AllowRowSizing" */
        /// <summary>
        /// AllowDelete, AllowColSelect, AllowColMove, AllowArrows and AllowAddNew join
        /// AllowRowSelect, AllowFocus and AllowUpdate declared elsewhere; each is its own atom.
        /// AddNewMode follows.
        /// </summary>
        public static StringAtom m124 = new StringAtom("AllowDelete"); /* "AllowDelete" */
        public static StringAtom m120 = new StringAtom("AllowColSelect"); /* "AllowColSelect" */
        public static StringAtom z1115 = new StringAtom("AllowColMove"); /* "AllowColMove" */
        public static StringAtom m110 = new StringAtom("AllowArrows"); /* "AllowArrows" */
        public static StringAtom z1105 = new StringAtom("AllowAddNew"); /* "AllowAddNew" */
        public static StringAtom m86 = new StringAtom("AddNewMode"); /* "AddNewMode" */
        /// <summary>
        /// The texts from _WasPersistedAsPixels to _LayoutType begin with an underscore. The ones
        /// after them mix all-capital keys, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, with the
        /// name _VbControlExtender_Intrinsic and the main grid control type in m42.
        /// </summary>
        public static StringAtom z171 = new StringAtom("_WasPersistedAsPixels"); /* "_WasPersistedAsPixels" */
        public static StringAtom m66 = new StringAtom("_RowHeight"); /* "_RowHeight" */
        public static StringAtom z161 = new StringAtom("_PropDict"); /* "_PropDict" */
        public static StringAtom m56 = new StringAtom("_LayoutType"); /* "_LayoutType" */
        public static StringAtom m48 = new StringAtom("TYPEMAPS"); /* "TYPEMAPS" */
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic"); /* "_VbControlExtender_Intrinsic" */
        public static StringAtom m44 = new StringAtom("INHERITANCE"); /* "INHERITANCE" */
        /// <summary>
        /// m42 holds the fully qualified name of the grid control class. The other grid type names
        /// in this class share its namespace part up to the last dot.
        /// </summary>
        public static StringAtom m42 = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid"); /* "C1.Win.C1TrueDBGrid.C1TrueDBGrid" */
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC"); /* "ACTIVEXTOINTRINSIC" */
        public static StringAtom m6 = new StringAtom(""); /* "" */
    }
}
