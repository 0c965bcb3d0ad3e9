/*
 * Sets up a process-wide table of parser values as public static fields. There are 174 Compound
 * slots, each starting as null, followed by StringAtom and IntegerAtom constants. Each constant is
 * built once, when the class is initialized, from the literal passed to its constructor. The class
 * has no methods, so all its work is field initialization, and no field reads another. The strings
 * spell namespace, type, member and enum-value names from System.Messaging, a few names from
 * System and System.Linq, and five all-capital tags. No field is readonly, so any code can replace
 * an entry, and every reader in the application domain then sees the new value.
 */
namespace Zenletia.VBUpgrade.Maps.MessagingMaps {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    /// <summary>
    /// The attribute lets runtime serializers accept instances of this class. Those serializers
    /// store instance fields, and this class declares only static ones, so a serialized instance
    /// carries no slot and no atom. The class is not static and has the implicit public
    /// parameterless constructor, so such empty instances can still be created.
    /// </summary>
    [Serializable()]
    public class MessagingMappings {
        
        /// <summary>
        /// CompoundSlot001 opens a run of Compound fields numbered 001 through 174. Nothing in this
        /// class writes a slot after its initializer, so a read returns null until other code
        /// stores a Compound there, and callers must test for null first. The explicit "= null"
        /// gives the same value the runtime would assign by default.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot001 = null;
        
        /// <summary>
        /// The slot numbers are zero-padded to three digits so that name order and numeric order
        /// agree. Slot009 sorts before Slot010 and Slot099 before Slot100. Without padding, a plain
        /// text sort would put Slot9 after Slot10, because '1' sorts before '9'.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot002 = null;
        
        /// <summary>
        /// The slots are separate named fields, not elements of an array. Each one is reached by
        /// its name at compile time, there is no index to loop over, and a slot cannot be picked by
        /// number at run time without reflection.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot003 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot004 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot005 = null;
        
        /// <summary>
        /// Every slot is declared with the fully qualified Compound type, even though a using
        /// directive imports its namespace. Both spellings name the same type, so shortening them
        /// changes nothing at run time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot006 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot007 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot008 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot009 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot010 = null;
        
        /// <summary>
        /// Because the fields are static, each slot holds one value per application domain, shared
        /// by all threads and all instances. Storing a Compound in a slot replaces the previous
        /// reference for every reader at once.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot011 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot012 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot013 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot014 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot015 = null;
        
        /// <summary>
        /// A store into a slot is a single reference write, and the class adds no locking or memory
        /// barrier. Code that fills slots from more than one thread has to order those writes
        /// itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot016 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot017 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot018 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot019 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot020 = null;
        
        /// <summary>
        /// The slots are not readonly, so a stored Compound can later be overwritten or set back to
        /// null. Code that has copied a slot's value into a local keeps the old reference after
        /// such a change.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot021 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot022 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot023 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot024 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot025 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot026 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot027 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot028 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot029 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot030 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot031 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot032 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot033 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot034 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot035 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot036 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot037 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot038 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot039 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot040 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot041 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot042 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot043 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot044 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot045 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot046 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot047 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot048 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot049 = null;
        
        /// <summary>
        /// Slot numbers follow declaration order: the n-th slot declared carries n in its name.
        /// Slot050 is therefore the fiftieth, between 049 and 051, and inserting a slot in the
        /// middle would break this match unless every later name moved up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot050 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot051 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot052 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot053 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot054 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot055 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot056 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot057 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot058 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot059 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot060 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot061 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot062 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot063 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot064 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot065 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot066 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot067 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot068 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot069 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot070 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot071 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot072 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot073 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot074 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot075 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot076 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot077 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot078 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot079 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot080 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot081 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot082 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot083 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot084 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot085 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot086 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot087 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot088 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot089 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot090 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot091 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot092 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot093 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot094 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot095 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot096 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot097 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot098 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot099 = null;
        
        /// <summary>
        /// From Slot100 on, the number fills all three digits without padding. The width stays
        /// three digits through 174 and would keep doing so up to 999.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot113 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot114 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot115 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot116 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot117 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot118 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot119 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot120 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot121 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot122 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot123 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot124 = null;
        
