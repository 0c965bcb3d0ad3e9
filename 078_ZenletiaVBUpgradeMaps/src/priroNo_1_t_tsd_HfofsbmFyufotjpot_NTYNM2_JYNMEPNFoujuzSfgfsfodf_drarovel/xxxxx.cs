/*
 * Holds a flat set of shared s-expression values with no methods: several hundred Compound fields
 * that start out null, and a run of StringAtom fields whose text names System.Xml types and
 * members, MSXML-style member names, qualified XmlNodeType values and a few upper-case marker
 * words. Every field is public and static, so all code sees one copy no matter how many xxxxx
 * objects exist. The atoms are built once, in declaration order, when the type is initialized.
 * Each Compound holds null until a value is stored in it, so a reader must make sure the field has
 * been filled before it uses the field.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_JYNMEPNFoujuzSfgfsfodf_drarovel {
    /// <summary>
    /// The Serializable attribute affects only instance state, and this class declares no instance
    /// fields. Serializing an xxxxx object therefore writes none of the static Compound or
    /// StringAtom values below, and deserializing one leaves the current static values unchanged.
    /// </summary>
    [System.Serializable]
    public class xxxxx {
        /// <summary>
        /// The constructor does nothing and touches no field, so creating instances neither fills
        /// nor resets any of the shared slots below. Two instances see the same values because
        /// every field is static.
        /// </summary>
        public xxxxx() { }

        /// <summary>
        /// Every Compound field is public, static and not readonly, so any code that can see this
        /// class may replace it, and the new reference is what every later reader gets. The
        /// explicit null initializer matches the default value, so type initialization creates no
        /// Compound object for any of these fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13513 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3512 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3508 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3500 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3492 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3476 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3454 = null;
        /// <summary>
        /// Reading a member through one of these fields before a value has been stored in it throws
        /// NullReferenceException. A caller that might run before the field is filled has to test
        /// for null instead of assuming the field was set.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13439 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13435 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13431 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13427 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3422 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3418 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3414 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3410 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3406 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3402 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3398 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3394 = null;
        /// <summary>
        /// No lock or volatile modifier guards these fields. If one thread assigns a Compound while
        /// another reads it, the reader may get either null or the new reference. Code that fills
        /// the fields from several threads needs its own synchronization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13389 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13385 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13381 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13377 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13373 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13369 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13365 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13361 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13357 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13353 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13349 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13345 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13341 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13337 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13333 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13329 = null;
        /// <summary>
        /// Each field is an independent slot. Reassigning one field never changes another, even
        /// when both held the same Compound object before the assignment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13323 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13321 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13319 = null;
        /// <summary>
        /// These are plain fields, not properties, so no code runs when a value is stored. Nothing
        /// in this class validates, copies or records what is assigned, and a null stored later is
        /// accepted the same way as the initial null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3280 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13279 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13275 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13267 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13259 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13243 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13221 = null;
        /// <summary>
        /// Because every Compound field starts as null, reordering these declarations does not
        /// change what type initialization produces. The StringAtom initializers further down are
        /// different: they run in textual order, with one constructor call each.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3206 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3198 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3194 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13173 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13165 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13161 = null;
        /// <summary>
        /// A Compound stored in one of these static fields stays reachable for as long as the type
        /// is loaded. It is not collected while the field refers to it, so clearing the field to
        /// null is the only way this class lets go of it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3156 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3118 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3114 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3098 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3094 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3076 = null;
        /// <summary>
        /// The initializers run only once, during type initialization, and cannot be run again. To
        /// return these slots to their starting state, each field has to be set to null by hand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13037 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3016 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3000 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2978 = null;
        /// <summary>
        /// Renaming or removing one of these public fields breaks any code that refers to it by
        /// name, whether directly in source or through reflection. A change here has to be matched
        /// wherever the name is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12963 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12959 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12955 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12951 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2946 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2942 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2938 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2934 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2930 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2926 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2922 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2918 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2914 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2910 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2906 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2902 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2898 = null;
        /// <summary>
        /// The Compound type is written with its full namespace on every line because the file has
        /// no using directive. Shortening the declarations would need a using for
        /// Zenletia.Kablok.Runtime.parser.sexpressions.compounds, and no other namespace in scope
        /// may declare a Compound type, or the name becomes ambiguous.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12893 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12889 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12885 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12881 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12877 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12873 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12869 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12865 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12861 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12857 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12853 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12849 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12845 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12841 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12837 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12829 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12825 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12819 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12817 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12815 = null;
        /// <summary>
        /// Field names share one member namespace with the StringAtom fields further down. A new
        /// Compound field must take a name that neither group already uses, or the class will not
        /// compile.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2776 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12775 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12771 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12763 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12755 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12739 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12717 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2702 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2698 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2694 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2690 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12685 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12681 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12677 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12673 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12669 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12665 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12661 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12657 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2652 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2648 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2644 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2640 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2636 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2632 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2628 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2624 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2620 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2612 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2608 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2604 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2600 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2596 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2592 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2586 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2584 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2582 = null;
        /// <summary>
        /// These fields can only hold Compound or a type derived from it. Storing a value of any
        /// other type needs an explicit conversion, which this class does not supply.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12543 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2542 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2538 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2530 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2522 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2506 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2484 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12469 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12465 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12461 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12457 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2452 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2448 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2444 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2440 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2436 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2432 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2428 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2424 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2420 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2416 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2412 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2408 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2404 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12399 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12395 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12391 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12387 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12383 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12379 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12375 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12371 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12367 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12363 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12359 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12355 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12351 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12347 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12343 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12339 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12335 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12331 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12323 = null;
        /// <summary>
        /// A field that holds null and one that holds a Compound look the same to a caller until
        /// the field is used. Code that must tell whether a slot has been filled can only compare
        /// the field with null, because the class keeps no separate flag.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12285 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12277 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12273 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12269 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12265 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12261 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12257 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12249 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12245 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12241 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2236 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2234 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2232 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2194 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12193 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12173 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2098 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12093 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12089 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12077 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12073 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2044 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2040 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2016 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2008 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2000 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1996 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1992 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1988 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1984 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1980 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1976 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1970 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1968 = null;
        /// <summary>
        /// Assigning a value here is seen by every piece of code in the process that reads this
        /// field. Two callers that each expect to own one of these slots will overwrite each other,
        /// because nothing here records which caller stored the value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11929 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1920 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1918 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11915 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1900 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1896 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11891 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1886 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1880 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11873 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11871 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11869 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11813 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1812 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11781 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1776 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1770 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1768 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1766 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11727 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1726 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1716 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1708 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1692 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1672 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11633 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11629 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11625 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1620 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1616 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1612 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1608 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1604 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1600 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1596 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1592 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11587 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11579 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11575 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11571 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11567 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11559 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11555 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11543 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11535 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11531 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11527 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11521 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11519 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11517 = null;
        /// <summary>
        /// Static fields belong to the type, not to any instance, so they are reached as
        /// xxxxx.fieldName. The shared value does not depend on which xxxxx object, if any, the
        /// caller has at hand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1478 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1460 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1458 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1426 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1418 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11413 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11405 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1392 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1390 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1388 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11349 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1348 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1344 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1338 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1314 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1292 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1284 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11257 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1252 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11229 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11221 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11217 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11213 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1208 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11203 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11199 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1168 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11145 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11113 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11051 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11043 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11005 = null;
        /// <summary>
        /// The same rules hold for the rest of the Compound fields down to the end of the list.
        /// Each one starts as null, can be replaced by anyone who can see the class, and is shared
        /// by every reader.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1981 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1967 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m962 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1957 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m952 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1943 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1933 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m924 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1919 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m914 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1909 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m896 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m892 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1873 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1851 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1847 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1843 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m838 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1833 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m828 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1823 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m818 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1813 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1803 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m798 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1793 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1789 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m776 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m772 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1763 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1751 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1739 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1735 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1709 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1701 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m660 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1659 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1655 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1647 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1639 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m586 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1581 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1577 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1573 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1555 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m538 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1533 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1529 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1525 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m520 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m516 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1511 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m506 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1497 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1489 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1485 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1481 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1477 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1473 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1465 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1461 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m456 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1443 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1439 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1425 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m384 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1379 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1361 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1273 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m242 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m234 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1229 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m224 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m214 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1209 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m204 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m154 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        /// <summary>
        /// This is the last Compound declaration. The atom initializers that follow run after it as
        /// part of the same type initialization. If any StringAtom constructor below throws, the
        /// type becomes unusable, and every later access to any field here, Compound fields
        /// included, throws TypeInitializationException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;

        //Atoms
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlEntityReference");
        /// <summary>
        /// SystemId and PublicId carry no type prefix, unlike the full System.Xml type names next
        /// to them. The text of each atom is exactly its literal, so a consumer gets the bare
        /// member name from these two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemId");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PublicId");
        /// <summary>
        /// Each type-name atom is the namespace text "System.Xml." (11 characters) followed by the
        /// class name. For example, XmlEntity (9 characters) gives the 20-character
        /// "System.Xml.XmlEntity", and XmlEntityReference (18 characters) gives the 29 characters
        /// held one line above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlEntity");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlComment");
        /// <summary>
        /// XmlComment and XmlDocumentFragment are stored as separate atoms, each with its own
        /// System.Xml prefix. Changing the namespace text in one leaves every other type-name atom
        /// as it was.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlDocumentFragment");
        /// <summary>
        /// This dotted text ends with the same characters as the "TransformNode" atom further down,
        /// but the two are separate objects. Changing or replacing one leaves the other's text
        /// untouched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBUtils.MSXML.TransformNode");
        /// <summary>
        /// SplitText differs from the "splitText" atom further down only in the case of its first
        /// letter. They are two distinct atoms, and an ordinal string comparison treats their texts
        /// as different.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12097 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11967 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlCharacterData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinePosition");
        /// <summary>
        /// LineNumber and LinePosition are Pascal-case names. They sit next to the lower-case names
        /// srcText, filePos and errorCode and beside the System.Xml.XmlException and
        /// System.Exception type names. Each spelling is kept exactly as written, and no case
        /// folding happens in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineNumber");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11917 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlException");
        /// <summary>
        /// CType is a Visual Basic conversion keyword. Here it is only a five-character atom, and
        /// no conversion takes place in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1914 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11895 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("srcText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("filePos");
        /// <summary>
        /// errorCode, filePos and srcText start with a lower-case letter, while Message two lines
        /// down starts with an upper-case one. Code that compares atom texts has to keep that
        /// difference in mind, because the atoms store the literal text unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11885 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("errorCode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Message");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeList");
        /// <summary>
        /// SetDataType and GetDataType form a Pascal-case pair. The lower-case "dataType" further
        /// down is a third, separate atom, so all three stay independent when one of them is
        /// edited.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNode");
        /// <summary>
        /// Reset, Current and GetEnumerator match the member names of the standard .NET enumeration
        /// pattern. They follow the System.Xml.XmlNode type-name atom but are stored without any
        /// type prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEnumerator");
        /// <summary>
        /// SetNamedItem, RemoveNamedItem, Item, GetNamedItem and Count are all members of
        /// System.Xml.XmlNamedNodeMap, whose full type name closes this group. The member atoms
        /// hold bare names and the type atom holds the qualified name, so combining them is left to
        /// whoever reads them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetNamedItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveNamedItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNamedItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNamedNodeMap");
        /// <summary>
        /// The colon makes this a prefixed XML name with prefix dt and local part dt. Splitting the
        /// text at its first colon gives those two parts, both two characters long, out of a
        /// five-character string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dt:dt");
        /// <summary>
        /// normalize is stored in lower case, while the neighbouring attribute method names are
        /// Pascal case. The atom keeps that exact spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("normalize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAttributeNode");
        /// <summary>
        /// SetAttribute, RemoveAttribute and GetAttribute each sit next to their Node variant
        /// (SetAttributeNode and so on). The six names plus the System.Xml.XmlElement type atom
        /// form one run, but each is an independent field that can be reassigned on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAttributeNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAttributeNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlElement");
        /// <summary>
        /// DocumentElement and nodeFromID differ in case style: one starts with an upper-case
        /// letter and the other with a lower-case one. Both are stored exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentElement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nodeFromID");
        /// <summary>
        /// abort, validateOnParse, url, resolveExternals, readyState and parseError are all
        /// lower-camel names, unlike the Pascal-case System.Xml member names around them. Their
        /// spelling is kept as is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1961 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("abort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("validateOnParse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1951 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("url");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m942 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resolveExternals");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("readyState");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m932 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("parseError");
        /// <summary>
        /// ontransformnode, onreadystatechange and ondataavailable are written entirely in lower
        /// case. Each "on" name is a single atom, not built from parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1923 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ontransformnode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m918 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("onreadystatechange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1913 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ondataavailable");
        /// <summary>
        /// async closes the run of lower-case names. The Pascal-case Save, LoadXml and Load come
        /// next, followed by the dotted MSXML.TryCatchForLoad.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1901 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("async");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m872 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1863 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
        /// <summary>
        /// The text contains a dot, but it is one atom. Nothing in this class splits it into
        /// "MSXML" and "TryCatchForLoad".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXML.TryCatchForLoad");
        /// <summary>
        /// The word block is stored as a plain lower-case atom with no prefix or qualifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("block");
        /// <summary>
        /// GetElementsByTagName and the nine Create names that follow are all methods of
        /// System.Xml.XmlDocument. The text of each atom is the bare method name without parameters
        /// or parentheses.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetElementsByTagName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1837 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTextNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m832 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProcessingInstruction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateEntityReference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateElement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m812 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDocumentFragment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateComment");
        /// <summary>
        /// CreateCDataSection spells CData in mixed case. That differs from the upper-case CDATA in
        /// the qualified XmlNodeType atom further down, and the two texts are not equal under an
        /// ordinal comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m802 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCDataSection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateAttribute");
        /// <summary>
        /// PreserveWhitespace, Implementation and DocumentType are property names of
        /// System.Xml.XmlDocument, whose qualified type name follows them. They are stored without
        /// a type prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreserveWhitespace");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Implementation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlDocument");
        /// <summary>
        /// splitText starts with a lower-case letter, unlike the "SplitText" atom near the top of
        /// the atom list. Edits to one do not carry over to the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("splitText");
        /// <summary>
        /// Substring, ReplaceData, InsertData, DeleteData and AppendData, with Length two lines
        /// below, are members of System.Xml.XmlCharacterData. That type's qualified name is the
        /// earlier "System.Xml.XmlCharacterData" atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1537 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendData");
        /// <summary>
        /// InnerXml sits in this group rather than with OuterXml and InnerText further down.
        /// Declaration position has no effect on its value, which is set by its own initializer.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1505 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m460 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        /// <summary>
        /// data is stored in lower case. It is separate from any Pascal-case spelling of the same
        /// word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("data");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m424 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlCDataSection");
        /// <summary>
        /// IXMLDOMNode and MSXML2 are kept as two atoms. Nothing here joins them into a single
        /// qualified name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXML2");
        /// <summary>
        /// SetNodeTypedValue and GetNodeTypedValue form a pair. TransformNodeToObject and
        /// TransformNode follow, and MSXMLHelper closes the group. Each is an unqualified name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetNodeTypedValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNodeTypedValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransformNodeToObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransformNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSXMLHelper");
        /// <summary>
        /// ToString, specified, parsed, definition and dataType mix upper- and lower-case first
        /// letters. Each atom keeps its literal spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("specified");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("parsed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("definition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dataType");
        /// <summary>
        /// From SelectSingleNode down to Attributes, every atom is the name of a public member of
        /// System.Xml.XmlNode. There are 24 such names in this run, each stored bare and without a
        /// type prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectSingleNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectNodes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertBefore");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasChildNodes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CloneNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChild");
        /// <summary>
        /// OuterXml and InnerText belong with InnerXml declared earlier, yet they are separate
        /// fields. Editing one of the three texts leaves the others unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1241 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OuterXml");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InnerText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreviousSibling");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1223 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Prefix");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParentNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OwnerDocument");
        /// <summary>
        /// Value and NodeType are single-word property names. NodeType matches the
        /// System.Xml.XmlNodeType type-name atom near the end of the list only in its last word,
        /// not as text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextSibling");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NamespaceURI");
        /// <summary>
        /// Name is a prefix of NamespaceURI, but each is its own atom. Code that searches by prefix
        /// could match both, while an exact comparison matches only one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstChild");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChildNodes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocalName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        /// <summary>
        /// The System.Xml.XmlAttribute type name stands between the XmlNode member names above and
        /// the XmlNodeType qualified names below. It follows the same "System.Xml." plus class name
        /// form as the other type atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlAttribute");
        /// <summary>
        /// Each atom in this run is the 22-character text of the "System.Xml.XmlNodeType" atom near
        /// the end, plus a dot and a member name. For example, "Text" gives 22 + 1 + 4 = 27
        /// characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Text");
        /// <summary>
        /// ProcessingInstruction is the longest member name in this run. It gives 22 + 1 + 21 = 44
        /// characters. Every qualified entry is a full literal, not derived at run time from the
        /// shorter type-name atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.ProcessingInstruction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Notation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.EntityReference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Entity");
        /// <summary>
        /// Element and Entity both start with "E", and EntityReference has Entity as its prefix.
        /// Only exact text comparison tells these three apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.DocumentType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.DocumentFragment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Comment");
        /// <summary>
        /// CDATA is written in upper case here, matching the System.Xml.XmlNodeType member name.
        /// The "CreateCDataSection" atom earlier uses mixed case for the same letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.CDATA");
        /// <summary>
        /// This is the twelfth and last qualified XmlNodeType atom. Changing the 22-character
        /// type-name atom below does not update any of these twelve, because each holds its own
        /// full string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType.Attribute");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are written entirely in upper case, unlike
        /// every name-like atom above. They are stored as plain literals with no qualifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// This is the only atom whose text starts with an underscore, and it mixes upper and lower
        /// case around its underscores. The literal is kept exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// This holds the unqualified-by-member type name that every "System.Xml.XmlNodeType." atom
        /// above starts with. It is declared after them, and because static initializers run in
        /// textual order it is created last among them. Its text is still not used to build theirs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Xml.XmlNodeType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
