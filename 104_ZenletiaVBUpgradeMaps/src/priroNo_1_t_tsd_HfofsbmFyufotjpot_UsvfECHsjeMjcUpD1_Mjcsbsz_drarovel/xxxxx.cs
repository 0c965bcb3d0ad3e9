/*
 * Holds a fixed store of parser values, all of them static: 376 compound fields that start as
 * null, then string and integer atoms built once from literals when the type initializes. The
 * string atoms hold grid type paths, enum member paths, property and method names, dotted property
 * paths and a few bare words such as the dbg-prefixed and all-capital ones. The ten integer atoms
 * hold small whole numbers. No method here reads or writes a field, so the class serves only as a
 * shared table reached through its type name. Instances hold nothing, and a change to any field is
 * seen by all code in the same application domain.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_Mjcsbsz_drarovel {
    #region Compactability section
    /// <summary>
    /// Standard .NET serialization covers only instance fields, and the class declares none. A
    /// serialized instance therefore records no atom or compound, and deserializing one leaves the
    /// static values in the receiving process as they were.
    /// </summary>
    [System.Serializable()]
    public class xxxxx {
        /// <summary>
        /// The body holds only an empty statement, so creating an instance sets no field. Every
        /// member is static, which means code reaches the atoms and compounds through the class
        /// name whether or not an instance exists.
        /// </summary>
        public xxxxx() { ; }
        /// <summary>
        /// The class has no static constructor, so the runtime only guarantees that field
        /// initializers have run before the first static field is read. Reading this null compound
        /// may therefore be the moment the atoms below are built, and their constructors run in
        /// declaration order, top to bottom.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4574 = null;
        /// <summary>
        /// Each compound slot is a plain public static field, not readonly, so one assignment
        /// replaces the reference for every reader at once. Nothing here takes a lock, but a
        /// reference write is atomic, so a concurrent reader sees either the old object or the new
        /// one, never a mix.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14535 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4528 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4526 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14511 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14509 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14487 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14483 = null;
        /// <summary>
        /// The m and z prefixes do not mark different kinds of field. Both prefixes occur among the
        /// compounds and among the atoms, so only the declared type tells which is which.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4482 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14431 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4430 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4428 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4426 = null;
        /// <summary>
        /// Every declaration spells out the full namespace of the compound type because the file
        /// has no using directive. Moving or renaming that namespace means editing each of these
        /// lines, and the atom lines below in the same way.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14387 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4382 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14377 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4372 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14367 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4366 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14361 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4356 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14351 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4346 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14341 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4340 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14335 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4330 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14325 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4320 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14315 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4310 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14305 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4300 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14295 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4290 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14289 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4284 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14279 = null;
        /// <summary>
        /// The explicit null matches the default a static reference field gets anyway, so removing
        /// the initializer changes nothing at run time. Until an assignment replaces it, any member
        /// access through this field throws NullReferenceException.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4266 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4262 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14255 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14251 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14247 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4246 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14239 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14235 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14231 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4226 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4222 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14217 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14213 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4208 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14171 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14169 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14167 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14119 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4078 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4076 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14055 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4052 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14049 = null;
        /// <summary>
        /// Field names must be unique across the whole class, compounds and atoms together. A new
        /// compound named in this pattern has to avoid names the atoms below already use, such as
        /// m4534 or z14527.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4010 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14001 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13997 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3992 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3946 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13921 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3918 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13915 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3912 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13909 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3906 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13903 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3900 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13861 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13843 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3796 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3782 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13781 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13747 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13727 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3724 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13721 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3680 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3668 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3666 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3664 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3662 = null;
        /// <summary>
        /// Declaration order among the compounds has no effect, because none of them runs a
        /// constructor. Only the atom initializers run code during type initialization, so
        /// reordering compound lines is harmless, while reordering atom lines changes the order in
        /// which atoms are constructed.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13659 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13647 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3632 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3596 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3582 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3530 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13509 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3494 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3492 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3490 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13451 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13447 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13443 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3438 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3436 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3434 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13395 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13391 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13387 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3382 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3380 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3338 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3330 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13323 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3318 = null;
        /// <summary>
        /// Two compound fields can end up referring to the same object. Because Compound is a
        /// reference type, a change made through one field is then visible through the other, and
        /// setting one field back to null leaves the other still pointing at the object.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3312 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3310 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3262 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13257 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3252 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3246 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3244 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13205 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13201 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13197 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13191 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13187 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3182 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3180 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13141 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13137 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13131 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3094 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13081 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3080 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13079 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3078 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13053 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13023 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2996 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12989 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12979 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12971 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12967 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12963 = null;
        /// <summary>
        /// The class and its fields are public, so code in other assemblies can read and replace
        /// these slots too. Making a field private or readonly would stop such callers from
        /// compiling.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12959 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12949 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2924 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12921 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12919 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2902 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2896 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2894 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2892 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12853 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12849 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12845 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2840 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12835 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12829 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12789 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12787 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12785 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2746 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2736 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12727 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2722 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2706 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12691 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12687 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2680 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2678 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2676 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12637 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2632 = null;
        /// <summary>
        /// A lookup that finds these slots by name through reflection, rather than by direct
        /// reference, works only while each name stays exactly as written. Renaming one field makes
        /// that lookup return nothing.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2626 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12621 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2612 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2610 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2606 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12585 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12583 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12581 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2542 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2538 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2534 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12529 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12527 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2488 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2484 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2480 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2476 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2472 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2468 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2464 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2460 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12455 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12453 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2414 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12331 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12329 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12327 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12323 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12321 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12317 = null;
        /// <summary>
        /// A stored value lasts as long as the application domain, because nothing in the class
        /// resets it. A compound assigned during one piece of work is still present for the next
        /// unless code sets it back to null.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12247 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2244 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12205 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2202 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2200 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2198 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1784 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1782 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11779 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11773 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11755 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11753 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11739 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11527 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11507 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11487 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1462 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1444 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11439 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1434 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11429 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1424 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11419 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1386 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11381 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1376 = null;
        /// <summary>
        /// Reading a compound before anything assigns it gives null, not an exception. The failure
        /// therefore appears later, at the first member access, and checking for null where the
        /// field is read keeps the error next to its cause.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11361 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1356 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1328 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1310 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11301 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1296 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1288 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11285 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11275 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1266 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1258 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11253 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11245 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1240 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11235 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11211 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11197 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1190 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1134 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1132 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1130 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1128 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103 = null;
        /// <summary>
        /// All compounds are declared before any atom, but no compound initializer refers to an
        /// atom. The layout therefore creates no initialization dependency in either direction.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11091 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1086 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1066 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1038 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1024 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m996 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m994 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m980 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m944 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1935 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1929 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m910 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m896 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1877 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m872 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1871 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m852 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1849 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1839 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1825 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m810 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1805 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m796 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m792 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m788 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1777 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m700 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1695 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m682 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1675 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m662 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m660 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1583 = null;
        /// <summary>
        /// The compounds have no ordering rule of their own. Where neighbouring names look like a
        /// sequence, nothing in the code relies on it, and inserting a new slot anywhere in this
        /// block has the same effect.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m574 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m548 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1537 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1531 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m520 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1481 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1441 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m428 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m404 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m394 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1389 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1379 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1329 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1311 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1303 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m282 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m254 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1245 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m212 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m180 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1175 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1153 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z187 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z157 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        /// <summary>
        /// This is the last compound. The declarations after it switch to atom types, each created
        /// with new, so every field from here on starts non-null.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// Each atom below is its own object, created once during type initialization and then
        /// shared by every reader. The fields are not readonly, so replacing one swaps the atom for
        /// code that reads the field afterwards, while references copied earlier keep the old atom.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        /// <summary>
        /// This plain method word is a prefix of RemoveAt at z12413. An exact comparison is needed
        /// to tell the two apart.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4534 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        /// <summary>
        /// This text is a dotted path of three segments rather than a single identifier. Splitting
        /// it on dots gives Table, Rows and IndexOf, while its neighbour Remove gives a single
        /// segment.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table.Rows.IndexOf");
        /// <summary>
        /// A framework type name stored as text. The StringAtom only holds the characters, so no
        /// step here checks the name against a real type, and a typo would surface only where the
        /// text is compared or resolved.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
        /// <summary>
        /// The stored casing, with both C and P capital, is what any exact comparison must match.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4510 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentPosition");
        /// <summary>
        /// The text is kept exactly as written, trailing capitals included. Any comparison against
        /// it must use this spelling, and a starts-with test for Count at m2340 also accepts it.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CountSSS");
        /// <summary>
        /// This property word is also the last segment of the collection path at z14425, except
        /// that the path ends in Collection.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedRows");
        /// <summary>
        /// A grid collection type path. Splitting on dots gives four segments, and the last one
        /// ends in Collection like the path at m2784.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.SelectedRowCollection");
        /// <summary>
        /// The four member paths of the horizontal alignment enum, Far, Near, General and Center,
        /// come before the bare enum path at z14365. The same members-then-type order appears again
        /// for the presentation enum and the cell style flag below.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4376 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.General");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        /// <summary>
        /// This is the enum path on its own, and it is also an exact prefix of the four entries
        /// above. A starts-with test against it therefore matches five strings, including itself.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
        /// <summary>
        /// Presentation enum members run from here through m4350 and z14345, and the bare enum path
        /// follows at z14339.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.SortedComboBox");
        /// <summary>
        /// Like the neighbouring entries, this path contains the "PresentationEnum"
        /// segment. It is stored as written.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.Normal");
        /// <summary>
        /// An ends-with test for ComboBox matches both this entry and m4360, whose text ends in
        /// SortedComboBox. Telling them apart needs the whole path or the exact segment after the
        /// last dot.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.ComboBox");
        /// <summary>
        /// CheckBox is the last presentation member before the bare path. Its final segment appears
        /// nowhere else in the class.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum");
        /// <summary>
        /// The text is kept as written, including its leading underscore. Foreground here has a
        /// lower-case g, unlike the enum member paths from m3920 that spell it ForeGround, and a
        /// case-sensitive comparison treats the two spellings as different words.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.ForegroundPicturePositionConstants");
        /// <summary>
        /// Another path with the _PRIDALIN_ prefix, ending in a Constants word. DataModeConstants
        /// contains the plain DataMode at z1403 as its opening text.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.DataModeConstants");
        /// <summary>
        /// Like the other dbg-prefixed entries in this class, this is a bare word with no dot, so
        /// splitting on dots returns it whole. Its inner capitals are part of the stored text.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgINVBOOKMARK");
        /// <summary>
        /// Six cell style flag member paths run from here to m4294, and the bare type path follows
        /// at m4288. All six begin with that path plus one dot.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.AllCells");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4314 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.SelectedRow");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.UpdatedCell");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.MarqueeRow");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.CurrentCell");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4294 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.NormalCell");
        /// <summary>
        /// The bare cell style flag path sits after its members, as in the alignment and
        /// presentation groups above.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag");
        /// <summary>
        /// A line style member comes here, then a dbg word, then the bare line style path at
        /// z14245. The other line style members appear much further down beside their own dbg
        /// words.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Double");
        /// <summary>
        /// dbgCustomColor is another dotless dbg word. Of the dbg words, it alone ends in Color.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgCustomColor");
        /// <summary>
        /// The bare line style path is a prefix of the line style members both here and further
        /// down, such as Double above and Inset, Raised, Single and None near z11037.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum");
        /// <summary>
        /// The stored text is kept exactly as written. It holds the same text as the entry with
        /// the same suffix further down, but the two are separate atom objects.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
        /// <summary>
        /// The same text also appears in z1779 further down. The two fields hold separate atom
        /// objects, so comparing them by reference gives false even though the text matches.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14221 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
        /// <summary>
        /// The two wrapping member paths differ only by the No in NoWrap. The bare word at z14075
        /// equals the last segment of z14077, not of this entry.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TextWrapping.NoWrap");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14077 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TextWrapping.Wrap");
        /// <summary>
        /// This entry equals the text after the last dot of z14077. Stripping the path prefix from
        /// that member therefore gives a string equal to this atom's text, but still not the same
        /// atom object.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Wrap");
        /// <summary>
        /// The vertical alignment members are listed Center, Bottom, Top. The property word
        /// VerticalAlignment follows at z14009 as a plain word, not a path.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4054 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Center");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Bottom");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Top");
        /// <summary>
        /// VerticalAlignment and HorizontalAlignment at z13529 share the ending Alignment. So does
        /// AlignmentConstants at z13581, which has it at the start instead.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalAlignment");
        /// <summary>
        /// Foreground is spelled with a lower-case g here, matching m3842 and m4334 but not the
        /// enum paths that start at m3920.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3996 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransparentForegroundPicture");
        /// <summary>
        /// A single property word. Several dotted paths in this class have it as neither their
        /// first nor their last segment, so it stands only for itself.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        /// <summary>
        /// A one-word property name. No other entry contains Locked, so a contains test on it
        /// matches only this atom.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13945 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
        /// <summary>
        /// Eight member paths of the picture position enum run from here to z13899, declared in
        /// pairs: TextOnly and PictureOnly, BottomOfText and TopOfText, RightOfText and LeftOfText,
        /// Far and Near. The capital G in ForeGround is part of the stored text.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TextOnly");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13917 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.PictureOnly");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3914 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.BottomOfText");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TopOfText");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3908 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.RightOfText");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13905 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.LeftOfText");
        /// <summary>
        /// Far and Near also close the horizontal alignment member list above. Matching only the
        /// segment after the last dot cannot tell which enum a value came from.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3902 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Far");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Near");
        /// <summary>
        /// Unlike the enum paths above, this property word has no namespace. Its ForeGround
        /// spelling matches theirs, while m3842 just below spells it Foreground.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeGroundPicturePosition");
        /// <summary>
        /// ForegroundImage pairs with BackgroundImage at m3646. Both use a lower-case g in ground.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForegroundImage");
        /// <summary>
        /// ForeColor is the last segment of several style paths, such as Style.ForeColor and
        /// HeadingStyle.ForeColor, so an ends-with test for it matches those as well.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13795 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        /// <summary>
        /// Font also ends HeadingStyle.Font and FooterStyle.Font, and it begins FontHelper at m530.
        /// Only exact comparison isolates this entry.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3746 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        /// <summary>
        /// The background draw mode members Stretch, Tile and Center come first. After them come
        /// the bare property word at z13679 and BackgroundPicture at z13671. BackgroundPicture is a
        /// prefix of BackgroundPictureDrawMode, so a starts-with test cannot separate those two.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Stretch");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13723 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Tile");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3720 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Center");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundPictureDrawMode");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundPicture");
        /// <summary>
        /// The four single words from here down to z13661 read upward as System, Drawing, Image,
        /// FromFile. Each is its own atom, so joining them into one dotted name needs them in the
        /// reverse of declaration order.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13667 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromFile");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13665 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13663 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        /// <summary>
        /// Picture is the ending of BackgroundPicture and of the picture position words. As a plain
        /// word it matches none of them exactly.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3658 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
        /// <summary>
        /// BackgroundImage and the Image atom at z13665 share the ending Image. An ends-with test
        /// for Image would accept both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3646 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
        /// <summary>
        /// The underscore and capitals are part of the stored text and are kept exactly as written.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlignmentConstants");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13529 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalAlignment");
        /// <summary>
        /// This capitalised word and name at z1539 differ only in case. A case-sensitive comparison
        /// keeps them apart, while a dictionary using a case-insensitive comparer would see both as
        /// one key, and Add would throw ArgumentException on the second.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3508 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        /// <summary>
        /// The bare Style path has the same last segment as the plain word Style at z11129. Only
        /// the namespace part tells them apart.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.Style");
        /// <summary>
        /// The bare cell tip enum path is declared here. Its members appear much later, from m310
        /// to m302, which reverses the members-then-type order used in the groups above.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13433 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum");
        /// <summary>
        /// The bare multi-select enum path. Its members Extended, Simple and None sit far below,
        /// from m854 to m848.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum");
        /// <summary>
        /// The border style members FixedSingle, None and Fixed3D surround the word dbgTrack3D, and
        /// the bare type path closes the group at z13309. Fixed3D and dbgTrack3D both end in 3D.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgTrack3D");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        /// <summary>
        /// This framework type path has the same last segment as the plain BorderStyle at z1179
        /// near the end of the class.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// The add-new enum members NoAddNew, AddNewPending and AddNewCurrent come before the bare
        /// enum path at z13243. The word AddNewMode appears on its own at m86.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.NoAddNew");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewPending");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13251 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewCurrent");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum");
        /// <summary>
        /// Here the bare scroll bar style path comes first, and its members Automatic, Always and
        /// None appear much later among the scroll bar words. This is the reverse of the order used
        /// for the alignment and border groups.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum");
        /// <summary>
        /// A two-segment dotted path. Style.ForeColor at m582 and the bare Style at z11129 share
        /// its first segment.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.BackColor");
        /// <summary>
        /// A grid type path whose last segment ends in Dropdown, with a lower-case d. Any
        /// comparison must keep that casing.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12891 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBDropdown");
        /// <summary>
        /// ColumnIndex, ColumnCount at z12839 and ColumnsCount at z1369 look alike. The last two
        /// differ only by one s, so a typo can easily select the wrong one.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnIndex");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCount");
        /// <summary>
        /// Another path with the _PRIDALIN_ prefix. It ends in RowBuffer, a word that appears
        /// nowhere else here.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.RowBuffer");
        /// <summary>
        /// One of several all-capital words, along with TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC
        /// and DEFAULTPROPERTIES. None of them has a dot or an underscore, which sets them apart
        /// from the path and member entries.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// A grid collection path. Its last segment ends in Collection, as does the row collection
        /// path at z14425.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2784 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
        /// <summary>
        /// Value at z12735 is a prefix of this text, so a starts-with test for Value also accepts
        /// Valuevt. Only an exact comparison keeps them apart.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12745 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Valuevt");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        /// <summary>
        /// DisplayValue at z12705 is a prefix of both this entry and DisplayValueCLSID. A
        /// starts-with test on DisplayValue matches all three.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValuevt");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValueCLSID");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValue");
        /// <summary>
        /// The leading underscore is part of the text. It places this word with the other
        /// underscore-prefixed entries near the end of the class, such as _PropDict.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2686 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DefaultItem");
        /// <summary>
        /// This path is a prefix of the path at m2580, which adds only a trailing s. A starts-with
        /// test cannot tell the item path from the collection path.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
        /// <summary>
        /// Validate and Translate just below are plain method-style words without dots, so
        /// splitting returns each one whole.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2636 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
        /// <summary>
        /// Clear is the opening text of ClearFields, ClearSelCols, ClearCellStyle and
        /// ClearRegexCellStyle. Only an exact comparison singles it out.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        /// <summary>
        /// A two-segment path whose second segment equals the bare Add at z12243. Values itself
        /// appears nowhere else on its own.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values.Add");
        /// <summary>
        /// PresentationConstants begins with the word Presentation at z12605. A starts-with test on
        /// that word matches both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12611 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PresentationConstants");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Presentation");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItems");
        /// <summary>
        /// The bare tab action enum path sits here, away from its members GridNavigation,
        /// ColumnNavigation and ControlNavigation near m1290.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum");
        /// <summary>
        /// The bare marquee enum path. Its members appear at m4230, at z14221, and in the run from
        /// z1799 to z1773.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
        /// <summary>
        /// RemoveAt begins with Remove at m4534, so a prefix test on Remove accepts both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        /// <summary>
        /// An ends-with test for Count matches ColumnCount, ColumnsCount, RowCount, SplitsCount and
        /// PrintInfosCount as well as this entry. A starts-with test also matches CountSSS.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
        /// <summary>
        /// Unlike its neighbours, this text is a short sentence with spaces. It matches no
        /// identifier-shaped entry, and splitting it on dots returns it as one piece.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Getting a DataColumn not from a split");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        /// <summary>
        /// tempColumn starts with a lower-case t, and its casing is kept exactly.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempColumn");
        /// <summary>
        /// This data column path is a prefix of the collection path at z12197, which only adds
        /// Collection.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2246 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        /// <summary>
        /// Item is the ending of ValueItem and _DefaultItem. An ends-with test on it matches those
        /// too.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        /// <summary>
        /// This atom holds the one-character text 0 as a string. The integer zero is a separate
        /// IntegerAtom at z1147, so the two are different atom kinds even though both carry the
        /// same digit.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
        /// <summary>
        /// GetHicon has a lower-case icon part, and comparisons must keep that casing.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHicon");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
        /// <summary>
        /// The cursor type path ends in Cursor, the same as the plain word at m1738. It also shares
        /// the ending of GetImageFromCursor at z11737.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
        /// <summary>
        /// vb is stored in lower case. A case-sensitive comparison will not match a capitalised
        /// form.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        /// <summary>
        /// GetImageFromCursor and ImagesHelper at m1736 are stored as two separate words. Joining
        /// them into a dotted call name needs them in the reverse of declaration order.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetImageFromCursor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1736 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImagesHelper");
        /// <summary>
        /// Scroll is a prefix of both ScrollBars and Scrollbars further down, so only an exact
        /// comparison isolates it.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scroll");
        /// <summary>
        /// RefreshRow, RefreshCol and RefetchRow look alike. RefreshRow and RefetchRow differ only
        /// by sh against tch, so a typo with one can select the other.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCol");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
        /// <summary>
        /// MoveRelative shares the Move prefix with MovePrevious, MoveNext, MoveLast and MoveFirst
        /// near m824.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveRelative");
        /// <summary>
        /// CellContaining and SplitContaining share the ending Containing with ColContaining at
        /// z1343 and RowContaining at m934. An ends-with test on Containing matches all four.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellContaining");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitContaining");
        /// <summary>
        /// Each Clear word has an Add partner: ClearRegexCellStyle with AddRegexCellStyle and
        /// ClearCellStyle with AddCellStyle. All four end in CellStyle, and only the Regex pair
        /// contains Regex.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HoldFields");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11433 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearRegexCellStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearCellStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11423 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRegexCellStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1418 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCellStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
        /// <summary>
        /// WrapCellPointer starts with Wrap, which is also the bare word at z14075, so a prefix
        /// test for Wrap matches it.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WrapCellPointer");
        /// <summary>
        /// PrintInfos is also a prefix of PrintInfosCount at m876, and PrintInfo at z1869 is a
        /// prefix of both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
        /// <summary>
        /// OLEDropMode and OLEDragMode differ only in Drop against Drag. Each has its own atom.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragMode");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
        /// <summary>
        /// ExposeCellMode is a single dotless word, like the other property names around it.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExposeCellMode");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowDirection");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowClose");
        /// <summary>
        /// AnimateWindow is a prefix of AnimateWindowClose and AnimateWindowDirection just above,
        /// so a starts-with test on it matches all three.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindow");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleCols");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleRows");
        /// <summary>
        /// Visible is a prefix of VisibleCols and VisibleRows just above. An exact comparison is
        /// needed to select only this word.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateData");
        /// <summary>
        /// The three tab action members are GridNavigation, ColumnNavigation and ControlNavigation,
        /// and the property word TabAction follows. The bare enum path is apart, at m2526.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1274 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabAction");
        /// <summary>
        /// Styles differs from the plain Style at z11129 only by its trailing s, so a prefix test
        /// on Style accepts both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
        /// <summary>
        /// Split is a prefix of Splits and SplitsCount, and it is the last segment of the
        /// _PRIDALIN_ split path at z1687.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitsCount");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
        /// <summary>
        /// SelectionStart and SelectionLength share the prefix Selection. The two SelectedStyle
        /// paths share SelectedStyle plus a dot with the bare m1196, and SelectedText belongs to
        /// neither group.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11239 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.ForeColor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.BackColor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle");
        /// <summary>
        /// The scroll bar entries from here to z11099 mix three member paths (Automatic, Always,
        /// None), five dbg words, the words VScrollBar, HScrollBar and Style, and two spellings of
        /// the scroll bars property.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgAutomatic");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11163 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBoth");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgVertical");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1148 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHorizontal");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VScrollBar");
        /// <summary>
        /// The text after the last dot here is None. The multi-select, line style, row sizing and
        /// border style None paths end the same way, so matching that segment alone cannot tell the
        /// enums apart.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11127 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HScrollBar");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1112 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNone");
        /// <summary>
        /// Scrollbars and ScrollBars just below differ only in the case of the B. A case-sensitive
        /// comparison treats them as two words, while a case-insensitive dictionary would see a
        /// duplicate key and throw on the second Add.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11099 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
        /// <summary>
        /// RowTop and RowHeight begin with Row, like several other words here. The plain Row at
        /// z1909 is a prefix of each.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTop");
        /// <summary>
        /// The tilde is part of the stored text. The entry has no dot, so splitting on dots returns
        /// it whole.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        /// <summary>
        /// RowHeight differs from _RowHeight at m66 only by the leading underscore. An exact
        /// comparison keeps the two separate.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
        /// <summary>
        /// From here to m966 the entries deal with line colours and line styles. They are three
        /// colour members, one system colour member, four line style member paths and seven dbg
        /// words.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11065 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightGray");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgLightGrayLine");
        /// <summary>
        /// This path belongs to a different framework class from the three colour members in this
        /// group. Its last segment, WindowText, appears nowhere else.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.SystemColors.WindowText");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11039 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgUseForeColor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11037 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11025 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgInset");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgRaised");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkGray");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1997 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgDarkGrayLine");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1995 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1993 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Black");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1981 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBlackLine");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1979 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNoDividers");
        /// <summary>
        /// RowDivider.Style and RowDivider.Color share their first segment. Their second segments
        /// match the plain words Style and the endings of several colour words.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Style");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1943 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Color");
        /// <summary>
        /// RowContaining, RowBookmark and Row all begin with Row. RowBookmark also ends with
        /// Bookmark, the plain word at z1253.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
        /// <summary>
        /// Row is a prefix of RowBookmark, RowContaining, RowTop, RowHeight, RowCount and the
        /// RowDivider paths, so only an exact comparison isolates it.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
        /// <summary>
        /// Refresh is a prefix of RefreshRow and RefreshCol at m1546 and m1526. Exact comparison is
        /// needed to keep the three apart.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m900 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1895 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m876 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfosCount");
        /// <summary>
        /// This bare text is a prefix of every other entry that begins with _PRIDALIN_, such as the
        /// Split, TDBGrid and RowBuffer paths, so a starts-with test against it matches all of
        /// them.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid");
        /// <summary>
        /// PrintInfo is a prefix of PrintInfos and PrintInfosCount. A starts-with test on it
        /// accepts all three.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PostMsg");
        /// <summary>
        /// OddRowStyle pairs with EvenRowStyle at z1467. The two differ only in their first word.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");
        /// <summary>
        /// The multi-select members Extended, Simple and None come first, and the property word
        /// MultiSelect follows. The bare enum path is at z13379.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiSelect");
        /// <summary>
        /// MultipleLines starts with Multi, as MultiSelect does, but not with MultiSelect itself.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultipleLines");
        /// <summary>
        /// The four Move words are listed Previous, Next, Last, First. MoveRelative at m1486 shares
        /// their prefix.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
        /// <summary>
        /// From here to z1781, each marquee member path is followed by an integer atom, and the
        /// integers run 7, 6, 5, 4, 3 in declaration order. The three member paths after z1781 have
        /// no integer atom beside them.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
        /// <summary>
        /// The L suffix makes each integer literal a long. The ten integer atoms in the class hold
        /// distinct values, -1, 0, 1, 2, 3, 4, 5, 6, 7 and 17, so each value has exactly one shared
        /// atom here.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1795 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1793 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1791 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
        /// <summary>
        /// This string and the one with the same text further up are separate atoms. A
        /// change to one does not affect the other.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        /// <summary>
        /// HighlightRow is a prefix of HighlightRowRaiseCell above. HighLightRowStyle at m694 uses
        /// a capital L, so under case-sensitive comparison it does not share that prefix.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        /// <summary>
        /// HighlightCell and HighlightRowRaiseCell both end in Cell, so an ends-with test on Cell
        /// returns both among the marquee members.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
        /// <summary>
        /// SolidCellBorder, DottedCellBorder and DottedRowBorder all end in Border. The two Dotted
        /// paths differ only in Cell against Row.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
        /// <summary>
        /// MarqueeStyle is a plain property word, and it appears in no dotted path here.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSelected");
        /// <summary>
        /// The two InactiveStyle paths share their first segment with the bare InactiveStyle at
        /// m716, the same arrangement as the SelectedStyle and HeadingStyle groups.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.ForeColor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.BackColor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeftCol");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle");
        /// <summary>
        /// hWndEditor starts with a lower-case h and has a capital W, and this casing is stored
        /// exactly.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWndEditor");
        /// <summary>
        /// HighLightRowStyle has a capital L, unlike the HighlightRow spellings in the marquee
        /// member paths.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HighLightRowStyle");
        /// <summary>
        /// This integer atom sits among unrelated words. Its value is the largest of the ten
        /// integer atoms.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(17L);
        /// <summary>
        /// This path ends in Split, the same as the plain word at m1252. A comparison on the last
        /// segment alone treats them as equal.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.Split");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
        /// <summary>
        /// currentSplit starts with a lower-case c, so it differs from Split and Splits under
        /// case-sensitive comparison.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m674 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("currentSplit");
        /// <summary>
        /// headline is stored entirely in lower case and matches no capitalised form exactly.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("headline");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCaptionHeight");
        /// <summary>
        /// Splits is a prefix of SplitsCount at z11257 and begins with Split.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
        /// <summary>
        /// HeadingStyle comes first, then its ForeColor, Font and BackColor paths. Style.ForeColor
        /// closes the run; it shares only the Style segment and not the HeadingStyle prefix.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.ForeColor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.BackColor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.ForeColor");
        /// <summary>
        /// FooterStyle is a prefix of FooterStyle.Font at z1519. FootLines does not begin with
        /// Footer, so a prefix test on Footer skips it.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FootLines");
        /// <summary>
        /// IFontDisp comes before stdole, the reverse of the dotted order in which the two would be
        /// joined, as with the System and Drawing words above.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
        /// <summary>
        /// This lower-case name differs from Name at m3508 only in case. The two are distinct under
        /// ordinal comparison.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
        /// <summary>
        /// FontHelper and ImagesHelper at m1736 share the ending Helper, and they are kept as
        /// separate plain words.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m530 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1519 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle.Font");
        /// <summary>
        /// FetchRowStyles ends in Styles, the same plain word as z11265, so an ends-with test on
        /// Styles matches both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1495 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FetchRowStyles");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtendRightColumn");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");
        /// <summary>
        /// EOF and BOF at m244 are the only three-letter all-capital words here, and each has its
        /// own atom.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditorStyle");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirectionAfterEnter");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationRow");
        /// <summary>
        /// Delete is also the ending of AllowDelete at m124. An ends-with test on it accepts both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        /// <summary>
        /// DataMode, DataChanged, DataBindings and DataSource share the prefix Data. DataMode also
        /// opens the last segment of the data mode constants path at z14329.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1403 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
        /// <summary>
        /// This path ends in TDBGrid, a segment found in no other entry. It shares only the
        /// _PRIDALIN_ prefix with the others.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataChanged");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m388 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
        /// <summary>
        /// Columns is a prefix of ColumnsCount. ColumnCount at z12839 has no s, so a prefix test on
        /// Columns skips it.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColContaining");
        /// <summary>
        /// Col is a prefix of ColContaining, Columns, ColumnIndex and the other Column words, so
        /// only an exact comparison singles it out.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
        /// <summary>
        /// ClearFields and ClearSelCols begin with Clear at z12625, and a prefix test on Clear also
        /// matches the cell style Clear words.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearSelCols");
        /// <summary>
        /// CellTipsWidth and CellTipsDelay begin with CellTips at m290. A prefix test on CellTips
        /// accepts all three.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsWidth");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsDelay");
        /// <summary>
        /// The hyphen and exclamation mark are part of the stored text. Unlike its neighbours, this
        /// entry is shaped like neither an identifier nor a dotted path.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m314 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// The cell tip members Floating, Anchored and NoCellTips appear here, with the integer
        /// atoms 2 and 1 placed after the first two. The bare enum path is at z13433.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m302 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTips");
        /// <summary>
        /// Caption is a prefix of CaptionStyle just below. A starts-with test on Caption matches
        /// both.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        /// <summary>
        /// -1 is the only negative integer atom. The minus applies to the long literal 1L, so the
        /// stored value is a negative long.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
        /// <summary>
        /// BackColor is the last segment of Style.BackColor, HeadingStyle.BackColor,
        /// InactiveStyle.BackColor and SelectedStyle.BackColor. An ends-with test on it matches all
        /// five.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        /// <summary>
        /// Array appears inside XArrayDB and XArrayCustom but is not their prefix. A contains test
        /// on Array matches all three, while a starts-with test matches only z1209.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDB");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowCount");
        /// <summary>
        /// This plain word equals the last segment of the framework border style path at z13309.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        /// <summary>
        /// Seven Allow words run from AllowUpdate down to AllowAddNew, with AlternatingRows and the
        /// row sizing paths between them. All seven begin with Allow.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");
        /// <summary>
        /// The row sizing members None and AllRows are separated by the integer zero atom. The word
        /// AllowRowSizing follows as a plain property name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColSelect");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowArrows");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");
        /// <summary>
        /// AddNewMode appears inside the add-new enum path at z13243 as the start of its last
        /// segment, so a contains test on it matches that path and its three members.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m86 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNewMode");
        /// <summary>
        /// _WasPersistedAsPixels, _RowHeight, _PropDict and _LayoutType begin with an underscore,
        /// as _DefaultItem at m2686 does. The underscore is part of each stored text.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_WasPersistedAsPixels");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_RowHeight");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PropDict");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m56 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_LayoutType");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all-capital words with no dot or
        /// underscore, which keeps them apart from the member and path entries beside them.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// This text has underscores at the start and in the middle. Splitting on dots returns it
        /// whole.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// Splitting this grid type path on dots gives four segments, and the last two are equal. A
        /// lookup on either one alone cannot tell whether it names the namespace part or the type.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
    #endregion Compactability section
}