        /// <summary>
        /// The null initializers run as part of the type's static initialization, in the order they
        /// appear, before the atom initializers after the last slot. No initializer reads another
        /// field, so this order affects no value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot125 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot126 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot127 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot128 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot129 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot130 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot131 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot132 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot133 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot134 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot135 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot136 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot137 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot138 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot139 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot140 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot141 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot142 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot143 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot144 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot145 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot146 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot147 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot148 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot149 = null;
        
        /// <summary>
        /// A slot carries no label or type tag of its own; the number in its name is the only thing
        /// that tells it apart. Renaming a slot therefore changes which field every reference by
        /// that name reaches.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot150 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot151 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot152 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot153 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot154 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot155 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot156 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot157 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot158 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot159 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot160 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot161 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot162 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot163 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot164 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot165 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot166 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot167 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot168 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot169 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot170 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot171 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot172 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot173 = null;
        
        /// <summary>
        /// CompoundSlot174 is the last slot. Counting from 001, the run holds 174 Compound fields,
        /// and every atom field comes after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot174 = null;
        
        /// <summary>
        /// From here on, each field wraps a literal in an atom created once, during type
        /// initialization. StringAtom field names end in Text and IntegerAtom field names end in
        /// Integer. If any constructor threw, the runtime would raise a TypeInitializationException
        /// on the first access to the class, and every later access would fail the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
        
        /// <summary>
        /// "Abort", with "Commit" above and "Begin" near the end, spells a member name of
        /// System.Messaging.MessageQueueTransaction, whose full type name is held in
        /// MessageQueueTransactionText. All three are stored bare, with no type prefix in their
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbortText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Abort");
        
        /// <summary>
        /// "System.Messaging" is also kept in two parts, SystemText and MessagingText, further
        /// down: "System" + "." + "Messaging" gives back exactly this string. Followed by a dot, it
        /// begins most of the fully qualified names below; "System.Linq" and "System.Guid" are the
        /// exceptions.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemMessagingText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging");
        
        /// <summary>
        /// "Refresh" is a bare member name. Like the other bare names here, nothing in the atom's
        /// text ties it to one type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        
        /// <summary>
        /// "MQACCESS" is written in capitals with no dots, unlike the mixed-case names around it.
        /// It is one of five all-capital atoms; the others are MqMsgAcknowledgementText,
        /// MqXaTransactionText, TypeMapsText and ActiveXToIntrinsicText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MqAccessText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQACCESS");
        
        /// <summary>
        /// "Delete" and "Create" are short verbs stored without a type prefix. "Create" is also the
        /// start of "CreateCursor" and "CreateTime", which are separate atoms, so editing one
        /// leaves the others as they are.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Create");
        
        /// <summary>
        /// This run of names, from "MaximumQueueSize" to "Authenticate", keeps each name in its own
        /// atom. "MaximumQueueSize" and "MaximumJournalSize" share the "Maximum" start and the
        /// "Size" end and differ only in the middle word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumQueueSizeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumQueueSize");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PathText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MulticastAddressText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MulticastAddress");
        
        /// <summary>
        /// "LastModifyTime" ends in "Time", like "CreateTime" below and "SentTime" and
        /// "ArrivedTime" further on. All four share that ending but hold different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastModifyTimeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModifyTime");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumJournalSizeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumJournalSize");
        
        /// <summary>
        /// "Transactional" shares only its first eleven letters, "Transaction", with
        /// "TransactionStatusQueue" and "TransactionId". It is a separate text from those and from
        /// the transaction-type names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactional");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormatName");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateTimeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTime");
        
        /// <summary>
        /// "BasePriority" is "Base" + "Priority". Its tail matches PriorityText, which is a
        /// separate atom further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BasePriorityText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BasePriority");
        
        /// <summary>
        /// "Authenticate" has twelve characters. "Authenticated", further down, adds a final "d"
        /// for thirteen, so the two never hold the same text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Authenticate");
        
        /// <summary>
        /// The four letters "None" also end three qualified atoms below: AcknowledgmentNoneText,
        /// AcknowledgeTypesNoneText and TransactionTypeNoneText. Each has a different type path
        /// before its final dot, so all four texts are distinct.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
        
