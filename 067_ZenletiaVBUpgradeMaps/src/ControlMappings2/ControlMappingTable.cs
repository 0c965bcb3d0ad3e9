/*
 * Builds a table of shared s-expression values, all held in public static fields of
 * ControlMappingTable: 573 Compound slots that start out null, then 474 atoms made from literals
 * (468 string atoms, five integer atoms and one character atom). The string atoms spell Windows
 * Forms and System.Drawing type, enum and member paths, MSComctlLib type and constant names, bare
 * member names, and a few upper-case tags. Other code can reach one shared instance of each value
 * through the type name, with no need to build the same atom again. No initializer reads another
 * field, so every value is independent of declaration order. Besides an empty constructor the
 * class has no methods, so every read or write goes straight to a field.
 */
using System;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Maps.ControlMappings2
{
    
    
    /// <summary>
    /// The attribute marks the type as serializable, but every field is static. Serializers that
    /// honor this attribute write only instance state, so a serialized ControlMappingTable carries
    /// no data, and deserializing one restores none of the atoms or compounds. Whatever values the
    /// fields hold in one process stay with that process.
    /// </summary>
    [System.Serializable()]
    public class ControlMappingTable
    {
        /// <summary>
        /// An instance holds no state of its own, and the constructor does no work. Static field
        /// initializers run once per type load, not once per instance, so calling this constructor
        /// again builds no new atoms. Every field is reached through the type name, whether or not
        /// any instance exists.
        /// </summary>
        public ControlMappingTable()
        {
        }
        /// <summary>
        /// Each Compound field from here down starts as null and holds a compound s-expression only
        /// once some code stores one. A reader that uses a field before that gets null and must
        /// check for it. The fields are public, static and not readonly, so one assignment replaces
        /// the value for every later reader in the process. Code that copied the earlier reference
        /// keeps the object it copied.
        /// </summary>
        public static sexpressions.compounds.Compound Compound6935 = null;
        /// <summary>
        /// The numeric suffixes run downward with gaps, for example Compound6935 and then
        /// Compound6896. A number that is skipped simply has no field, so writing
        /// ControlMappingTable.Compound6900 fails to compile rather than yielding null. Callers
        /// bind to these names at compile time, so renaming or removing one of them is a build
        /// break in every place that names it.
        /// </summary>
        public static sexpressions.compounds.Compound Compound6896 = null;
        public static sexpressions.compounds.Compound Compound6891 = null;
        public static sexpressions.compounds.Compound Compound6886 = null;
        public static sexpressions.compounds.Compound Compound6885 = null;
        public static sexpressions.compounds.Compound Compound6880 = null;
        public static sexpressions.compounds.Compound Compound6875 = null;
        public static sexpressions.compounds.Compound Compound6870 = null;
        public static sexpressions.compounds.Compound Compound6864 = null;
        public static sexpressions.compounds.Compound Compound6859 = null;
        public static sexpressions.compounds.Compound Compound6854 = null;
        public static sexpressions.compounds.Compound Compound6849 = null;
        public static sexpressions.compounds.Compound Compound6844 = null;
        public static sexpressions.compounds.Compound Compound6839 = null;
        public static sexpressions.compounds.Compound Compound6832 = null;
        public static sexpressions.compounds.Compound Compound6827 = null;
        public static sexpressions.compounds.Compound Compound6822 = null;
        public static sexpressions.compounds.Compound Compound6817 = null;
        public static sexpressions.compounds.Compound Compound6812 = null;
        public static sexpressions.compounds.Compound Compound6807 = null;
        public static sexpressions.compounds.Compound Compound6802 = null;
        public static sexpressions.compounds.Compound Compound6797 = null;
        public static sexpressions.compounds.Compound Compound6792 = null;
        public static sexpressions.compounds.Compound Compound6791 = null;
        public static sexpressions.compounds.Compound Compound6783 = null;
        public static sexpressions.compounds.Compound Compound6775 = null;
        public static sexpressions.compounds.Compound Compound6770 = null;
        public static sexpressions.compounds.Compound Compound6765 = null;
        public static sexpressions.compounds.Compound Compound6764 = null;
        public static sexpressions.compounds.Compound Compound6759 = null;
        public static sexpressions.compounds.Compound Compound6754 = null;
        public static sexpressions.compounds.Compound Compound6749 = null;
        public static sexpressions.compounds.Compound Compound6744 = null;
        public static sexpressions.compounds.Compound Compound6739 = null;
        public static sexpressions.compounds.Compound Compound6738 = null;
        public static sexpressions.compounds.Compound Compound6733 = null;
        public static sexpressions.compounds.Compound Compound6728 = null;
        public static sexpressions.compounds.Compound Compound6723 = null;
        public static sexpressions.compounds.Compound Compound6718 = null;
        public static sexpressions.compounds.Compound Compound6713 = null;
        public static sexpressions.compounds.Compound Compound6712 = null;
        public static sexpressions.compounds.Compound Compound6707 = null;
        public static sexpressions.compounds.Compound Compound6702 = null;
        public static sexpressions.compounds.Compound Compound6697 = null;
        public static sexpressions.compounds.Compound Compound6692 = null;
        public static sexpressions.compounds.Compound Compound6691 = null;
        public static sexpressions.compounds.Compound Compound6686 = null;
        public static sexpressions.compounds.Compound Compound6681 = null;
        public static sexpressions.compounds.Compound Compound6676 = null;
        public static sexpressions.compounds.Compound Compound6671 = null;
        public static sexpressions.compounds.Compound Compound6670 = null;
        public static sexpressions.compounds.Compound Compound6662 = null;
        public static sexpressions.compounds.Compound Compound6656 = null;
        public static sexpressions.compounds.Compound Compound6651 = null;
        public static sexpressions.compounds.Compound Compound6646 = null;
        public static sexpressions.compounds.Compound Compound6641 = null;
        public static sexpressions.compounds.Compound Compound6636 = null;
        public static sexpressions.compounds.Compound Compound6635 = null;
        public static sexpressions.compounds.Compound Compound6630 = null;
        public static sexpressions.compounds.Compound Compound6625 = null;
        public static sexpressions.compounds.Compound Compound6620 = null;
        public static sexpressions.compounds.Compound Compound6619 = null;
        public static sexpressions.compounds.Compound Compound6614 = null;
        public static sexpressions.compounds.Compound Compound6609 = null;
        public static sexpressions.compounds.Compound Compound6595 = null;
        public static sexpressions.compounds.Compound Compound6590 = null;
        public static sexpressions.compounds.Compound Compound6589 = null;
        public static sexpressions.compounds.Compound Compound6580 = null;
        public static sexpressions.compounds.Compound Compound6575 = null;
        public static sexpressions.compounds.Compound Compound6570 = null;
        public static sexpressions.compounds.Compound Compound6565 = null;
        public static sexpressions.compounds.Compound Compound6559 = null;
        public static sexpressions.compounds.Compound Compound6558 = null;
        public static sexpressions.compounds.Compound Compound6553 = null;
        public static sexpressions.compounds.Compound Compound6548 = null;
        public static sexpressions.compounds.Compound Compound6543 = null;
        public static sexpressions.compounds.Compound Compound6542 = null;
        public static sexpressions.compounds.Compound Compound6540 = null;
        public static sexpressions.compounds.Compound Compound6535 = null;
        public static sexpressions.compounds.Compound Compound6512 = null;
        public static sexpressions.compounds.Compound Compound6510 = null;
        public static sexpressions.compounds.Compound Compound6505 = null;
        public static sexpressions.compounds.Compound Compound6500 = null;
        public static sexpressions.compounds.Compound Compound6498 = null;
        public static sexpressions.compounds.Compound Compound6493 = null;
        public static sexpressions.compounds.Compound Compound6488 = null;
        public static sexpressions.compounds.Compound Compound6486 = null;
        public static sexpressions.compounds.Compound Compound6481 = null;
        public static sexpressions.compounds.Compound Compound6479 = null;
        public static sexpressions.compounds.Compound Compound6474 = null;
        public static sexpressions.compounds.Compound Compound6472 = null;
        public static sexpressions.compounds.Compound Compound6471 = null;
        public static sexpressions.compounds.Compound Compound6466 = null;
        public static sexpressions.compounds.Compound Compound6464 = null;
        public static sexpressions.compounds.Compound Compound6459 = null;
        public static sexpressions.compounds.Compound Compound6457 = null;
        public static sexpressions.compounds.Compound Compound6452 = null;
        public static sexpressions.compounds.Compound Compound6450 = null;
        /// <summary>
        /// Consecutive suffixes such as Compound6450 and Compound6449 still name two separate
        /// storage slots. Storing a Compound in one leaves the other unchanged, and still null if
        /// nothing was stored there. If the same Compound object is stored into two fields, both
        /// fields then refer to that one object.
        /// </summary>
        public static sexpressions.compounds.Compound Compound6449 = null;
        public static sexpressions.compounds.Compound Compound6444 = null;
        public static sexpressions.compounds.Compound Compound6439 = null;
        public static sexpressions.compounds.Compound Compound6434 = null;
        public static sexpressions.compounds.Compound Compound6433 = null;
        public static sexpressions.compounds.Compound Compound6428 = null;
        public static sexpressions.compounds.Compound Compound6426 = null;
        public static sexpressions.compounds.Compound Compound6421 = null;
        public static sexpressions.compounds.Compound Compound6416 = null;
        public static sexpressions.compounds.Compound Compound6411 = null;
        public static sexpressions.compounds.Compound Compound6406 = null;
        public static sexpressions.compounds.Compound Compound6401 = null;
        public static sexpressions.compounds.Compound Compound6396 = null;
        public static sexpressions.compounds.Compound Compound6391 = null;
        public static sexpressions.compounds.Compound Compound6388 = null;
        public static sexpressions.compounds.Compound Compound6382 = null;
        public static sexpressions.compounds.Compound Compound6379 = null;
        public static sexpressions.compounds.Compound Compound6378 = null;
        public static sexpressions.compounds.Compound Compound6373 = null;
        public static sexpressions.compounds.Compound Compound6365 = null;
        public static sexpressions.compounds.Compound Compound6357 = null;
        public static sexpressions.compounds.Compound Compound6349 = null;
        public static sexpressions.compounds.Compound Compound6348 = null;
        public static sexpressions.compounds.Compound Compound6334 = null;
        public static sexpressions.compounds.Compound Compound6326 = null;
        public static sexpressions.compounds.Compound Compound6318 = null;
        public static sexpressions.compounds.Compound Compound6307 = null;
        public static sexpressions.compounds.Compound Compound6305 = null;
        public static sexpressions.compounds.Compound Compound6249 = null;
        public static sexpressions.compounds.Compound Compound6248 = null;
        public static sexpressions.compounds.Compound Compound6245 = null;
        public static sexpressions.compounds.Compound Compound6239 = null;
        public static sexpressions.compounds.Compound Compound6219 = null;
        public static sexpressions.compounds.Compound Compound6218 = null;
        public static sexpressions.compounds.Compound Compound6201 = null;
        public static sexpressions.compounds.Compound Compound6185 = null;
        public static sexpressions.compounds.Compound Compound6144 = null;
        public static sexpressions.compounds.Compound Compound6140 = null;
        public static sexpressions.compounds.Compound Compound6136 = null;
        public static sexpressions.compounds.Compound Compound6128 = null;
        public static sexpressions.compounds.Compound Compound6119 = null;
        public static sexpressions.compounds.Compound Compound6114 = null;
        public static sexpressions.compounds.Compound Compound6106 = null;
        public static sexpressions.compounds.Compound Compound6101 = null;
        public static sexpressions.compounds.Compound Compound6096 = null;
        public static sexpressions.compounds.Compound Compound6090 = null;
        public static sexpressions.compounds.Compound Compound6086 = null;
        public static sexpressions.compounds.Compound Compound6081 = null;
        public static sexpressions.compounds.Compound Compound6059 = null;
        public static sexpressions.compounds.Compound Compound6057 = null;
        public static sexpressions.compounds.Compound Compound6055 = null;
        public static sexpressions.compounds.Compound Compound5999 = null;
        public static sexpressions.compounds.Compound Compound5983 = null;
        public static sexpressions.compounds.Compound Compound5978 = null;
        public static sexpressions.compounds.Compound Compound5973 = null;
        public static sexpressions.compounds.Compound Compound5969 = null;
        public static sexpressions.compounds.Compound Compound5965 = null;
        public static sexpressions.compounds.Compound Compound5949 = null;
        public static sexpressions.compounds.Compound Compound5941 = null;
        public static sexpressions.compounds.Compound Compound5927 = null;
        public static sexpressions.compounds.Compound Compound5913 = null;
        public static sexpressions.compounds.Compound Compound5909 = null;
        public static sexpressions.compounds.Compound Compound5903 = null;
        public static sexpressions.compounds.Compound Compound5901 = null;
        public static sexpressions.compounds.Compound Compound5899 = null;
        public static sexpressions.compounds.Compound Compound5816 = null;
        public static sexpressions.compounds.Compound Compound5802 = null;
        public static sexpressions.compounds.Compound Compound5768 = null;
        public static sexpressions.compounds.Compound Compound5748 = null;
        public static sexpressions.compounds.Compound Compound5737 = null;
        public static sexpressions.compounds.Compound Compound5626 = null;
        public static sexpressions.compounds.Compound Compound5622 = null;
        public static sexpressions.compounds.Compound Compound5577 = null;
        public static sexpressions.compounds.Compound Compound5535 = null;
        public static sexpressions.compounds.Compound Compound5483 = null;
        public static sexpressions.compounds.Compound Compound5474 = null;
        public static sexpressions.compounds.Compound Compound5447 = null;
        public static sexpressions.compounds.Compound Compound5443 = null;
        public static sexpressions.compounds.Compound Compound5434 = null;
        public static sexpressions.compounds.Compound Compound5399 = null;
        public static sexpressions.compounds.Compound Compound5382 = null;
        public static sexpressions.compounds.Compound Compound5373 = null;
        public static sexpressions.compounds.Compound Compound5347 = null;
        public static sexpressions.compounds.Compound Compound5307 = null;
        public static sexpressions.compounds.Compound Compound5295 = null;
        public static sexpressions.compounds.Compound Compound5228 = null;
        public static sexpressions.compounds.Compound Compound5207 = null;
        public static sexpressions.compounds.Compound Compound5199 = null;
        public static sexpressions.compounds.Compound Compound5194 = null;
        public static sexpressions.compounds.Compound Compound5181 = null;
        public static sexpressions.compounds.Compound Compound5180 = null;
        public static sexpressions.compounds.Compound Compound5169 = null;
        public static sexpressions.compounds.Compound Compound5166 = null;
        public static sexpressions.compounds.Compound Compound5157 = null;
        public static sexpressions.compounds.Compound Compound5155 = null;
        public static sexpressions.compounds.Compound Compound5108 = null;
        public static sexpressions.compounds.Compound Compound5002 = null;
        public static sexpressions.compounds.Compound Compound4971 = null;
        public static sexpressions.compounds.Compound Compound4920 = null;
        public static sexpressions.compounds.Compound Compound4910 = null;
        public static sexpressions.compounds.Compound Compound4901 = null;
        public static sexpressions.compounds.Compound Compound4896 = null;
        public static sexpressions.compounds.Compound Compound4871 = null;
        public static sexpressions.compounds.Compound Compound4869 = null;
        public static sexpressions.compounds.Compound Compound4835 = null;
        public static sexpressions.compounds.Compound Compound4798 = null;
        public static sexpressions.compounds.Compound Compound4797 = null;
        public static sexpressions.compounds.Compound Compound4795 = null;
        public static sexpressions.compounds.Compound Compound4793 = null;
        public static sexpressions.compounds.Compound Compound4785 = null;
        public static sexpressions.compounds.Compound Compound4776 = null;
        public static sexpressions.compounds.Compound Compound4771 = null;
        public static sexpressions.compounds.Compound Compound4745 = null;
        public static sexpressions.compounds.Compound Compound4744 = null;
        public static sexpressions.compounds.Compound Compound4743 = null;
        public static sexpressions.compounds.Compound Compound4741 = null;
        public static sexpressions.compounds.Compound Compound4735 = null;
        public static sexpressions.compounds.Compound Compound4726 = null;
        public static sexpressions.compounds.Compound Compound4715 = null;
        public static sexpressions.compounds.Compound Compound4707 = null;
        public static sexpressions.compounds.Compound Compound4703 = null;
        public static sexpressions.compounds.Compound Compound4699 = null;
        public static sexpressions.compounds.Compound Compound4675 = null;
        public static sexpressions.compounds.Compound Compound4667 = null;
        public static sexpressions.compounds.Compound Compound4663 = null;
        public static sexpressions.compounds.Compound Compound4655 = null;
        public static sexpressions.compounds.Compound Compound4645 = null;
        public static sexpressions.compounds.Compound Compound4624 = null;
        public static sexpressions.compounds.Compound Compound4615 = null;
        public static sexpressions.compounds.Compound Compound4600 = null;
        public static sexpressions.compounds.Compound Compound4584 = null;
        public static sexpressions.compounds.Compound Compound4558 = null;
        public static sexpressions.compounds.Compound Compound4547 = null;
        public static sexpressions.compounds.Compound Compound4545 = null;
        public static sexpressions.compounds.Compound Compound4516 = null;
        public static sexpressions.compounds.Compound Compound4484 = null;
        public static sexpressions.compounds.Compound Compound4478 = null;
        public static sexpressions.compounds.Compound Compound4475 = null;
        /// <summary>
        /// The written null equals the default for a static reference field, so dropping it would
        /// not change any value. A non-null initializer added to one of these fields would run
        /// during type initialization, in textual order. That means it would run before any atom
        /// declared further down exists, so it could not safely read those atoms.
        /// </summary>
        public static sexpressions.compounds.Compound Compound4379 = null;
        public static sexpressions.compounds.Compound Compound4370 = null;
        public static sexpressions.compounds.Compound Compound4361 = null;
        public static sexpressions.compounds.Compound Compound4356 = null;
        public static sexpressions.compounds.Compound Compound4346 = null;
        public static sexpressions.compounds.Compound Compound4329 = null;
        public static sexpressions.compounds.Compound Compound4321 = null;
        public static sexpressions.compounds.Compound Compound4299 = null;
        public static sexpressions.compounds.Compound Compound4290 = null;
        public static sexpressions.compounds.Compound Compound4196 = null;
        public static sexpressions.compounds.Compound Compound4188 = null;
        public static sexpressions.compounds.Compound Compound4171 = null;
        public static sexpressions.compounds.Compound Compound4163 = null;
        public static sexpressions.compounds.Compound Compound4162 = null;
        public static sexpressions.compounds.Compound Compound4160 = null;
        public static sexpressions.compounds.Compound Compound4135 = null;
        public static sexpressions.compounds.Compound Compound4113 = null;
        public static sexpressions.compounds.Compound Compound4112 = null;
        public static sexpressions.compounds.Compound Compound4110 = null;
        public static sexpressions.compounds.Compound Compound4105 = null;
        public static sexpressions.compounds.Compound Compound4099 = null;
        public static sexpressions.compounds.Compound Compound4098 = null;
        public static sexpressions.compounds.Compound Compound4096 = null;
        public static sexpressions.compounds.Compound Compound4088 = null;
        public static sexpressions.compounds.Compound Compound4087 = null;
        public static sexpressions.compounds.Compound Compound4085 = null;
        public static sexpressions.compounds.Compound Compound4080 = null;
        public static sexpressions.compounds.Compound Compound4079 = null;
        public static sexpressions.compounds.Compound Compound4077 = null;
        public static sexpressions.compounds.Compound Compound4066 = null;
        public static sexpressions.compounds.Compound Compound4065 = null;
        public static sexpressions.compounds.Compound Compound4063 = null;
        public static sexpressions.compounds.Compound Compound4058 = null;
        public static sexpressions.compounds.Compound Compound4056 = null;
        public static sexpressions.compounds.Compound Compound4054 = null;
        public static sexpressions.compounds.Compound Compound4051 = null;
        public static sexpressions.compounds.Compound Compound4012 = null;
        public static sexpressions.compounds.Compound Compound4005 = null;
        public static sexpressions.compounds.Compound Compound3999 = null;
        public static sexpressions.compounds.Compound Compound3990 = null;
        public static sexpressions.compounds.Compound Compound3985 = null;
        public static sexpressions.compounds.Compound Compound3957 = null;
        public static sexpressions.compounds.Compound Compound3956 = null;
        public static sexpressions.compounds.Compound Compound3954 = null;
        public static sexpressions.compounds.Compound Compound3920 = null;
        public static sexpressions.compounds.Compound Compound3916 = null;
        public static sexpressions.compounds.Compound Compound3909 = null;
        public static sexpressions.compounds.Compound Compound3902 = null;
        public static sexpressions.compounds.Compound Compound3901 = null;
        public static sexpressions.compounds.Compound Compound3899 = null;
        public static sexpressions.compounds.Compound Compound3895 = null;
        public static sexpressions.compounds.Compound Compound3886 = null;
        public static sexpressions.compounds.Compound Compound3860 = null;
        public static sexpressions.compounds.Compound Compound3826 = null;
        public static sexpressions.compounds.Compound Compound3822 = null;
        public static sexpressions.compounds.Compound Compound3821 = null;
        public static sexpressions.compounds.Compound Compound3819 = null;
        public static sexpressions.compounds.Compound Compound3818 = null;
        public static sexpressions.compounds.Compound Compound3776 = null;
        public static sexpressions.compounds.Compound Compound3744 = null;
        public static sexpressions.compounds.Compound Compound3739 = null;
        public static sexpressions.compounds.Compound Compound3717 = null;
        public static sexpressions.compounds.Compound Compound3715 = null;
        public static sexpressions.compounds.Compound Compound3711 = null;
        public static sexpressions.compounds.Compound Compound3704 = null;
        public static sexpressions.compounds.Compound Compound3684 = null;
        public static sexpressions.compounds.Compound Compound3683 = null;
        public static sexpressions.compounds.Compound Compound3665 = null;
        public static sexpressions.compounds.Compound Compound3647 = null;
        public static sexpressions.compounds.Compound Compound3641 = null;
        public static sexpressions.compounds.Compound Compound3637 = null;
        public static sexpressions.compounds.Compound Compound3633 = null;
        public static sexpressions.compounds.Compound Compound3629 = null;
        public static sexpressions.compounds.Compound Compound3624 = null;
        public static sexpressions.compounds.Compound Compound3617 = null;
        public static sexpressions.compounds.Compound Compound3615 = null;
        public static sexpressions.compounds.Compound Compound3613 = null;
        public static sexpressions.compounds.Compound Compound3574 = null;
        public static sexpressions.compounds.Compound Compound3558 = null;
        public static sexpressions.compounds.Compound Compound3542 = null;
        public static sexpressions.compounds.Compound Compound3448 = null;
        public static sexpressions.compounds.Compound Compound3443 = null;
        public static sexpressions.compounds.Compound Compound3410 = null;
        public static sexpressions.compounds.Compound Compound3408 = null;
        public static sexpressions.compounds.Compound Compound3381 = null;
        public static sexpressions.compounds.Compound Compound3328 = null;
        public static sexpressions.compounds.Compound Compound3306 = null;
        public static sexpressions.compounds.Compound Compound3289 = null;
        public static sexpressions.compounds.Compound Compound3274 = null;
        public static sexpressions.compounds.Compound Compound3262 = null;
        public static sexpressions.compounds.Compound Compound3255 = null;
        public static sexpressions.compounds.Compound Compound3246 = null;
        public static sexpressions.compounds.Compound Compound3241 = null;
        public static sexpressions.compounds.Compound Compound3227 = null;
        public static sexpressions.compounds.Compound Compound3219 = null;
        public static sexpressions.compounds.Compound Compound3209 = null;
        public static sexpressions.compounds.Compound Compound3192 = null;
        public static sexpressions.compounds.Compound Compound3179 = null;
        public static sexpressions.compounds.Compound Compound3164 = null;
        public static sexpressions.compounds.Compound Compound3163 = null;
        /// <summary>
        /// The class declares no static constructor. Under the C# rules, its field initializers
        /// therefore run at some implementation-chosen time before the first use of any static
        /// field. Even reading one of these null compounds can trigger the construction of all 474
        /// atoms declared below it.
        /// </summary>
        public static sexpressions.compounds.Compound Compound3160 = null;
        public static sexpressions.compounds.Compound Compound3141 = null;
        public static sexpressions.compounds.Compound Compound3132 = null;
        public static sexpressions.compounds.Compound Compound3127 = null;
        public static sexpressions.compounds.Compound Compound3122 = null;
        public static sexpressions.compounds.Compound Compound3119 = null;
        public static sexpressions.compounds.Compound Compound3113 = null;
        public static sexpressions.compounds.Compound Compound3105 = null;
        public static sexpressions.compounds.Compound Compound3096 = null;
        public static sexpressions.compounds.Compound Compound3087 = null;
        public static sexpressions.compounds.Compound Compound3078 = null;
        public static sexpressions.compounds.Compound Compound3075 = null;
        public static sexpressions.compounds.Compound Compound3072 = null;
        public static sexpressions.compounds.Compound Compound3070 = null;
        public static sexpressions.compounds.Compound Compound3057 = null;
        public static sexpressions.compounds.Compound Compound3055 = null;
        public static sexpressions.compounds.Compound Compound3037 = null;
        public static sexpressions.compounds.Compound Compound3036 = null;
        public static sexpressions.compounds.Compound Compound3023 = null;
        public static sexpressions.compounds.Compound Compound3015 = null;
        public static sexpressions.compounds.Compound Compound3007 = null;
        public static sexpressions.compounds.Compound Compound3006 = null;
        public static sexpressions.compounds.Compound Compound3004 = null;
        public static sexpressions.compounds.Compound Compound3002 = null;
        public static sexpressions.compounds.Compound Compound2910 = null;
        public static sexpressions.compounds.Compound Compound2900 = null;
        public static sexpressions.compounds.Compound Compound2879 = null;
        public static sexpressions.compounds.Compound Compound2874 = null;
        public static sexpressions.compounds.Compound Compound2853 = null;
        public static sexpressions.compounds.Compound Compound2848 = null;
        public static sexpressions.compounds.Compound Compound2840 = null;
        public static sexpressions.compounds.Compound Compound2835 = null;
        public static sexpressions.compounds.Compound Compound2821 = null;
        public static sexpressions.compounds.Compound Compound2817 = null;
        public static sexpressions.compounds.Compound Compound2812 = null;
        public static sexpressions.compounds.Compound Compound2799 = null;
        public static sexpressions.compounds.Compound Compound2791 = null;
        public static sexpressions.compounds.Compound Compound2745 = null;
        public static sexpressions.compounds.Compound Compound2744 = null;
        public static sexpressions.compounds.Compound Compound2740 = null;
        public static sexpressions.compounds.Compound Compound2715 = null;
        public static sexpressions.compounds.Compound Compound2700 = null;
        public static sexpressions.compounds.Compound Compound2695 = null;
        public static sexpressions.compounds.Compound Compound2674 = null;
        public static sexpressions.compounds.Compound Compound2568 = null;
        public static sexpressions.compounds.Compound Compound2530 = null;
        public static sexpressions.compounds.Compound Compound2528 = null;
        public static sexpressions.compounds.Compound Compound2526 = null;
        public static sexpressions.compounds.Compound Compound2475 = null;
        public static sexpressions.compounds.Compound Compound2462 = null;
        public static sexpressions.compounds.Compound Compound2456 = null;
        public static sexpressions.compounds.Compound Compound2454 = null;
        public static sexpressions.compounds.Compound Compound2452 = null;
        public static sexpressions.compounds.Compound Compound2412 = null;
        public static sexpressions.compounds.Compound Compound2398 = null;
        public static sexpressions.compounds.Compound Compound2397 = null;
        public static sexpressions.compounds.Compound Compound2391 = null;
        public static sexpressions.compounds.Compound Compound2379 = null;
        public static sexpressions.compounds.Compound Compound2348 = null;
        public static sexpressions.compounds.Compound Compound2347 = null;
        public static sexpressions.compounds.Compound Compound2328 = null;
        public static sexpressions.compounds.Compound Compound2319 = null;
        public static sexpressions.compounds.Compound Compound2317 = null;
        public static sexpressions.compounds.Compound Compound2315 = null;
        public static sexpressions.compounds.Compound Compound2296 = null;
        public static sexpressions.compounds.Compound Compound2287 = null;
        public static sexpressions.compounds.Compound Compound2272 = null;
        public static sexpressions.compounds.Compound Compound2270 = null;
        public static sexpressions.compounds.Compound Compound2266 = null;
        public static sexpressions.compounds.Compound Compound2262 = null;
        public static sexpressions.compounds.Compound Compound2250 = null;
        public static sexpressions.compounds.Compound Compound2244 = null;
        public static sexpressions.compounds.Compound Compound2236 = null;
        public static sexpressions.compounds.Compound Compound2228 = null;
        public static sexpressions.compounds.Compound Compound2224 = null;
        public static sexpressions.compounds.Compound Compound2223 = null;
        public static sexpressions.compounds.Compound Compound2221 = null;
        public static sexpressions.compounds.Compound Compound2218 = null;
        public static sexpressions.compounds.Compound Compound2184 = null;
        public static sexpressions.compounds.Compound Compound2179 = null;
        public static sexpressions.compounds.Compound Compound2174 = null;
        public static sexpressions.compounds.Compound Compound2169 = null;
        public static sexpressions.compounds.Compound Compound2163 = null;
        public static sexpressions.compounds.Compound Compound2158 = null;
        public static sexpressions.compounds.Compound Compound2152 = null;
        public static sexpressions.compounds.Compound Compound2139 = null;
        public static sexpressions.compounds.Compound Compound2130 = null;
        public static sexpressions.compounds.Compound Compound2125 = null;
        public static sexpressions.compounds.Compound Compound2119 = null;
        public static sexpressions.compounds.Compound Compound2114 = null;
        public static sexpressions.compounds.Compound Compound2108 = null;
        public static sexpressions.compounds.Compound Compound2091 = null;
        public static sexpressions.compounds.Compound Compound2083 = null;
        public static sexpressions.compounds.Compound Compound2079 = null;
        public static sexpressions.compounds.Compound Compound2068 = null;
        public static sexpressions.compounds.Compound Compound2059 = null;
        public static sexpressions.compounds.Compound Compound2048 = null;
        public static sexpressions.compounds.Compound Compound2025 = null;
        public static sexpressions.compounds.Compound Compound2020 = null;
        public static sexpressions.compounds.Compound Compound2013 = null;
        public static sexpressions.compounds.Compound Compound2010 = null;
        public static sexpressions.compounds.Compound Compound2007 = null;
        public static sexpressions.compounds.Compound Compound1997 = null;
        public static sexpressions.compounds.Compound Compound1983 = null;
        public static sexpressions.compounds.Compound Compound1977 = null;
        public static sexpressions.compounds.Compound Compound1972 = null;
        public static sexpressions.compounds.Compound Compound1968 = null;
        public static sexpressions.compounds.Compound Compound1927 = null;
        public static sexpressions.compounds.Compound Compound1912 = null;
        /// <summary>
        /// The compound fields are declared one per line in strictly falling numeric order. A new
        /// field added out of sequence changes nothing at run time, because every initializer is
        /// the same constant null. A reader scanning for a given name can still rely on the
        /// descending order to find it.
        /// </summary>
        public static sexpressions.compounds.Compound Compound1805 = null;
        public static sexpressions.compounds.Compound Compound1747 = null;
        public static sexpressions.compounds.Compound Compound1646 = null;
        public static sexpressions.compounds.Compound Compound1590 = null;
        public static sexpressions.compounds.Compound Compound1578 = null;
        public static sexpressions.compounds.Compound Compound1574 = null;
        public static sexpressions.compounds.Compound Compound1486 = null;
        public static sexpressions.compounds.Compound Compound1485 = null;
        public static sexpressions.compounds.Compound Compound1483 = null;
        public static sexpressions.compounds.Compound Compound1478 = null;
        public static sexpressions.compounds.Compound Compound1473 = null;
        public static sexpressions.compounds.Compound Compound1438 = null;
        public static sexpressions.compounds.Compound Compound1433 = null;
        public static sexpressions.compounds.Compound Compound1413 = null;
        public static sexpressions.compounds.Compound Compound1368 = null;
        public static sexpressions.compounds.Compound Compound1360 = null;
        public static sexpressions.compounds.Compound Compound1356 = null;
        public static sexpressions.compounds.Compound Compound1355 = null;
        public static sexpressions.compounds.Compound Compound1354 = null;
        public static sexpressions.compounds.Compound Compound1352 = null;
        public static sexpressions.compounds.Compound Compound1350 = null;
        public static sexpressions.compounds.Compound Compound1345 = null;
        public static sexpressions.compounds.Compound Compound1326 = null;
        public static sexpressions.compounds.Compound Compound1324 = null;
        public static sexpressions.compounds.Compound Compound1313 = null;
        public static sexpressions.compounds.Compound Compound1312 = null;
        public static sexpressions.compounds.Compound Compound1294 = null;
        public static sexpressions.compounds.Compound Compound1281 = null;
        public static sexpressions.compounds.Compound Compound1269 = null;
        public static sexpressions.compounds.Compound Compound1267 = null;
        public static sexpressions.compounds.Compound Compound1258 = null;
        public static sexpressions.compounds.Compound Compound1253 = null;
        public static sexpressions.compounds.Compound Compound1248 = null;
        public static sexpressions.compounds.Compound Compound1243 = null;
        public static sexpressions.compounds.Compound Compound1238 = null;
        public static sexpressions.compounds.Compound Compound1234 = null;
        public static sexpressions.compounds.Compound Compound1207 = null;
        public static sexpressions.compounds.Compound Compound1205 = null;
        public static sexpressions.compounds.Compound Compound1203 = null;
        public static sexpressions.compounds.Compound Compound1195 = null;
        public static sexpressions.compounds.Compound Compound1186 = null;
        public static sexpressions.compounds.Compound Compound1178 = null;
        public static sexpressions.compounds.Compound Compound1150 = null;
        public static sexpressions.compounds.Compound Compound1105 = null;
        public static sexpressions.compounds.Compound Compound1099 = null;
        public static sexpressions.compounds.Compound Compound1037 = null;
        public static sexpressions.compounds.Compound Compound1021 = null;
        public static sexpressions.compounds.Compound Compound1020 = null;
        public static sexpressions.compounds.Compound Compound986 = null;
        public static sexpressions.compounds.Compound Compound973 = null;
        public static sexpressions.compounds.Compound Compound967 = null;
        public static sexpressions.compounds.Compound Compound965 = null;
        public static sexpressions.compounds.Compound Compound963 = null;
        public static sexpressions.compounds.Compound Compound924 = null;
        public static sexpressions.compounds.Compound Compound903 = null;
        public static sexpressions.compounds.Compound Compound898 = null;
        public static sexpressions.compounds.Compound Compound869 = null;
        public static sexpressions.compounds.Compound Compound867 = null;
        public static sexpressions.compounds.Compound Compound859 = null;
        public static sexpressions.compounds.Compound Compound858 = null;
        public static sexpressions.compounds.Compound Compound857 = null;
        public static sexpressions.compounds.Compound Compound855 = null;
        public static sexpressions.compounds.Compound Compound838 = null;
        public static sexpressions.compounds.Compound Compound831 = null;
        public static sexpressions.compounds.Compound Compound810 = null;
        public static sexpressions.compounds.Compound Compound803 = null;
        public static sexpressions.compounds.Compound Compound790 = null;
        public static sexpressions.compounds.Compound Compound781 = null;
        public static sexpressions.compounds.Compound Compound779 = null;
        public static sexpressions.compounds.Compound Compound760 = null;
        public static sexpressions.compounds.Compound Compound731 = null;
        public static sexpressions.compounds.Compound Compound729 = null;
        public static sexpressions.compounds.Compound Compound727 = null;
        public static sexpressions.compounds.Compound Compound708 = null;
        public static sexpressions.compounds.Compound Compound695 = null;
        public static sexpressions.compounds.Compound Compound693 = null;
        public static sexpressions.compounds.Compound Compound673 = null;
        public static sexpressions.compounds.Compound Compound649 = null;
        public static sexpressions.compounds.Compound Compound605 = null;
        public static sexpressions.compounds.Compound Compound603 = null;
        public static sexpressions.compounds.Compound Compound561 = null;
        public static sexpressions.compounds.Compound Compound551 = null;
        public static sexpressions.compounds.Compound Compound534 = null;
        public static sexpressions.compounds.Compound Compound513 = null;
        public static sexpressions.compounds.Compound Compound487 = null;
        public static sexpressions.compounds.Compound Compound486 = null;
        public static sexpressions.compounds.Compound Compound484 = null;
        public static sexpressions.compounds.Compound Compound471 = null;
        public static sexpressions.compounds.Compound Compound469 = null;
        public static sexpressions.compounds.Compound Compound459 = null;
        public static sexpressions.compounds.Compound Compound449 = null;
        public static sexpressions.compounds.Compound Compound426 = null;
        public static sexpressions.compounds.Compound Compound423 = null;
        public static sexpressions.compounds.Compound Compound422 = null;
        public static sexpressions.compounds.Compound Compound420 = null;
        public static sexpressions.compounds.Compound Compound417 = null;
        public static sexpressions.compounds.Compound Compound315 = null;
        public static sexpressions.compounds.Compound Compound297 = null;
        public static sexpressions.compounds.Compound Compound279 = null;
        public static sexpressions.compounds.Compound Compound271 = null;
        public static sexpressions.compounds.Compound Compound266 = null;
        public static sexpressions.compounds.Compound Compound255 = null;
        public static sexpressions.compounds.Compound Compound252 = null;
        public static sexpressions.compounds.Compound Compound230 = null;
        public static sexpressions.compounds.Compound Compound227 = null;
        public static sexpressions.compounds.Compound Compound201 = null;
        public static sexpressions.compounds.Compound Compound195 = null;
        public static sexpressions.compounds.Compound Compound190 = null;
        public static sexpressions.compounds.Compound Compound185 = null;
        public static sexpressions.compounds.Compound Compound172 = null;
        public static sexpressions.compounds.Compound Compound163 = null;
        public static sexpressions.compounds.Compound Compound158 = null;
        public static sexpressions.compounds.Compound Compound152 = null;
        public static sexpressions.compounds.Compound Compound142 = null;
        public static sexpressions.compounds.Compound Compound137 = null;
        public static sexpressions.compounds.Compound Compound132 = null;
        public static sexpressions.compounds.Compound Compound127 = null;
        public static sexpressions.compounds.Compound Compound122 = null;
        public static sexpressions.compounds.Compound Compound117 = null;
        public static sexpressions.compounds.Compound Compound112 = null;
        public static sexpressions.compounds.Compound Compound106 = null;
        public static sexpressions.compounds.Compound Compound101 = null;
        public static sexpressions.compounds.Compound Compound80 = null;
        public static sexpressions.compounds.Compound Compound62 = null;
        public static sexpressions.compounds.Compound Compound57 = null;
        public static sexpressions.compounds.Compound Compound50 = null;
        public static sexpressions.compounds.Compound Compound47 = null;
        /// <summary>
        /// Compound43 has the lowest suffix and closes the compound block. From the next field on,
        /// every initializer builds a new object from a literal. Type initialization therefore
        /// first sets 573 references to null, then allocates the atoms one by one in the order they
        /// are written.
        /// </summary>
        public static sexpressions.compounds.Compound Compound43 = null;
        /// <summary>
        /// Mapped holds the lower-case word mapped, and it is the first atom built. Each
        /// initializer below calls new on its own literal, so two fields with equal text would
        /// still be two distinct objects. None of these initializers reads another field, so moving
        /// a line changes only the order of creation, not any value.
        /// </summary>
        public static sexpressions.atoms.StringAtom Mapped = new sexpressions.atoms.StringAtom("mapped");
        /// <summary>
        /// Like the compounds, these atom fields are public, static and not readonly. Assigning,
        /// say, a new StringAtom to CcOrientationVertical replaces it for every later reader.
        /// CcOrientationVertical and CcOrientationHorizontal hold bare constant names with a
        /// lower-case cc prefix and no type or library part.
        /// </summary>
        public static sexpressions.atoms.StringAtom CcOrientationVertical = new sexpressions.atoms.StringAtom("ccOrientationVertical");
        public static sexpressions.atoms.StringAtom CcOrientationHorizontal = new sexpressions.atoms.StringAtom("ccOrientationHorizontal");
        /// <summary>
        /// WinFormsOrientation holds only the Windows Forms enum type path
        /// System.Windows.Forms.Orientation, with no member part. Unlike the Cursors and
        /// BorderStyle groups below, no full-path member atom such as
        /// System.Windows.Forms.Orientation.Horizontal is declared in this table.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsOrientation = new sexpressions.atoms.StringAtom("System.Windows.Forms.Orientation");
        /// <summary>
        /// Field names mostly follow one rule: System.Windows.Forms. becomes WinForms and the
        /// remaining dots are dropped. For example, the text System.Windows.Forms.Cursors.UpArrow
        /// gives the field WinFormsCursorsUpArrow. In the same way, MSComctlLib. becomes Comctl and
        /// System.Drawing. becomes Drawing. Fields that do not fit this rule are noted where they
        /// occur.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsCursorsUpArrow = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static sexpressions.atoms.StringAtom WinFormsCursorsSizeWE = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
        /// <summary>
        /// SizeAll holds only the short word, while WinFormsCursorsSizeAll holds
        /// System.Windows.Forms.Cursors.SizeAll. They are separate atoms with different text, and
        /// no code here derives one from the other, so changing the text of one leaves the other as
        /// it was.
        /// </summary>
        public static sexpressions.atoms.StringAtom SizeAll = new sexpressions.atoms.StringAtom("SizeAll");
        /// <summary>
        /// CcSize, like CcIcon and CcCustom further down, keeps the lower-case cc prefix of its
        /// text. The field name only raises the first letter, so the text ccSize gives the field
        /// CcSize. Each of these three texts appears once in this table.
        /// </summary>
        public static sexpressions.atoms.StringAtom CcSize = new sexpressions.atoms.StringAtom("ccSize");
        public static sexpressions.atoms.StringAtom WinFormsCursorsSizeNWSE = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static sexpressions.atoms.StringAtom WinFormsCursorsSizeNS = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static sexpressions.atoms.StringAtom WinFormsCursorsSizeNESW = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static sexpressions.atoms.StringAtom WinFormsCursorsSizeAll = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static sexpressions.atoms.StringAtom WinFormsCursorsNo = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
        /// <summary>
        /// Default is the bare word with a capital D. Several other atoms end in the same word,
        /// among them WinFormsCursorsDefault, WinFormsListViewAlignmentDefault, ControlDefault and
        /// TbrDefault. Each of those carries longer text, so only this field holds the word on its
        /// own.
        /// </summary>
        public static sexpressions.atoms.StringAtom Default = new sexpressions.atoms.StringAtom("Default");
        public static sexpressions.atoms.StringAtom CcIcon = new sexpressions.atoms.StringAtom("ccIcon");
        public static sexpressions.atoms.StringAtom WinFormsCursorsIBeam = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static sexpressions.atoms.StringAtom WinFormsCursorsWaitCursor = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static sexpressions.atoms.StringAtom WinFormsCursorsDefault = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        public static sexpressions.atoms.StringAtom WinFormsCursorsCross = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
        public static sexpressions.atoms.StringAtom WinFormsCursorsHelp = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
        /// <summary>
        /// The cursor members are listed in no alphabetical or numeric order, and the order has no
        /// effect because each initializer stands alone. In every cursor member atom, the text is
        /// the WinFormsCursors text followed by a dot and the cursor name. For example, the text
        /// ends in .AppStarting here and in .Arrow on the next line.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsCursorsAppStarting = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static sexpressions.atoms.StringAtom WinFormsCursorsArrow = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static sexpressions.atoms.StringAtom CcCustom = new sexpressions.atoms.StringAtom("ccCustom");
        /// <summary>
        /// WinFormsCursors holds the class path on its own and is declared after all fourteen of
        /// its member atoms. No initializer refers to it, so it does not matter that it comes last.
        /// The member atoms repeat the full prefix in their own literals rather than joining it to
        /// this one at run time.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsCursors = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors");
        /// <summary>
        /// If the constructor of any atom in this block throws, type initialization of
        /// ControlMappingTable fails. After that, every access to any field of the type, compounds
        /// included, throws TypeInitializationException for the rest of the process. A change to
        /// one literal or atom type can therefore affect every user of this table.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsBorderStyleFixed3D = new sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static sexpressions.atoms.StringAtom WinFormsBorderStyleNone = new sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        public static sexpressions.atoms.StringAtom WinFormsBorderStyleFixedSingle = new sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        /// <summary>
        /// The BorderStyle group has the shape most Windows Forms enum groups here share: one
        /// full-path atom per member, then one atom for the type path. In each such pair, the
        /// member text equals the type text followed by a dot and the member name. For example,
        /// System.Windows.Forms.BorderStyle followed by .FixedSingle gives
        /// System.Windows.Forms.BorderStyle.FixedSingle.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsBorderStyle = new sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// The TickStyle group has four member atoms: TopLeft, None, BottomRight and Both. They are
        /// followed by the type path atom WinFormsTickStyle. The short atoms TickStyle and
        /// TickStyleConstants further down hold text with no System.Windows.Forms prefix, so they
        /// are different atoms from the ones in this group.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsTickStyleTopLeft = new sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle.TopLeft");
        public static sexpressions.atoms.StringAtom WinFormsTickStyleNone = new sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle.None");
        public static sexpressions.atoms.StringAtom WinFormsTickStyleBottomRight = new sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle.BottomRight");
        public static sexpressions.atoms.StringAtom WinFormsTickStyleBoth = new sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle.Both");
        public static sexpressions.atoms.StringAtom WinFormsTickStyle = new sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle");
        /// <summary>
        /// The TabAlignment group has four member atoms, Top, Right, Left and Bottom, followed by
        /// its type path atom. Each member text is the type text, a dot and the member name. For
        /// example, the Bottom member atom holds System.Windows.Forms.TabAlignment.Bottom.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsTabAlignmentTop = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment.Top");
        public static sexpressions.atoms.StringAtom WinFormsTabAlignmentRight = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment.Right");
        public static sexpressions.atoms.StringAtom WinFormsTabAlignmentLeft = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment.Left");
        public static sexpressions.atoms.StringAtom WinFormsTabAlignmentBottom = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment.Bottom");
        public static sexpressions.atoms.StringAtom WinFormsTabAlignment = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment");
        /// <summary>
        /// The TabSizeMode group has three member atoms, Normal, FillToRight and Fixed, followed by
        /// the type path atom. Extending a group only needs another line with the full member path;
        /// no other field has to change.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsTabSizeModeNormal = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabSizeMode.Normal");
        public static sexpressions.atoms.StringAtom WinFormsTabSizeModeFillToRight = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabSizeMode.FillToRight");
        public static sexpressions.atoms.StringAtom WinFormsTabSizeModeFixed = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabSizeMode.Fixed");
        public static sexpressions.atoms.StringAtom WinFormsTabSizeMode = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabSizeMode");
        /// <summary>
        /// The TabAppearance group has three member atoms, Normal, FlatButtons and Buttons,
        /// followed by the type path atom WinFormsTabAppearance.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsTabAppearanceNormal = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAppearance.Normal");
        public static sexpressions.atoms.StringAtom WinFormsTabAppearanceFlatButtons = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAppearance.FlatButtons");
        public static sexpressions.atoms.StringAtom WinFormsTabAppearanceButtons = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAppearance.Buttons");
        public static sexpressions.atoms.StringAtom WinFormsTabAppearance = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabAppearance");
        /// <summary>
        /// TabTabOpposite holds the text tabTabOpposite, which starts with a lower-case tab prefix
        /// and has no type or library part. As elsewhere, the field name only raises the first
        /// letter of the text.
        /// </summary>
        public static sexpressions.atoms.StringAtom TabTabOpposite = new sexpressions.atoms.StringAtom("tabTabOpposite");
        /// <summary>
        /// The View group lists Details, List, SmallIcon and LargeIcon, then the type path atom
        /// WinFormsView. The short atom View further down holds only the word View, not this path.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsViewDetails = new sexpressions.atoms.StringAtom("System.Windows.Forms.View.Details");
        public static sexpressions.atoms.StringAtom WinFormsViewList = new sexpressions.atoms.StringAtom("System.Windows.Forms.View.List");
        public static sexpressions.atoms.StringAtom WinFormsViewSmallIcon = new sexpressions.atoms.StringAtom("System.Windows.Forms.View.SmallIcon");
        public static sexpressions.atoms.StringAtom WinFormsViewLargeIcon = new sexpressions.atoms.StringAtom("System.Windows.Forms.View.LargeIcon");
        public static sexpressions.atoms.StringAtom WinFormsView = new sexpressions.atoms.StringAtom("System.Windows.Forms.View");
        /// <summary>
        /// SortOrder has only two member atoms, Descending and Ascending, followed by the type path
        /// atom. No full-path atom for any other SortOrder member is declared here. The short atom
        /// SortOrder further down holds the bare word.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsSortOrderDescending = new sexpressions.atoms.StringAtom("System.Windows.Forms.SortOrder.Descending");
        public static sexpressions.atoms.StringAtom WinFormsSortOrderAscending = new sexpressions.atoms.StringAtom("System.Windows.Forms.SortOrder.Ascending");
        public static sexpressions.atoms.StringAtom WinFormsSortOrder = new sexpressions.atoms.StringAtom("System.Windows.Forms.SortOrder");
        /// <summary>
        /// The ImageLayout group has three member atoms, Tile, Center and None, followed by the
        /// type path atom WinFormsImageLayout.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsImageLayoutTile = new sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Tile");
        public static sexpressions.atoms.StringAtom WinFormsImageLayoutCenter = new sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Center");
        public static sexpressions.atoms.StringAtom WinFormsImageLayoutNone = new sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.None");
        public static sexpressions.atoms.StringAtom WinFormsImageLayout = new sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout");
        /// <summary>
        /// Integer holds the lower-case word integer. No other atom in this table has that text in
        /// any letter case.
        /// </summary>
        public static sexpressions.atoms.StringAtom Integer = new sexpressions.atoms.StringAtom("integer");
        /// <summary>
        /// The HorizontalAlignment group has three member atoms, Center, Right and Left, followed
        /// by the type path atom WinFormsHorizontalAlignment.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsHorizontalAlignmentCenter = new sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static sexpressions.atoms.StringAtom WinFormsHorizontalAlignmentRight = new sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static sexpressions.atoms.StringAtom WinFormsHorizontalAlignmentLeft = new sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static sexpressions.atoms.StringAtom WinFormsHorizontalAlignment = new sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
        /// <summary>
        /// In the ListViewAlignment group, the type path atom sits between the Default and Top
        /// members and the Left member. Since no initializer reads another field, this order has no
        /// effect on any value. Each member text is still the type text, a dot and the member name.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsListViewAlignmentDefault = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewAlignment.Default");
        public static sexpressions.atoms.StringAtom WinFormsListViewAlignmentTop = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewAlignment.Top");
        public static sexpressions.atoms.StringAtom WinFormsListViewAlignment = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewAlignment");
        public static sexpressions.atoms.StringAtom WinFormsListViewAlignmentLeft = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewAlignment.Left");
        /// <summary>
        /// Six tbr constant names (tbrDropdown, tbrPlaceholder, tbrSeparator, tbrButtonGroup,
        /// tbrCheck and tbrDefault) are mixed here with four full-path ToolBarButtonStyle members:
        /// DropDownButton, Separator, ToggleButton and PushButton. The two lists differ in count,
        /// and their order of declaration carries no meaning to the runtime.
        /// </summary>
        public static sexpressions.atoms.StringAtom TbrDropdown = new sexpressions.atoms.StringAtom("tbrDropdown");
        public static sexpressions.atoms.StringAtom WinFormsToolBarButtonStyleDropDownButton = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle.DropDownButton");
        public static sexpressions.atoms.StringAtom TbrPlaceholder = new sexpressions.atoms.StringAtom("tbrPlaceholder");
        public static sexpressions.atoms.StringAtom TbrSeparator = new sexpressions.atoms.StringAtom("tbrSeparator");
        public static sexpressions.atoms.StringAtom WinFormsToolBarButtonStyleSeparator = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle.Separator");
        public static sexpressions.atoms.StringAtom TbrButtonGroup = new sexpressions.atoms.StringAtom("tbrButtonGroup");
        public static sexpressions.atoms.StringAtom TbrCheck = new sexpressions.atoms.StringAtom("tbrCheck");
        public static sexpressions.atoms.StringAtom WinFormsToolBarButtonStyleToggleButton = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle.ToggleButton");
        public static sexpressions.atoms.StringAtom TbrDefault = new sexpressions.atoms.StringAtom("tbrDefault");
        public static sexpressions.atoms.StringAtom WinFormsToolBarButtonStylePushButton = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle.PushButton");
        /// <summary>
        /// ComctlButtonStyleConstants holds the dotted MSComctlLib type path
        /// MSComctlLib.ButtonStyleConstants. WinFormsToolBarButtonStyle, two lines down, holds the
        /// type path of the Windows Forms enum whose members are listed above it.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlButtonStyleConstants = new sexpressions.atoms.StringAtom("MSComctlLib.ButtonStyleConstants");
        public static sexpressions.atoms.StringAtom WinFormsToolBarButtonStyle = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle");
        /// <summary>
        /// TbrTextAlignRight and TbrTextAlignBottom hold bare tbr constant names. The full-path
        /// ToolBarTextAlign members stored next to them are Right and Underneath.
        /// </summary>
        public static sexpressions.atoms.StringAtom TbrTextAlignRight = new sexpressions.atoms.StringAtom("tbrTextAlignRight");
        public static sexpressions.atoms.StringAtom WinFormsToolBarTextAlignRight = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarTextAlign.Right");
        public static sexpressions.atoms.StringAtom TbrTextAlignBottom = new sexpressions.atoms.StringAtom("tbrTextAlignBottom");
        public static sexpressions.atoms.StringAtom WinFormsToolBarTextAlignUnderneath = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarTextAlign.Underneath");
        /// <summary>
        /// ComctlToolbarTextAlignConstants keeps the lower-case b of Toolbar in its text, while the
        /// Windows Forms atoms spell ToolBar with a capital B. Each text keeps the casing of its
        /// own library, so a comparison by exact text would not treat the two spellings as equal.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlToolbarTextAlignConstants = new sexpressions.atoms.StringAtom("MSComctlLib.ToolbarTextAlignConstants");
        public static sexpressions.atoms.StringAtom WinFormsToolBarTextAlign = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarTextAlign");
        /// <summary>
        /// The ToolBarAppearance group has two member atoms, Flat and Normal, followed by the type
        /// path atom WinFormsToolBarAppearance.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsToolBarAppearanceFlat = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarAppearance.Flat");
        public static sexpressions.atoms.StringAtom WinFormsToolBarAppearanceNormal = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarAppearance.Normal");
        public static sexpressions.atoms.StringAtom WinFormsToolBarAppearance = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarAppearance");
        /// <summary>
        /// Eight sbr constant names are declared in this status bar group: sbrText, sbrTime,
        /// sbrScrl, sbrNum, sbrKana, sbrIns, sbrDate and sbrCaps. Only two full-path
        /// StatusBarPanelStyle members are stored with them, Text and OwnerDraw, together with the
        /// type path atom.
        /// </summary>
        public static sexpressions.atoms.StringAtom SbrText = new sexpressions.atoms.StringAtom("sbrText");
        public static sexpressions.atoms.StringAtom WinFormsStatusBarPanelStyleText = new sexpressions.atoms.StringAtom("System.Windows.Forms.StatusBarPanelStyle.Text");
        public static sexpressions.atoms.StringAtom SbrTime = new sexpressions.atoms.StringAtom("sbrTime");
        public static sexpressions.atoms.StringAtom SbrScrl = new sexpressions.atoms.StringAtom("sbrScrl");
        public static sexpressions.atoms.StringAtom SbrNum = new sexpressions.atoms.StringAtom("sbrNum");
        public static sexpressions.atoms.StringAtom SbrKana = new sexpressions.atoms.StringAtom("sbrKana");
        public static sexpressions.atoms.StringAtom SbrIns = new sexpressions.atoms.StringAtom("sbrIns");
        public static sexpressions.atoms.StringAtom SbrDate = new sexpressions.atoms.StringAtom("sbrDate");
        public static sexpressions.atoms.StringAtom SbrCaps = new sexpressions.atoms.StringAtom("sbrCaps");
        public static sexpressions.atoms.StringAtom WinFormsStatusBarPanelStyleOwnerDraw = new sexpressions.atoms.StringAtom("System.Windows.Forms.StatusBarPanelStyle.OwnerDraw");
        /// <summary>
        /// ComctlPanelStyleConstants holds MSComctlLib.PanelStyleConstants. It is placed between
        /// the OwnerDraw member and the StatusBarPanelStyle type path, and that placement has no
        /// effect on any value.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlPanelStyleConstants = new sexpressions.atoms.StringAtom("MSComctlLib.PanelStyleConstants");
        /// <summary>
        /// ClassNotSupported holds the all-upper-case word CLASSNOTSUPPORTED. It names no Windows
        /// Forms or MSComctlLib type or member. DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and
        /// ACTIVEXTOINTRINSIC further down follow the same upper-case style.
        /// </summary>
        public static sexpressions.atoms.StringAtom ClassNotSupported = new sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        public static sexpressions.atoms.StringAtom WinFormsStatusBarPanelStyle = new sexpressions.atoms.StringAtom("System.Windows.Forms.StatusBarPanelStyle");
        /// <summary>
        /// The Border3DStyle group has three member atoms, RaisedInner, Adjust and SunkenOuter,
        /// followed by the type path atom WinFormsBorder3DStyle.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsBorder3DStyleRaisedInner = new sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.RaisedInner");
        public static sexpressions.atoms.StringAtom WinFormsBorder3DStyleAdjust = new sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.Adjust");
        public static sexpressions.atoms.StringAtom WinFormsBorder3DStyleSunkenOuter = new sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.SunkenOuter");
        public static sexpressions.atoms.StringAtom WinFormsBorder3DStyle = new sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle");
        /// <summary>
        /// These paths start with System.Drawing, not System.Windows.Forms, so their field names
        /// use the Drawing prefix. For example, the text
        /// System.Drawing.ContentAlignment.MiddleRight gives DrawingContentAlignmentMiddleRight.
        /// Three members, MiddleRight, MiddleLeft and MiddleCenter, come before the type path atom.
        /// </summary>
        public static sexpressions.atoms.StringAtom DrawingContentAlignmentMiddleRight = new sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static sexpressions.atoms.StringAtom DrawingContentAlignmentMiddleLeft = new sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static sexpressions.atoms.StringAtom DrawingContentAlignmentMiddleCenter = new sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static sexpressions.atoms.StringAtom DrawingContentAlignment = new sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment");
        /// <summary>
        /// From ClearSel on, many atoms hold bare member or type names with no namespace or type
        /// part, such as SelStart, SelLength, Minimum and Maximum. Nothing in such an atom records
        /// which type the name belongs to.
        /// </summary>
        public static sexpressions.atoms.StringAtom ClearSel = new sexpressions.atoms.StringAtom("ClearSel");
        public static sexpressions.atoms.StringAtom TickStyleConstants = new sexpressions.atoms.StringAtom("TickStyleConstants");
        public static sexpressions.atoms.StringAtom TickStyle = new sexpressions.atoms.StringAtom("TickStyle");
        public static sexpressions.atoms.StringAtom TextPosition = new sexpressions.atoms.StringAtom("TextPosition");
        public static sexpressions.atoms.StringAtom SmallChange = new sexpressions.atoms.StringAtom("SmallChange");
        public static sexpressions.atoms.StringAtom SelStart = new sexpressions.atoms.StringAtom("SelStart");
        public static sexpressions.atoms.StringAtom SelLength = new sexpressions.atoms.StringAtom("SelLength");
        public static sexpressions.atoms.StringAtom SelectRange = new sexpressions.atoms.StringAtom("SelectRange");
        public static sexpressions.atoms.StringAtom OrientationConstants = new sexpressions.atoms.StringAtom("OrientationConstants");
        public static sexpressions.atoms.StringAtom LargeChange = new sexpressions.atoms.StringAtom("LargeChange");
        public static sexpressions.atoms.StringAtom TickFrequency = new sexpressions.atoms.StringAtom("TickFrequency");
        /// <summary>
        /// WinFormsTrackBar holds the full control type path System.Windows.Forms.TrackBar. It is
        /// declared among the short member names around it, and its position has no effect because
        /// each initializer stands alone.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsTrackBar = new sexpressions.atoms.StringAtom("System.Windows.Forms.TrackBar");
        public static sexpressions.atoms.StringAtom Value = new sexpressions.atoms.StringAtom("Value");
        public static sexpressions.atoms.StringAtom Scrolling = new sexpressions.atoms.StringAtom("Scrolling");
        public static sexpressions.atoms.StringAtom Orientation = new sexpressions.atoms.StringAtom("Orientation");
        public static sexpressions.atoms.StringAtom Minimum = new sexpressions.atoms.StringAtom("Minimum");
        public static sexpressions.atoms.StringAtom Maximum = new sexpressions.atoms.StringAtom("Maximum");
        /// <summary>
        /// WinFormsProgressBar holds the full path System.Windows.Forms.ProgressBar. The short
        /// names Value, Scrolling, Orientation, Minimum and Maximum just above it are separate
        /// atoms with their own text.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsProgressBar = new sexpressions.atoms.StringAtom("System.Windows.Forms.ProgressBar");
        /// <summary>
        /// SubItemIndex, Position, ListViewColumnLeft, Icon and TextAlign are bare names with no
        /// namespace part. They begin the group of list view names that runs down to the full
        /// ListView collection type paths.
        /// </summary>
        public static sexpressions.atoms.StringAtom SubItemIndex = new sexpressions.atoms.StringAtom("SubItemIndex");
        public static sexpressions.atoms.StringAtom Position = new sexpressions.atoms.StringAtom("Position");
        public static sexpressions.atoms.StringAtom ListViewColumnLeft = new sexpressions.atoms.StringAtom("ListViewColumnLeft");
        public static sexpressions.atoms.StringAtom Icon = new sexpressions.atoms.StringAtom("Icon");
        public static sexpressions.atoms.StringAtom TextAlign = new sexpressions.atoms.StringAtom("TextAlign");
        /// <summary>
        /// ComctlColumnHeaders holds MSComctlLib.ColumnHeaders, a dotted library type path.
        /// GetListViewSubItem, SubItems, SetGhosted, GetGhosted and ListControlExtenders after it
        /// are plain single names.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlColumnHeaders = new sexpressions.atoms.StringAtom("MSComctlLib.ColumnHeaders");
        public static sexpressions.atoms.StringAtom GetListViewSubItem = new sexpressions.atoms.StringAtom("GetListViewSubItem");
        public static sexpressions.atoms.StringAtom SubItems = new sexpressions.atoms.StringAtom("SubItems");
        public static sexpressions.atoms.StringAtom SetGhosted = new sexpressions.atoms.StringAtom("SetGhosted");
        public static sexpressions.atoms.StringAtom GetGhosted = new sexpressions.atoms.StringAtom("GetGhosted");
        public static sexpressions.atoms.StringAtom ListControlExtenders = new sexpressions.atoms.StringAtom("ListControlExtenders");
        /// <summary>
        /// NewEnum holds _NewEnum, leading underscore included. The field name drops the
        /// underscore, which is one of the places where a field name does not just capitalize its
        /// text.
        /// </summary>
        public static sexpressions.atoms.StringAtom NewEnum = new sexpressions.atoms.StringAtom("_NewEnum");
        public static sexpressions.atoms.StringAtom ReportIcon = new sexpressions.atoms.StringAtom("ReportIcon");
        /// <summary>
        /// BoldLowercase holds the lower-case bold, and Bold, three lines down, holds Bold with a
        /// capital letter. The two differ only in letter case, so a comparison that ignores case
        /// would treat them as equal, while an exact one would not.
        /// </summary>
        public static sexpressions.atoms.StringAtom BoldLowercase = new sexpressions.atoms.StringAtom("bold");
        public static sexpressions.atoms.StringAtom Change = new sexpressions.atoms.StringAtom("Change");
        public static sexpressions.atoms.StringAtom FontHelper = new sexpressions.atoms.StringAtom("FontHelper");
        public static sexpressions.atoms.StringAtom Bold = new sexpressions.atoms.StringAtom("Bold");
        public static sexpressions.atoms.StringAtom Font = new sexpressions.atoms.StringAtom("Font");
        public static sexpressions.atoms.StringAtom Insert = new sexpressions.atoms.StringAtom("Insert");
        public static sexpressions.atoms.StringAtom ListSubItems = new sexpressions.atoms.StringAtom("ListSubItems");
        public static sexpressions.atoms.StringAtom View = new sexpressions.atoms.StringAtom("View");
        public static sexpressions.atoms.StringAtom TextBackground = new sexpressions.atoms.StringAtom("TextBackground");
        /// <summary>
        /// FocusedItemBeginEdit keeps a dotted member chain, FocusedItem.BeginEdit, inside one
        /// atom. The field name removes the dot. The separate FocusedItem atom holds only the first
        /// part of that chain.
        /// </summary>
        public static sexpressions.atoms.StringAtom FocusedItemBeginEdit = new sexpressions.atoms.StringAtom("FocusedItem.BeginEdit");
        public static sexpressions.atoms.StringAtom ListSortOrderConstants = new sexpressions.atoms.StringAtom("ListSortOrderConstants");
        public static sexpressions.atoms.StringAtom SortOrder = new sexpressions.atoms.StringAtom("SortOrder");
        public static sexpressions.atoms.StringAtom SortKey = new sexpressions.atoms.StringAtom("SortKey");
        /// <summary>
        /// ListViewHelperVariable holds listViewHelper1, which starts lower-case and ends in the
        /// digit 1. Its field name does not follow the capitalize-the-text rule. ListViewHelper, on
        /// the next line, holds ListViewHelper without the digit.
        /// </summary>
        public static sexpressions.atoms.StringAtom ListViewHelperVariable = new sexpressions.atoms.StringAtom("listViewHelper1");
        public static sexpressions.atoms.StringAtom ListViewHelper = new sexpressions.atoms.StringAtom("ListViewHelper");
        public static sexpressions.atoms.StringAtom ListItems = new sexpressions.atoms.StringAtom("ListItems");
        public static sexpressions.atoms.StringAtom SelectedItems = new sexpressions.atoms.StringAtom("SelectedItems");
        public static sexpressions.atoms.StringAtom FocusedItem = new sexpressions.atoms.StringAtom("FocusedItem");
        public static sexpressions.atoms.StringAtom PictureAlignment = new sexpressions.atoms.StringAtom("PictureAlignment");
        /// <summary>
        /// DotImage holds .Image, with a leading dot, and DotParent further down holds .Parent. The
        /// field names spell out the dot as Dot. Image and Parent, declared elsewhere in this
        /// table, hold the same words without the dot.
        /// </summary>
        public static sexpressions.atoms.StringAtom DotImage = new sexpressions.atoms.StringAtom(".Image");
        public static sexpressions.atoms.StringAtom BackgroundImage = new sexpressions.atoms.StringAtom("BackgroundImage");
        public static sexpressions.atoms.StringAtom DotParent = new sexpressions.atoms.StringAtom(".Parent");
        public static sexpressions.atoms.StringAtom NumItems = new sexpressions.atoms.StringAtom("NumItems");
        public static sexpressions.atoms.StringAtom SmallImageList = new sexpressions.atoms.StringAtom("SmallImageList");
        public static sexpressions.atoms.StringAtom LargeImageList = new sexpressions.atoms.StringAtom("LargeImageList");
        public static sexpressions.atoms.StringAtom HoverSelection = new sexpressions.atoms.StringAtom("HoverSelection");
        public static sexpressions.atoms.StringAtom GetItemAt = new sexpressions.atoms.StringAtom("GetItemAt");
        /// <summary>
        /// WinFormsColumnHeaderStyleNone is the only full-path ColumnHeaderStyle member stored in
        /// this table, and there is no separate atom for the ColumnHeaderStyle type path.
        /// HeaderStyle and HideColumnHeaders after it are bare names.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsColumnHeaderStyleNone = new sexpressions.atoms.StringAtom("System.Windows.Forms.ColumnHeaderStyle.None");
        public static sexpressions.atoms.StringAtom HeaderStyle = new sexpressions.atoms.StringAtom("HeaderStyle");
        public static sexpressions.atoms.StringAtom HideColumnHeaders = new sexpressions.atoms.StringAtom("HideColumnHeaders");
        public static sexpressions.atoms.StringAtom TopItem = new sexpressions.atoms.StringAtom("TopItem");
        public static sexpressions.atoms.StringAtom FlatScrollBar = new sexpressions.atoms.StringAtom("FlatScrollBar");
        public static sexpressions.atoms.StringAtom FindItemWithText = new sexpressions.atoms.StringAtom("FindItemWithText");
        public static sexpressions.atoms.StringAtom FindItem = new sexpressions.atoms.StringAtom("FindItem");
        /// <summary>
        /// LvwPartial and LvwWhole hold lvw constant names and are stored next to the type path
        /// atom MSComctlLib.ListFindItemHowConstants. LvwTag, LvwSubItem and LvwText, declared
        /// after the integer atom Two, are likewise stored next to
        /// MSComctlLib.ListFindItemWhereConstants.
        /// </summary>
        public static sexpressions.atoms.StringAtom LvwPartial = new sexpressions.atoms.StringAtom("lvwPartial");
        public static sexpressions.atoms.StringAtom LvwWhole = new sexpressions.atoms.StringAtom("lvwWhole");
        public static sexpressions.atoms.StringAtom ComctlListFindItemHowConstants = new sexpressions.atoms.StringAtom("MSComctlLib.ListFindItemHowConstants");
        /// <summary>
        /// Two is an IntegerAtom built from the long literal 2L, so its constructor receives a
        /// 64-bit integer value rather than text. It sits between string atoms, and its position
        /// has no effect on any value.
        /// </summary>
        public static sexpressions.atoms.IntegerAtom Two = new sexpressions.atoms.IntegerAtom(2L);
        public static sexpressions.atoms.StringAtom LvwTag = new sexpressions.atoms.StringAtom("lvwTag");
        public static sexpressions.atoms.StringAtom LvwSubItem = new sexpressions.atoms.StringAtom("lvwSubItem");
        public static sexpressions.atoms.StringAtom LvwText = new sexpressions.atoms.StringAtom("lvwText");
        public static sexpressions.atoms.StringAtom ComctlListFindItemWhereConstants = new sexpressions.atoms.StringAtom("MSComctlLib.ListFindItemWhereConstants");
        public static sexpressions.atoms.StringAtom Columns = new sexpressions.atoms.StringAtom("Columns");
        public static sexpressions.atoms.StringAtom ColumnHeaderIcons = new sexpressions.atoms.StringAtom("ColumnHeaderIcons");
        public static sexpressions.atoms.StringAtom ColHdrIcons = new sexpressions.atoms.StringAtom("ColHdrIcons");
        public static sexpressions.atoms.StringAtom AllowColumnReorder = new sexpressions.atoms.StringAtom("AllowColumnReorder");
        public static sexpressions.atoms.StringAtom GridLines = new sexpressions.atoms.StringAtom("GridLines");
        public static sexpressions.atoms.StringAtom WinFormsListView = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListView");
        /// <summary>
        /// The I-prefixed names here each sit next to a full Windows Forms path. IColumnHeader is
        /// beside System.Windows.Forms.ColumnHeader, and IListItem is beside
        /// System.Windows.Forms.ListViewItem. The plural forms such as IColumnHeaders and
        /// IListItems are beside collection type paths.
        /// </summary>
        public static sexpressions.atoms.StringAtom IColumnHeader = new sexpressions.atoms.StringAtom("IColumnHeader");
        public static sexpressions.atoms.StringAtom WinFormsColumnHeader = new sexpressions.atoms.StringAtom("System.Windows.Forms.ColumnHeader");
        public static sexpressions.atoms.StringAtom RemoveAt = new sexpressions.atoms.StringAtom("RemoveAt");
        public static sexpressions.atoms.StringAtom IColumnHeaders = new sexpressions.atoms.StringAtom("IColumnHeaders");
        /// <summary>
        /// Nested types are written with a dot here, as in
        /// System.Windows.Forms.ListView.ColumnHeaderCollection. This matches C# source spelling,
        /// not the reflection Type.FullName form, which joins a nested type to its outer type with
        /// a plus sign. An exact match against Type.FullName text would therefore fail for these
        /// four nested collection paths.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsListViewColumnHeaderCollection = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListView.ColumnHeaderCollection");
        public static sexpressions.atoms.StringAtom IListItem = new sexpressions.atoms.StringAtom("IListItem");
        public static sexpressions.atoms.StringAtom WinFormsListViewItem = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewItem");
        public static sexpressions.atoms.StringAtom IListItems = new sexpressions.atoms.StringAtom("IListItems");
        public static sexpressions.atoms.StringAtom WinFormsListViewItemCollection = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListView.ListViewItemCollection");
        public static sexpressions.atoms.StringAtom IListSubItem = new sexpressions.atoms.StringAtom("IListSubItem");
        public static sexpressions.atoms.StringAtom WinFormsListViewSubItem = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItem");
        public static sexpressions.atoms.StringAtom IListSubItems = new sexpressions.atoms.StringAtom("IListSubItems");
        public static sexpressions.atoms.StringAtom WinFormsListViewSubItemCollection = new sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItemCollection");
        /// <summary>
        /// The field ToStringName holds ToString. Because of its Name suffix, the field does not
        /// share a name with the ToString method every class inherits. ReferenceEqualsName follows
        /// the same pattern for ReferenceEquals, which is a static method on object.
        /// </summary>
        public static sexpressions.atoms.StringAtom ToStringName = new sexpressions.atoms.StringAtom("ToString");
        public static sexpressions.atoms.StringAtom SelImage = new sexpressions.atoms.StringAtom("SelImage");
        public static sexpressions.atoms.StringAtom ReferenceEqualsName = new sexpressions.atoms.StringAtom("ReferenceEquals");
        /// <summary>
        /// ObjectKeyword holds the lower-case object, and ObjectName further down holds Object with
        /// a capital letter. The two texts differ only in letter case.
        /// </summary>
        public static sexpressions.atoms.StringAtom ObjectKeyword = new sexpressions.atoms.StringAtom("object");
        public static sexpressions.atoms.StringAtom IComboItem = new sexpressions.atoms.StringAtom("IComboItem");
        public static sexpressions.atoms.StringAtom IComboItems = new sexpressions.atoms.StringAtom("IComboItems");
        /// <summary>
        /// WinFormsComboBoxObjectCollection is another nested type path written with dots,
        /// System.Windows.Forms.ComboBox.ObjectCollection. IComboItem and IComboItems just before
        /// it are bare names.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsComboBoxObjectCollection = new sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBox.ObjectCollection");
        public static sexpressions.atoms.StringAtom SelectedText = new sexpressions.atoms.StringAtom("SelectedText");
        public static sexpressions.atoms.StringAtom SelectionStart = new sexpressions.atoms.StringAtom("SelectionStart");
        public static sexpressions.atoms.StringAtom SelectionLength = new sexpressions.atoms.StringAtom("SelectionLength");
        public static sexpressions.atoms.StringAtom SelectedItem = new sexpressions.atoms.StringAtom("SelectedItem");
        /// <summary>
        /// WinFormsCursor holds the singular type path System.Windows.Forms.Cursor. This differs
        /// from WinFormsCursors, which holds the Cursors class path. DrawingBitmap, on the line
        /// above, holds System.Drawing.Bitmap.
        /// </summary>
        public static sexpressions.atoms.StringAtom GetHicon = new sexpressions.atoms.StringAtom("GetHicon");
        public static sexpressions.atoms.StringAtom DrawingBitmap = new sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
        public static sexpressions.atoms.StringAtom WinFormsCursor = new sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        public static sexpressions.atoms.StringAtom Vb = new sexpressions.atoms.StringAtom("vb");
        public static sexpressions.atoms.StringAtom GetImageFromCursor = new sexpressions.atoms.StringAtom("GetImageFromCursor");
        public static sexpressions.atoms.StringAtom ImagesHelper = new sexpressions.atoms.StringAtom("ImagesHelper");
        public static sexpressions.atoms.StringAtom ComboItems = new sexpressions.atoms.StringAtom("ComboItems");
        public static sexpressions.atoms.StringAtom Locked = new sexpressions.atoms.StringAtom("Locked");
        public static sexpressions.atoms.StringAtom Indentation = new sexpressions.atoms.StringAtom("Indentation");
        public static sexpressions.atoms.StringAtom WinFormsComboBox = new sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBox");
        /// <summary>
        /// Add1 holds the text Add1, ending in the digit 1. It is a separate atom from Add,
        /// declared further down, and neither is derived from the other.
        /// </summary>
        public static sexpressions.atoms.StringAtom Add1 = new sexpressions.atoms.StringAtom("Add1");
        /// <summary>
        /// ComctlNodes holds MSComctlLib.Nodes, and WinFormsTreeNodeCollection, three lines down,
        /// holds the Windows Forms collection path. The tree view group continues with bare node
        /// member names.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlNodes = new sexpressions.atoms.StringAtom("MSComctlLib.Nodes");
        public static sexpressions.atoms.StringAtom Find = new sexpressions.atoms.StringAtom("Find");
        public static sexpressions.atoms.StringAtom INodes = new sexpressions.atoms.StringAtom("INodes");
        public static sexpressions.atoms.StringAtom WinFormsTreeNodeCollection = new sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNodeCollection");
        public static sexpressions.atoms.StringAtom EnsureVisible = new sexpressions.atoms.StringAtom("EnsureVisible");
        public static sexpressions.atoms.StringAtom CreateDragImage = new sexpressions.atoms.StringAtom("CreateDragImage");
        public static sexpressions.atoms.StringAtom IsVisible = new sexpressions.atoms.StringAtom("IsVisible");
        public static sexpressions.atoms.StringAtom SelectedImageIndex = new sexpressions.atoms.StringAtom("SelectedImageIndex");
        public static sexpressions.atoms.StringAtom TreeView = new sexpressions.atoms.StringAtom("TreeView");
        public static sexpressions.atoms.StringAtom IsSelected = new sexpressions.atoms.StringAtom("IsSelected");
        /// <summary>
        /// TreeViewTopNode keeps the dotted chain TreeView.TopNode in one atom. The separate
        /// TreeView atom, two lines up, holds only the first part of that chain.
        /// </summary>
        public static sexpressions.atoms.StringAtom TreeViewTopNode = new sexpressions.atoms.StringAtom("TreeView.TopNode");
        public static sexpressions.atoms.StringAtom PrevNode = new sexpressions.atoms.StringAtom("PrevNode");
        public static sexpressions.atoms.StringAtom NextNode = new sexpressions.atoms.StringAtom("NextNode");
        public static sexpressions.atoms.StringAtom LastSibling = new sexpressions.atoms.StringAtom("LastSibling");
        public static sexpressions.atoms.StringAtom Image = new sexpressions.atoms.StringAtom("Image");
        public static sexpressions.atoms.StringAtom FullPath = new sexpressions.atoms.StringAtom("FullPath");
        public static sexpressions.atoms.StringAtom ForeColor = new sexpressions.atoms.StringAtom("ForeColor");
        public static sexpressions.atoms.StringAtom FirstSibling = new sexpressions.atoms.StringAtom("FirstSibling");
        public static sexpressions.atoms.StringAtom ExpandedImage = new sexpressions.atoms.StringAtom("ExpandedImage");
        public static sexpressions.atoms.StringAtom Expand = new sexpressions.atoms.StringAtom("Expand");
        public static sexpressions.atoms.StringAtom Collapse = new sexpressions.atoms.StringAtom("Collapse");
        /// <summary>
        /// ComctlNode holds the singular MSComctlLib.Node, and ComctlNodes above holds the plural
        /// MSComctlLib.Nodes. The two texts differ by one trailing letter.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlNode = new sexpressions.atoms.StringAtom("MSComctlLib.Node");
        public static sexpressions.atoms.StringAtom Expanded = new sexpressions.atoms.StringAtom("Expanded");
        public static sexpressions.atoms.StringAtom IsExpanded = new sexpressions.atoms.StringAtom("IsExpanded");
        public static sexpressions.atoms.StringAtom GetNodeCount = new sexpressions.atoms.StringAtom("GetNodeCount");
        public static sexpressions.atoms.StringAtom FirstNode = new sexpressions.atoms.StringAtom("FirstNode");
        public static sexpressions.atoms.StringAtom Checked = new sexpressions.atoms.StringAtom("Checked");
        /// <summary>
        /// TreeViewFont holds the dotted text TreeView.Font. DrawingFont holds System.Drawing.Font,
        /// and NodeFont holds a bare name.
        /// </summary>
        public static sexpressions.atoms.StringAtom TreeViewFont = new sexpressions.atoms.StringAtom("TreeView.Font");
        public static sexpressions.atoms.StringAtom DrawingFont = new sexpressions.atoms.StringAtom("System.Drawing.Font");
        public static sexpressions.atoms.StringAtom NodeFont = new sexpressions.atoms.StringAtom("NodeFont");
        /// <summary>
        /// DrawingFontStyleRegular and DrawingFontStyleBold hold full System.Drawing.FontStyle
        /// member paths. NodeFontStyle holds the dotted chain NodeFont.Style, and no atom for the
        /// FontStyle type path on its own is declared.
        /// </summary>
        public static sexpressions.atoms.StringAtom DrawingFontStyleRegular = new sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Regular");
        public static sexpressions.atoms.StringAtom DrawingFontStyleBold = new sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Bold");
        public static sexpressions.atoms.StringAtom NodeFontStyle = new sexpressions.atoms.StringAtom("NodeFont.Style");
        public static sexpressions.atoms.StringAtom INode = new sexpressions.atoms.StringAtom("INode");
        public static sexpressions.atoms.StringAtom WinFormsTreeNode = new sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNode");
        /// <summary>
        /// SelectedNodeBeginEdit holds SelectedNode.BeginEdit. It follows the same dotted-chain
        /// pattern as FocusedItemBeginEdit in the list view group.
        /// </summary>
        public static sexpressions.atoms.StringAtom SelectedNodeBeginEdit = new sexpressions.atoms.StringAtom("SelectedNode.BeginEdit");
        public static sexpressions.atoms.StringAtom GetNodeAt = new sexpressions.atoms.StringAtom("GetNodeAt");
        public static sexpressions.atoms.StringAtom VisibleCount = new sexpressions.atoms.StringAtom("VisibleCount");
        public static sexpressions.atoms.StringAtom Sorted = new sexpressions.atoms.StringAtom("Sorted");
        public static sexpressions.atoms.StringAtom SingleSel = new sexpressions.atoms.StringAtom("SingleSel");
        public static sexpressions.atoms.StringAtom SelectedNode = new sexpressions.atoms.StringAtom("SelectedNode");
        public static sexpressions.atoms.StringAtom Scrollable = new sexpressions.atoms.StringAtom("Scrollable");
        public static sexpressions.atoms.StringAtom PathSeparator = new sexpressions.atoms.StringAtom("PathSeparator");
        public static sexpressions.atoms.StringAtom OLEDragMode = new sexpressions.atoms.StringAtom("OLEDragMode");
        public static sexpressions.atoms.StringAtom Nodes = new sexpressions.atoms.StringAtom("Nodes");
        public static sexpressions.atoms.StringAtom ShowRootLines = new sexpressions.atoms.StringAtom("ShowRootLines");
        public static sexpressions.atoms.StringAtom CausesValidation = new sexpressions.atoms.StringAtom("CausesValidation");
        public static sexpressions.atoms.StringAtom LineStyle = new sexpressions.atoms.StringAtom("LineStyle");
        public static sexpressions.atoms.StringAtom LabelEdit = new sexpressions.atoms.StringAtom("LabelEdit");
        public static sexpressions.atoms.StringAtom Indent = new sexpressions.atoms.StringAtom("Indent");
        public static sexpressions.atoms.StringAtom HotTracking = new sexpressions.atoms.StringAtom("HotTracking");
        public static sexpressions.atoms.StringAtom HideSelection = new sexpressions.atoms.StringAtom("HideSelection");
        public static sexpressions.atoms.StringAtom FullRowSelect = new sexpressions.atoms.StringAtom("FullRowSelect");
        public static sexpressions.atoms.StringAtom DropHighlight = new sexpressions.atoms.StringAtom("DropHighlight");
        public static sexpressions.atoms.StringAtom CheckBoxes = new sexpressions.atoms.StringAtom("CheckBoxes");
        /// <summary>
        /// This group mixes cc and vb constant names with the plain words Fixed3D and None. Those
        /// two words differ from the full-path WinFormsBorderStyleFixed3D and
        /// WinFormsBorderStyleNone texts, and each is a separate atom.
        /// </summary>
        public static sexpressions.atoms.StringAtom CcFixedSingle = new sexpressions.atoms.StringAtom("ccFixedSingle");
        public static sexpressions.atoms.StringAtom VbBSSolid = new sexpressions.atoms.StringAtom("vbBSSolid");
        public static sexpressions.atoms.StringAtom BorderStyleConstants = new sexpressions.atoms.StringAtom("BorderStyleConstants");
        public static sexpressions.atoms.StringAtom CcNone = new sexpressions.atoms.StringAtom("ccNone");
        public static sexpressions.atoms.StringAtom VbTransparent = new sexpressions.atoms.StringAtom("vbTransparent");
        public static sexpressions.atoms.StringAtom Fixed3D = new sexpressions.atoms.StringAtom("Fixed3D");
        public static sexpressions.atoms.StringAtom Cc3D = new sexpressions.atoms.StringAtom("cc3D");
        public static sexpressions.atoms.StringAtom None = new sexpressions.atoms.StringAtom("None");
        /// <summary>
        /// WindowsForms, SystemName and ComctlLibName hold namespace pieces. Joining System, a dot
        /// and Windows.Forms spells the same prefix that the WinForms atoms carry in full, but no
        /// code here joins them. The field SystemName has a Name suffix rather than being called
        /// System.
        /// </summary>
        public static sexpressions.atoms.StringAtom WindowsForms = new sexpressions.atoms.StringAtom("Windows.Forms");
        public static sexpressions.atoms.StringAtom SystemName = new sexpressions.atoms.StringAtom("System");
        public static sexpressions.atoms.StringAtom ComctlLibName = new sexpressions.atoms.StringAtom("MSComctlLib");
        public static sexpressions.atoms.StringAtom AppearanceConstants = new sexpressions.atoms.StringAtom("AppearanceConstants");
        /// <summary>
        /// CcFlat holds ccFlat, and AppearanceConstants, just above, holds a bare type name.
        /// WinFormsTreeView, declared after them, holds the full path
        /// System.Windows.Forms.TreeView.
        /// </summary>
        public static sexpressions.atoms.StringAtom CcFlat = new sexpressions.atoms.StringAtom("ccFlat");
        public static sexpressions.atoms.StringAtom WinFormsTreeView = new sexpressions.atoms.StringAtom("System.Windows.Forms.TreeView");
        /// <summary>
        /// TmpBool and TmpTab hold tmpBool and tmpTab, which start with a lower-case tmp. As with
        /// the cc, tbr and lvw names, only the first letter is raised in the field name.
        /// </summary>
        public static sexpressions.atoms.StringAtom TmpBool = new sexpressions.atoms.StringAtom("tmpBool");
        public static sexpressions.atoms.StringAtom TmpTab = new sexpressions.atoms.StringAtom("tmpTab");
        public static sexpressions.atoms.StringAtom SelectTab = new sexpressions.atoms.StringAtom("SelectTab");
        public static sexpressions.atoms.StringAtom Selected = new sexpressions.atoms.StringAtom("Selected");
        public static sexpressions.atoms.StringAtom ImageVarType = new sexpressions.atoms.StringAtom("ImageVarType");
        public static sexpressions.atoms.StringAtom SetImageIndex = new sexpressions.atoms.StringAtom("SetImageIndex");
        public static sexpressions.atoms.StringAtom TabPageHelper = new sexpressions.atoms.StringAtom("TabPageHelper");
        /// <summary>
        /// ImageListImagesIndexOfKey keeps a three-part dotted chain, ImageList.Images.IndexOfKey,
        /// in one atom. ImageList, Images and IndexOfKey each also exist as separate atoms with
        /// just one part.
        /// </summary>
        public static sexpressions.atoms.StringAtom ImageListImagesIndexOfKey = new sexpressions.atoms.StringAtom("ImageList.Images.IndexOfKey");
        public static sexpressions.atoms.StringAtom TabControl = new sexpressions.atoms.StringAtom("TabControl");
        public static sexpressions.atoms.StringAtom HighLighted = new sexpressions.atoms.StringAtom("HighLighted");
        public static sexpressions.atoms.StringAtom ITab = new sexpressions.atoms.StringAtom("ITab");
        public static sexpressions.atoms.StringAtom NumTabs = new sexpressions.atoms.StringAtom("NumTabs");
        public static sexpressions.atoms.StringAtom ControlDefault = new sexpressions.atoms.StringAtom("ControlDefault");
        public static sexpressions.atoms.StringAtom WinFormsTabPage = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabPage");
        public static sexpressions.atoms.StringAtom ComctlITabs = new sexpressions.atoms.StringAtom("MSComctlLib.ITabs");
        public static sexpressions.atoms.StringAtom ITabs = new sexpressions.atoms.StringAtom("ITabs");
        /// <summary>
        /// WinFormsTabPageCollection holds the nested path
        /// System.Windows.Forms.TabControl.TabPageCollection, written with dots. ComctlITabs and
        /// ITabs, just before it, hold the library path and the bare name.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsTabPageCollection = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
        public static sexpressions.atoms.StringAtom OleDropMode = new sexpressions.atoms.StringAtom("OleDropMode");
        public static sexpressions.atoms.StringAtom OleDrag = new sexpressions.atoms.StringAtom("OleDrag");
        public static sexpressions.atoms.StringAtom DeselectAll = new sexpressions.atoms.StringAtom("DeselectAll");
        public static sexpressions.atoms.StringAtom TabWidthStyleConstants = new sexpressions.atoms.StringAtom("TabWidthStyleConstants");
        public static sexpressions.atoms.StringAtom SizeMode = new sexpressions.atoms.StringAtom("SizeMode");
        public static sexpressions.atoms.StringAtom TabStyle = new sexpressions.atoms.StringAtom("TabStyle");
        public static sexpressions.atoms.StringAtom Tabs = new sexpressions.atoms.StringAtom("Tabs");
        public static sexpressions.atoms.StringAtom TabPages = new sexpressions.atoms.StringAtom("TabPages");
        public static sexpressions.atoms.StringAtom TabMinWidth = new sexpressions.atoms.StringAtom("TabMinWidth");
        public static sexpressions.atoms.StringAtom Heigth = new sexpressions.atoms.StringAtom("Heigth");
        public static sexpressions.atoms.StringAtom TabStyleConstants = new sexpressions.atoms.StringAtom("TabStyleConstants");
        public static sexpressions.atoms.StringAtom ShowToolTips = new sexpressions.atoms.StringAtom("ShowToolTips");
        public static sexpressions.atoms.StringAtom Separators = new sexpressions.atoms.StringAtom("Separators");
        public static sexpressions.atoms.StringAtom Tab = new sexpressions.atoms.StringAtom("Tab");
        public static sexpressions.atoms.StringAtom SelectedTab = new sexpressions.atoms.StringAtom("SelectedTab");
        public static sexpressions.atoms.StringAtom PlacementConstants = new sexpressions.atoms.StringAtom("PlacementConstants");
        public static sexpressions.atoms.StringAtom Alignment = new sexpressions.atoms.StringAtom("Alignment");
        public static sexpressions.atoms.StringAtom MultiSelect = new sexpressions.atoms.StringAtom("MultiSelect");
        public static sexpressions.atoms.StringAtom Multiline = new sexpressions.atoms.StringAtom("Multiline");
        /// <summary>
        /// HWnd holds hWnd with a lower-case h. The field name raises that letter, in line with the
        /// naming rule.
        /// </summary>
        public static sexpressions.atoms.StringAtom HWnd = new sexpressions.atoms.StringAtom("hWnd");
        public static sexpressions.atoms.StringAtom HotTrack = new sexpressions.atoms.StringAtom("HotTrack");
        public static sexpressions.atoms.StringAtom ClientTop = new sexpressions.atoms.StringAtom("ClientTop");
        public static sexpressions.atoms.StringAtom ClientLeft = new sexpressions.atoms.StringAtom("ClientLeft");
        /// <summary>
        /// ClientSizeWidth and ClientSizeHeight keep dotted chains inside one atom each.
        /// ClientSize, between them, holds the bare word. Size holds Size, and DrawingSize further
        /// down holds System.Drawing.Size.
        /// </summary>
        public static sexpressions.atoms.StringAtom ClientSizeWidth = new sexpressions.atoms.StringAtom("ClientSize.Width");
        public static sexpressions.atoms.StringAtom Size = new sexpressions.atoms.StringAtom("Size");
        public static sexpressions.atoms.StringAtom ClientSize = new sexpressions.atoms.StringAtom("ClientSize");
        public static sexpressions.atoms.StringAtom ClientSizeHeight = new sexpressions.atoms.StringAtom("ClientSize.Height");
        /// <summary>
        /// TabControlExtension holds a bare name. WinFormsTabControl holds
        /// System.Windows.Forms.TabControl, and TabControl holds just that word.
        /// </summary>
        public static sexpressions.atoms.StringAtom TabControlExtension = new sexpressions.atoms.StringAtom("TabControlExtension");
        public static sexpressions.atoms.StringAtom WinFormsTabControl = new sexpressions.atoms.StringAtom("System.Windows.Forms.TabControl");
        public static sexpressions.atoms.StringAtom ExtractIcon = new sexpressions.atoms.StringAtom("ExtractIcon");
        public static sexpressions.atoms.StringAtom CreateGraphics = new sexpressions.atoms.StringAtom("CreateGraphics");
        /// <summary>
        /// VbTwipsToPixelsX and VbTwipsToPixelsY hold texts with a tilde, VB~TwipsToPixelsX and
        /// VB~TwipsToPixelsY. A tilde cannot appear in a C# identifier, so the field names leave it
        /// out.
        /// </summary>
        public static sexpressions.atoms.StringAtom VbTwipsToPixelsX = new sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        public static sexpressions.atoms.StringAtom VbTwipsToPixelsY = new sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
        public static sexpressions.atoms.StringAtom Draw = new sexpressions.atoms.StringAtom("Draw");
        /// <summary>
        /// ComctlIImages, ComctlListImage and ComctlImageList hold MSComctlLib type paths. IImage
        /// and DrawingImage below them hold a bare name and System.Drawing.Image.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlIImages = new sexpressions.atoms.StringAtom("MSComctlLib.IImages");
        public static sexpressions.atoms.StringAtom ComctlListImage = new sexpressions.atoms.StringAtom("MSComctlLib.ListImage");
        public static sexpressions.atoms.StringAtom IndexOfKey = new sexpressions.atoms.StringAtom("IndexOfKey");
        public static sexpressions.atoms.StringAtom ComctlImageList = new sexpressions.atoms.StringAtom("MSComctlLib.ImageList");
        public static sexpressions.atoms.StringAtom IImage = new sexpressions.atoms.StringAtom("IImage");
        public static sexpressions.atoms.StringAtom DrawingImage = new sexpressions.atoms.StringAtom("System.Drawing.Image");
        public static sexpressions.atoms.StringAtom Add = new sexpressions.atoms.StringAtom("Add");
        public static sexpressions.atoms.StringAtom Picture = new sexpressions.atoms.StringAtom("Picture");
        public static sexpressions.atoms.StringAtom TempImage = new sexpressions.atoms.StringAtom("tempImage");
        public static sexpressions.atoms.StringAtom GetImageItem = new sexpressions.atoms.StringAtom("GetImageItem");
        public static sexpressions.atoms.StringAtom ImageListHelper = new sexpressions.atoms.StringAtom("ImageListHelper");
        public static sexpressions.atoms.StringAtom IImages = new sexpressions.atoms.StringAtom("IImages");
        /// <summary>
        /// WinFormsImageCollection holds the nested path
        /// System.Windows.Forms.ImageList.ImageCollection, written with dots. IImages, on the line
        /// above, is its bare counterpart.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsImageCollection = new sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList.ImageCollection");
        /// <summary>
        /// Sixteen is an IntegerAtom built from the long literal 16L. It stores an integer value,
        /// not text.
        /// </summary>
        public static sexpressions.atoms.IntegerAtom Sixteen = new sexpressions.atoms.IntegerAtom(16L);
        public static sexpressions.atoms.StringAtom DrawingSize = new sexpressions.atoms.StringAtom("System.Drawing.Size");
        public static sexpressions.atoms.StringAtom ImageSize = new sexpressions.atoms.StringAtom("ImageSize");
        public static sexpressions.atoms.StringAtom Refresh = new sexpressions.atoms.StringAtom("Refresh");
        public static sexpressions.atoms.StringAtom TransparentColor = new sexpressions.atoms.StringAtom("TransparentColor");
        /// <summary>
        /// DrawingColorTranslatorToOle holds the full path of the static method
        /// System.Drawing.ColorTranslator.ToOle as text. Storing it here does not call that method.
        /// </summary>
        public static sexpressions.atoms.StringAtom DrawingColorTranslatorToOle = new sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.ToOle");
        public static sexpressions.atoms.StringAtom Overlay = new sexpressions.atoms.StringAtom("Overlay");
        /// <summary>
        /// HImageList holds hImageList with a lower-case h. UseMaskColor and ObjectName after it
        /// hold bare words.
        /// </summary>
        public static sexpressions.atoms.StringAtom HImageList = new sexpressions.atoms.StringAtom("hImageList");
        public static sexpressions.atoms.StringAtom UseMaskColor = new sexpressions.atoms.StringAtom("UseMaskColor");
        public static sexpressions.atoms.StringAtom ObjectName = new sexpressions.atoms.StringAtom("Object");
        /// <summary>
        /// WinFormsImageListStreamer holds System.Windows.Forms.ImageListStreamer. DotImageStream
        /// holds .ImageStream with a leading dot, and ImageStream holds the same word without the
        /// dot.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsImageListStreamer = new sexpressions.atoms.StringAtom("System.Windows.Forms.ImageListStreamer");
        public static sexpressions.atoms.StringAtom DotImageStream = new sexpressions.atoms.StringAtom(".ImageStream");
        /// <summary>
        /// MatchCase holds match-case!, which contains a hyphen and an exclamation mark. It is not
        /// a valid C# identifier, and the field name drops both characters.
        /// </summary>
        public static sexpressions.atoms.StringAtom MatchCase = new sexpressions.atoms.StringAtom("match-case!");
        public static sexpressions.atoms.StringAtom GetObject = new sexpressions.atoms.StringAtom("GetObject");
        public static sexpressions.atoms.StringAtom Resources = new sexpressions.atoms.StringAtom("resources");
        public static sexpressions.atoms.StringAtom ImageStream = new sexpressions.atoms.StringAtom("ImageStream");
        public static sexpressions.atoms.StringAtom Location = new sexpressions.atoms.StringAtom("Location");
        public static sexpressions.atoms.StringAtom Images = new sexpressions.atoms.StringAtom("Images");
        /// <summary>
        /// Underscore is the only CharacterAtom in this table. It is built from the char literal
        /// '_', not from a string, so it is a different atom type from any StringAtom.
        /// </summary>
        public static sexpressions.atoms.CharacterAtom Underscore = new sexpressions.atoms.CharacterAtom('_');
        public static sexpressions.atoms.StringAtom SetKeyName = new sexpressions.atoms.StringAtom("SetKeyName");
        public static sexpressions.atoms.StringAtom Key = new sexpressions.atoms.StringAtom("Key");
        /// <summary>
        /// Key and Keys differ by one trailing letter. ListImages and ComctlListImages hold the
        /// bare name and the MSComctlLib.ListImages path.
        /// </summary>
        public static sexpressions.atoms.StringAtom Keys = new sexpressions.atoms.StringAtom("Keys");
        public static sexpressions.atoms.StringAtom ListImages = new sexpressions.atoms.StringAtom("ListImages");
        public static sexpressions.atoms.StringAtom ComctlListImages = new sexpressions.atoms.StringAtom("MSComctlLib.ListImages");
        public static sexpressions.atoms.StringAtom Controls = new sexpressions.atoms.StringAtom("Controls");
        public static sexpressions.atoms.StringAtom BackColor = new sexpressions.atoms.StringAtom("BackColor");
        /// <summary>
        /// WinFormsImageList holds System.Windows.Forms.ImageList, and ImageList further down holds
        /// the bare word. Controls and BackColor, just above, are bare names.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsImageList = new sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");
        /// <summary>
        /// ComctlButtonMenus and ComctlIButtonMenu hold MSComctlLib paths. IButtonMenus and
        /// IButtonMenu hold the bare interface-style names, and each library path is a separate
        /// atom from its bare name.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlButtonMenus = new sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenus");
        public static sexpressions.atoms.StringAtom IButtonMenus = new sexpressions.atoms.StringAtom("IButtonMenus");
        public static sexpressions.atoms.StringAtom Parent = new sexpressions.atoms.StringAtom("Parent");
        public static sexpressions.atoms.StringAtom ComctlIButtonMenu = new sexpressions.atoms.StringAtom("MSComctlLib.IButtonMenu");
        public static sexpressions.atoms.StringAtom Index = new sexpressions.atoms.StringAtom("Index");
        public static sexpressions.atoms.StringAtom Control = new sexpressions.atoms.StringAtom("Control");
        public static sexpressions.atoms.StringAtom WinFormsToolBar = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBar");
        public static sexpressions.atoms.StringAtom IButtonMenu = new sexpressions.atoms.StringAtom("IButtonMenu");
        /// <summary>
        /// WinFormsToolStripMenuItem, WinFormsToolStripItemImageScalingNone and
        /// WinFormsToolStripItemDisplayStyleImageAndText hold full ToolStrip paths. ImageScaling
        /// and DisplayStyle hold only the member names.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsToolStripMenuItem = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripMenuItem");
        public static sexpressions.atoms.StringAtom WinFormsToolStripItemImageScalingNone = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");
        public static sexpressions.atoms.StringAtom ImageScaling = new sexpressions.atoms.StringAtom("ImageScaling");
        public static sexpressions.atoms.StringAtom WinFormsToolStripItemDisplayStyleImageAndText = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
        public static sexpressions.atoms.StringAtom DisplayStyle = new sexpressions.atoms.StringAtom("DisplayStyle");
        public static sexpressions.atoms.StringAtom ComctlButtonMenu = new sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenu");
        public static sexpressions.atoms.StringAtom ButtonMenus = new sexpressions.atoms.StringAtom("ButtonMenus");
        public static sexpressions.atoms.StringAtom DropDownItems = new sexpressions.atoms.StringAtom("DropDownItems");
        /// <summary>
        /// WinFormsToolStripSplitButton and WinFormsToolStripButton hold full Windows Forms type
        /// paths. Width and CheckState, between them, are bare names.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsToolStripSplitButton = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSplitButton");
        public static sexpressions.atoms.StringAtom Width = new sexpressions.atoms.StringAtom("Width");
        public static sexpressions.atoms.StringAtom CheckState = new sexpressions.atoms.StringAtom("CheckState");
        public static sexpressions.atoms.StringAtom WinFormsToolStripButton = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripButton");
        /// <summary>
        /// CType holds the text CType. It is written with two capital letters, and the field name
        /// copies it as it is.
        /// </summary>
        public static sexpressions.atoms.StringAtom CType = new sexpressions.atoms.StringAtom("CType");
        public static sexpressions.atoms.StringAtom Top = new sexpressions.atoms.StringAtom("Top");
        public static sexpressions.atoms.StringAtom ToolTipText = new sexpressions.atoms.StringAtom("ToolTipText");
        /// <summary>
        /// WinFormsTextImageRelationImageAboveText holds a full member path. TextImageRelation,
        /// right after it, holds only the type's short name, without the namespace.
        /// </summary>
        public static sexpressions.atoms.StringAtom WinFormsTextImageRelationImageAboveText = new sexpressions.atoms.StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");
        public static sexpressions.atoms.StringAtom TextImageRelation = new sexpressions.atoms.StringAtom("TextImageRelation");
        public static sexpressions.atoms.StringAtom MixedState = new sexpressions.atoms.StringAtom("MixedState");
        public static sexpressions.atoms.StringAtom Left = new sexpressions.atoms.StringAtom("Left");
        public static sexpressions.atoms.StringAtom IndexOf = new sexpressions.atoms.StringAtom("IndexOf");
        public static sexpressions.atoms.StringAtom Owner = new sexpressions.atoms.StringAtom("Owner");
        public static sexpressions.atoms.StringAtom ImageKey = new sexpressions.atoms.StringAtom("ImageKey");
        public static sexpressions.atoms.StringAtom ImageIndex = new sexpressions.atoms.StringAtom("ImageIndex");
        public static sexpressions.atoms.StringAtom Height = new sexpressions.atoms.StringAtom("Height");
        public static sexpressions.atoms.StringAtom Enabled = new sexpressions.atoms.StringAtom("Enabled");
        /// <summary>
        /// MinusOne is an IntegerAtom built from the negative long literal -1L. It stores the value
        /// minus one, not text.
        /// </summary>
        public static sexpressions.atoms.IntegerAtom MinusOne = new sexpressions.atoms.IntegerAtom(-1L);
        public static sexpressions.atoms.StringAtom ComctlButton = new sexpressions.atoms.StringAtom("MSComctlLib.Button");
        public static sexpressions.atoms.StringAtom Description = new sexpressions.atoms.StringAtom("Description");
        public static sexpressions.atoms.StringAtom CheckOnClick = new sexpressions.atoms.StringAtom("CheckOnClick");
        /// <summary>
        /// VbControlExtenderIntrinsic holds _VbControlExtender_Intrinsic, with a leading underscore
        /// and an inner underscore. The field name drops both. VbControlExtender further down holds
        /// the text without them.
        /// </summary>
        public static sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static sexpressions.atoms.StringAtom WinFormsToolStripItem = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItem");
        public static sexpressions.atoms.StringAtom Tag = new sexpressions.atoms.StringAtom("Tag");
        public static sexpressions.atoms.StringAtom Caption = new sexpressions.atoms.StringAtom("Caption");
        public static sexpressions.atoms.StringAtom IButton = new sexpressions.atoms.StringAtom("IButton");
        public static sexpressions.atoms.StringAtom Button = new sexpressions.atoms.StringAtom("Button");
        public static sexpressions.atoms.StringAtom Count = new sexpressions.atoms.StringAtom("Count");
        public static sexpressions.atoms.StringAtom Clear = new sexpressions.atoms.StringAtom("Clear");
        public static sexpressions.atoms.StringAtom Text = new sexpressions.atoms.StringAtom("Text");
        public static sexpressions.atoms.StringAtom Name = new sexpressions.atoms.StringAtom("Name");
        /// <summary>
        /// ComctlIButtons holds MSComctlLib.IButtons. Item and DefaultProperties follow it, and
        /// DefaultProperties holds the upper-case tag DEFAULTPROPERTIES.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlIButtons = new sexpressions.atoms.StringAtom("MSComctlLib.IButtons");
        public static sexpressions.atoms.StringAtom Item = new sexpressions.atoms.StringAtom("Item");
        public static sexpressions.atoms.StringAtom DefaultProperties = new sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static sexpressions.atoms.StringAtom IButtons = new sexpressions.atoms.StringAtom("IButtons");
        /// <summary>
        /// ComctlLibNameLowercase holds MSComctllib, which differs from ComctlLibName only in the
        /// case of the second-to-last letter. An exact-text comparison treats them as two different
        /// strings.
        /// </summary>
        public static sexpressions.atoms.StringAtom ComctlLibNameLowercase = new sexpressions.atoms.StringAtom("MSComctllib");
        public static sexpressions.atoms.StringAtom WinFormsToolStripItemCollection = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemCollection");
        public static sexpressions.atoms.StringAtom CanOverflow = new sexpressions.atoms.StringAtom("CanOverflow");
        public static sexpressions.atoms.StringAtom Visible = new sexpressions.atoms.StringAtom("Visible");
        /// <summary>
        /// Zero and One are IntegerAtoms built from 0L and 1L. Like the other integer atoms, their
        /// values do not depend on any other field.
        /// </summary>
        public static sexpressions.atoms.IntegerAtom Zero = new sexpressions.atoms.IntegerAtom(0L);
        public static sexpressions.atoms.IntegerAtom One = new sexpressions.atoms.IntegerAtom(1L);
        public static sexpressions.atoms.StringAtom TextAlignment = new sexpressions.atoms.StringAtom("TextAlignment");
        public static sexpressions.atoms.StringAtom Style = new sexpressions.atoms.StringAtom("Style");
        public static sexpressions.atoms.StringAtom ShowItemToolTips = new sexpressions.atoms.StringAtom("ShowItemToolTips");
        /// <summary>
        /// SaveToolbar and SaveToolBar differ only in the case of one letter, and so do
        /// RestoreToolbar and RestoreToolBar. Each spelling has its own field and its own atom.
        /// </summary>
        public static sexpressions.atoms.StringAtom SaveToolbar = new sexpressions.atoms.StringAtom("SaveToolbar");
        public static sexpressions.atoms.StringAtom SaveToolBar = new sexpressions.atoms.StringAtom("SaveToolBar");
        public static sexpressions.atoms.StringAtom RestoreToolbar = new sexpressions.atoms.StringAtom("RestoreToolbar");
        public static sexpressions.atoms.StringAtom RestoreToolBar = new sexpressions.atoms.StringAtom("RestoreToolBar");
        public static sexpressions.atoms.StringAtom FindForm = new sexpressions.atoms.StringAtom("FindForm");
        /// <summary>
        /// OLEDropMode and OLEDrag are upper-case spellings of the OleDropMode and OleDrag texts
        /// declared earlier, and OLEDragMode is declared earlier as well. Each spelling is a
        /// separate atom.
        /// </summary>
        public static sexpressions.atoms.StringAtom OLEDropMode = new sexpressions.atoms.StringAtom("OLEDropMode");
        public static sexpressions.atoms.StringAtom OLEDrag = new sexpressions.atoms.StringAtom("OLEDrag");
        public static sexpressions.atoms.StringAtom Negotiate = new sexpressions.atoms.StringAtom("Negotiate");
        public static sexpressions.atoms.StringAtom Cursor = new sexpressions.atoms.StringAtom("Cursor");
        public static sexpressions.atoms.StringAtom MouseIcon = new sexpressions.atoms.StringAtom("MouseIcon");
        public static sexpressions.atoms.StringAtom ImageList = new sexpressions.atoms.StringAtom("ImageList");
        /// <summary>
        /// HandleToInt32 keeps the dotted chain Handle.ToInt32 in one atom. HotImageList, HelpFile
        /// and HelpContextID after it are bare names.
        /// </summary>
        public static sexpressions.atoms.StringAtom HandleToInt32 = new sexpressions.atoms.StringAtom("Handle.ToInt32");
        public static sexpressions.atoms.StringAtom HotImageList = new sexpressions.atoms.StringAtom("HotImageList");
        public static sexpressions.atoms.StringAtom HelpFile = new sexpressions.atoms.StringAtom("HelpFile");
        public static sexpressions.atoms.StringAtom HelpContextID = new sexpressions.atoms.StringAtom("HelpContextID");
        public static sexpressions.atoms.StringAtom DisabledImageList = new sexpressions.atoms.StringAtom("DisabledImageList");
        public static sexpressions.atoms.StringAtom Customize = new sexpressions.atoms.StringAtom("Customize");
        public static sexpressions.atoms.StringAtom ButtonWidth = new sexpressions.atoms.StringAtom("ButtonWidth");
        public static sexpressions.atoms.StringAtom Items = new sexpressions.atoms.StringAtom("Items");
        public static sexpressions.atoms.StringAtom ButtonHeight = new sexpressions.atoms.StringAtom("ButtonHeight");
        public static sexpressions.atoms.StringAtom BorderStyle = new sexpressions.atoms.StringAtom("BorderStyle");
        public static sexpressions.atoms.StringAtom AllowCustomize = new sexpressions.atoms.StringAtom("AllowCustomize");
        public static sexpressions.atoms.StringAtom Appearance = new sexpressions.atoms.StringAtom("Appearance");
        public static sexpressions.atoms.StringAtom AboutBox = new sexpressions.atoms.StringAtom("AboutBox");
        /// <summary>
        /// TypeMaps, Inheritance and ActiveXToIntrinsic hold the upper-case tags TYPEMAPS,
        /// INHERITANCE and ACTIVEXTOINTRINSIC. Their field names are written in mixed case, while
        /// the texts stay all upper-case. VbControlExtender and WinFormsToolStrip sit between them.
        /// </summary>
        public static sexpressions.atoms.StringAtom TypeMaps = new sexpressions.atoms.StringAtom("TYPEMAPS");
        public static sexpressions.atoms.StringAtom VbControlExtender = new sexpressions.atoms.StringAtom("VbControlExtender");
        public static sexpressions.atoms.StringAtom Inheritance = new sexpressions.atoms.StringAtom("INHERITANCE");
        public static sexpressions.atoms.StringAtom WinFormsToolStrip = new sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStrip");
        public static sexpressions.atoms.StringAtom ActiveXToIntrinsic = new sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static sexpressions.atoms.StringAtom Empty = new sexpressions.atoms.StringAtom("");

    }
}
