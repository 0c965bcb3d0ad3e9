/*
 * Declares one class that holds only public static fields: Compound fields that start out null,
 * and StringAtom fields that are each built from a fixed verbatim string. The strings spell
 * System.Xml type names, System.Xml member names, MSXML DOM member and type names, System.Net.Http
 * names, a few dotted helper names and several uppercase words. The class declares no methods or
 * constructors. Other code reads these shared values, or reassigns them, after type initialization
 * has built the atoms. Since the class is not marked partial, every field it has is listed here.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System;
    using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Serialization stores instance state only, and every field here is static. A serialized
    /// instance of this class therefore carries none of these values, and deserializing one leaves
    /// the shared fields as they are.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// Every Compound field in this class follows the same rules. It is public, static and not
        /// readonly, so one assignment anywhere replaces the single reference that all code in the
        /// application domain sees. The explicit null equals the default for a reference field and
        /// adds no work at type initialization. Readers must handle null until some code stores a
        /// Compound in the field.
        /// </summary>
        public static compounds.Compound m5122 = null;
        public static compounds.Compound m5120 = null;
        public static compounds.Compound m5114 = null;
        public static compounds.Compound m5106 = null;
        public static compounds.Compound m5090 = null;
        public static compounds.Compound m5068 = null;
        public static compounds.Compound m5044 = null;
        public static compounds.Compound z15031 = null;
        public static compounds.Compound z15027 = null;
        public static compounds.Compound z15023 = null;
        public static compounds.Compound z15019 = null;
        public static compounds.Compound z15015 = null;
        public static compounds.Compound z15011 = null;
        public static compounds.Compound z15007 = null;
        public static compounds.Compound z15003 = null;
        public static compounds.Compound z14999 = null;
        public static compounds.Compound z14995 = null;
        public static compounds.Compound z14991 = null;
        public static compounds.Compound z14987 = null;
        public static compounds.Compound z14983 = null;
        public static compounds.Compound z14979 = null;
        public static compounds.Compound z14975 = null;
        public static compounds.Compound z14971 = null;
        public static compounds.Compound z14967 = null;
        public static compounds.Compound z14963 = null;
        public static compounds.Compound z14959 = null;
        public static compounds.Compound z14951 = null;
        public static compounds.Compound z14947 = null;
        public static compounds.Compound m4940 = null;
        public static compounds.Compound m4936 = null;
        public static compounds.Compound m4930 = null;
        public static compounds.Compound m4922 = null;
        public static compounds.Compound z14919 = null;
        public static compounds.Compound m4912 = null;
        public static compounds.Compound m4908 = null;
        public static compounds.Compound m4904 = null;
        public static compounds.Compound m4900 = null;
        public static compounds.Compound m4896 = null;
        public static compounds.Compound z14891 = null;
        public static compounds.Compound m4890 = null;
        public static compounds.Compound m4884 = null;
        public static compounds.Compound m4880 = null;
        public static compounds.Compound m4876 = null;
        public static compounds.Compound m4872 = null;
        public static compounds.Compound m4868 = null;
        public static compounds.Compound m4864 = null;
        public static compounds.Compound m4860 = null;
        public static compounds.Compound m4856 = null;
        public static compounds.Compound z14851 = null;
        public static compounds.Compound z14847 = null;
        public static compounds.Compound z14843 = null;
        public static compounds.Compound z14839 = null;
        public static compounds.Compound z14835 = null;
        public static compounds.Compound z14831 = null;
        public static compounds.Compound z14827 = null;
        public static compounds.Compound z14823 = null;
        public static compounds.Compound z14819 = null;
        public static compounds.Compound z14815 = null;
        public static compounds.Compound z14811 = null;
        public static compounds.Compound z14807 = null;
        public static compounds.Compound z14803 = null;
        public static compounds.Compound z14799 = null;
        public static compounds.Compound z14795 = null;
        public static compounds.Compound z14791 = null;
        public static compounds.Compound z14787 = null;
        public static compounds.Compound z14783 = null;
        public static compounds.Compound z14779 = null;
        public static compounds.Compound z14773 = null;
        public static compounds.Compound m4772 = null;
        public static compounds.Compound m4770 = null;
        public static compounds.Compound m4764 = null;
        public static compounds.Compound m4762 = null;
        public static compounds.Compound m4760 = null;
        public static compounds.Compound m4722 = null;
        public static compounds.Compound z14683 = null;
        public static compounds.Compound z14681 = null;
        public static compounds.Compound z14675 = null;
        public static compounds.Compound z14667 = null;
        public static compounds.Compound z14651 = null;
        public static compounds.Compound z14629 = null;
        public static compounds.Compound z14605 = null;
        public static compounds.Compound m4592 = null;
        public static compounds.Compound z14587 = null;
        public static compounds.Compound m4582 = null;
        public static compounds.Compound m4578 = null;
        public static compounds.Compound z14573 = null;
        public static compounds.Compound z14569 = null;
        public static compounds.Compound z14565 = null;
        public static compounds.Compound z14561 = null;
        public static compounds.Compound z14557 = null;
        public static compounds.Compound m4552 = null;
        public static compounds.Compound m4548 = null;
        public static compounds.Compound m4544 = null;
        public static compounds.Compound m4540 = null;
        public static compounds.Compound m4536 = null;
        public static compounds.Compound m4532 = null;
        public static compounds.Compound m4528 = null;
        public static compounds.Compound m4524 = null;
        public static compounds.Compound z14519 = null;
        public static compounds.Compound z14515 = null;
        public static compounds.Compound z14507 = null;
        public static compounds.Compound z14503 = null;
        public static compounds.Compound z14499 = null;
        public static compounds.Compound z14495 = null;
        public static compounds.Compound z14491 = null;
        public static compounds.Compound z14485 = null;
        public static compounds.Compound z14477 = null;
        public static compounds.Compound m4474 = null;
        public static compounds.Compound z14467 = null;
        public static compounds.Compound z14463 = null;
        public static compounds.Compound z14459 = null;
        public static compounds.Compound z14455 = null;
        public static compounds.Compound z14451 = null;
        public static compounds.Compound m4446 = null;
        public static compounds.Compound m4444 = null;
        public static compounds.Compound m4438 = null;
        public static compounds.Compound m4434 = null;
        public static compounds.Compound m4430 = null;
        public static compounds.Compound m4426 = null;
        public static compounds.Compound m4422 = null;
        public static compounds.Compound m4418 = null;
        public static compounds.Compound m4414 = null;
        public static compounds.Compound m4410 = null;
        public static compounds.Compound z14405 = null;
        public static compounds.Compound z14401 = null;
        public static compounds.Compound z14397 = null;
        public static compounds.Compound z14393 = null;
        public static compounds.Compound z14389 = null;
        public static compounds.Compound z14385 = null;
        public static compounds.Compound z14381 = null;
        public static compounds.Compound z14377 = null;
        public static compounds.Compound z14373 = null;
        public static compounds.Compound z14369 = null;
        public static compounds.Compound z14365 = null;
        public static compounds.Compound z14361 = null;
        public static compounds.Compound z14357 = null;
        public static compounds.Compound z14353 = null;
        public static compounds.Compound z14349 = null;
        public static compounds.Compound z14345 = null;
        public static compounds.Compound z14341 = null;
        public static compounds.Compound z14337 = null;
        public static compounds.Compound z14333 = null;
        public static compounds.Compound z14327 = null;
        public static compounds.Compound z14325 = null;
        public static compounds.Compound z14323 = null;
        public static compounds.Compound z14285 = null;
        public static compounds.Compound m4284 = null;
        public static compounds.Compound m4280 = null;
        public static compounds.Compound m4272 = null;
        public static compounds.Compound m4264 = null;
        public static compounds.Compound m4248 = null;
        public static compounds.Compound m4226 = null;
        public static compounds.Compound z14211 = null;
        public static compounds.Compound z14207 = null;
        public static compounds.Compound z14203 = null;
        public static compounds.Compound z14199 = null;
        public static compounds.Compound m4194 = null;
        public static compounds.Compound m4190 = null;
        public static compounds.Compound m4186 = null;
        public static compounds.Compound m4182 = null;
        public static compounds.Compound m4178 = null;
        public static compounds.Compound m4174 = null;
        public static compounds.Compound m4170 = null;
        public static compounds.Compound m4166 = null;
        public static compounds.Compound z14161 = null;
        public static compounds.Compound z14157 = null;
        public static compounds.Compound z14153 = null;
        public static compounds.Compound z14149 = null;
        public static compounds.Compound z14145 = null;
        public static compounds.Compound z14141 = null;
        public static compounds.Compound z14137 = null;
        public static compounds.Compound m4132 = null;
        public static compounds.Compound m4128 = null;
        public static compounds.Compound m4124 = null;
        public static compounds.Compound m4120 = null;
        public static compounds.Compound m4116 = null;
        public static compounds.Compound m4112 = null;
        public static compounds.Compound m4108 = null;
        public static compounds.Compound m4104 = null;
        public static compounds.Compound z14099 = null;
        public static compounds.Compound z14095 = null;
        public static compounds.Compound z14091 = null;
        public static compounds.Compound z14085 = null;
        public static compounds.Compound z14083 = null;
        public static compounds.Compound z14081 = null;
        public static compounds.Compound m4042 = null;
        public static compounds.Compound z14041 = null;
        public static compounds.Compound z14037 = null;
        public static compounds.Compound z14029 = null;
        public static compounds.Compound z14021 = null;
        public static compounds.Compound z14005 = null;
        public static compounds.Compound z13983 = null;
        public static compounds.Compound m3968 = null;
        public static compounds.Compound m3964 = null;
        public static compounds.Compound m3960 = null;
        public static compounds.Compound m3956 = null;
        public static compounds.Compound z13951 = null;
        public static compounds.Compound z13947 = null;
        public static compounds.Compound z13943 = null;
        public static compounds.Compound z13939 = null;
        public static compounds.Compound z13935 = null;
        public static compounds.Compound z13931 = null;
        public static compounds.Compound z13927 = null;
        public static compounds.Compound z13923 = null;
        public static compounds.Compound m3918 = null;
        public static compounds.Compound m3914 = null;
        public static compounds.Compound m3910 = null;
        public static compounds.Compound m3906 = null;
        public static compounds.Compound m3902 = null;
        public static compounds.Compound m3898 = null;
        public static compounds.Compound m3894 = null;
        public static compounds.Compound m3890 = null;
        public static compounds.Compound m3886 = null;
        public static compounds.Compound m3882 = null;
        public static compounds.Compound m3878 = null;
        public static compounds.Compound m3874 = null;
        public static compounds.Compound m3870 = null;
        public static compounds.Compound m3866 = null;
        public static compounds.Compound z13861 = null;
        public static compounds.Compound z13857 = null;
        public static compounds.Compound z13853 = null;
        public static compounds.Compound z13847 = null;
        public static compounds.Compound z13845 = null;
        public static compounds.Compound z13843 = null;
        public static compounds.Compound m3804 = null;
        public static compounds.Compound z13803 = null;
        public static compounds.Compound z13799 = null;
        public static compounds.Compound z13791 = null;
        public static compounds.Compound z13783 = null;
        public static compounds.Compound z13767 = null;
        public static compounds.Compound z13745 = null;
        public static compounds.Compound m3730 = null;
        public static compounds.Compound m3726 = null;
        public static compounds.Compound m3722 = null;
        public static compounds.Compound m3718 = null;
        public static compounds.Compound z13713 = null;
        public static compounds.Compound z13709 = null;
        public static compounds.Compound z13705 = null;
        public static compounds.Compound z13701 = null;
        public static compounds.Compound z13697 = null;
        public static compounds.Compound z13693 = null;
        public static compounds.Compound z13689 = null;
        public static compounds.Compound z13685 = null;
        public static compounds.Compound m3680 = null;
        public static compounds.Compound m3676 = null;
        public static compounds.Compound m3672 = null;
        public static compounds.Compound m3668 = null;
        public static compounds.Compound m3664 = null;
        public static compounds.Compound m3660 = null;
        public static compounds.Compound m3656 = null;
        public static compounds.Compound m3652 = null;
        public static compounds.Compound m3648 = null;
        public static compounds.Compound m3644 = null;
        public static compounds.Compound m3640 = null;
        public static compounds.Compound m3636 = null;
        public static compounds.Compound m3632 = null;
        public static compounds.Compound m3628 = null;
        public static compounds.Compound m3624 = null;
        public static compounds.Compound m3620 = null;
        public static compounds.Compound m3616 = null;
        public static compounds.Compound m3612 = null;
        public static compounds.Compound m3606 = null;
        public static compounds.Compound m3604 = null;
        public static compounds.Compound m3602 = null;
        public static compounds.Compound z13563 = null;
        public static compounds.Compound m3556 = null;
        public static compounds.Compound m3554 = null;
        public static compounds.Compound m3552 = null;
        public static compounds.Compound z13513 = null;
        public static compounds.Compound m3512 = null;
        public static compounds.Compound m3508 = null;
        public static compounds.Compound m3500 = null;
        public static compounds.Compound m3492 = null;
        public static compounds.Compound m3476 = null;
        public static compounds.Compound m3454 = null;
        public static compounds.Compound z13439 = null;
        public static compounds.Compound z13435 = null;
        public static compounds.Compound z13431 = null;
        public static compounds.Compound z13427 = null;
        public static compounds.Compound m3422 = null;
        public static compounds.Compound m3418 = null;
        public static compounds.Compound m3414 = null;
        public static compounds.Compound m3410 = null;
        public static compounds.Compound m3406 = null;
        public static compounds.Compound m3402 = null;
        public static compounds.Compound m3398 = null;
        public static compounds.Compound m3394 = null;
        public static compounds.Compound z13389 = null;
        public static compounds.Compound z13385 = null;
        public static compounds.Compound z13381 = null;
        public static compounds.Compound z13377 = null;
        public static compounds.Compound z13373 = null;
        public static compounds.Compound z13369 = null;
        public static compounds.Compound z13365 = null;
        public static compounds.Compound z13361 = null;
        public static compounds.Compound z13357 = null;
        public static compounds.Compound z13353 = null;
        public static compounds.Compound z13349 = null;
        public static compounds.Compound z13345 = null;
        public static compounds.Compound z13341 = null;
        public static compounds.Compound z13337 = null;
        public static compounds.Compound z13333 = null;
        public static compounds.Compound z13329 = null;
        public static compounds.Compound z13323 = null;
        public static compounds.Compound z13321 = null;
        public static compounds.Compound z13319 = null;
        public static compounds.Compound m3280 = null;
        public static compounds.Compound z13279 = null;
        public static compounds.Compound z13275 = null;
        public static compounds.Compound z13267 = null;
        public static compounds.Compound z13259 = null;
        public static compounds.Compound z13243 = null;
        public static compounds.Compound z13221 = null;
        public static compounds.Compound m3206 = null;
        public static compounds.Compound m3202 = null;
        public static compounds.Compound m3198 = null;
        public static compounds.Compound m3194 = null;
        public static compounds.Compound z13189 = null;
        public static compounds.Compound z13185 = null;
        public static compounds.Compound z13181 = null;
        public static compounds.Compound z13177 = null;
        public static compounds.Compound z13173 = null;
        public static compounds.Compound z13169 = null;
        public static compounds.Compound z13165 = null;
        public static compounds.Compound z13161 = null;
        public static compounds.Compound m3156 = null;
        public static compounds.Compound m3152 = null;
        public static compounds.Compound m3148 = null;
        public static compounds.Compound z13143 = null;
        public static compounds.Compound m3138 = null;
        public static compounds.Compound m3134 = null;
        public static compounds.Compound m3130 = null;
        public static compounds.Compound m3126 = null;
        public static compounds.Compound m3122 = null;
        public static compounds.Compound m3118 = null;
        public static compounds.Compound m3114 = null;
        public static compounds.Compound m3110 = null;
        public static compounds.Compound m3106 = null;
        public static compounds.Compound m3102 = null;
        public static compounds.Compound m3098 = null;
        public static compounds.Compound m3094 = null;
        public static compounds.Compound m3090 = null;
        public static compounds.Compound m3086 = null;
        public static compounds.Compound m3080 = null;
        public static compounds.Compound m3078 = null;
        public static compounds.Compound m3076 = null;
        public static compounds.Compound z13037 = null;
        public static compounds.Compound m3036 = null;
        public static compounds.Compound m3032 = null;
        public static compounds.Compound m3024 = null;
        public static compounds.Compound m3016 = null;
        public static compounds.Compound m3000 = null;
        public static compounds.Compound m2978 = null;
        public static compounds.Compound z12963 = null;
        public static compounds.Compound z12959 = null;
        public static compounds.Compound z12955 = null;
        public static compounds.Compound z12951 = null;
        public static compounds.Compound m2946 = null;
        public static compounds.Compound m2942 = null;
        public static compounds.Compound m2938 = null;
        public static compounds.Compound m2934 = null;
        public static compounds.Compound m2930 = null;
        public static compounds.Compound m2926 = null;
        public static compounds.Compound m2922 = null;
        public static compounds.Compound m2918 = null;
        public static compounds.Compound m2914 = null;
        public static compounds.Compound m2910 = null;
        public static compounds.Compound m2906 = null;
        public static compounds.Compound m2902 = null;
        public static compounds.Compound m2898 = null;
        public static compounds.Compound z12893 = null;
        public static compounds.Compound z12889 = null;
        public static compounds.Compound z12885 = null;
        public static compounds.Compound z12881 = null;
        public static compounds.Compound z12877 = null;
        public static compounds.Compound z12873 = null;
        public static compounds.Compound z12869 = null;
        public static compounds.Compound z12865 = null;
        public static compounds.Compound z12861 = null;
        public static compounds.Compound z12857 = null;
        public static compounds.Compound z12853 = null;
        public static compounds.Compound z12849 = null;
        public static compounds.Compound z12845 = null;
        public static compounds.Compound z12841 = null;
        public static compounds.Compound z12837 = null;
        public static compounds.Compound z12833 = null;
        public static compounds.Compound z12829 = null;
        public static compounds.Compound z12825 = null;
        public static compounds.Compound z12819 = null;
        public static compounds.Compound z12817 = null;
        public static compounds.Compound z12815 = null;
        public static compounds.Compound m2776 = null;
        public static compounds.Compound z12775 = null;
        public static compounds.Compound z12771 = null;
        public static compounds.Compound z12763 = null;
        public static compounds.Compound z12755 = null;
        public static compounds.Compound z12739 = null;
        public static compounds.Compound z12717 = null;
        public static compounds.Compound m2702 = null;
        public static compounds.Compound m2698 = null;
        public static compounds.Compound m2694 = null;
        public static compounds.Compound m2690 = null;
        public static compounds.Compound z12685 = null;
        public static compounds.Compound z12681 = null;
        public static compounds.Compound z12677 = null;
        public static compounds.Compound z12673 = null;
        public static compounds.Compound z12669 = null;
        public static compounds.Compound z12665 = null;
        public static compounds.Compound z12661 = null;
        public static compounds.Compound z12657 = null;
        public static compounds.Compound m2652 = null;
        public static compounds.Compound m2648 = null;
        public static compounds.Compound m2644 = null;
        public static compounds.Compound m2640 = null;
        public static compounds.Compound m2636 = null;
        public static compounds.Compound m2632 = null;
        public static compounds.Compound m2628 = null;
        public static compounds.Compound m2624 = null;
        public static compounds.Compound m2620 = null;
        public static compounds.Compound m2616 = null;
        public static compounds.Compound m2612 = null;
        public static compounds.Compound m2608 = null;
        public static compounds.Compound m2604 = null;
        public static compounds.Compound m2600 = null;
        public static compounds.Compound m2596 = null;
        public static compounds.Compound m2592 = null;
        public static compounds.Compound m2586 = null;
        public static compounds.Compound m2584 = null;
        public static compounds.Compound m2582 = null;
        public static compounds.Compound z12543 = null;
        public static compounds.Compound m2542 = null;
        public static compounds.Compound m2538 = null;
        public static compounds.Compound m2530 = null;
        public static compounds.Compound m2522 = null;
        public static compounds.Compound m2506 = null;
        public static compounds.Compound m2484 = null;
        public static compounds.Compound z12469 = null;
        public static compounds.Compound z12465 = null;
        public static compounds.Compound z12461 = null;
        public static compounds.Compound z12457 = null;
        public static compounds.Compound m2452 = null;
        public static compounds.Compound m2448 = null;
        public static compounds.Compound m2444 = null;
        public static compounds.Compound m2440 = null;
        public static compounds.Compound m2436 = null;
        public static compounds.Compound m2432 = null;
        public static compounds.Compound m2428 = null;
        public static compounds.Compound m2424 = null;
        public static compounds.Compound m2420 = null;
        public static compounds.Compound m2416 = null;
        public static compounds.Compound m2412 = null;
        public static compounds.Compound m2408 = null;
        public static compounds.Compound m2404 = null;
        public static compounds.Compound z12399 = null;
        public static compounds.Compound z12395 = null;
        public static compounds.Compound z12391 = null;
        public static compounds.Compound z12387 = null;
        public static compounds.Compound z12383 = null;
        public static compounds.Compound z12379 = null;
        public static compounds.Compound z12375 = null;
        public static compounds.Compound z12371 = null;
        public static compounds.Compound z12367 = null;
        public static compounds.Compound z12363 = null;
        public static compounds.Compound z12359 = null;
        public static compounds.Compound z12355 = null;
        public static compounds.Compound z12351 = null;
        public static compounds.Compound z12347 = null;
        public static compounds.Compound z12343 = null;
        public static compounds.Compound z12339 = null;
        public static compounds.Compound z12335 = null;
        public static compounds.Compound z12331 = null;
        public static compounds.Compound z12325 = null;
        public static compounds.Compound z12323 = null;
        public static compounds.Compound z12285 = null;
        public static compounds.Compound z12281 = null;
        public static compounds.Compound z12277 = null;
        public static compounds.Compound z12273 = null;
        public static compounds.Compound z12269 = null;
        public static compounds.Compound z12265 = null;
        public static compounds.Compound z12261 = null;
        public static compounds.Compound z12257 = null;
        public static compounds.Compound z12253 = null;
        public static compounds.Compound z12249 = null;
        public static compounds.Compound z12245 = null;
        public static compounds.Compound z12241 = null;
        public static compounds.Compound m2236 = null;
        public static compounds.Compound m2234 = null;
        public static compounds.Compound m2232 = null;
        public static compounds.Compound m2194 = null;
        public static compounds.Compound z12193 = null;
        public static compounds.Compound z12189 = null;
        public static compounds.Compound z12181 = null;
        public static compounds.Compound z12173 = null;
        public static compounds.Compound z12155 = null;
        public static compounds.Compound m2134 = null;
        public static compounds.Compound z12119 = null;
        public static compounds.Compound z12115 = null;
        public static compounds.Compound z12111 = null;
        public static compounds.Compound z12107 = null;
        public static compounds.Compound m2102 = null;
        public static compounds.Compound m2098 = null;
        public static compounds.Compound z12093 = null;
        public static compounds.Compound z12089 = null;
        public static compounds.Compound z12085 = null;
        public static compounds.Compound z12081 = null;
        public static compounds.Compound z12077 = null;
        public static compounds.Compound z12073 = null;
        public static compounds.Compound z12069 = null;
        public static compounds.Compound z12065 = null;
        public static compounds.Compound z12061 = null;
        public static compounds.Compound z12057 = null;
        public static compounds.Compound z12053 = null;
        public static compounds.Compound z12049 = null;
        public static compounds.Compound m2044 = null;
        public static compounds.Compound m2040 = null;
        public static compounds.Compound m2036 = null;
        public static compounds.Compound m2032 = null;
        public static compounds.Compound m2028 = null;
        public static compounds.Compound m2024 = null;
        public static compounds.Compound m2020 = null;
        public static compounds.Compound m2016 = null;
        public static compounds.Compound m2012 = null;
        public static compounds.Compound m2008 = null;
        public static compounds.Compound m2004 = null;
        public static compounds.Compound m2000 = null;
        public static compounds.Compound m1996 = null;
        public static compounds.Compound m1992 = null;
        public static compounds.Compound m1988 = null;
        public static compounds.Compound m1984 = null;
        public static compounds.Compound m1980 = null;
        public static compounds.Compound m1976 = null;
        public static compounds.Compound m1970 = null;
        public static compounds.Compound m1968 = null;
        public static compounds.Compound z11929 = null;
        public static compounds.Compound m1920 = null;
        public static compounds.Compound m1918 = null;
        public static compounds.Compound z11915 = null;
        public static compounds.Compound m1900 = null;
        public static compounds.Compound m1896 = null;
        public static compounds.Compound z11891 = null;
        public static compounds.Compound m1886 = null;
        public static compounds.Compound m1880 = null;
        public static compounds.Compound z11873 = null;
        public static compounds.Compound z11871 = null;
        public static compounds.Compound z11869 = null;
        public static compounds.Compound m1830 = null;
        public static compounds.Compound z11813 = null;
        public static compounds.Compound m1812 = null;
        public static compounds.Compound z11781 = null;
        public static compounds.Compound m1776 = null;
        public static compounds.Compound m1770 = null;
        public static compounds.Compound m1768 = null;
        public static compounds.Compound m1766 = null;
        public static compounds.Compound z11727 = null;
        public static compounds.Compound m1726 = null;
        public static compounds.Compound m1722 = null;
        public static compounds.Compound m1716 = null;
        public static compounds.Compound m1708 = null;
        public static compounds.Compound m1692 = null;
        public static compounds.Compound m1672 = null;
        public static compounds.Compound m1662 = null;
        public static compounds.Compound z11651 = null;
        public static compounds.Compound z11633 = null;
        public static compounds.Compound z11629 = null;
        public static compounds.Compound z11625 = null;
        public static compounds.Compound m1620 = null;
        public static compounds.Compound m1616 = null;
        public static compounds.Compound m1612 = null;
        public static compounds.Compound m1608 = null;
        public static compounds.Compound m1604 = null;
        public static compounds.Compound m1600 = null;
        public static compounds.Compound m1596 = null;
        public static compounds.Compound m1592 = null;
        public static compounds.Compound z11587 = null;
        public static compounds.Compound z11583 = null;
        public static compounds.Compound z11579 = null;
        public static compounds.Compound z11575 = null;
        public static compounds.Compound z11571 = null;
        public static compounds.Compound z11567 = null;
        public static compounds.Compound z11559 = null;
        public static compounds.Compound z11555 = null;
        public static compounds.Compound z11551 = null;
        public static compounds.Compound z11547 = null;
        public static compounds.Compound z11543 = null;
        public static compounds.Compound z11539 = null;
        public static compounds.Compound z11535 = null;
        public static compounds.Compound z11531 = null;
        public static compounds.Compound z11527 = null;
        public static compounds.Compound z11521 = null;
        public static compounds.Compound z11519 = null;
        public static compounds.Compound z11517 = null;
        public static compounds.Compound m1478 = null;
        public static compounds.Compound m1460 = null;
        public static compounds.Compound m1458 = null;
        public static compounds.Compound m1426 = null;
        public static compounds.Compound m1418 = null;
        public static compounds.Compound z11413 = null;
        public static compounds.Compound z11405 = null;
        public static compounds.Compound z11399 = null;
        public static compounds.Compound m1392 = null;
        public static compounds.Compound m1390 = null;
        public static compounds.Compound m1388 = null;
        public static compounds.Compound z11349 = null;
        public static compounds.Compound m1348 = null;
        public static compounds.Compound m1344 = null;
        public static compounds.Compound m1338 = null;
        public static compounds.Compound m1330 = null;
        public static compounds.Compound m1314 = null;
        public static compounds.Compound m1292 = null;
        public static compounds.Compound m1284 = null;
        public static compounds.Compound z11257 = null;
        public static compounds.Compound m1252 = null;
        public static compounds.Compound m1248 = null;
        public static compounds.Compound m1244 = null;
        public static compounds.Compound z11239 = null;
        public static compounds.Compound z11229 = null;
        public static compounds.Compound z11225 = null;
        public static compounds.Compound z11221 = null;
        public static compounds.Compound z11217 = null;
        public static compounds.Compound z11213 = null;
        public static compounds.Compound m1208 = null;
        public static compounds.Compound z11203 = null;
        public static compounds.Compound z11199 = null;
        public static compounds.Compound z11195 = null;
        public static compounds.Compound z11191 = null;
        public static compounds.Compound m1186 = null;
        public static compounds.Compound z11181 = null;
        public static compounds.Compound z11177 = null;
        public static compounds.Compound m1172 = null;
        public static compounds.Compound m1168 = null;
        public static compounds.Compound z11161 = null;
        public static compounds.Compound z11157 = null;
        public static compounds.Compound z11153 = null;
        public static compounds.Compound z11149 = null;
        public static compounds.Compound z11145 = null;
        public static compounds.Compound z11141 = null;
        public static compounds.Compound z11137 = null;
        public static compounds.Compound z11133 = null;
        public static compounds.Compound z11129 = null;
        public static compounds.Compound z11125 = null;
        public static compounds.Compound z11121 = null;
        public static compounds.Compound z11117 = null;
        public static compounds.Compound z11113 = null;
        public static compounds.Compound z11109 = null;
        public static compounds.Compound z11103 = null;
        public static compounds.Compound z11101 = null;
        public static compounds.Compound m1062 = null;
        public static compounds.Compound z11061 = null;
        public static compounds.Compound z11057 = null;
        public static compounds.Compound z11051 = null;
        public static compounds.Compound z11043 = null;
        public static compounds.Compound z11027 = null;
        public static compounds.Compound z11005 = null;
        public static compounds.Compound z1981 = null;
        public static compounds.Compound z1967 = null;
        public static compounds.Compound m962 = null;
        public static compounds.Compound z1957 = null;
        public static compounds.Compound m952 = null;
        public static compounds.Compound z1947 = null;
        public static compounds.Compound z1943 = null;
        public static compounds.Compound m938 = null;
        public static compounds.Compound z1933 = null;
        public static compounds.Compound m928 = null;
        public static compounds.Compound m924 = null;
        public static compounds.Compound z1919 = null;
        public static compounds.Compound m914 = null;
        public static compounds.Compound z1909 = null;
        public static compounds.Compound z1905 = null;
        public static compounds.Compound m896 = null;
        public static compounds.Compound m892 = null;
        public static compounds.Compound z1883 = null;
        public static compounds.Compound z1879 = null;
        public static compounds.Compound z1873 = null;
        public static compounds.Compound m864 = null;
        public static compounds.Compound m860 = null;
        public static compounds.Compound z1851 = null;
        public static compounds.Compound z1847 = null;
        public static compounds.Compound z1843 = null;
        public static compounds.Compound m838 = null;
        public static compounds.Compound z1833 = null;
        public static compounds.Compound m828 = null;
        public static compounds.Compound z1823 = null;
        public static compounds.Compound m818 = null;
        public static compounds.Compound z1813 = null;
        public static compounds.Compound m808 = null;
        public static compounds.Compound z1803 = null;
        public static compounds.Compound m798 = null;
        public static compounds.Compound z1793 = null;
        public static compounds.Compound z1789 = null;
        public static compounds.Compound m784 = null;
        public static compounds.Compound m780 = null;
        public static compounds.Compound m776 = null;
        public static compounds.Compound m772 = null;
        public static compounds.Compound z1767 = null;
        public static compounds.Compound z1763 = null;
        public static compounds.Compound z1759 = null;
        public static compounds.Compound z1755 = null;
        public static compounds.Compound z1751 = null;
        public static compounds.Compound z1747 = null;
        public static compounds.Compound z1743 = null;
        public static compounds.Compound z1739 = null;
        public static compounds.Compound z1735 = null;
        public static compounds.Compound z1731 = null;
        public static compounds.Compound m726 = null;
        public static compounds.Compound m722 = null;
        public static compounds.Compound z1717 = null;
        public static compounds.Compound z1713 = null;
        public static compounds.Compound z1709 = null;
        public static compounds.Compound z1703 = null;
        public static compounds.Compound z1701 = null;
        public static compounds.Compound z1699 = null;
        public static compounds.Compound m660 = null;
        public static compounds.Compound z1659 = null;
        public static compounds.Compound z1655 = null;
        public static compounds.Compound z1647 = null;
        public static compounds.Compound z1639 = null;
        public static compounds.Compound z1623 = null;
        public static compounds.Compound z1601 = null;
        public static compounds.Compound m586 = null;
        public static compounds.Compound z1581 = null;
        public static compounds.Compound z1577 = null;
        public static compounds.Compound z1573 = null;
        public static compounds.Compound z1569 = null;
        public static compounds.Compound m564 = null;
        public static compounds.Compound z1559 = null;
        public static compounds.Compound z1555 = null;
        public static compounds.Compound z1551 = null;
        public static compounds.Compound m546 = null;
        public static compounds.Compound m542 = null;
        public static compounds.Compound m538 = null;
        public static compounds.Compound z1533 = null;
        public static compounds.Compound z1529 = null;
        public static compounds.Compound z1525 = null;
        public static compounds.Compound m520 = null;
        public static compounds.Compound m516 = null;
        public static compounds.Compound z1511 = null;
        public static compounds.Compound m506 = null;
        public static compounds.Compound z1501 = null;
        public static compounds.Compound z1497 = null;
        public static compounds.Compound z1493 = null;
        public static compounds.Compound z1489 = null;
        public static compounds.Compound z1485 = null;
        public static compounds.Compound z1481 = null;
        public static compounds.Compound z1477 = null;
        public static compounds.Compound z1473 = null;
        public static compounds.Compound z1469 = null;
        public static compounds.Compound z1465 = null;
        public static compounds.Compound z1461 = null;
        public static compounds.Compound m456 = null;
        public static compounds.Compound m452 = null;
        public static compounds.Compound m448 = null;
        public static compounds.Compound z1443 = null;
        public static compounds.Compound z1439 = null;
        public static compounds.Compound z1435 = null;
        public static compounds.Compound z1429 = null;
        public static compounds.Compound z1427 = null;
        public static compounds.Compound z1425 = null;
        public static compounds.Compound m386 = null;
        public static compounds.Compound m384 = null;
        public static compounds.Compound z1379 = null;
        public static compounds.Compound m370 = null;
        public static compounds.Compound z1361 = null;
        public static compounds.Compound m344 = null;
        public static compounds.Compound m320 = null;
        public static compounds.Compound m304 = null;
        public static compounds.Compound z1299 = null;
        public static compounds.Compound m294 = null;
        public static compounds.Compound z1289 = null;
        public static compounds.Compound z1283 = null;
        public static compounds.Compound m278 = null;
        public static compounds.Compound z1273 = null;
        public static compounds.Compound m268 = null;
        public static compounds.Compound z1263 = null;
        public static compounds.Compound m258 = null;
        public static compounds.Compound z1253 = null;
        public static compounds.Compound m248 = null;
        public static compounds.Compound m242 = null;
        public static compounds.Compound m234 = null;
        public static compounds.Compound z1229 = null;
        public static compounds.Compound m224 = null;
        public static compounds.Compound z1219 = null;
        public static compounds.Compound m214 = null;
        public static compounds.Compound z1209 = null;
        public static compounds.Compound m204 = null;
        public static compounds.Compound m196 = null;
        public static compounds.Compound z1191 = null;
        public static compounds.Compound m186 = null;
        public static compounds.Compound z1181 = null;
        public static compounds.Compound m176 = null;
        public static compounds.Compound z1171 = null;
        public static compounds.Compound m166 = null;
        public static compounds.Compound z1161 = null;
        public static compounds.Compound m154 = null;
        public static compounds.Compound m152 = null;
        public static compounds.Compound m150 = null;
        public static compounds.Compound z1111 = null;
        public static compounds.Compound m106 = null;
        public static compounds.Compound z1101 = null;
        public static compounds.Compound m96 = null;
        public static compounds.Compound z191 = null;
        public static compounds.Compound m86 = null;
        public static compounds.Compound z181 = null;
        public static compounds.Compound m76 = null;
        public static compounds.Compound z171 = null;
        public static compounds.Compound m66 = null;
        public static compounds.Compound z161 = null;
        public static compounds.Compound m56 = null;
        public static compounds.Compound m50 = null;
        public static compounds.Compound z147 = null;
        /// <summary>
        /// This is the last Compound field. The StringAtom fields that follow are different: each
        /// one gets a new object when the type initializes, so it holds an atom rather than null
        /// unless it is reassigned later.
        /// </summary>
        public static compounds.Compound z143 = null;
        /// <summary>
        /// Each atom initializer from here down builds its object from a literal alone and reads no
        /// other field. Moving these lines changes no value, even though C# runs static field
        /// initializers in textual order. This string is the namespace-qualified name of the HTTP
        /// client class.
        /// </summary>
        public static atoms.StringAtom z14771 = new atoms.StringAtom(@"System.Net.Http.HttpClient");
        /// <summary>
        /// This holds only the namespace, with no trailing dot. Joining it to the type name needs a
        /// dot: this string plus ".HttpClient" gives exactly the string held one line above.
        /// </summary>
        public static atoms.StringAtom z14769 = new atoms.StringAtom(@"System.Net.Http");
        public static atoms.StringAtom z14721 = new atoms.StringAtom(@"mapped");
        /// <summary>
        /// The strings validate, getProperty, setProperty, schemas and namespaces are written in
        /// lower camel case, which is how the MSXML IXMLDOMDocument2 interface spells them. The
        /// Pascal case used by System.Xml members would be a different string.
        /// </summary>
        public static atoms.StringAtom z14591 = new atoms.StringAtom(@"validate");
        /// <summary>
        /// The setProperty and getProperty strings differ only in their first three letters.
        /// Swapping the two literals would still compile, but each field would then hold the other
        /// name.
        /// </summary>
        public static atoms.StringAtom m4586 = new atoms.StringAtom(@"setProperty");
        public static atoms.StringAtom z14577 = new atoms.StringAtom(@"getProperty");
        /// <summary>
        /// This lowercase plural is the IXMLDOMDocument2 property name. No System.Xml type name in
        /// this class is spelled this way.
        /// </summary>
        public static atoms.StringAtom m4556 = new atoms.StringAtom(@"schemas");
        /// <summary>
        /// This lowercase plural is the IXMLDOMDocument2 property name. It is unrelated to the
        /// NamespaceURI atom further down, which holds a different string.
        /// </summary>
        public static atoms.StringAtom z14523 = new atoms.StringAtom(@"namespaces");
        /// <summary>
        /// This is the node-type enumeration name from the MSXML type library. The System.Xml
        /// enumeration name appears further down as its own atom, System.Xml.XmlNodeType, so the
        /// two spellings never share a field.
        /// </summary>
        public static atoms.StringAtom z14445 = new atoms.StringAtom(@"tagDOMNodeType");
        /// <summary>
        /// Notations, like the Entities atom below it, is a property name of
        /// System.Xml.XmlDocumentType. The namespace-qualified name of that type is held two lines
        /// down.
        /// </summary>
        public static atoms.StringAtom m4136 = new atoms.StringAtom(@"Notations");
        public static atoms.StringAtom z14103 = new atoms.StringAtom(@"Entities");
        /// <summary>
        /// This is the full System.Xml type name for the document type declaration node, whose
        /// Entities and Notations properties are held just above.
        /// </summary>
        public static atoms.StringAtom m4080 = new atoms.StringAtom(@"System.Xml.XmlDocumentType");
        /// <summary>
        /// This capitalized Data is the property name on System.Xml character data and processing
        /// instruction nodes. The lowercase data atom further down is a separate string that
        /// differs only in its first letter.
        /// </summary>
        public static atoms.StringAtom z13865 = new atoms.StringAtom(@"Data");
        /// <summary>
        /// This is the full type name of the System.Xml processing instruction node, which exposes
        /// the Data property held just above.
        /// </summary>
        public static atoms.StringAtom m3842 = new atoms.StringAtom(@"System.Xml.XmlProcessingInstruction");
        /// <summary>
        /// System.Xml.XmlNotation, like XmlEntity, exposes the PublicId and SystemId properties
        /// whose names are held a few lines below.
        /// </summary>
        public static atoms.StringAtom z13601 = new atoms.StringAtom(@"System.Xml.XmlNotation");
        /// <summary>
        /// HasFeature is the method name on System.Xml.XmlImplementation, whose full type name is
        /// held on the next line.
        /// </summary>
        public static atoms.StringAtom m3562 = new atoms.StringAtom(@"HasFeature");
        public static atoms.StringAtom z13551 = new atoms.StringAtom(@"System.Xml.XmlImplementation");
        /// <summary>
        /// This is the full type name of the System.Xml entity reference node, the kind of node
        /// that the CreateEntityReference atom further down names the factory method for.
        /// </summary>
        public static atoms.StringAtom m3318 = new atoms.StringAtom(@"System.Xml.XmlEntityReference");
        /// <summary>
        /// SystemId and PublicId, on the next line, are each kept once even though both XmlEntity
        /// and XmlNotation expose properties with these names.
        /// </summary>
        public static atoms.StringAtom z13147 = new atoms.StringAtom(@"SystemId");
        public static atoms.StringAtom m3142 = new atoms.StringAtom(@"PublicId");
        /// <summary>
        /// This is the full type name of the System.Xml entity node, one of the two types that
        /// expose the PublicId and SystemId names held just above.
        /// </summary>
        public static atoms.StringAtom z13075 = new atoms.StringAtom(@"System.Xml.XmlEntity");
        /// <summary>
        /// This is the full type name of the System.Xml comment node. That type derives from
        /// System.Xml.XmlCharacterData, whose full name is held further down.
        /// </summary>
        public static atoms.StringAtom m2814 = new atoms.StringAtom(@"System.Xml.XmlComment");
        /// <summary>
        /// This is the full type name of the System.Xml document fragment node. Its enumeration
        /// value is held further down as System.Xml.XmlNodeType.DocumentFragment.
        /// </summary>
        public static atoms.StringAtom z12581 = new atoms.StringAtom(@"System.Xml.XmlDocumentFragment");
        /// <summary>
        /// This dotted name does not start with System, so it is not a System.Xml name. Its last
        /// segment is the same string as the TransformNode atom further down, so a match on that
        /// last segment alone could not tell the two apart.
        /// </summary>
        public static atoms.StringAtom m2154 = new atoms.StringAtom(@"VBUtils.MSXML.TransformNode");
        /// <summary>
        /// SplitText in Pascal case is the System.Xml text node method. The splitText atom further
        /// down is spelled with a lowercase first letter and is a separate string.
        /// </summary>
        public static atoms.StringAtom z12097 = new atoms.StringAtom(@"SplitText");
        /// <summary>
        /// System.Xml.XmlCharacterData is the base class of the System.Xml text, comment and CDATA
        /// section nodes. The Data, Length, AppendData, DeleteData, InsertData, ReplaceData and
        /// Substring names held elsewhere in this class are members of that base class.
        /// </summary>
        public static atoms.StringAtom z11967 = new atoms.StringAtom(@"System.Xml.XmlCharacterData");
        /// <summary>
        /// LinePosition and LineNumber, on the next line, are the position properties of
        /// System.Xml.XmlException, whose full name is held two lines down.
        /// </summary>
        public static atoms.StringAtom m1928 = new atoms.StringAtom(@"LinePosition");
        public static atoms.StringAtom z11919 = new atoms.StringAtom(@"LineNumber");
        /// <summary>
        /// This is the full type name of the exception that System.Xml parsing throws. It derives
        /// from System.Exception, whose name is held a few lines below.
        /// </summary>
        public static atoms.StringAtom z11917 = new atoms.StringAtom(@"System.Xml.XmlException");
        /// <summary>
        /// CType is the name of the Visual Basic conversion operator. Unlike the other names around
        /// it, it is neither a member name nor a type name.
        /// </summary>
        public static atoms.StringAtom m1914 = new atoms.StringAtom(@"CType");
        /// <summary>
        /// srcText, filePos and errorCode, on the next two lines, are lower camel case property
        /// names of the MSXML parse error object. The parseError atom further down holds the name
        /// of the document property that returns that object.
        /// </summary>
        public static atoms.StringAtom z11895 = new atoms.StringAtom(@"srcText");
        public static atoms.StringAtom m1890 = new atoms.StringAtom(@"filePos");
        public static atoms.StringAtom z11885 = new atoms.StringAtom(@"errorCode");
        /// <summary>
        /// Message is the text property every System.Exception exposes, and the full name of that
        /// base type is held on the next line.
        /// </summary>
        public static atoms.StringAtom z11879 = new atoms.StringAtom(@"Message");
        public static atoms.StringAtom m1868 = new atoms.StringAtom(@"System.Exception");
        /// <summary>
        /// This is the full type name of the System.Xml node list. That type exposes Count, Item
        /// and GetEnumerator, whose names are held as atoms further down.
        /// </summary>
        public static atoms.StringAtom z11765 = new atoms.StringAtom(@"System.Xml.XmlNodeList");
        /// <summary>
        /// SetDataType and GetDataType, on the next line, differ only in their first letter.
        /// Editing one of the two literals does not change the other.
        /// </summary>
        public static atoms.StringAtom z11661 = new atoms.StringAtom(@"SetDataType");
        public static atoms.StringAtom m1650 = new atoms.StringAtom(@"GetDataType");
        /// <summary>
        /// System.Xml.XmlNode is the base class of the document, element, attribute and other node
        /// types named in this class. The node property and method names held further down belong
        /// to it.
        /// </summary>
        public static atoms.StringAtom m1516 = new atoms.StringAtom(@"System.Xml.XmlNode");
        /// <summary>
        /// Reset and Current, on the next line, are the members of System.Collections.IEnumerator.
        /// GetEnumerator, held two lines down, is the System.Collections.IEnumerable method that
        /// returns such an enumerator. Both XmlNodeList and XmlNamedNodeMap implement IEnumerable.
        /// </summary>
        public static atoms.StringAtom z11477 = new atoms.StringAtom(@"Reset");
        public static atoms.StringAtom z11459 = new atoms.StringAtom(@"Current");
        public static atoms.StringAtom z11457 = new atoms.StringAtom(@"GetEnumerator");
        /// <summary>
        /// SetNamedItem, RemoveNamedItem, Item, GetNamedItem and Count, on this line and the next
        /// four, are members of System.Xml.XmlNamedNodeMap, whose full name is held just after
        /// them.
        /// </summary>
        public static atoms.StringAtom z11425 = new atoms.StringAtom(@"SetNamedItem");
        public static atoms.StringAtom z11417 = new atoms.StringAtom(@"RemoveNamedItem");
        /// <summary>
        /// Item is both the method name and the default indexer name on the System.Xml node
        /// collections, so this one string serves either reading.
        /// </summary>
        public static atoms.StringAtom m1412 = new atoms.StringAtom(@"Item");
        public static atoms.StringAtom m1404 = new atoms.StringAtom(@"GetNamedItem");
        /// <summary>
        /// Count is kept as one string even though both XmlNamedNodeMap and XmlNodeList expose a
        /// property with this name.
        /// </summary>
        public static atoms.StringAtom m1398 = new atoms.StringAtom(@"Count");
        public static atoms.StringAtom z11387 = new atoms.StringAtom(@"System.Xml.XmlNamedNodeMap");
        /// <summary>
        /// This is a qualified name, prefix dt and local name dt, joined by a colon. It is a
        /// different string from the bare local name, so a lookup that uses only the local part
        /// would not match it.
        /// </summary>
        public static atoms.StringAtom z11275 = new atoms.StringAtom(@"dt:dt");
        /// <summary>
        /// normalize starts with a lowercase letter, while the System.Xml.XmlNode method is spelled
        /// Normalize, so the two spellings are different strings.
        /// </summary>
        public static atoms.StringAtom m1256 = new atoms.StringAtom(@"normalize");
        /// <summary>
        /// SetAttributeNode and the other attribute atoms on the next five lines name members of
        /// System.Xml.XmlElement. Each name that ends in Node is a longer string that starts with
        /// the matching shorter name, so SetAttribute is a prefix of SetAttributeNode.
        /// </summary>
        public static atoms.StringAtom m1238 = new atoms.StringAtom(@"SetAttributeNode");
        public static atoms.StringAtom z11233 = new atoms.StringAtom(@"SetAttribute");
        public static atoms.StringAtom m1212 = new atoms.StringAtom(@"RemoveAttributeNode");
        public static atoms.StringAtom z11207 = new atoms.StringAtom(@"RemoveAttribute");
        public static atoms.StringAtom m1190 = new atoms.StringAtom(@"GetAttributeNode");
        public static atoms.StringAtom z11185 = new atoms.StringAtom(@"GetAttribute");
        /// <summary>
        /// This is the full type name of the System.Xml element node, which exposes the
        /// GetAttribute, SetAttribute and RemoveAttribute method families whose names are held just
        /// above.
        /// </summary>
        public static atoms.StringAtom m1100 = new atoms.StringAtom(@"System.Xml.XmlElement");
        /// <summary>
        /// DocumentElement is the System.Xml.XmlDocument property that returns the root element, or
        /// null when the document has no root.
        /// </summary>
        public static atoms.StringAtom m980 = new atoms.StringAtom(@"DocumentElement");
        /// <summary>
        /// nodeFromID is written in MSXML lower camel case, with ID in capitals. The System.Xml
        /// document exposes GetElementById instead, and no atom in this class holds that name.
        /// </summary>
        public static atoms.StringAtom m966 = new atoms.StringAtom(@"nodeFromID");
        /// <summary>
        /// The strings abort, validateOnParse, url, resolveExternals, readyState, parseError and
        /// async, on this line and the lines down to async, are MSXML DOMDocument member names in
        /// lower camel case. None of them is a System.Xml member spelling.
        /// </summary>
        public static atoms.StringAtom z1961 = new atoms.StringAtom(@"abort");
        public static atoms.StringAtom m956 = new atoms.StringAtom(@"validateOnParse");
        public static atoms.StringAtom z1951 = new atoms.StringAtom(@"url");
        public static atoms.StringAtom m942 = new atoms.StringAtom(@"resolveExternals");
        public static atoms.StringAtom z1937 = new atoms.StringAtom(@"readyState");
        public static atoms.StringAtom m932 = new atoms.StringAtom(@"parseError");
        /// <summary>
        /// ontransformnode, onreadystatechange and ondataavailable, on the next two lines, are
        /// MSXML DOMDocument event names, written entirely in lowercase.
        /// </summary>
        public static atoms.StringAtom z1923 = new atoms.StringAtom(@"ontransformnode");
        public static atoms.StringAtom m918 = new atoms.StringAtom(@"onreadystatechange");
        public static atoms.StringAtom z1913 = new atoms.StringAtom(@"ondataavailable");
        public static atoms.StringAtom z1901 = new atoms.StringAtom(@"async");
        /// <summary>
        /// Save, LoadXml and Load, on the next two lines, are System.Xml.XmlDocument method names.
        /// Load is a prefix of LoadXml, so a match on the leading characters alone would not
        /// separate the two.
        /// </summary>
        public static atoms.StringAtom z1887 = new atoms.StringAtom(@"Save");
        public static atoms.StringAtom m872 = new atoms.StringAtom(@"LoadXml");
        public static atoms.StringAtom z1863 = new atoms.StringAtom(@"Load");
        /// <summary>
        /// This dotted name starts with MSXML and not with System, so it is not a System.Xml name.
        /// Its last segment contains Load but is a longer, separate string.
        /// </summary>
        public static atoms.StringAtom z1859 = new atoms.StringAtom(@"MSXML.TryCatchForLoad");
        public static atoms.StringAtom m858 = new atoms.StringAtom(@"block");
        /// <summary>
        /// GetElementsByTagName and the CreateTextNode, CreateProcessingInstruction, CreateNode,
        /// CreateEntityReference, CreateElement, CreateDocumentFragment, CreateComment,
        /// CreateCDataSection and CreateAttribute atoms below it are System.Xml.XmlDocument method
        /// names. Each Create name is one word that follows the Create prefix.
        /// </summary>
        public static atoms.StringAtom m842 = new atoms.StringAtom(@"GetElementsByTagName");
        public static atoms.StringAtom z1837 = new atoms.StringAtom(@"CreateTextNode");
        public static atoms.StringAtom m832 = new atoms.StringAtom(@"CreateProcessingInstruction");
        /// <summary>
        /// CreateNode is a prefix of no other Create atom here, but it is contained in none of the
        /// longer Create names either, so each of these strings stays distinct whether matched
        /// whole or by its start.
        /// </summary>
        public static atoms.StringAtom z1827 = new atoms.StringAtom(@"CreateNode");
        public static atoms.StringAtom m822 = new atoms.StringAtom(@"CreateEntityReference");
        public static atoms.StringAtom z1817 = new atoms.StringAtom(@"CreateElement");
        public static atoms.StringAtom m812 = new atoms.StringAtom(@"CreateDocumentFragment");
        public static atoms.StringAtom z1807 = new atoms.StringAtom(@"CreateComment");
        /// <summary>
        /// CreateCDataSection spells the middle part CData. The enumeration value atom further down
        /// spells it CDATA in capitals, as the System.Xml.XmlNodeType member does, and the two are
        /// different strings.
        /// </summary>
        public static atoms.StringAtom m802 = new atoms.StringAtom(@"CreateCDataSection");
        public static atoms.StringAtom z1797 = new atoms.StringAtom(@"CreateAttribute");
        /// <summary>
        /// PreserveWhitespace is the System.Xml.XmlDocument property, with a lowercase s in
        /// whitespace. The MSXML property is spelled preserveWhiteSpace, with a capital S and a
        /// lowercase first letter, so the two spellings do not compare equal under an ordinal
        /// comparison.
        /// </summary>
        public static atoms.StringAtom z1771 = new atoms.StringAtom(@"PreserveWhitespace");
        /// <summary>
        /// Implementation and DocumentType, on the next line, are System.Xml.XmlDocument
        /// properties. Their result types, XmlImplementation and XmlDocumentType, have their full
        /// names held as separate atoms above.
        /// </summary>
        public static atoms.StringAtom m730 = new atoms.StringAtom(@"Implementation");
        public static atoms.StringAtom z1721 = new atoms.StringAtom(@"DocumentType");
        /// <summary>
        /// This is the full type name of the System.Xml document class, which owns the Create,
        /// Load, Save and document property names held just above.
        /// </summary>
        public static atoms.StringAtom m698 = new atoms.StringAtom(@"System.Xml.XmlDocument");
        /// <summary>
        /// splitText with a lowercase first letter is the MSXML spelling. The Pascal case SplitText
        /// atom above is a separate object whose string differs only in that one letter.
        /// </summary>
        public static atoms.StringAtom z1585 = new atoms.StringAtom(@"splitText");
        /// <summary>
        /// Substring, ReplaceData, InsertData, DeleteData and AppendData, on this line and the next
        /// four, are System.Xml.XmlCharacterData methods. Each takes character offsets into the
        /// node's text, and Substring here is that method, not String.Substring.
        /// </summary>
        public static atoms.StringAtom z1563 = new atoms.StringAtom(@"Substring");
        public static atoms.StringAtom m550 = new atoms.StringAtom(@"ReplaceData");
        public static atoms.StringAtom z1537 = new atoms.StringAtom(@"InsertData");
        public static atoms.StringAtom m524 = new atoms.StringAtom(@"DeleteData");
        public static atoms.StringAtom z1515 = new atoms.StringAtom(@"AppendData");
        /// <summary>
        /// InnerXml is the System.Xml.XmlNode property that gets or sets the markup of a node's
        /// children. OuterXml, held further down, also includes the node's own markup.
        /// </summary>
        public static atoms.StringAtom z1505 = new atoms.StringAtom(@"InnerXml");
        /// <summary>
        /// Length is the character count property of System.Xml.XmlCharacterData. For a text node
        /// that holds "abc" it is 3.
        /// </summary>
        public static atoms.StringAtom m460 = new atoms.StringAtom(@"Length");
        /// <summary>
        /// data in lowercase is the MSXML property spelling. The capitalized Data atom above is a
        /// separate object whose string differs only in its first letter.
        /// </summary>
        public static atoms.StringAtom z1447 = new atoms.StringAtom(@"data");
        /// <summary>
        /// This is the full type name of the System.Xml CDATA section node, which derives from
        /// XmlCharacterData and therefore has the Length and data-editing members named just above.
        /// </summary>
        public static atoms.StringAtom m424 = new atoms.StringAtom(@"System.Xml.XmlCDataSection");
        /// <summary>
        /// IXMLDOMNode and MSXML2, on the next line, are held as separate strings. A qualified form
        /// needs a dot between them: "MSXML2" plus "." plus "IXMLDOMNode" gives
        /// "MSXML2.IXMLDOMNode", and no atom here holds that joined string.
        /// </summary>
        public static atoms.StringAtom z1385 = new atoms.StringAtom(@"IXMLDOMNode");
        public static atoms.StringAtom z1383 = new atoms.StringAtom(@"MSXML2");
        /// <summary>
        /// SetNodeTypedValue and GetNodeTypedValue, on the next line, form a pair that differs only
        /// in its first letter, the same pattern as the SetDataType and GetDataType pair above.
        /// </summary>
        public static atoms.StringAtom m378 = new atoms.StringAtom(@"SetNodeTypedValue");
        public static atoms.StringAtom z1369 = new atoms.StringAtom(@"GetNodeTypedValue");
        /// <summary>
        /// TransformNode, on the next line, is a prefix of TransformNodeToObject. Any comparison by
        /// leading characters would treat TransformNode as matching both, so only whole-string
        /// equality keeps them apart.
        /// </summary>
        public static atoms.StringAtom m360 = new atoms.StringAtom(@"TransformNodeToObject");
        public static atoms.StringAtom z1343 = new atoms.StringAtom(@"TransformNode");
        /// <summary>
        /// MSXMLHelper is a single undotted word. It is not a System.Xml name.
        /// </summary>
        public static atoms.StringAtom m342 = new atoms.StringAtom(@"MSXMLHelper");
        /// <summary>
        /// ToString is the System.Object method name, so every .NET object, including every
        /// XmlNode, exposes it.
        /// </summary>
        public static atoms.StringAtom z1319 = new atoms.StringAtom(@"ToString");
        /// <summary>
        /// specified, parsed, definition and dataType, on this line and the next three, are
        /// IXMLDOMNode properties in lower camel case. System.Xml.XmlAttribute has a Specified
        /// property, but that spelling starts with a capital letter.
        /// </summary>
        public static atoms.StringAtom z1303 = new atoms.StringAtom(@"specified");
        public static atoms.StringAtom m298 = new atoms.StringAtom(@"parsed");
        public static atoms.StringAtom z1293 = new atoms.StringAtom(@"definition");
        public static atoms.StringAtom m288 = new atoms.StringAtom(@"dataType");
        /// <summary>
        /// SelectSingleNode and SelectNodes, on the next line, are the System.Xml.XmlNode XPath
        /// query methods. SelectSingleNode returns the first match or null, and SelectNodes returns
        /// an XmlNodeList.
        /// </summary>
        public static atoms.StringAtom m282 = new atoms.StringAtom(@"SelectSingleNode");
        public static atoms.StringAtom z1277 = new atoms.StringAtom(@"SelectNodes");
        /// <summary>
        /// ReplaceChild, RemoveChild, InsertBefore, HasChildNodes, CloneNode and AppendChild, on
        /// this line and the next five, are System.Xml.XmlNode tree methods and properties. Each is
        /// spelled in Pascal case.
        /// </summary>
        public static atoms.StringAtom m272 = new atoms.StringAtom(@"ReplaceChild");
        public static atoms.StringAtom z1267 = new atoms.StringAtom(@"RemoveChild");
        public static atoms.StringAtom m262 = new atoms.StringAtom(@"InsertBefore");
        public static atoms.StringAtom z1257 = new atoms.StringAtom(@"HasChildNodes");
        public static atoms.StringAtom m252 = new atoms.StringAtom(@"CloneNode");
        public static atoms.StringAtom z1247 = new atoms.StringAtom(@"AppendChild");
        /// <summary>
        /// OuterXml, InnerText and the node navigation property names below it, down to Attributes,
        /// are System.Xml.XmlNode properties in Pascal case. Their lower camel case MSXML
        /// counterparts do not appear in this class.
        /// </summary>
        public static atoms.StringAtom z1241 = new atoms.StringAtom(@"OuterXml");
        public static atoms.StringAtom z1233 = new atoms.StringAtom(@"InnerText");
        public static atoms.StringAtom m228 = new atoms.StringAtom(@"PreviousSibling");
        public static atoms.StringAtom z1223 = new atoms.StringAtom(@"Prefix");
        public static atoms.StringAtom m218 = new atoms.StringAtom(@"ParentNode");
        public static atoms.StringAtom z1213 = new atoms.StringAtom(@"OwnerDocument");
        /// <summary>
        /// Value is the System.Xml.XmlNode property whose meaning depends on the node type. It is
        /// null for element and document nodes, and holds the text for attribute, text and comment
        /// nodes.
        /// </summary>
        public static atoms.StringAtom m208 = new atoms.StringAtom(@"Value");
        /// <summary>
        /// NodeType is the XmlNode property that returns a System.Xml.XmlNodeType value. The
        /// qualified names of twelve of that enumeration's members are held as atoms further down.
        /// </summary>
        public static atoms.StringAtom z1203 = new atoms.StringAtom(@"NodeType");
        public static atoms.StringAtom z1195 = new atoms.StringAtom(@"NextSibling");
        /// <summary>
        /// NamespaceURI ends in the capitals URI, as the System.Xml property does. Name, LocalName
        /// and Prefix, held nearby, are the other parts of a node's qualified name.
        /// </summary>
        public static atoms.StringAtom m190 = new atoms.StringAtom(@"NamespaceURI");
        /// <summary>
        /// Name is the qualified name. For an element written as x:item it is "x:item", while
        /// LocalName gives "item" and Prefix gives "x".
        /// </summary>
        public static atoms.StringAtom z1185 = new atoms.StringAtom(@"Name");
        public static atoms.StringAtom m180 = new atoms.StringAtom(@"LastChild");
        public static atoms.StringAtom z1175 = new atoms.StringAtom(@"FirstChild");
        public static atoms.StringAtom m170 = new atoms.StringAtom(@"ChildNodes");
        public static atoms.StringAtom z1165 = new atoms.StringAtom(@"LocalName");
        /// <summary>
        /// Attributes is the XmlNode property that returns an XmlNamedNodeMap. It is null for nodes
        /// other than elements, which is why its result type's name and members appear above as
        /// separate atoms.
        /// </summary>
        public static atoms.StringAtom m160 = new atoms.StringAtom(@"Attributes");
        /// <summary>
        /// This is the full type name of the System.Xml attribute node, created by the method named
        /// by the CreateAttribute atom above.
        /// </summary>
        public static atoms.StringAtom z1149 = new atoms.StringAtom(@"System.Xml.XmlAttribute");
        /// <summary>
        /// The twelve atoms on this line and the next eleven each hold System.Xml.XmlNodeType
        /// followed by a dot and a member name. The enumeration's Document, Whitespace,
        /// SignificantWhitespace, EndElement, EndEntity and XmlDeclaration members have no atom
        /// here.
        /// </summary>
        public static atoms.StringAtom m110 = new atoms.StringAtom(@"System.Xml.XmlNodeType.Text");
        public static atoms.StringAtom z1105 = new atoms.StringAtom(@"System.Xml.XmlNodeType.ProcessingInstruction");
        public static atoms.StringAtom m100 = new atoms.StringAtom(@"System.Xml.XmlNodeType.Notation");
        public static atoms.StringAtom z195 = new atoms.StringAtom(@"System.Xml.XmlNodeType.None");
        /// <summary>
        /// EntityReference, held on this line, and Entity, held on the next, are separate
        /// enumeration members. The string for Entity is a prefix of the string for
        /// EntityReference.
        /// </summary>
        public static atoms.StringAtom m90 = new atoms.StringAtom(@"System.Xml.XmlNodeType.EntityReference");
        public static atoms.StringAtom z185 = new atoms.StringAtom(@"System.Xml.XmlNodeType.Entity");
        public static atoms.StringAtom m80 = new atoms.StringAtom(@"System.Xml.XmlNodeType.Element");
        public static atoms.StringAtom z175 = new atoms.StringAtom(@"System.Xml.XmlNodeType.DocumentType");
        public static atoms.StringAtom m70 = new atoms.StringAtom(@"System.Xml.XmlNodeType.DocumentFragment");
        public static atoms.StringAtom z165 = new atoms.StringAtom(@"System.Xml.XmlNodeType.Comment");
        /// <summary>
        /// CDATA is spelled in capitals to match the enumeration member. That is not the CData
        /// spelling used in the CDataSection type and method names above.
        /// </summary>
        public static atoms.StringAtom m60 = new atoms.StringAtom(@"System.Xml.XmlNodeType.CDATA");
        public static atoms.StringAtom z155 = new atoms.StringAtom(@"System.Xml.XmlNodeType.Attribute");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, on this line and a few lines below, are
        /// all-uppercase words with no namespace. Unlike the API names above, they do not name any
        /// System.Xml type or member.
        /// </summary>
        public static atoms.StringAtom m48 = new atoms.StringAtom(@"TYPEMAPS");
        /// <summary>
        /// This string starts with an underscore and mixes case. It is kept exactly as written, and
        /// the uppercase words around it do not share its spelling.
        /// </summary>
        public static atoms.StringAtom m46 = new atoms.StringAtom(@"_VbControlExtender_Intrinsic");
        public static atoms.StringAtom m44 = new atoms.StringAtom(@"INHERITANCE");
        /// <summary>
        /// This is the enumeration name without a member. Adding a dot and a member gives the
        /// strings held above: this string plus ".Element" equals the
        /// System.Xml.XmlNodeType.Element atom.
        /// </summary>
        public static atoms.StringAtom m42 = new atoms.StringAtom(@"System.Xml.XmlNodeType");
        public static atoms.StringAtom z141 = new atoms.StringAtom(@"ACTIVEXTOINTRINSIC");
        public static atoms.StringAtom m6 = new atoms.StringAtom(@"");
    }
}