        /// <summary>
        /// This is the short type name. TransactionTypeText holds the same text with
        /// "System.Messaging." in front: a 17-character prefix plus these 27 characters gives 44.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTransactionTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageQueueTransactionType");
        
        /// <summary>
        /// ZeroInteger holds 0. The L suffix makes the argument expression an Int64, as it does for
        /// ThousandInteger and OneInteger.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        
        /// <summary>
        /// "ReceiveByLookupId" and "PeekByLookupId" share the ending "ByLookupId" and differ only
        /// in their verb. Each also begins with the text of ReceiveText or PeekText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReceiveByLookupIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReceiveByLookupId");
        
        /// <summary>
        /// "FromMilliseconds" and "FromSeconds", further down, share the "From" start. "Seconds"
        /// also has its own atom, so "From" + "Seconds" reproduces FromSecondsText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromMillisecondsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromMilliseconds");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReceiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Receive");
        
        /// <summary>
        /// "Purge" is the bare verb. "Purged" and "QueuePurged" appear only inside the qualified
        /// Acknowledgment names below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PurgeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Purge");
        
        /// <summary>
        /// "Previous", "Next", "Last", "First" and "Current" are each stored bare in their own
        /// atom. MessageLookupActionText and PeekActionText hold type names without a namespace,
        /// and none of these five is joined to a type inside its text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreviousText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Previous");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Next");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Last");
        
        /// <summary>
        /// "lookupId" begins with a lowercase letter, while LookupIdText holds "LookupId". They
        /// differ only in the first character and are separate objects, so editing one does not
        /// change the other. CriteriaText's lowercase "criteria" likewise stands apart from the
        /// capitalized type name in MessageQueueCriteriaTypeText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupIdLowerText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lookupId");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageLookupActionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageLookupAction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
        
        /// <summary>
        /// "PeekAction" and "MessageLookupAction" both end in "Action" and carry no
        /// "System.Messaging." prefix. The enum type names declared later do carry that prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PeekActionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PeekAction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCursorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCursor");
        
        /// <summary>
        /// ThousandInteger holds 1000 as a long. It sits among the receive and peek names, but
        /// nothing in the atom records which name it goes with.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThousandInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1000L);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PeekByLookupIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PeekByLookupId");
        
        /// <summary>
        /// "Peek" is also the last member in QueueAccessModePeekText. It is the start of
        /// "PeekAndAdmin", "PeekAction" and "PeekByLookupId" as well.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PeekText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Peek");
        
        /// <summary>
        /// "BeginPeek" is "Begin" + "Peek", and both parts also exist as separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginPeekText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginPeek");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        
        /// <summary>
        /// "DenySharedReceive" ends in "Receive", the same text held bare in ReceiveText. The two
        /// remain separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DenySharedReceiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DenySharedReceive");
        
        /// <summary>
        /// "CanWrite" and "CanRead" differ only after "Can". "ReadHandle", two fields on, begins
        /// with the same "Read".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanWriteText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanWrite");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanReadText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanRead");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadHandleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadHandle");
        
        /// <summary>
        /// "AccessMode" is the end of "QueueAccessMode". QueueAccessModeTypeText holds that name
        /// fully qualified as "System.Messaging.QueueAccessMode".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessModeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessMode");
        
        /// <summary>
        /// This full type name has 29 characters: 17 for "System.Messaging." and 12 for
        /// "MessageQueue". It is exactly the text before ".GetPublicQueues" in
        /// GetPublicQueuesMethodPathText, and MessageQueueText holds the 12-character tail alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueue");
        
        /// <summary>
        /// "GetPublicQueuesByLabel" and "GetPublicQueuesByCategory" extend "GetPublicQueues" with
        /// "ByLabel" and "ByCategory". "Category" has its own atom next, and "Label" is held in
        /// LabelText further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesByLabelText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueuesByLabel");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
        
        /// <summary>
        /// "System.Messaging.MessageQueueCriteria" is a fully qualified name. The "criteria" atom
        /// below is lowercase and lacks the prefix, so the two are not case variants of one string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueCriteriaTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueCriteria");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CriteriaText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("criteria");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesByCategoryText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueuesByCategory");
        
