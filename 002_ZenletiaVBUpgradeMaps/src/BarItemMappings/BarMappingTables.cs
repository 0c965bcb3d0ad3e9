/*
 * Holds shared, preallocated s-expression values: a block of Compound slots that all start as
 * null, followed by StringAtom and IntegerAtom constants built once from literals. Every member is
 * public and static, so all code in the process reads and writes the same instances, and an
 * instance of the class carries none of this state. Nothing in this class assigns the Compound
 * slots after initialization, so a reader must be ready for null until another part of the program
 * stores a value. The atom fields are built by field initializers, each from its own literal, so
 * none depends on another or on the slots.
 */
namespace Zenletia.VBUpgrade.Maps.BarItemMappings 
{
    using System;

    /// <summary>
    /// Marks instances as serializable for formatters that honor SerializableAttribute. Serializing
    /// an instance writes only instance fields, and this class declares none, so the slots and
    /// atoms below are never carried along. A deserialized copy simply sees whatever the static
    /// fields hold in the receiving process at that moment.
    /// </summary>
    [Serializable()]
    public class BarMappingTables
    {
        /// <summary>
        /// First of 198 Compound slots, declared one per line through the end of this block. Each
        /// is set to an explicit null, the same value a reference field gets by default. None is
        /// readonly, so a reader sees whatever was last assigned anywhere in the program, and
        /// dereferencing a slot before something fills it throws NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot12069 = null;
        /// <summary>
        /// The numeric suffixes only make each name unique. Nothing in this class orders, indexes
        /// or counts the slots, so each one is reached by its field name alone. The suffixes are
        /// not in numeric order either (12069 comes before 2068, which comes before 12053), so
        /// declaration order carries no meaning a caller could rely on.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot2068 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot12053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot12047 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot12045 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot12043 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11971 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11969 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11967 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1948 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1946 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1944 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1904 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11887 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1886 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11861 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1856 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1844 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11843 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11841 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11839 = null;
        /// <summary>
        /// A read or write of a single reference field is atomic in .NET, but the class adds no
        /// locking or volatile access around these slots. Any ordering between a thread that fills
        /// a slot and a thread that reads it has to come from the callers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11837 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11835 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11829 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1824 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1822 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11807 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11805 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11803 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11763 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11761 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1714 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1712 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1672 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11669 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11667 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11647 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11645 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11599 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11597 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11555 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11535 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11523 = null;
        /// <summary>
        /// Suffixes of different lengths sit side by side, as with 1522 next to 11523. The digits
        /// belong to the identifier and are never parsed here, so two names that differ by a
        /// leading digit are unrelated fields with no link between their values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1522 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11509 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11507 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1466 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11457 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11455 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11453 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11451 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1434 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1412 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1410 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1370 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11329 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1324 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11319 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11315 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1310 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1288 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11285 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1274 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1256 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11255 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1254 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1242 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1240 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11227 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11221 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11217 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11213 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1210 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1188 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1168 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11095 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11093 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11073 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11063 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot11049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1034 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1022 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1010 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1008 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1006 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1993 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1991 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1969 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1967 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1965 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1925 = null;
        /// <summary>
        /// Three-digit and four-digit suffixes are interleaved from here on (904 next to 1901). To
        /// add a slot, pick a name no other field uses, because two fields with the same name in
        /// one class do not compile. To rename one, update every reference by name, since no table
        /// maps suffixes to fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot904 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1901 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot900 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot896 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot894 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot890 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1887 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1861 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1857 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1845 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1843 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1841 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1801 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot762 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot758 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1753 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot748 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1743 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1739 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1717 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1703 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1701 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1661 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot648 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot626 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1625 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot622 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1621 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1619 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1617 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot614 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1613 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot602 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot600 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot560 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot548 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1547 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot546 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1545 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot534 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot532 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot492 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1487 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot482 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1477 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot472 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1455 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot424 = null;
        /// <summary>
        /// Each slot holds a reference, not a copy. If one Compound object is stored in two slots,
        /// or in a slot and somewhere else, any change made to that object through one path is
        /// visible through all of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot408 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot398 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot380 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot366 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot364 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot362 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot350 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot348 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot346 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1307 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot304 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot274 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot268 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot266 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot262 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot258 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot254 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot224 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1211 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1209 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1159 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot112 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot1107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot88 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot183 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot78 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot173 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot68 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot52 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot46 = null;
        /// <summary>
        /// Last Compound slot. The atom fields below are initialized independently of every slot,
        /// so adding, removing or reordering slots changes no atom value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMapSlot143 = null;
        
