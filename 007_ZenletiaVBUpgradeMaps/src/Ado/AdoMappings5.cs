/*
 * Holds one serializable class whose only members are public static fields: 317 Compound slots
 * that start out null, and 304 atoms (301 StringAtom and 3 IntegerAtom), each built once from the
 * literal beside it. There are no methods, so nothing in the class reads, compares or fills these
 * fields; other code reaches them by field name. The runtime runs the initializers in declaration
 * order during type initialization, before the first static field is read, and every caller then
 * gets the same atom object for a given field. No field is readonly, so an assignment from
 * anywhere replaces the value for every later reader.
 */
namespace Zenletia.VBUpgrade.Maps.Ado {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// [Serializable()] with empty parentheses is the same attribute as [Serializable]. It marks
    /// instances as serializable, but every field in the class is static, and static fields are
    /// never part of an object's serialized state. A serialized instance therefore carries no data,
    /// and deserializing one restores none of the slots or atoms. The class declares no
    /// constructor, so the compiler supplies a public parameterless one. An instance reaches
    /// nothing that the type name alone does not already reach.
    /// </summary>
    [Serializable()]
    public class AdoMappings5 {
        /// <summary>
        /// CompoundSlot001 opens a run of 317 slots, CompoundSlot001 through CompoundSlot317, with
        /// no gaps. Each is typed as the compounds Compound class written out in full; the using
        /// directive for that namespace would resolve the short name to the same type. The explicit
        /// =null only restates the default of a static reference field. The slot holds null from
        /// type initialization until some other code assigns an object to it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot001=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot002=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot003=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot004=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot005=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot006=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot007=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot008=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot009=null;
        /// <summary>
        /// The three-digit zero padding keeps the names in numeric order when sorted as text.
        /// CompoundSlot009 sorts before CompoundSlot010, whereas unpadded names would put Slot10
        /// before Slot9. Three digits cover every index up to 999, so the 317 slots used here never
        /// need a fourth digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot010=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot011=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot012=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot013=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot014=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot015=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot016=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot017=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot018=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot019=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot020=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot021=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot022=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot023=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot024=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot025=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot026=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot027=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot028=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot029=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot030=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot031=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot032=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot033=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot034=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot035=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot036=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot037=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot038=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot039=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot040=null;
        /// <summary>
        /// Reading a member through a slot that has not yet been assigned throws
        /// NullReferenceException, because every slot begins at null and the class has no code that
        /// fills one. Code that uses a slot depends on an earlier assignment having run. A null
        /// check before use is the only way to tell an empty slot from a filled one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot041=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot042=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot043=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot044=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot045=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot046=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot047=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot048=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot049=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot050=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot051=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot052=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot053=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot054=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot055=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot056=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot057=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot058=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot059=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot060=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot061=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot062=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot063=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot064=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot065=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot066=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot067=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot068=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot069=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot070=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot071=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot072=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot073=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot074=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot075=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot076=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot077=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot078=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot079=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot080=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot081=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot082=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot083=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot084=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot085=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot086=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot087=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot088=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot089=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot090=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot091=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot092=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot093=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot094=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot095=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot096=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot097=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot098=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot099=null;
        /// <summary>
        /// A slot name maps to an index by its digits alone: index 100 gives CompoundSlot100, and
        /// index 7 gives CompoundSlot007 after padding to three places. The slots are not gathered
        /// into an array or lookup table. Code that wants slot n must name the field directly, or
        /// use reflection with the padded name, since the fields are public and static.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot113=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot114=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot115=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot116=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot117=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot118=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot119=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot120=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot121=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot122=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot123=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot124=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot125=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot126=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot127=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot128=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot129=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot130=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot131=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot132=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot133=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot134=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot135=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot136=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot137=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot138=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot139=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot140=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot141=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot142=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot143=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot144=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot145=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot146=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot147=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot148=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot149=null;
        /// <summary>
        /// Assigning a new Compound to a slot replaces the reference that every later reader in the
        /// process sees, because the field is static and not readonly. A reader that copied the old
        /// reference into a local keeps the old object. Setting a slot back to null returns it to
        /// the state it had right after type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot150=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot151=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot152=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot153=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot154=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot155=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot156=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot157=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot158=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot159=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot160=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot161=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot162=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot163=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot164=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot165=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot166=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot167=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot168=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot169=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot170=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot171=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot172=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot173=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot174=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot175=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot176=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot177=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot178=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot179=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot180=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot181=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot182=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot183=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot184=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot185=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot186=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot187=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot188=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot189=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot190=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot191=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot192=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot193=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot194=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot195=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot196=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot197=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot198=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot199=null;
        /// <summary>
        /// Each slot exists once for the type rather than once per instance. Creating AdoMappings5
        /// objects does not create new slots; all instances and all static callers share the same
        /// 317 references.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot200=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot201=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot202=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot203=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot204=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot205=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot206=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot207=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot208=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot209=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot210=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot211=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot212=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot213=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot214=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot215=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot216=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot217=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot218=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot219=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot220=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot221=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot222=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot223=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot224=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot225=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot226=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot227=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot228=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot229=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot230=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot231=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot232=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot233=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot234=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot235=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot236=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot237=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot238=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot239=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot240=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot241=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot242=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot243=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot244=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot245=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot246=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot247=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot248=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot249=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot250=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot251=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot252=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot253=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot254=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot255=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot256=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot257=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot258=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot259=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot260=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot261=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot262=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot263=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot264=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot265=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot266=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot267=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot268=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot269=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot270=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot271=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot272=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot273=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot274=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot275=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot276=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot277=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot278=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot279=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot280=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot281=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot282=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot283=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot284=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot285=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot286=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot287=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot288=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot289=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot290=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot291=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot292=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot293=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot294=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot295=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot296=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot297=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot298=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot299=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot300=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot301=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot302=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot303=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot304=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot305=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot306=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot307=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot308=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot309=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot310=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot311=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot312=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot313=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot314=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot315=null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot316=null;
        /// <summary>
        /// CompoundSlot317 is the last slot. The fields after it are atoms that hold a value from
        /// type initialization onward instead of null. Adding a slot means declaring
        /// CompoundSlot318 under the same pattern, because nothing in the class counts the slots at
        /// run time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot317=null;
        /// <summary>
        /// BofMemberKey is the first initialized atom. Its text ".BOF" begins with a period, which
        /// sets it apart from BofKey further down, whose text is "BOF" with no period. The two are
        /// separate objects built from different strings, so one cannot stand in for the other
        /// wherever the text is compared. The same dotted and plain pairing exists for
        /// MoveFirstMemberKey and MoveFirstKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofMemberKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstMemberKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MoveFirst");
        /// <summary>
        /// UserNameKey, RecordSourceKey, PasswordKey and FactoryNameKey hold bare names with
        /// neither a leading period nor a dotted path. Each atom is built from exactly the literal
        /// shown, once, during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserNameKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FactoryNameKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FactoryName");
        /// <summary>
        /// OrientationKey, QueryTypeKey and QueryTimeoutKey use the same plain-name form.
        /// QueryTypeKey and QueryTimeoutKey share the leading text "Query", so only a comparison on
        /// the whole string, not on a prefix, separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
        /// <summary>
        /// EofActionEnumKey and EofActionKey differ only by the trailing "Enum", and
        /// BofActionEnumKey and BofActionKey repeat that pairing for BOF. The field names write Eof
        /// and Bof in mixed case, while the stored text keeps EOF and BOF in capitals. The atom
        /// carries the stored text, not the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFActionEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcLibKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofActionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOFAction");
        /// <summary>
        /// AdoDataControlHelperKey holds "ADODataControlHelper". Its field name lowers the first
        /// letters to Ado, but the stored text keeps ADO in capitals, as does MsAdodcLibKey's
        /// "MSAdodcLib" just above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDataControlHelperKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODataControlHelper");
        /// <summary>
        /// AdPosUnknownKey, AdPosEofKey and AdPosBofKey hold three names that begin ".adPos". They
        /// keep the leading period, so ".adPosEOF" is nine characters where the undotted form would
        /// be eight. PositionEnumKey, which holds the enum name without a period, is declared near
        /// the end of the class rather than next to this group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosUnknownKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosUnknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosEofKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosEOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdPosBofKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adPosBOF");
        /// <summary>
        /// AdRsnMoveLastKey starts a run of fifteen atoms, ending at AdRsnAddNewKey, whose text
        /// begins ".adRsn". EventReasonEnumKey follows the run with the enum name itself, without a
        /// period. In this group the members are declared before their type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveLastKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveLast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMovePreviousKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMovePrevious");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveNextKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveFirstKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMoveFirst");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnFirstChangeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnFirstChange");
        /// <summary>
        /// ".adRsnMove" is a leading substring of ".adRsnMoveLast", ".adRsnMovePrevious",
        /// ".adRsnMoveNext" and ".adRsnMoveFirst". Each is a separate atom holding its own whole
        /// string. Only a comparison on the entire text keeps ".adRsnMove" distinct from the four
        /// longer names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnMoveKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnMove");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnCloseKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnClose");
        /// <summary>
        /// ".adRsnResynch" ends in "Resynch", while ResyncKey further down holds "Resync" without
        /// the final h. Each spelling is kept exactly as written in its literal, so neither atom
        /// equals the other by text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnResynchKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnResynch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnRequeryKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnRequery");
        /// <summary>
        /// The undo names ".adRsnUndoDelete", ".adRsnUndoAddNew" and ".adRsnUndoUpdate" are
        /// declared just before the plain ".adRsnUpdate", ".adRsnDelete" and ".adRsnAddNew". A
        /// search for the word Delete inside the text finds both ".adRsnDelete" and
        /// ".adRsnUndoDelete". The same holds for AddNew and Update.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoDeleteKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoDelete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoAddNewKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoAddNew");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUndoUpdateKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUndoUpdate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnUpdateKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnUpdate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnDeleteKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnDelete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdRsnAddNewKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adRsnAddNew");
        /// <summary>
        /// EventReasonEnumKey holds "EventReasonEnum" without a period and closes the fifteen
        /// .adRsn atoms above it. The same members-then-type order repeats for the adStatus names
        /// with EventStatusEnumKey, and for the adAffect names with AffectEnumKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventReasonEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventReasonEnum");
        /// <summary>
        /// AdStatusUnwantedEventKey through AdStatusOkKey hold five names that begin ".adStatus".
        /// The last is ".adStatusOK" with OK in capitals, while its field name writes
        /// AdStatusOkKey. The literal, not the field name, decides the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusUnwantedEventKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusUnwantedEvent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCancelKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusCantDenyKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusCantDeny");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusErrorsOccurredKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusErrorsOccurred");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdStatusOkKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adStatusOK");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventStatusEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventStatusEnum");
        /// <summary>
        /// AdModeWriteKey opens eight adMode atoms, ending at AdModeReadKey. Unlike the .adPos,
        /// .adRsn and .adStatus groups, they carry no leading period: the stored text is
        /// "adModeWrite", not ".adModeWrite". No enum-name atom closes this group; ModeKey, holding
        /// just "Mode", appears much later.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeWriteKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeWrite");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeUnknownKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeUnknown");
        /// <summary>
        /// Four of the eight adMode names begin "adModeShare": Exclusive, DenyWrite, DenyRead and
        /// DenyNone. "adModeShareDenyWrite" and "adModeShareDenyRead" end with the same words as
        /// "adModeWrite" and "adModeRead", so a match on the ending alone would not tell them
        /// apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareExclusiveKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareExclusive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyWriteKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyWrite");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyReadKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyRead");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeShareDenyNoneKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeShareDenyNone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeRecursiveKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRecursive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdModeReadKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adModeRead");
        /// <summary>
        /// AdAffectAllKey, AdAffectGroupKey and AdAffectCurrentKey hold three dotted .adAffect
        /// names. AffectEnumKey, holding "AffectEnum", follows them at once. The dotted members
        /// come first and the type name last, as in the adRsn and adStatus groups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectAllKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectAll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectGroupKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdAffectCurrentKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adAffectCurrent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AffectEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AffectEnum");
        /// <summary>
        /// AdUseNoneKey, AdUseServerKey and AdUseClientKey hold ".adUseNone", ".adUseServer" and
        /// ".adUseClient". No enum-name atom follows them here. CursorLocationEnumKey and
        /// CursorLocationKey are declared much later in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseNoneKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseNone");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseServerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseServer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdUseClientKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".adUseClient");
        /// <summary>
        /// LockUnspecifiedKey through LockReadOnlyKey hold five names that start with ".Lock".
        /// Unlike the ad-prefixed groups, no "ad" follows the period: the text is
        /// ".LockOptimistic", not ".adLockOptimistic". LockTypeEnumKey and LockTypeKey are declared
        /// far below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockUnspecifiedKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockUnspecified");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockBatchOptimisticKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockBatchOptimistic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockOptimisticKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockOptimistic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockPessimisticKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockPessimistic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadOnlyKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".LockReadOnly");
        /// <summary>
        /// WriteLineKey holds "WriteLine" and AdWriteLineKey holds "adWriteLine". The second is
        /// exactly the first with "ad" placed in front, eleven characters against nine. WriteKey's
        /// "Write" is the first five characters of both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdWriteLineKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adWriteLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
        /// <summary>
        /// TypeKey holds only "Type". Longer names such as "QueryType", "CommandType" and
        /// "LockType" end with the same four characters, but they are separate atoms with no link
        /// to this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
        /// <summary>
        /// SkipLineKey, ReadLineKey and WriteLineKey all end in "Line". ReadLineKey and
        /// ReadToEndKey start with "Read", which is also the full text of ReadKey, declared right
        /// after ReadToEndKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkipLineKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
        /// <summary>
        /// BaseStreamLengthKey keeps "BaseStream.Length" as one atom with the period inside the
        /// string; the dotted path is not split into two atoms. BaseStreamPositionKey does the same
        /// for "BaseStream.Position". Both share the eleven-character prefix "BaseStream.".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamLengthKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Length");
        /// <summary>
        /// SetEosKey holds "SetEOS" and EosKey holds "EOS". The shorter string is the last three
        /// characters of the longer, while both field names write Eos in mixed case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetEosKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetEOS");
        /// <summary>
        /// SaveToFileKey and LoadFromFileKey share the "File" ending and differ in the verb.
        /// SaveKey, declared much later, holds just "Save", the first four characters of
        /// "SaveToFile".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToFileKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToFile");
        /// <summary>
        /// TempBufKey holds "TempBuf". TempCommandKey further down holds "TempCommand"; the two
        /// share the "Temp" start and nothing more.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempBufKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempBuf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadLineKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
        /// <summary>
        /// NegativeTwoKey is one of the three IntegerAtom fields in the class, with NegativeOneKey
        /// and ZeroKey. The L suffix makes -2L a long literal, so the atom is built from a 64-bit
        /// value. The field name describes only the number; nothing in the class gives it any
        /// further meaning.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeTwoKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-2L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadToEndKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseStreamPositionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadFromFileKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadFromFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlushKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EosKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOS");
        /// <summary>
        /// The encodings come in four adjacent pairs: a full property path such as
        /// "System.Text.Encoding.UTF7", followed by a short name such as "UTF-7". Every path starts
        /// with the 21-character prefix "System.Text.Encoding.". In the UTF7 and UTF8 pairs the
        /// short name has a hyphen that the path lacks, so the two texts differ. In the ASCII and
        /// Unicode pairs the short name equals the last segment of the path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemTextEncodingUtf7Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF7");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf7Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-7");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemTextEncodingAsciiKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.ASCII");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsciiKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASCII");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemTextEncodingUtf8Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Utf8Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UTF-8");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemTextEncodingUnicodeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Unicode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");
        /// <summary>
        /// EncodingKey holds the bare word "Encoding", which is also the third segment of each
        /// "System.Text.Encoding." path above it. As a separate atom it has no tie to those paths
        /// beyond that shared text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncodingKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Encoding");
        /// <summary>
        /// SystemIoStreamWriterKey holds "System.IO.StreamWriter" with IO in capitals, while the
        /// field name writes Io. The stored text follows the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemIoStreamWriterKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.StreamWriter");
        /// <summary>
        /// DeriveParametersKey, ParametersHelperKey and ParametersKey all contain "Parameters".
        /// Only ParametersKey holds it alone; the other two add a word before or after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeriveParametersKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeriveParameters");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersHelperKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParametersHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
        /// <summary>
        /// ItemKey holds "Item". SystemDataCommonDbParameterCollectionKey after it holds the full
        /// dotted type name "System.Data.Common.DbParameterCollection" as a single atom; dotted
        /// full names here are stored whole, one atom per name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommonDbParameterCollectionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
        /// <summary>
        /// AdParamUnknownKey holds "adParamUnknown" without a period, like the adMode names. It
        /// sits just before the four System.Data.ParameterDirection member paths. Only those four
        /// share a type prefix, and the type name itself comes last as
        /// SystemDataParameterDirectionKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdParamUnknownKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
        /// <summary>
        /// The four direction paths run ReturnValue, Output, InputOutput, Input.
        /// "System.Data.ParameterDirection.Input" is a leading substring of
        /// "System.Data.ParameterDirection.InputOutput", so only a whole-string comparison tells
        /// those two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataParameterDirectionReturnValueKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataParameterDirectionOutputKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataParameterDirectionInputOutputKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataParameterDirectionInputKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
        /// <summary>
        /// SystemDataParameterDirectionKey holds "System.Data.ParameterDirection", 30 characters.
        /// With a period added, it is the prefix of each of the four member paths above it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataParameterDirectionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
        /// <summary>
        /// ValueKey, DbTypeKey, SizeKey, ScaleKey, ParameterNameKey and DirectionKey hold bare
        /// property names, with SystemDataIDbDataParameterKey among them. DirectionKey's
        /// "Direction" is the last word of "System.Data.ParameterDirection" but stands as its own
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        /// <summary>
        /// DbTypeKey holds just "DbType". SystemDataDbTypeKey further down holds
        /// "System.Data.DbType", and the nineteen DbType member atoms hold paths that extend it.
        /// These are three distinct forms of similar text, and changing one literal leaves the
        /// others as they are.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIDbDataParameterKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IDbDataParameter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
        /// <summary>
        /// CreateParameterKey holds "CreateParameter". CreateCommandKey and CreateConnectionKey,
        /// declared later, share the six-character start "Create", so the three differ only from
        /// the seventh character on.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateParameterKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommonDbParameterKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
        /// <summary>
        /// The five System.Data.ConnectionState member paths run Open, Fetching, Executing,
        /// Connecting, Closed. SystemDataConnectionStateKey then holds the type path alone,
        /// repeating the members-before-type order used for the direction paths.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataConnectionStateOpenKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataConnectionStateFetchingKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Fetching");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataConnectionStateExecutingKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Executing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataConnectionStateConnectingKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Connecting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataConnectionStateClosedKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState.Closed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataConnectionStateKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ConnectionState");
        /// <summary>
        /// Six System.Data.IsolationLevel member paths, Unspecified through Chaos, come first.
        /// Three undotted adXact names follow, and the type path "System.Data.IsolationLevel"
        /// closes the group. The ReadUncommitted and ReadCommitted paths differ only by the letters
        /// "Un", so their lengths differ by two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelUnspecifiedKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Unspecified");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelSerializableKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Serializable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelRepeatableReadKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.RepeatableRead");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelReadUncommittedKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadUncommitted");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelReadCommittedKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.ReadCommitted");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelChaosKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel.Chaos");
        /// <summary>
        /// AdXactIsolatedKey, AdXactCursorStabilityKey and AdXactBrowseKey hold "adXactIsolated",
        /// "adXactCursorStability" and "adXactBrowse", with no period and no type prefix. They
        /// belong with the isolation level paths only by their position in the declarations.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactIsolatedKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactIsolated");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactCursorStabilityKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactCursorStability");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdXactBrowseKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adXactBrowse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataIsolationLevelKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.IsolationLevel");
        /// <summary>
        /// RefreshKey, RemoveAtKey, CountKey and AddKey hold bare names. AddKey's three-character
        /// "Add" also ends the dotted "FieldsMetadata.Add" two fields below, yet the two atoms are
        /// unrelated objects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        /// <summary>
        /// FieldsMetadataKey holds "FieldsMetadata" and FieldsMetadataAddKey holds
        /// "FieldsMetadata.Add". The second is the first plus ".Add", stored as one string rather
        /// than built from two atoms. The FieldMetadata paths further down use the singular
        /// "FieldMetadata", without the s.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsMetadataAddKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
        /// <summary>
        /// FieldAttributeEnumKey and DataTypeEnumKey hold enum names ending in "Enum", with no
        /// period, and AppendKey is declared between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldAttributeEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldAttributeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
        /// <summary>
        /// FieldsHelperKey holds "FieldsHelper", while FieldHelperKey, declared later, holds
        /// "FieldHelper". They differ by one s, as do the FieldsMetadata and FieldMetadata names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsHelperKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlyingValueKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnderlyingValue");
        /// <summary>
        /// GetTypeKey holds "GetType", and GetDbTypeKey holds "GetDBType" with DB in capitals even
        /// though its field name writes Db. The two share "Get" and "Type" and differ in the
        /// middle. DbUtilsKey's "DBUtils" likewise keeps DB in capitals behind a field name that
        /// writes Db.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
        /// <summary>
        /// The three FieldMetadata paths, "FieldMetadata.DataType", "FieldMetadata.ColumnName" and
        /// "FieldMetadata.MaxLength", each keep the period inside one atom. They are interleaved
        /// with other names rather than declared together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataDataTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
        /// <summary>
        /// PrecisionKey, NumericScaleKey and ScaleKey hold three bare names. NumericScaleKey's
        /// "NumericScale" ends with the same five letters as ScaleKey's "Scale", and
        /// OriginalValueKey's "OriginalValue" ends with the full text of ValueKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalValueKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataColumnNameKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
        /// <summary>
        /// GetChunkKey holds "GetChunk" and AppendChunkKey holds "AppendChunk". AppendKey above
        /// holds "Append", the first six characters of "AppendChunk".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetChunkKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldMetadataMaxLengthKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.MaxLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFormatKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendChunkKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
        /// <summary>
        /// Nineteen System.Data.DbType member paths follow, from Byte through Object. Each is a
        /// separate atom whose text starts with the 19-character prefix "System.Data.DbType.". The
        /// group has DateTime as well as separate Date and Time names, and unsigned UInt16, UInt32
        /// and UInt64 beside signed Int16 and Int32.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeByteKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeUInt16Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeUInt32Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeUInt64Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeSByteKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeInt16Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeSingleKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeGuidKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeInt32Key=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeDoubleKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeTimeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeDateKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeDateTimeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeCurrencyKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeStringKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeBooleanKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeBinaryKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeDecimalKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeObjectKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");
        /// <summary>
        /// SystemDataDbTypeKey closes the DbType group with the type path "System.Data.DbType"
        /// alone. That text is each member path above with its last period and member name removed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDbTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProviderKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Provider");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSchemaKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSchema");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
        /// <summary>
        /// IsolationLevelKey holds "IsolationLevel", the last segment of
        /// "System.Data.IsolationLevel" above, but as a separate atom. RollbackKey, ProviderKey,
        /// OpenSchemaKey and ModeKey before it hold bare names in the same form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsolationLevelKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsolationLevel");
        /// <summary>
        /// ExecuteNonQueryKey holds "ExecuteNonQuery". SystemDataCommonDbCommandKey follows with
        /// "System.Data.Common.DbCommand". The four System.Data.Common paths in the class, for
        /// DbParameterCollection, DbParameter, DbCommand and DbConnection, all share the
        /// 19-character prefix "System.Data.Common.".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteNonQueryKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommonDbCommandKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
        /// <summary>
        /// ResetCommandTimeOutKey holds "ResetCommandTimeOut" with a capital O in TimeOut, the same
        /// casing as the two long paths ending in SetCommandTimeOut and GetCommandTimeOut.
        /// ConnectionTimeoutKey and QueryTimeoutKey instead hold "Timeout" with a lower-case o, so
        /// the two spellings are different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetCommandTimeOutKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
        /// <summary>
        /// DbConnectionHelperKey holds "DbConnectionHelper" alone. The same word is the third
        /// segment of the paths held by SetCommandTimeOutPathKey and GetCommandTimeOutPathKey,
        /// which are stored whole rather than assembled from this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbConnectionHelperKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCommandKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTextKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
        /// <summary>
        /// CommandTypeEnumKey, CommandTypeKey and SystemDataCommandTypeKey hold three forms of
        /// similar text: "CommandTypeEnum", "CommandType" and "System.Data.CommandType". Each is
        /// its own atom, so changing one literal leaves the other two unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandTypeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
        /// <summary>
        /// SetCommandTransactionKey holds "SetCommandTransaction" and TempCommandKey holds
        /// "TempCommand". ErrorsKey, ChangeDatabaseKey and DatabaseKey follow; "Database" is the
        /// last eight characters of "ChangeDatabase".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTransactionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCommandTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCommandKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Errors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDatabaseKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChangeDatabase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionTimeoutKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionTimeout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
        /// <summary>
        /// SetCommandTimeOutPathKey and GetCommandTimeOutPathKey hold four-segment dotted paths,
        /// each 54 characters long. They are identical except for the first letter of the last
        /// segment, S against G. Each path is a single atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCommandTimeOutPathKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCommandTimeOutPathKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        /// <summary>
        /// DeEnlistKey holds "DeEnlist", and EnlistKey holds "Enlist", its last six characters.
        /// BeginTransactionKey is declared between them, and TransactionManagerKey comes right
        /// after EnlistKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeEnlistKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginTransactionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginTransaction");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
        /// <summary>
        /// AttributesKey, CreateConnectionKey, GetFactoryKey and AdoFactoryManagerKey hold bare
        /// names. "AdoFactoryManager" writes Ado in mixed case in the text itself, unlike
        /// "ADODataControlHelper" and "ADORecordSetHelper", which keep ADO in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateConnectionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFactoryKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoFactoryManagerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
        /// <summary>
        /// SpecialConstructorKey holds "SPECIALCONSTRUCTOR", an all-capital word with no
        /// separators, placed among member and type names. Its text is stored exactly as in the
        /// literal, like the other all-capital atoms at the end of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommonDbConnectionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// AdCmdUnknownKey, AdCmdFileKey and AdCmdUnspecifiedKey hold undotted adCmd names. They
        /// are interleaved with the three System.Data.CommandType member paths (Text, TableDirect
        /// and StoredProcedure) instead of forming a block. SystemDataCommandTypeKey closes the run
        /// with the type path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnknownKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommandTypeTextKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommandTypeTableDirectKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommandTypeStoredProcedureKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdFileKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdCmdUnspecifiedKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataCommandTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
        /// <summary>
        /// Nine event pairs follow, each a handler name declared just before its matching arguments
        /// name: MoveComplete, Move, RecordSetChangeComplete, RecordSetChange,
        /// RecordChangeComplete, RecordChange, FieldChangeComplete, FieldChange and EndOfRecordset.
        /// In each pair the two strings share a stem and end in "EventHandler" or "EventArgs".
        /// Swapping the suffix turns one name of the pair into the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
        /// <summary>
        /// The RecordSetChange names write Set with a capital S, while the RecordChange names have
        /// no Set at all. "RecordSetChangeEventArgs" and "RecordChangeEventArgs" therefore differ
        /// by three letters and are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandlerKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
        /// <summary>
        /// StringParameterTypeKey holds "StringParameterType", a single name placed between the
        /// event names and the run of bare names that starts with OpenKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
        /// <summary>
        /// OpenKey through MoveFirstKey hold bare names without periods, such as "Open", "Requery",
        /// "NextRecordSet", "Update" and "UpdateBatch". "Update" is a prefix of "UpdateBatch".
        /// "Cancel", held later by CancelKey, is a prefix of both "CancelUpdate" and "CancelBatch".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
        /// <summary>
        /// MoveNextKey, MovePreviousKey, MoveLastKey and MoveFirstKey hold undotted names.
        /// MoveFirstKey's "MoveFirst" differs from MoveFirstMemberKey's ".MoveFirst" only by the
        /// leading period, nine characters against ten. MoveKey near the end holds "Move", the
        /// first four characters of all four.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        /// <summary>
        /// SupportsKey, StayInSyncKey, StatusKey, SeekKey and SaveKey hold single bare names.
        /// StatusKey's "Status" and StateKey's "State", declared later, share their first four
        /// letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
        /// <summary>
        /// AdodbPersistFormatEnumAdPersistXmlKey holds the three-segment path
        /// "ADODB.PersistFormatEnum.adPersistXML", which pairs an all-capital first segment with a
        /// lower-case "ad" at the start of the last. The field name writes Xml, but the text keeps
        /// XML in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbPersistFormatEnumAdPersistXmlKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        /// <summary>
        /// DomDocumentKey holds "DOMDocument" and IxmlDomDocumentKey holds "IXMLDOMDocument". The
        /// second is the first with "IXML" in front, fifteen characters against eleven.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IxmlDomDocumentKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
        /// <summary>
        /// LockTypeEnumKey holds "LockTypeEnum" and LockTypeKey holds "LockType", the same pair
        /// shape as CommandTypeEnum and CommandType. The dotted .Lock member names far above are
        /// not next to them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
        /// <summary>
        /// GetStringKey and GetRowsKey hold bare names. AdodbGetRowsOptionEnumKey then holds
        /// "ADODB.GetRowsOptionEnum", a two-segment path whose second segment starts with the full
        /// text of GetRowsKey.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbGetRowsOptionEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
        /// <summary>
        /// NegativeOneKey is an IntegerAtom built from the long literal -1L, one more than
        /// NegativeTwoKey's -2L and one less than ZeroKey's 0L. Its declared type is IntegerAtom,
        /// unlike the StringAtom fields around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        /// <summary>
        /// FindKey, PageSizeKey, PageCountKey, IndexKey and FilterKey hold bare names. "PageSize"
        /// and "PageCount" share the first four letters, "Page", which also ends AbsolutePageKey's
        /// "AbsolutePage".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
        /// <summary>
        /// ZeroKey is the third IntegerAtom, built from 0L. In declaration order the integer atoms
        /// hold -2, -1 and 0, and these three are the only non-string atoms in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
        /// <summary>
        /// EofKey holds "EOF" with no period. ".adPosEOF" and "EOS" are different strings, and
        /// "EOF" also appears inside "EOFAction" and "EOFActionEnum". BofKey below repeats this
        /// pattern for "BOF".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        /// <summary>
        /// EditModeKey, DataMemberKey and DataSourceKey hold bare names. "DataMember" and
        /// "DataSource" share "Data", and RecordSourceKey's "RecordSource" and SourceKey's "Source"
        /// end with the same six letters as "DataSource".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        /// <summary>
        /// CursorTypeKey, CursorLocationEnumKey and CursorLocationKey hold undotted names starting
        /// with "Cursor". CursorLocationEnumKey is the location name plus "Enum", the same pair
        /// shape seen for LockTypeEnum and CommandTypeEnum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
        /// <summary>
        /// DeleteKey and CloseKey hold plain names that also end the dotted ".adRsnDelete" and
        /// ".adRsnClose". The dotted names are longer strings, not references to these atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        /// <summary>
        /// CompareBookmarksKey holds the plural "CompareBookmarks", while BookmarkKey below holds
        /// the singular "Bookmark". RecordsetKey's "Recordset" has a lower-case s, unlike the
        /// "RecordSet" spelled inside the event names and in "ADORecordSetHelper".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
        /// <summary>
        /// MatchCaseKey holds "match-case!", the only atom text in the class with a hyphen between
        /// words and a trailing exclamation mark. It is stored as written, all in lower case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// SystemDataDataRowKey holds "System.Data.DataRow", in which Data appears twice: once as
        /// the namespace segment and once at the start of the type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDataDataRowKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
        /// <summary>
        /// ConnectionStringKey, ActiveConnectionKey, MoveKey, CancelKey and ActiveCommandKey hold
        /// bare names. "ActiveConnection" and "ActiveCommand" share the start "Active", and
        /// "Connection" ends one of them while beginning "ConnectionString".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
        /// <summary>
        /// AbsolutePositionKey and AbsolutePageKey share "Absolute". PositionEnumKey between them
        /// holds "PositionEnum", whose first word is the last word of "AbsolutePosition".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
        /// <summary>
        /// AdodbKey holds "ADODB" alone, which is the first segment of the two dotted paths that
        /// begin "ADODB." above. AdoRecordSetHelperKey follows with "ADORecordSetHelper".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
        /// <summary>
        /// AdFlatBevelKey and Ad3DBevelKey hold "adFlatBevel" and "ad3DBevel", undotted like the
        /// adMode names. The field name Ad3DBevelKey keeps the digit and the capital D from the
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
        /// <summary>
        /// TypeMapsKey, InheritanceKey and ActiveXToIntrinsicKey hold all-capital words:
        /// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC". VbControlExtenderIntrinsicKey and
        /// NoMapKey are interleaved with them. The field names break these words into mixed case,
        /// but the stored text stays in capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// VbControlExtenderIntrinsicKey holds "_VbControlExtender_Intrinsic", which starts with an
        /// underscore and has another before Intrinsic. The field name drops both underscores, so
        /// the name and the text differ by more than case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// NoMapKey holds "nomap" entirely in lower case, whereas TypeMapsKey's "TYPEMAPS" is
        /// entirely upper case. The letters map appear in both, but in opposite case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// EmptyKey is built from a string of one space character, length 1, not a zero-length
        /// string. For that literal, string.IsNullOrEmpty returns false while
        /// string.IsNullOrWhiteSpace returns true. It is the last field initialized when the type
        /// initializes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
    }
}