        /// <summary>
        /// "Equals" and "Where" are stored bare. "Where" sits next to "System.Linq", one of the few
        /// texts that begin with "System." but not with "System.Messaging.", alongside
        /// "System.Guid".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
        
        /// <summary>
        /// WText holds the single lowercase letter "w". No other non-empty atom in the class is
        /// that short.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("w");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
        
        /// <summary>
        /// Three atoms hold the GetPublicQueues name in different shapes. GetPublicQueuesText has
        /// the bare 15-character name and GetPublicQueuesCallText adds "()" for 17. This one puts
        /// MessageQueueTypeText's 29 characters and a dot in front, for 45.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesMethodPathText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueue.GetPublicQueues");
        
        /// <summary>
        /// The parentheses are part of the stored text. This atom therefore never equals
        /// GetPublicQueuesText, even though both start with the same 15 characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesCallText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueues()");
        
        /// <summary>
        /// "LookupQueue(Id)" keeps its parentheses and the inner "Id" in one string. IdText,
        /// holding the bare "Id", is a separate atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupQueueIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LookupQueue(Id)");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueues");
        
        /// <summary>
        /// "MessageQueue" without a namespace is also contained in the longer texts
        /// MessageQueueCriteria, MessageQueueTransaction and MessageQueueTransactionType. Each of
        /// those is its own atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageQueue");
        
        /// <summary>
        /// "Send" is stored bare. It is also the last member in QueueAccessModeSendText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send");
        
        /// <summary>
        /// "MSMQQueue" joins a run of capitals to "Queue". It is not wholly uppercase, so it is not
        /// one of the five all-capital atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsmqQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSMQQueue");
        
        /// <summary>
        /// "TransactionStatusQueue" ends in "Queue", like "ResponseQueue" and "DestinationQueue"
        /// below and "AdministrationQueue" later. Each is held whole, with no atom for its first
        /// word alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionStatusQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionStatusQueue");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionId");
        
        /// <summary>
        /// "UseTracing" and "UseJournalQueue", further down, share only the "Use" start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseTracingText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseTracing");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceMachineText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceMachine");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DigitalSignatureText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DigitalSignature");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SentTimeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SentTime");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderVersionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderVersion");
        
        /// <summary>
        /// "AttachSenderId" is "Attach" + "SenderId", and "SenderId" is the next atom.
        /// "SenderVersion" and "SenderCertificate" share the same "Sender" start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttachSenderIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AttachSenderId");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderId");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderCertificateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderCertificate");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResponseQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResponseQueue");
        
        /// <summary>
        /// "Priority" is stored bare. It is also the tail of "BasePriority" and part of the
        /// MessagePriority type and member names below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PriorityText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Priority");
        
        /// <summary>
        /// "Acknowledgment", with no e after the g, is the bare form of the type named in
        /// AcknowledgmentTypeText. "MQMSGACKNOWLEDGEMENT" spells the word with an extra e and in
        /// capitals. In uppercase this name reads "ACKNOWLEDGMENT", so the two still differ in more
        /// than case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Acknowledgment");
        
        /// <summary>
        /// "TimeToBeReceived" and "TimeToReachQueue" share "TimeTo". "FromSeconds", "TimeSpan" and
        /// "Seconds" sit between them as separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeToBeReceivedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeToBeReceived");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromSecondsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromSeconds");
        
        /// <summary>
        /// "TimeSpan" is stored without the "System." namespace. "System.Guid", later on, keeps it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeSpanText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeSpan");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seconds");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeToReachQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeToReachQueue");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LookupId");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Label");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseJournalQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseJournalQueue");
        
        /// <summary>
        /// "IsLastInTransaction" and "IsFirstInTransaction" differ only in "Last" versus "First".
        /// Both of those words also exist as bare atoms above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsLastInTransactionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsLastInTransaction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsFirstInTransactionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsFirstInTransaction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticatedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Authenticated");
        
        /// <summary>
        /// "Id" is two characters long. It is also the ending of "SenderId", "TransactionId",
        /// "CorrelationId" and "LookupId", each held whole in its own atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Id");
        
        /// <summary>
        /// "HashAlgorithm" has 13 characters. HashAlgorithmTypeText holds it with the 17-character
        /// namespace prefix, for 30 in all.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HashAlgorithm");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtensionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Extension");
        