        /// <summary>
        /// First of 156 atom fields that run to the end of the class. Each initializer builds a new
        /// atom from a literal during type initialization, which the runtime completes before the
        /// first access to any static field of this class. No initializer reads another field, so
        /// their relative order has no effect on the values. Afterwards each field refers to one
        /// shared instance for the whole program until something reassigns it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        /// <summary>
        /// Holds the text of the member name System.String.Empty, not an empty string. The
        /// zero-length string is wrapped separately by EmptyKey at the very end of the class, so
        /// the two fields hold different contents and are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String.Empty");
        /// <summary>
        /// Plain words such as this one are member names stored as text. Each literal goes to the
        /// StringAtom constructor exactly as written, casing included, so IsExist and isExist would
        /// be two different contents.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsExistKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsExist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Combo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonPredefinesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonPredefines");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
        /// <summary>
        /// The namespace parts XtraEditors and DevExpress also exist as separate one-word atoms,
        /// beside the full dotted type names. A full name such as the one in EditorButtonTypeKey is
        /// a single atom holding the whole dotted string, not a sequence of these parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XtraEditorsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XtraEditors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DevExpressKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditorButtonTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraEditors.Controls.EditorButton");
        /// <summary>
        /// AddRange and Buttons are bare member names with no owner or namespace. Whatever object
        /// they belong to is not recorded in the atom itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddRangeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Buttons");
        /// <summary>
        /// Full dotted type names like this one are complete single strings. Shortening one to its
        /// last segment gives different atom contents; the short forms that do exist, such as the
        /// underscore aliases, live in their own fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RepositoryComboBoxTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemComboBox");
        /// <summary>
        /// Holds a DevExpress.XtraBars prefix followed by a fakeType_ segment, stored verbatim.
        /// Among the fakeType_ entries, SeparatorTool, StatusBar and MenuBar carry that namespace
        /// prefix, while PopupBandTypeKey holds the bare fakeType_PopupBand text with no prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorToolTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StaticBarItemTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarStaticItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RepositoryTextEditTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraEditors.Repository.RepositoryItemTextEdit");
        /// <summary>
        /// Pairs by name with RepositoryTextEditTypeKey just above. The underscore-prefixed short
        /// form and the full type name are two separate atoms with different text.
        /// SuperToolTipAliasKey and SuperToolTipTypeKey form the same kind of pair further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RepositoryTextEditAliasKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_RepositoryItemTextEdit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarEditItemTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarEditItem");
        /// <summary>
        /// The only fakeType_ entry without a dotted namespace prefix. Adding one would change the
        /// atom's text, and with it anything that compares against this field's contents.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupBandTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fakeType_PopupBand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDrawArrowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDrawArrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActAsDropDownKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActAsDropDown");
        /// <summary>
        /// Holds the full dotted enum member text for the drop-down button style. The property name
        /// it would be assigned to is kept separately, in ButtonStyleKey on the next line but one,
        /// rather than in the same string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownButtonStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarButtonItemTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarButtonItem");
        /// <summary>
        /// StdPicture stands alone as a bare name with no namespace, unlike the System.Drawing type
        /// names further down, which are fully qualified.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionPositionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionPosition");
        /// <summary>
        /// Contains a hyphen and a trailing exclamation mark, so unlike its neighbors it is neither
        /// a .NET identifier nor a dotted type name. It is kept as one atom with exactly that
        /// punctuation, and dropping either character changes the content.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// NeverVisibleKey and AlwaysVisibleKey hold two members of the same visibility enum as
        /// full dotted text. The property name they belong with is stored on its own in
        /// VisibilityKey, two fields below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NeverVisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlwaysVisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibilityKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visibility");
        /// <summary>
        /// ToolTipText is the bare property name, while the next two fields hold the full
        /// SuperToolTip type name and its underscore alias. All three are independent atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperToolTipTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.Utils.SuperToolTip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperToolTipAliasKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_SuperToolTip");
        /// <summary>
        /// Items, ToString and SuperTip are single member names. ToString is stored as text only;
        /// nothing here calls the method.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperTipKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SuperTip");
        /// <summary>
        /// ToolStyles is followed by a run of ddS-prefixed strings with integer atoms declared
        /// between them. The names are stored as written and are not expanded or split into parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStylesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolStyles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedIconTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSCheckedIconText");
        /// <summary>
        /// The integer atoms sit among the ddS strings, but nothing in this class links any
        /// IntegerKey to a neighboring string. Each one wraps the number in its name, here 4.
        /// Because the field is writable, it keeps that value only as long as nothing reassigns it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerKey4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSIconText");
        /// <summary>
        /// Wraps 3. Like every other atom field, it is a single shared object, so code holding this
        /// reference and code reading the field get the same instance unless the field is
        /// reassigned in between.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerKey3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSIcon");
        /// <summary>
        /// Wraps 2. The integer atoms are declared in descending order among the strings, 4, 3 and
        /// 2 here and then 1 and 0 much further down, but that order has no effect because no
        /// initializer reads another field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerKey2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSStandard");
        /// <summary>
        /// PaintStyle is the bare property name. The enum type name and its members are kept
        /// separately near the end of the class, each as full dotted text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PaintStyle");
        /// <summary>
        /// FirstOrDefault is stored as text, alongside First, Where and EndsWith further down and
        /// the namespace string System.Linq. These are names held as atom contents; none of them
        /// calls a LINQ method here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstOrDefaultKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstOrDefault");
        /// <summary>
        /// The full BarShortcut type name and the bare ItemShortcut property name are separate
        /// atoms. Neither field refers to the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarShortcutTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarShortcut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemShortcutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemShortcut");
        /// <summary>
        /// DefaultDatabase, Glyph, Id and Width are single-word member names, stored with their
        /// casing as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultDatabaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultDatabase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlyphKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Glyph");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        /// <summary>
        /// Two atoms carry the word Size: this one holds the full System.Drawing.Size type name,
        /// and SizeKey further down holds only the bare word. They are different contents.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DescriptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Description");
        /// <summary>
        /// Holds the full System.Guid type name. The property name CategoryGuid on the next line is
        /// a separate atom and does not include the type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuidTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryGuidKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CategoryGuid");
        /// <summary>
        /// Categories and Category differ only by the plural ending. They are distinct atoms, so
        /// using one in place of the other changes the content.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoriesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Categories");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
        /// <summary>
        /// ToolAlignmentTypes and Alignment are bare words. The full BarItemLinkAlignment type name
        /// and its members sit in their own fields near the end of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolAlignmentTypesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolAlignmentTypes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        /// <summary>
        /// Holds the full System.Drawing.Image type name, while ImageKey a few fields down holds
        /// just the word Image, and ImageOptionsKey holds a different property name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        /// <summary>
        /// GetObject, resources and CType are three separate texts. The lowercase resources keeps
        /// its casing exactly as written, which sets it apart from the capitalized member names
        /// around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageOptionsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageOptions");
        /// <summary>
        /// The base BarItem type name is stored in full. The more specific item type names, such as
        /// BarButtonItem and BarEditItem, each have their own fields, and none is built from this
        /// one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItem");
        /// <summary>
        /// The dotted text Item.Name is one atom, not a pair. ItemKey and NameKey hold the two
        /// words on their own elsewhere in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item.Name");
        /// <summary>
        /// Written in lower camel case as itemLink, unlike ItemLinks further down. The casing and
        /// the missing plural make the two different contents.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinkKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("itemLink");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        /// <summary>
        /// The full collection type name for item links is kept apart from the Insert method name
        /// just above. Nothing here combines the two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkCollectionTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
        /// <summary>
        /// DockLine, DockingOffset and DockingArea are bare names. DockRow, DockCol, Offset and
        /// DockingAreaTypes further down are different words and separate atoms, not aliases of
        /// these.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockLineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingOffsetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingOffset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingArea");
        /// <summary>
        /// TagVariant and the plain Tag further down are different strings. Neither is derived from
        /// the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ManagerKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Manager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuCaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowCaption");
        /// <summary>
        /// Holds the full PopupMenu type name. The MenuCaption, Name and ShowCaption fields just
        /// above are bare member names with no type attached.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupMenuTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.PopupMenu");
        /// <summary>
        /// Three separate texts mention Bottom: this ddDA-prefixed word, the full BarCanDockStyle
        /// member in the next field, and the BarDockStyle member near the end. Each is its own
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddDABottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanDockStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawDragBorderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawDragBorder");
        /// <summary>
        /// StatusBar and MenuBar use the same DevExpress.XtraBars.fakeType_ prefix as the separator
        /// entry, while DisplayMoreToolsButton, declared between them, is a plain property name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusBarTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMoreToolsButtonKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMoreToolsButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBarTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
        /// <summary>
        /// Holds only the word Size. The full System.Drawing.Size type name is in SizeTypeKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        /// <summary>
        /// Written in lowercase as picture, unlike the capitalized neighbors Location and Caption.
        /// The atom keeps the exact casing given.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tools");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinksKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemLinks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        /// <summary>
        /// DropDownControl is a bare property name. The ActAsDropDown and drop-down style entries
        /// earlier in the class are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownControlKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownControl");
        /// <summary>
        /// Wraps 1 and, like the other integer atoms, is declared among the string atoms with no
        /// link to its neighbors.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerKey1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockRowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffsetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Offset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaTypesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingAreaTypes");
        /// <summary>
        /// DockStyle is the bare word. The full BarDockStyle type name and its members are in their
        /// own fields near the end of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowQuickCustomizationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowQuickCustomization");
        /// <summary>
        /// Wraps 0. Together with IntegerKey1 through IntegerKey4, the five integer atoms cover 0
        /// to 4 and no other number.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerKey0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockColKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockCol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseWholeRowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseWholeRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionsBarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionsBar");
        /// <summary>
        /// Holds the single-bar type name DevExpress.XtraBars.Bar. The plural
        /// DevExpress.XtraBars.Bars is in BarsTypeKey further down, and the lowercase word bar in
        /// BarKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
        /// <summary>
        /// First, Where and EndsWith are method names stored as text, next to the namespace string
        /// in SystemLinqKey. The underscore atom and BarName between them are unrelated single
        /// strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndsWithKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndsWith");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BarName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
        /// <summary>
        /// Holds lowercase bar, which differs by case from the Bar segment in BarTypeKey and from
        /// BarName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        /// <summary>
        /// The text starts with an underscore and contains a second one before Intrinsic. It is
        /// stored verbatim as one name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// INHERITANCE, CLASSNOTSUPPORTED, TYPEMAPS and ACTIVEXTOINTRINSIC are the only
        /// all-uppercase words in the class. Each is a separate atom, and the uppercase casing is
        /// part of the content.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// Holds the plural Bars type name, distinct from the singular one in BarTypeKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarsTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// The animation entries hold four enum members as full dotted text, and AnimationTypeKey
        /// after them holds the enum's own name. All five are independent atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnfoldAnimationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SlideAnimationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Slide");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RandomAnimationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Random");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneAnimationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType");
        /// <summary>
        /// The dock style entries hold six members as full dotted text, with BarDockStyleTypeKey at
        /// the end of the run holding the enum name itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandaloneDockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneDockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightDockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftDockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
        /// <summary>
        /// Holds the text of the Bottom member, not the enum's name. The enum name is in
        /// BarDockStyleTypeKey two fields below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomDockStyleTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopDockStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle");
        /// <summary>
        /// The paint style entries hold four members of BarItemPaintStyle as dotted text,
        /// CaptionGlyph, Standard, Caption and CaptionInMenu, followed by the enum name in
        /// PaintStyleTypeKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionGlyphPaintKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardPaintKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionPaintKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionInMenuPaintKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
        /// <summary>
        /// The alignment members Right, Left and Default are stored as dotted text. TypeMapsKey
        /// sits between them and the alignment type name in LinkAlignmentTypeKey, but it has no
        /// link to either group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Last atom; wraps a zero-length string. It differs from EmptyStringKey, whose text is the
        /// member name System.String.Empty, so the two fields are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
