/*
 * Holds a fixed pool of shared s-expression nodes as public static fields of one class, with no
 * methods and no instance state. The first 390 fields are Compound slots that start null, and
 * nothing in this class assigns them, so they stay null until other code stores a Compound in
 * them. The remaining 319 fields are atoms built once during type initialization: 314 StringAtoms
 * holding identifiers, dotted member paths, fully qualified type names, connection-string
 * fragments and upper-case tags, plus four CharacterAtoms and one IntegerAtom. Every reader of a
 * field shares the same object.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Marked Serializable, yet every field is static, and static fields are not part of an
    /// instance's serialized state, so a serialized instance of this class carries no data. No
    /// constructor is declared, so C# supplies a public parameterless one, but an instance has no
    /// state of its own. With no static constructor, the runtime may run the field initializers at
    /// any time before the first static field access. If any atom constructor threw, that access
    /// and every later one would raise TypeInitializationException for as long as the type stays
    /// loaded.
    /// </summary>
    [System.Serializable]
    public class xxxxx
    {
        /// <summary>
        /// Starts null, and no line of this class writes it, so code that reads it before some
        /// other code assigns a Compound here gets null, and calling a member on that null throws
        /// NullReferenceException. The same holds for every Compound field down to z145: each is a
        /// separate public static slot whose only starting value is null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4290 = null;

        /// <summary>
        /// Reading this slot, or any other null slot, is still a static field access, so type
        /// initialization must be complete by then, and that builds all 319 atoms declared below
        /// even though the value read here is just null. For example, a first read of z14277 also
        /// pays for creating the StringAtom for Update at z14289 and every atom after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14277 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4272 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14259 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14231 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4218 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14205 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4192 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14179 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4166 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4142 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14137 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4128 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4110 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4090 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14085 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14069 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14047 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4034 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4022 = null;

        /// <summary>
        /// The fields are not readonly, so any code that can see this public class can replace a
        /// slot at any time. Later readers of the same loaded type see the new reference, while
        /// code that already copied the old reference into a local keeps using the old object.
        /// m4022 and m4020 sit next to each other but are unrelated slots: writing one leaves the
        /// other untouched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4020 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14017 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3992 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13969 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13949 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3944 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13939 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3934 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3928 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13917 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13913 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3908 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13903 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3898 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13893 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13881 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3876 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13867 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3860 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3848 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3838 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3828 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3826 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13823 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13813 = null;

        /// <summary>
        /// The class adds no lock and no volatile access around these slots. Code that assigns them
        /// on one thread and reads them on another has to supply its own ordering between the write
        /// and the read, for example by finishing every assignment before the reading threads
        /// start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13809 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3800 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13795 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13785 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3784 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3772 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13767 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13763 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3758 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3748 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13739 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3734 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13729 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3714 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13693 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13689 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13687 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13647 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13643 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13639 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13635 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13597 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13593 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13589 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13585 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13547 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13543 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13539 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13535 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13531 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13493 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13455 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13451 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13447 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13443 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13405 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3400 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3362 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3324 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3286 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3248 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3210 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13205 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3154 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3132 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3130 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13089 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3084 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13079 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3074 = null;

        /// <summary>
        /// The explicit null initializer gives the same starting value that a static reference
        /// field has by default, so deleting it changes nothing. Replacing it with a constructed
        /// Compound would move that construction into type initialization, next to the atom
        /// constructors that already run there, and an exception from it would then make the whole
        /// type unusable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13069 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3064 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13059 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3054 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13049 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3044 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13039 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3034 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13029 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3024 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13019 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3014 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13009 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3004 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12999 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2994 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12989 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2982 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2942 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2898 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2876 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12875 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12863 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12861 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12859 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2856 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12833 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2828 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12823 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2818 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12813 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12809 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2804 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12797 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12795 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2754 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2750 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12723 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2718 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12711 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12709 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2668 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2664 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2660 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2654 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12631 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2628 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2604 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12597 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12595 = null;

        /// <summary>
        /// Storing one Compound into two of these slots makes both names refer to the same object,
        /// so if that object's state can change, a change made through one name is visible through
        /// the other. Storing a fresh object into one slot later breaks the link only for that
        /// slot; the other keeps the shared object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2554 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12549 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2544 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2540 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2534 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12527 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12525 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12481 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2476 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2456 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12451 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2446 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12441 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2436 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2428 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12423 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2418 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12413 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2408 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12403 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2398 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12393 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2388 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12383 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2378 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12373 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2368 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12363 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2358 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2352 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12345 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12343 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12341 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2302 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2298 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12293 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12289 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2284 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2280 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2276 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2272 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2268 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12263 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12261 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2250 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2234 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12231 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2228 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2224 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12213 = null;

        /// <summary>
        /// Member names within one C# type must be distinct, so each name in this block denotes
        /// exactly one slot. Names that differ only in their digits, such as z12123, z12121 and
        /// z12119 here, are three independent fields, and a mistyped name that lands on a neighbour
        /// still compiles while reading or writing a different slot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12211 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2206 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12193 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2188 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2166 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2162 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2136 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2130 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2128 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12123 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12121 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12119 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12029 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12027 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11967 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11965 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11901 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11899 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1858 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1854 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11849 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1844 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11839 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11835 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11825 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1820 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11815 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1810 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11805 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1800 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11795 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1790 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11785 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11779 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11767 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1762 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11657 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1640 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1600 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11595 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11593 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11521 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1498 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11493 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1488 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11483 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1470 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1458 = null;

        /// <summary>
        /// Every initializer in this block is the constant null, so the textual order of these
        /// declarations has no effect on behaviour, and moving a line up or down leaves every
        /// starting value the same. The atom block further down differs in one respect: its
        /// constructors run one by one in textual order during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1442 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1438 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1412 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11407 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1402 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11397 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1392 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11387 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1378 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1364 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11303 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11287 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11283 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11267 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1262 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1258 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11253 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11249 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11239 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11233 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1198 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1192 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1188 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11183 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1178 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1174 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11169 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11167 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11155 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1148 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1146 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11141 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11139 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11099 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1094 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11089 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1084 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1078 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11069 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1064 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1060 = null;

        /// <summary>
        /// Slots in this block accept only references whose type converts to Compound; the compiler
        /// rejects any other assignment. The atoms declared further down can therefore be stored in
        /// one of these slots only if their declared atom type converts to Compound.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11021 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1961 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1955 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1953 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m912 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m900 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1895 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m890 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m884 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m882 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m880 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m836 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m826 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1821 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m798 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1793 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m788 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1783 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m778 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m712 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m694 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1671 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1635 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1627 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m624 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1613 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589 = null;

        /// <summary>
        /// Because the slots are static, there is one copy per loaded copy of this type rather than
        /// one per instance. Creating instances of the class creates no further slots, and any two
        /// instances see exactly the same values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m474 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1449 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m446 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m398 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1395 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1333 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1249 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1223 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1207 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m202 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1197 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1183 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1165 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1139 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m68 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z163 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;

        /// <summary>
        /// Last of the 390 Compound slots. From the next declaration on, every field is an atom
        /// created by its own initializer instead of starting null, so this boundary also separates
        /// slots that only hold a value once outside code assigns one from values that exist as
        /// soon as the type is initialized.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;

        /// <summary>
        /// First atom initializer, and so the first constructor call made during type
        /// initialization, because static field initializers run in textual order and the null
        /// slots above make no calls. The field refers to one StringAtom shared by every reader, so
        /// two readers that take their atom from this same field hold the same reference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14289 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");

        /// <summary>
        /// The leading period is part of the stored text: .Seek has five characters, and the same
        /// text without the period, Seek, is a different string that no atom in this class holds.
        /// Many atoms below carry this dotted form while their neighbours do not, so when editing,
        /// each period has to be kept or dropped exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Seek");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14271 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");

        /// <summary>
        /// The six-character OpenRS and the thirteen-character OpenRecordset at z1711 are separate
        /// atoms with different text. Changing either string leaves the other as it is, and code
        /// that matches on one of them will not match the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRS");

        /// <summary>
        /// NextRecordSet writes Set with a capital S, as do RecordSet at z14021, TempRecordSet at
        /// z12187 and DAORecordSetHelper at z1255, while Recordsets at m2288, .Recordsets at z1825
        /// and the three DAORecordset enum names use a lower-case s. The stored texts differ by
        /// case, so whether they count as equal depends on how the comparing code treats case, not
        /// on anything in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");

        /// <summary>
        /// Move is a prefix of MoveFirst, MoveLast, MoveNext and MovePrevious declared just above.
        /// A comparison by exact text finds only this atom, while a prefix test on Move would match
        /// all five. Each of the five is its own object, so changing one field leaves the others
        /// unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".GetRows");

        /// <summary>
        /// .FindPrevious is the only one of the four Find texts with a leading period; FindNext at
        /// m4132, FindLast at z14127 and FindFirst at z14109 are plain. Adding or removing the
        /// period on any one of them would make it differ in form from its three siblings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".FindPrevious");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindNext");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14127 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindLast");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindFirst");

        /// <summary>
        /// .FillCache carries the leading period, as do .GetRows at z14141, .FindPrevious and
        /// .Seek, whereas the neighbouring Edit, FindFirst, FindLast, FindNext, Requery and Update
        /// do not. Within this run of recordset texts, dotted and plain entries alternate
        /// irregularly, so the form of one entry says nothing about the form of its neighbour.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14089 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".FillCache");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4084 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");

        /// <summary>
        /// CopySourceCommand is one of four texts here that end in Command, the others being
        /// TempCommand at m588, CreateCommand at m626 and the qualified
        /// System.Data.Common.DbCommand at z1623. A test on that ending would catch all four, while
        /// exact text comparison keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4046 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopySourceCommand");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14021 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSet");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3968 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");

        /// <summary>
        /// .ValidationText and .ValidationRule at z13943 have plain twins further down,
        /// ValidationText at m270 and ValidationRule at z1265. Each twin pair is two separate atoms
        /// whose texts differ only by the leading period, so editing one member of a pair leaves
        /// the other as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ValidationText");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13943 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ValidationRule");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3938 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".UpdateOptions");

        /// <summary>
        /// .StillExecuting here and StillExecuting at z11257 are another dotted and plain pair.
        /// They differ by one character, the period, which makes their lengths 15 and 14.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".StillExecuting");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13907 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Sort");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3902 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Restartable");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13897 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".RecordStatus");

        /// <summary>
        /// RecordCount has no period, while .RecordStatus just above and .PercentPosition just
        /// below both do. Any change to this run has to follow each line's own form rather than a
        /// rule for the group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3892 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3880 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PercentPosition");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMatch");

        /// <summary>
        /// .Name here and Name at z1563 are a dotted and plain pair. A four-letter Name also
        /// appears inside no other text as a whole segment, so these two are the only atoms whose
        /// text ends in Name after a period or at the start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3866 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockEdits");

        /// <summary>
        /// .LastUpdated here and LastUpdated at m1182 are a dotted and plain pair, while
        /// LastModified just below has no dotted twin. LastUpdated and LastModified share the
        /// four-letter prefix Last and differ from the fifth character on.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13847 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LastUpdated");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModified");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13837 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Index");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowFilter");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultView");

        /// <summary>
        /// The only IntegerAtom in the class; it wraps the integer zero and sits between the string
        /// atoms DefaultView and Tables. Because it is declared as IntegerAtom rather than
        /// StringAtom, code that distinguishes atoms by their declared type sees it apart from
        /// every text atom here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables");

        /// <summary>
        /// EOF here and BOF at z13747 are three-letter upper-case texts that differ only in their
        /// first letter. A comparison that ignored the first character would treat them as one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3808 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheStart");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmarkable");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchSize");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisions");

        /// <summary>
        /// BatchCollisionCount and BatchCollisions just above share the fourteen-character prefix
        /// BatchCollision, and BatchSize shares only the prefix Batch. A prefix test on
        /// BatchCollision matches two of the three, and one on Batch matches all three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionCount");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

        /// <summary>
        /// DAO.Property here and DAO.Properties at m3204 are singular and plural forms that share
        /// the prefix DAO.Propert and differ after it, y against ies. Related texts elsewhere are
        /// Properties at m196, .Properties at z1797, CreateProperty at m62 and .CreateProperty at
        /// m716, each a separate atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Property");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Properties");

        /// <summary>
        /// QueryDefsHelper has no singular counterpart in this class, whereas the other plural
        /// helper names do: TableDefsHelper at m2524 pairs with TableDefHelper at m2594,
        /// IndexesHelper at m2708 with IndexHelper at m2794, and FieldsHelper at m330 with
        /// FieldHelper at m44.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefsHelper");

        /// <summary>
        /// First of 21 texts sharing the six-character prefix dbLang, running from dbLangTurkish
        /// here to dbLangArabic at m2988 in descending alphabetical order. For example,
        /// dbLangSwedFin sorts before dbLangSpanish because w follows p, and dbLangNorwDan before
        /// dbLangNordic because w follows d. A new name can be placed so the order still holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangTurkish");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangThai");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3078 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSwedFin");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13073 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSpanish");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangSlovenian");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangPolish");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3058 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangNorwDan");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangNordic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangKorean");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13043 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangJapanese");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3038 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangIcelandic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13033 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangHungarian");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3028 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangHebrew");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangGreek");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3018 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangGeneral");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13013 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangDutch");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangCzech");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangCyrillic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangChineseTraditional");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangChineseSimplified");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbLangArabic");

        /// <summary>
        /// DAO.LanguageConstants follows the 21 dbLang texts and is the only one in that run with a
        /// qualifier. It is one of seven texts that begin with DAO and a period; the others are
        /// DAO.Property, DAO.Properties, DAO.Connection.Database, DAO.Database, DAO.Field and
        /// DAO.Index.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12981 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.LanguageConstants");

        /// <summary>
        /// CLASSNOTSUPPORTED is one of several long upper-case texts in this class, the others
        /// being DEFINSTMAPPING at z11601, SPECIALCONSTRUCTOR at z1543, TYPEMAPS at m50,
        /// INHERITANCE at m46 and ACTIVEXTOINTRINSIC at z141. They are plain text atoms like every
        /// other StringAtom; their case is part of the stored string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12941 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");

        /// <summary>
        /// The atom here holds the four-character word null as text. The field itself is a
        /// constructed StringAtom, not a null reference, unlike the Compound slots above, so code
        /// reading it never sees a null value from this field. Nothing, just below, is a separate
        /// seven-character text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2862 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("null");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nothing");

        /// <summary>
        /// Foreign, Clustered, IgnoreNulls, Primary at z12817 and Unique at m2808 form a run of
        /// five plain words with no period or qualifier. IgnoreNulls is the only one of the five
        /// made of two capitalized words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Foreign");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clustered");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IgnoreNulls");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Primary");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2808 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unique");

        /// <summary>
        /// IndexHelper here and IndexesHelper at m2708 differ inside the word rather than by an
        /// added suffix: Index against Indexes. A prefix test on Index matches both, and Indexes at
        /// z12659 and CreateIndex at z12653 are further separate texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexesHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indexes");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateIndex");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateField");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefHelper");

        /// <summary>
        /// Remove is a prefix of RemoveAt at z1473, so a prefix test on Remove matches both atoms,
        /// while exact text comparison matches only one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefsHelper");

        /// <summary>
        /// First of 14 texts that name members of System.Data.DbType with the full qualifier, from
        /// DateTime here to Decimal at z12357. They are strings, not references to the enumeration,
        /// so the compiler does not check them; a misspelled member name would still compile and
        /// construct an atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int64");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");

        /// <summary>
        /// First of eight texts sharing the nine-character prefix dbComplex, from dbComplexText
        /// here down to dbComplexByte at m2382 in descending alphabetical order: Text, Single,
        /// Long, Integer, GUID, Double, Decimal, Byte. dbComplexGUID writes GUID in capitals, while
        /// the qualified System.Data.DbType.Guid at z12445 does not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexText");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexSingle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12407 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexLong");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexInteger");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexGUID");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2392 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexDouble");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexDecimal");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2382 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbComplexByte");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");

        /// <summary>
        /// dbAttachment begins with db like the dbComplex and dbLang texts but carries neither of
        /// their longer prefixes, so a test on dbComplex or dbLang does not match it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbAttachment");

        /// <summary>
        /// System.Data.DbType is 18 characters long, and each of the 14 member texts above and
        /// below extends it with a period and a member name; for example, appending .Int32 gives
        /// System.Data.DbType.Int32, 24 characters. A prefix test on this text therefore matches
        /// all 15 atoms, this one included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordsets");

        /// <summary>
        /// Database here, DAO.Connection.Database just below and DAO.Database at z1599 are three
        /// separate atoms. Database is the last dotted segment of the other two, so matching on the
        /// last segment treats all three alike, while exact comparison keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Connection.Database");

        /// <summary>
        /// CommandTypeEnum and ADODB just below are plain texts with no qualifier joining them;
        /// whether they are ever combined is up to the code that reads them, not this class.
        /// CommandTypeEnum differs from CommandType at m610 only by its Enum suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempRecordSet");

        /// <summary>
        /// One of four texts qualified with System.Data.Common, together with DbCommand at z1623,
        /// DbParameter at z11059 and DbParameterCollection at m950. System.Data.Common.DbParameter
        /// is a prefix of System.Data.Common.DbParameterCollection, so a prefix test on the former
        /// also matches the latter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");

        /// <summary>
        /// First of 12 option texts, each starting with a period and dbSQLPassThrough through
        /// dbAppendOnly, followed at m2026 by the name DAORecordsetOptionEnum without a period.
        /// Compared without regard to case, the run descends alphabetically; compared by character
        /// code it does not, because the capital Q in dbSQL sorts before the lower-case e in dbSee.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbSQLPassThrough");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbSeeChanges");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2072 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbRunAsync");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbReadOnly");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbInconsistent");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2060 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbForwardOnly");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2056 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbFailOnError");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2052 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbExecDirect");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbDenyWrite");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2044 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbDenyRead");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbConsistent");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbAppendOnly");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordsetOptionEnum");

        /// <summary>
        /// First of four lock texts whose names descend alphabetically: .dbPessimistic,
        /// .dbOptimisticValue, .dbOptimisticBatch, .dbOptimistic. .dbOptimistic comes last because
        /// it is a prefix of the two before it, so a prefix test on it matches three of the four
        /// atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1986 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbPessimistic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimisticValue");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimisticBatch");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1974 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOptimistic");

        /// <summary>
        /// DAOLockTypeEnum has no period after DAO, like the other four names
        /// DAORecordsetOptionEnum, DAORecordsetTypeEnum, DAODatabaseHelper and DAORecordSetHelper,
        /// so a prefix test on DAO followed by a period misses all five of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1964 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAOLockTypeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenForwardOnly");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenSnapshot");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1916 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenDynaset");

        /// <summary>
        /// .dbOpenDynamic here and .dbOpenDynaset just above share the eleven-character prefix
        /// .dbOpenDyna and differ only in their last three characters, mic against set. They are
        /// two of five dotted dbOpen texts, and DAORecordsetTypeEnum at m1898 closes the run
        /// without a period.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenDynamic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1908 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dbOpenTable");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordsetTypeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemDB");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Workspaces");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IniPath");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");

        /// <summary>
        /// Five texts in this class begin with Default: DefaultUser here, DefaultType at z11819,
        /// DefaultPassword at m1814, DefaultCursorDriver at m1386 and DefaultView at z13825. A
        /// prefix test on Default matches all five, while the qualified FieldMetadata.DefaultValue
        /// at z1159 does not start with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultUser");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultPassword");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenConnection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetOption");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterDatabase");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Idle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompactDatabase");

        /// <summary>
        /// A connection-string key fragment that starts with a semicolon and ends with an equals
        /// sign, with no value after it. Like the data-source fragment just below, the leading
        /// semicolon lets it follow a previous key=value pair directly when texts are joined, and
        /// the trailing equals sign expects a value appended right after.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Jet OLEDB:Database Password=");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";Data Source=");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11761 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String.Concat");

        /// <summary>
        /// The provider fragment is a complete key=value pair with no leading semicolon, so it can
        /// open a connection string. Followed by the data-source fragment above and a path such as
        /// a, the joined text reads as two semicolon-separated key=value pairs. String.Concat at
        /// z11761 is stored only as text; nothing here joins these fragments.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider=Microsoft.Jet.OLEDB.4.0");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MS Access");

        /// <summary>
        /// First of the only four CharacterAtom fields in the class, holding p, w, d and = one
        /// character each. The one-character semicolon at m1744 is declared as a StringAtom, not a
        /// CharacterAtom, so a change to any of these should keep each field's declared atom type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('p');

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('w');

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m1748 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z11747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('=');

        /// <summary>
        /// A one-character StringAtom holding a semicolon. It is the only StringAtom made of
        /// nothing but that character, while the data-source and password key fragments above
        /// merely begin with one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateWorkspace");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFINSTMAPPING");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Instance");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1592 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBEngineHelper");

        /// <summary>
        /// Rollback is the only text in this group that does not end in Transaction;
        /// BeginTransaction at z11457 and CommitTransaction at m1482 do. A test on that ending
        /// picks up the other two, plus GetCurrentTransaction at m606 and Transaction at z1603.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenDatabase");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateUser");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGroup");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDatabase");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommitTransaction");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");

        /// <summary>
        /// LoginTimeout and CommandTimeout at z11197 spell Timeout with a lower-case o, while
        /// ResetCommandTimeOut at z1609 and the two dotted paths ending in GetCommandTimeOut and
        /// SetCommandTimeOut spell TimeOut with a capital O. Comparisons that respect case treat
        /// these spellings as different.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoginTimeout");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolateODBCTrans");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Users");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCursorDriver");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connections");

        /// <summary>
        /// WorkspaceHelper, Workspaces at z11843 and CreateWorkspace at m1682 are three separate
        /// texts containing Workspace. Only Workspaces and WorkspaceHelper start with it, so a
        /// prefix test on Workspace matches two of the three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WorkspaceHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReturnsRecords");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordsAffected");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbQPrepare");

        /// <summary>
        /// Prepare is a suffix of dbQPrepare just above: removing the four-character prefix dbQ
        /// from dbQPrepare yields Prepare. The two are still separate atoms, and exact comparison
        /// never equates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prepare");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTimeout");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastUpdated");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateCreated");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");

        /// <summary>
        /// CacheSize here and CacheStart at z13771 share the five-character prefix Cache, as does
        /// no other text in the class, so a prefix test on Cache matches exactly these two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1098 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");

        /// <summary>
        /// commandParameterBinding begins with a lower-case letter and has inner capitals, unlike
        /// the plain and qualified names around it. Its case is part of the stored text, so
        /// CommandParameterBinding with a capital C would be a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("commandParameterBinding");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");

        /// <summary>
        /// adParamUnknown is a plain name without qualifier, while the four texts after it are
        /// fully qualified members of System.Data.ParameterDirection: ReturnValue, Output,
        /// InputOutput and Input. Those four cover every member of that enumeration, and
        /// System.Data.ParameterDirection at z1879 closes the run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");

        /// <summary>
        /// System.Data.ParameterDirection.Input is a prefix of
        /// System.Data.ParameterDirection.InputOutput at m894, so a prefix test on the Input text
        /// also matches InputOutput, while exact comparison keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefs");

        /// <summary>
        /// First of 12 dotted texts in this run, from .ReplicaID to .MakeReplica, interrupted by
        /// the two fully qualified timeout paths at m814 and m806. .Recordsets, .RecordsAffected
        /// and .Properties here have plain twins at m2288, z11243 and m196.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ReplicaID");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Relations");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Recordsets");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".RecordsAffected");

        /// <summary>
        /// This path and GetCommandTimeOut just below have the same text apart from the Set and Get
        /// at the start of their last segment, so a comparison that ignores that segment's first
        /// three characters cannot tell them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Properties");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DesignMasterID");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Containers");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Synchronize");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PopulatePartial");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NewPassword");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MakeReplica");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");

        /// <summary>
        /// CreateTableDef and CreateQueryDef just below have no period, while .CreateRelation and
        /// .CreateProperty after them do. Within this run of Create texts the leading period is set
        /// per line, and the plain CreateProperty at m62 is a separate atom from .CreateProperty at
        /// m716.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateQueryDef");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateRelation");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateProperty");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1711 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRecordset");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m670 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");

        /// <summary>
        /// .Version, .Updatable and .Transactions are the dotted twins of Version at m1848,
        /// Updatable at m1266 and Transactions at z12297. Each pair is two separate atoms differing
        /// only by the leading period.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Version");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Updatable");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Transactions");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");

        /// <summary>
        /// The only text here qualified with System.Data.CommandType; of that enumeration's three
        /// members Text, StoredProcedure and TableDirect, only StoredProcedure appears. The bare
        /// CommandType at m610 is the enumeration's short name and matches none of the qualified
        /// texts exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentTransaction");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");

        /// <summary>
        /// Transaction is a prefix of TransactionManager just above and of Transactions at z12297,
        /// so a prefix test on Transaction matches all three, while exact comparison matches only
        /// this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Database");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

        /// <summary>
        /// .Connect is a prefix of .Connection at z1787, so a prefix test on .Connect matches both.
        /// The plain Connection at m596 starts with neither, because it has no leading period.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connect");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m468 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

        /// <summary>
        /// match-case! is stored with its hyphen and exclamation mark as part of the text; it is
        /// one of the few texts here written wholly in lower case, alongside mapped at z12941 and
        /// null at m2862.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

        /// <summary>
        /// FieldsMetadata.Add has FieldsMetadata at m448 as its first dotted segment and Add at
        /// m406 as its last. Its prefix is the plural FieldsMetadata, while the five other dotted
        /// texts in this class built on that word, such as FieldMetadata.DataType at m240, use the
        /// singular FieldMetadata.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Index");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleValue");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationText");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationRule");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidateOnSet");

        /// <summary>
        /// GetDBType writes DB in capitals, while DbType at z11093 and the qualified
        /// System.Data.DbType texts write Db. GetType at m244 is shorter by two characters and
        /// shares only the Get prefix and the Type suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordSetHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");

        /// <summary>
        /// FieldMetadata.DataType has DataType at m238 as its last segment, and Type at z1237 is in
        /// turn a suffix of DataType. Matching by last dotted segment equates the first two, while
        /// exact comparison keeps all three separate.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");

        /// <summary>
        /// Table is a prefix of TableName just above, so a prefix test on Table matches both, and
        /// also TableDefs at m840, TableDefHelper at m2594 and TableDefsHelper at m2524.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Required");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");

        /// <summary>
        /// FieldMetadata.Ordinal ends in Ordinal, while OrdinalPosition just below starts with it.
        /// Likewise FieldSize at m164 ends in Size at m206. Each such pair is two separate atoms
        /// with no shared object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.Ordinal");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrdinalPosition");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSize");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DefaultValue");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ReadOnly");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");

        /// <summary>
        /// .CollatingOrder is the only dotted text among the field-related names from
        /// AllowZeroLength to Attributes; the rest, including the qualified FieldMetadata texts,
        /// have no leading period.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CollatingOrder");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");

        /// <summary>
        /// GetChunk and AppendChunk at z157 share the five-character suffix Chunk and differ in
        /// their prefixes, Get against Append. CreateProperty at m62, declared between them, is the
        /// plain twin of .CreateProperty at m716.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        /// <summary>
        /// _VbControlExtender_Intrinsic starts with an underscore, which is part of the stored
        /// text, unlike any other text in the class. It sits among the upper-case tags TYPEMAPS,
        /// INHERITANCE and ACTIVEXTOINTRINSIC and the helper name FieldHelper.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        /// <summary>
        /// Last initializer to run in textual order, so type initialization finishes with it. Its
        /// text has no characters, unlike every other StringAtom in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