        /// <summary>
        /// "EncryptionAlgorithm" has 19 characters. SystemMessagingEncryptionAlgorithmText adds the
        /// 17-character prefix, for 36.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EncryptionAlgorithm");
        
        /// <summary>
        /// "DestinationSymmetricKey" and "DestinationQueue" share only the "Destination" start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestinationSymmetricKeyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationSymmetricKey");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestinationQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationQueue");
        
        /// <summary>
        /// OneInteger holds 1 as a long. With ZeroInteger and ThousandInteger, it is one of three
        /// IntegerAtom fields; every other atom in the class is a StringAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecoverableText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recoverable");
        
        /// <summary>
        /// "ToString" is a bare member name with no parentheses, unlike "GetPublicQueues()" above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CorrelationIdText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CorrelationId");
        
        /// <summary>
        /// "System.Guid" starts with "System." but not with "System.Messaging.". SystemText holds
        /// "System" alone as a separate atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemGuidText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectorTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectorType");
        
        /// <summary>
        /// "BodyLength" is "Body" + "Length", and both parts are atoms of their own. "BodyStream"
        /// is "Body" + "Stream", but "Stream" has no atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyLengthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyLength");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyStreamText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyStream");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Body");
        
        /// <summary>
        /// "RsaFull" is stored bare. The short name of its type is in
        /// CryptographicProviderTypeText, the next field, and the full name is in
        /// SystemMessagingCryptographicProviderTypeText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsaFullText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RsaFull");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CryptographicProviderTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CryptographicProviderType");
        
        /// <summary>
        /// Joined with a dot, SystemText and MessagingText rebuild "System.Messaging". "System"
        /// comes first in the result even though it is declared second.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagingText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Messaging");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        
        /// <summary>
        /// "AuthenticationProviderType" and "AuthenticationProviderName" differ only in their last
        /// word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticationProviderTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AuthenticationProviderType");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticationProviderNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AuthenticationProviderName");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrivedTimeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrivedTime");
        
        /// <summary>
        /// "AppSpecific" and "ArrivedTime" are kept whole. Neither shares its text with any other
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppSpecificText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppSpecific");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdministrationQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdministrationQueue");
        
        /// <summary>
        /// This all-capital tag runs "MQ", "MSG" and the word together with no separator.
        /// "MQ_XA_TRANSACTION", further down, uses underscores between its parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MqMsgAcknowledgementText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQMSGACKNOWLEDGEMENT");
        
        /// <summary>
        /// "AcknowledgeType" is singular; adding "s" gives the final part of
        /// AcknowledgeTypesTypeText. Its stem "Acknowledge" also differs from "Acknowledgment", so
        /// the two families share no complete word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcknowledgeType");
        
        /// <summary>
        /// "System.Messaging.Message" is a complete type name. It is also the start of
        /// MessageQueueTypeText, MessageQueueCriteriaTypeText, MessageQueueTransactionText,
        /// TransactionTypeText and MessagePriorityTypeText, each of which goes on after "Message".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemMessagingMessageText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Message");
        
        /// <summary>
        /// This type name is declared before its two members, Rc4 and Rc2, which come later among
        /// the hash algorithm values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemMessagingEncryptionAlgorithmText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemMessagingCryptographicProviderTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.CryptographicProviderType");
        
        /// <summary>
        /// The qualified enum values follow one pattern: type name, a dot, then the member. For
        /// example, "System.Messaging.MessagePriority" + "." + "Highest" gives this text. Only
        /// Highest and Lowest are held for this type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityHighestText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Highest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityLowestText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Lowest");
        
        /// <summary>
        /// Here, as in most groups, the type-name atom comes after its member atoms. No initializer
        /// reads another field, so that order changes no value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority");
        
        /// <summary>
        /// Seventeen Acknowledgment members run from here through AcknowledgmentReachQueueText, and
        /// the type name follows them. Each member begins with the 31-character
        /// "System.Messaging.Acknowledgment" plus a dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNoneText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.None");
        
        /// <summary>
        /// "ReceiveTimeout" and "ReachQueueTimeout" end in "Timeout". The bare members "Receive"
        /// and "ReachQueue" close the run as separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceiveTimeoutText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReceiveTimeout");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueueTimeoutText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueueTimeout");
        
        /// <summary>
        /// "QueuePurged" and "Purged" are two members, and the shorter is a suffix of the longer.
        /// Their full strings differ only by "Queue" after the dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueuePurgedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueuePurged");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueExceedMaximumSizeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueExceedMaximumSize");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueDeletedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueDeleted");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentPurgedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Purged");
        
        /// <summary>
        /// "NotTransactionalQueue" and "NotTransactionalMessage" share "NotTransactional" and
        /// differ in the final word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalQueue");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalMessageText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalMessage");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentHopCountExceededText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.HopCountExceeded");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentCouldNotEncryptText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.CouldNotEncrypt");
        
        /// <summary>
        /// "BadSignature", "BadEncryption" and "BadDestinationQueue" share the "Bad" start and are
        /// three distinct strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadSignatureText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadSignature");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadEncryptionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadEncryption");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadDestinationQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadDestinationQueue");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentAccessDeniedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.AccessDenied");
        
        /// <summary>
        /// AcknowledgmentReceiveText and QueueAccessModeReceiveText both end in ".Receive" but
        /// differ before it. They are different strings naming members of different types.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Receive");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueue");
        
        /// <summary>
        /// This is the full type name for the seventeen members above. AcknowledgmentText, earlier
        /// on, holds the bare "Acknowledgment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment");
        
        /// <summary>
        /// The hash algorithm members are Sha, Md5, Md4, Md2 and Mac. The two encryption members,
        /// Rc4 and Rc2, are declared between Sha and Md5. Where a field sits in the source does not
        /// affect its text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmShaText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Sha");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc4Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc4");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc2Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc2");
        
        /// <summary>
        /// All five hash members have three-letter names, so each full string is 34 characters: 30
        /// for the type, one dot, three for the member. Md5, Md4 and Md2 differ in a single digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd5Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md5");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd4Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md4");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd2Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMacText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Mac");
        
        /// <summary>
        /// This is the full type name for the hash members. HashAlgorithmText holds its
        /// 13-character short form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm");
        
        /// <summary>
        /// Eight AcknowledgeTypes members run from here to AcknowledgeTypesFullReachQueueText. Each
        /// begins with a 34-character prefix: 17 for the namespace, 16 for "AcknowledgeTypes", and
        /// a dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveReceiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveReceive");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveArrivalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveArrival");
        
        /// <summary>
        /// AcknowledgeTypesNoneText and AcknowledgmentNoneText both end in ".None". Their type
        /// words, "AcknowledgeTypes" and "Acknowledgment", differ, so the strings do too.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNoneText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNegativeReceiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NegativeReceive");
        
        /// <summary>
        /// "NotAcknowledgeReceive" and "NotAcknowledgeReachQueue" parallel "FullReceive" and
        /// "FullReachQueue": in each pair, one ends in "Receive" and the other in "ReachQueue".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReceiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReceive");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReachQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReachQueue");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReceiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReceive");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReachQueueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReachQueue");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes");
        
        /// <summary>
        /// "MQ_XA_TRANSACTION" is the only atom whose text contains underscores.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MqXaTransactionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQ_XA_TRANSACTION");
        
        /// <summary>
        /// The transaction-type members are Single, None and Automatic, and the type name in
        /// TransactionTypeText follows them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeSingleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Single");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeNoneText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeAutomaticText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Automatic");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType");
        
        /// <summary>
        /// The QueueAccessMode members are Send, Receive, Peek and PeekAndAdmin. The Peek string is
        /// a prefix of the PeekAndAdmin string, since the latter only adds "AndAdmin".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeSendText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Send");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeReceiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Receive");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeekText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Peek");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeekAndAdminText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.PeekAndAdmin");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode");
        
        /// <summary>
        /// "Begin" is stored bare. It is also the start of "BeginPeek".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Begin");
        
        /// <summary>
        /// "TYPEMAPS" is one of the all-capital tags and shares no text with the System.Messaging
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        
        /// <summary>
        /// TransactionTypeText is exactly this text followed by "Type". The short
        /// "MessageQueueTransactionType" begins with "MessageQueueTransaction".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTransactionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransaction");
        
        /// <summary>
        /// "ACTIVEXTOINTRINSIC" is the last of the five all-capital tags and is stored exactly as
        /// written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// EmptyText is the last field, so it is initialized last. Like every atom above it, it is
        /// created once and shared by all readers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
