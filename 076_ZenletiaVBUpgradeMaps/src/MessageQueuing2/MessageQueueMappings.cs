/*
 * Holds one shared table of static values: 164 Compound slots, numbered 001 to 164 and all
 * starting as null, followed by StringAtom and IntegerAtom constants built once from literals when
 * the type is initialized. The class declares fields only, with no methods, so every read or
 * assignment of a value goes through MessageQueueMappings and the field name. The string literals
 * fall into loose groups: bare member and property names such as Send, Peek and Label, fully
 * qualified System.Messaging type names, and enum members spelled as namespace, type and member
 * joined by dots. Every field is public, static and not readonly, so all callers in the process
 * share one copy, and an assignment made anywhere replaces the value for every later reader.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.MessageQueuing2
{
	/// <summary>
	/// Serialization works on instance state, and every member of this class is static, so a
	/// serialized MessageQueueMappings object carries none of these values; the table exists only
	/// in the static fields of the running process. The class declares no constructor, so C# gives
	/// it a public parameterless one, and creating an instance neither copies nor resets any field.
	/// </summary>
	[Serializable]
	public class MessageQueueMappings
	{
		#region Static
		#region Compounds
		/// <summary>
		/// Each Compound slot is given an explicit null, which is the same value a static reference
		/// field would hold by default; nothing in this class gives any slot another value. Reading
		/// a slot before some assignment has been made yields null, so code that calls a member on,
		/// for example, MessageQueueExpression001 must first be sure it has been set. The
		/// three-digit suffix keeps name order and number order the same, so 009 sorts before 010
		/// both ways.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression001 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression002 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression003 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression005 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression007 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression008 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression011 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression012 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression013 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression016 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression033 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression035 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression038 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression040 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression043 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression044 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression045 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression047 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression048 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression055 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression056 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression063 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression065 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression068 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression071 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression073 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression083 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression088 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression089 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression090 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression092 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression093 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression095 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression098 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression099 = null;
		/// <summary>
		/// Slot 100 is the first where the padding holds no leading zero. A slot numbered 1000
		/// would need four digits and would sort by name before 101, since comparing 1000 with 101
		/// character by character finds 0 before 1 in the third place, so name order and number
		/// order would no longer match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression120 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression128 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression134 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression140 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression144 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression146 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression150 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression151 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression158 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression163 = null;
		/// <summary>
		/// This is the last Compound slot. Nothing here holds the slots in an array or counts them,
		/// so adding one means declaring a new field with the next number, 165, in the same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageQueueExpression164 = null;
		#endregion
		#region Atoms
		/// <summary>
		/// Each atom below is built by its own initializer from a literal alone and never reads
		/// another field, so no atom can see another one still at null. Static initializers run
		/// once, in textual order, when the type is first initialized, and that happens no later
		/// than the first access to any static field of MessageQueueMappings. Each StringAtom is
		/// constructed from its text exactly as written, including case, so entries that differ
		/// only in case or in a namespace prefix are separate values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// MQACCESS is the first of five texts written entirely in capitals; the others are
		/// MQMSGACKNOWLEDGEMENT, MQ_XA_TRANSACTION, TYPEMAPS and ACTIVEXTOINTRINSIC. Their field
		/// names use mixed case, so the spelling of the text cannot be read from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MqAccessKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQACCESS");
		/// <summary>
		/// Delete and Create, like Refresh above and Purge, Close and Send below, hold a bare
		/// member name. The text names no owning type, and no atom records which object the name
		/// belongs to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Create");
		/// <summary>
		/// From MaximumQueueSize to Authenticate, each text is a property name in the same mixed
		/// case as its field name, and the field name is that text plus Key, so Path gives PathKey.
		/// Some fields add a word instead, as LookupIdPropertyKey and HashAlgorithmPropertyKey do,
		/// because the plain form is taken or is kept for a differently spelled text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumQueueSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumQueueSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PathKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MulticastAddressKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MulticastAddress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastModifyTimeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModifyTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumJournalSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumJournalSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionalKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormatName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateTimeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BasePriorityKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BasePriority");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Authenticate");
		/// <summary>
		/// The text None stands here with no type prefix. The prefixed forms are separate atoms:
		/// System.Messaging.Acknowledgment.None, System.Messaging.AcknowledgeTypes.None and
		/// System.Messaging.MessageQueueTransactionType.None. Editing this field changes none of
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
		/// <summary>
		/// This atom holds the bare type name MessageQueueTransactionType. The prefixed form
		/// System.Messaging.MessageQueueTransactionType is in MessageQueueTransactionTypeNameKey2.
		/// The field without the 2 holds System.Messaging.MessageQueueTransaction, which lacks the
		/// word Type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTransactionTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageQueueTransactionType");
		/// <summary>
		/// This is the first of three IntegerAtom fields; 0L, 1L and 1000L are the only numeric
		/// atoms in the table. Each is passed as a long literal, with the L suffix, and none of
		/// them is tied by this class to any string atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// ReceiveByLookupId, and PeekByLookupId further down, are whole method names stored as one
		/// string each. The parameter-like text lookupId has an atom of its own, LookupIdKey,
		/// written with a lower-case first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReceiveByLookupIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReceiveByLookupId");
		/// <summary>
		/// FromMilliseconds, like FromSeconds further down, is kept apart from the TimeSpan atom.
		/// The type name and the member name are therefore two values, not one dotted string like
		/// the System.Messaging entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromMillisecondsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromMilliseconds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReceiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PurgeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Purge");
		/// <summary>
		/// Previous, Next, Last, First and Current are stored as bare words. The enum entries
		/// further down carry their full System.Messaging prefix, but these do not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreviousKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Previous");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Next");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Last");
		/// <summary>
		/// The text lookupId begins with a lower-case l. LookupIdPropertyKey holds LookupId with a
		/// capital L, and the two are distinct texts, so one cannot stand in for the other where
		/// case is compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lookupId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
		/// <summary>
		/// MessageLookupAction and PeekAction are type names stored without a namespace.
		/// MessagePriority, HashAlgorithm and the other enum types have type-name atoms that carry
		/// the System.Messaging prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageLookupActionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageLookupAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PeekActionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PeekAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateCursorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCursor");
		/// <summary>
		/// The third and last numeric atom, passed as the long literal 1000L like 0L and 1L above.
		/// No string atom in this class refers to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThousandValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1000L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PeekByLookupIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PeekByLookupId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PeekKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Peek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginPeekKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginPeek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		/// <summary>
		/// DenySharedReceive, CanWrite, CanRead, ReadHandle and AccessMode are bare property names.
		/// Only AccessMode has a related prefixed atom, System.Messaging.QueueAccessMode, which
		/// adds Queue to the type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DenySharedReceiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DenySharedReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanWriteKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanReadKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadHandleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadHandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessMode");
		/// <summary>
		/// The full type name System.Messaging.MessageQueue is a separate atom from the bare
		/// MessageQueue in MessageQueueKey and from MSMQQueue. The three texts differ, so changing
		/// one leaves the others as they are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesByLabelKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueuesByLabel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
		/// <summary>
		/// The criteria type is stored fully qualified, while the atom after it holds the
		/// lower-case text criteria. The two differ in case and in prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueCriteriaTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueCriteria");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CriteriaParameterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("criteria");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesByCategoryKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueuesByCategory");
		/// <summary>
		/// Equals, Where, the one-letter text w and System.Linq sit together. w is the only
		/// one-character text in the table. System.Linq and System.Guid are the only dotted texts
		/// outside System.Messaging.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsLiteralKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LambdaParameterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("w");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
		/// <summary>
		/// GetPublicQueues is spelled three ways in three atoms: this dotted path, the call text
		/// GetPublicQueues() with empty parentheses, and the bare name GetPublicQueues. They are
		/// distinct texts, so swapping one field for another changes the text any reader receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesPathKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueue.GetPublicQueues");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesCallKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueues()");
		/// <summary>
		/// LookupQueue(Id) and GetPublicQueues() are the only texts that include parentheses. The
		/// Id inside LookupQueue(Id) is part of this longer string and is unrelated to IdKey.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupQueueIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LookupQueue(Id)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueues");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsmqQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSMQQueue");
		/// <summary>
		/// From TransactionStatusQueue to DestinationQueue the atoms hold bare property names.
		/// Several of them also appear with the System.Messaging prefix as type names further down,
		/// for example Acknowledgment, HashAlgorithm and EncryptionAlgorithm.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionStatusQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionStatusQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseTracingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseTracing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceMachineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceMachine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DigitalSignatureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DigitalSignature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SentTimeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SentTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderVersionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderVersion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttachSenderIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AttachSenderId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderCertificateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderCertificate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResponseQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResponseQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PriorityKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Priority");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Acknowledgment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeToBeReceivedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeToBeReceived");
		/// <summary>
		/// TimeSpan, FromSeconds and Seconds are three separate atoms. The table holds no joined
		/// form such as TimeSpan.FromSeconds, unlike the enum entries, whose dotted names are
		/// stored whole.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromSecondsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromSeconds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeSpanKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeSpan");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seconds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeToReachQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeToReachQueue");
		/// <summary>
		/// The text LookupId has a capital L, which sets it apart from the lower-case lookupId in
		/// LookupIdKey. The field takes the Property suffix because LookupIdKey is already
		/// declared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupIdPropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LookupId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseJournalQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseJournalQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsLastInTransactionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsLastInTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsFirstInTransactionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsFirstInTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticatedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Authenticated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Id");
		/// <summary>
		/// HashAlgorithm here is the bare property name. The type name
		/// System.Messaging.HashAlgorithm is a separate atom, HashAlgorithmTypeNameKey, and
		/// EncryptionAlgorithm two lines down has the same pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmPropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HashAlgorithm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtensionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Extension");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmPropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EncryptionAlgorithm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestinationSymmetricKeyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationSymmetricKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestinationQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationQueue");
		/// <summary>
		/// This IntegerAtom is built from the long literal 1L. It sits among string atoms but has
		/// no link to any of them in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecoverableKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recoverable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringLiteralKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CorrelationIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CorrelationId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuidTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectorTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectorType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyStreamKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Body");
		/// <summary>
		/// RsaFull is a bare member name. Its type has two atoms: the bare
		/// CryptographicProviderType next to it and the prefixed
		/// System.Messaging.CryptographicProviderType further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsaFullKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RsaFull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CryptographicProviderTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CryptographicProviderType");
		/// <summary>
		/// Messaging and System are kept as two separate atoms. Joined with a dot in the order
		/// System then Messaging, they give System.Messaging, the prefix that the full-name entries
		/// below carry inside one string each.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Messaging");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticationProviderTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AuthenticationProviderType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticationProviderNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AuthenticationProviderName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrivedTimeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrivedTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppSpecificKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppSpecific");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdministrationQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdministrationQueue");
		/// <summary>
		/// The text MQMSGACKNOWLEDGEMENT spells the word with an e after the g, while
		/// Acknowledgment, AcknowledgeType and the System.Messaging.Acknowledgment entries do not.
		/// A search of this table for one spelling misses the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MqmsgAcknowledgementKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQMSGACKNOWLEDGEMENT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcknowledgeType");
		/// <summary>
		/// From here on most atoms hold fully qualified System.Messaging names. An enum member is
		/// written as namespace, type and member joined by dots, as in
		/// System.Messaging.MessagePriority.Highest. The enum's own type name is a separate atom,
		/// usually placed after its members, as MessagePriority is after Highest and Lowest.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CryptographicProviderTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.CryptographicProviderType");
		/// <summary>
		/// Only two MessagePriority members, Highest and Lowest, have atoms. Any other member of
		/// that enum has no entry in this table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HighestPriorityKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Highest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowestPriorityKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Lowest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority");
		/// <summary>
		/// This run holds seventeen System.Messaging.Acknowledgment members, from None down to
		/// ReachQueue, and the type name System.Messaging.Acknowledgment follows it. Each member is
		/// a complete dotted string, so renaming one means editing only its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceiveTimeoutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReceiveTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueueTimeoutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueueTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueuePurgedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueuePurged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueExceedMaximumSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueExceedMaximumSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueDeletedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueDeleted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentPurgedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Purged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalMessageKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalMessage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentHopCountExceededKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.HopCountExceeded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentCouldNotEncryptKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.CouldNotEncrypt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadSignatureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadSignature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadEncryptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadEncryption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadDestinationQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadDestinationQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentAccessDeniedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.AccessDenied");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment");
		/// <summary>
		/// Hash and encryption members are interleaved: Sha, then the two EncryptionAlgorithm
		/// members Rc4 and Rc2, then Md5, Md4, Md2 and Mac, for five HashAlgorithm members in all.
		/// The HashAlgorithm type name closes the run, while the EncryptionAlgorithm type name sits
		/// earlier with the other type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmShaKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Sha");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc4Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc2Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd5Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd4Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd2Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMacKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Mac");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm");
		/// <summary>
		/// This run holds eight System.Messaging.AcknowledgeTypes members, from PositiveReceive to
		/// FullReachQueue, and the type name System.Messaging.AcknowledgeTypes follows them. The
		/// None entry here is a different text from Acknowledgment.None and
		/// MessageQueueTransactionType.None.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveReceiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveArrivalKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveArrival");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNegativeReceiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NegativeReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReceiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReachQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReceiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReachQueueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes");
		/// <summary>
		/// MQ_XA_TRANSACTION is the only text with underscores. It sits between the
		/// AcknowledgeTypes run and the transaction-type run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MqXaTransactionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQ_XA_TRANSACTION");
		/// <summary>
		/// Three MessageQueueTransactionType members are stored, Single, None and Automatic, each
		/// fully qualified. The type name follows them in the field with the suffix 2.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeSingleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeAutomaticKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Automatic");
		/// <summary>
		/// This field holds System.Messaging.MessageQueueTransactionType, even though its name ends
		/// in 2. MessageQueueTransactionTypeNameKey, without the 2, holds
		/// System.Messaging.MessageQueueTransaction, so the two names must not be swapped when the
		/// enum type name is wanted.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTransactionTypeNameKey2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType");
		/// <summary>
		/// This run holds four QueueAccessMode members, Send, Receive, Peek and PeekAndAdmin,
		/// followed by the type name. Send and Receive also exist as bare atoms above, and those
		/// are distinct from these prefixed texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeSendKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Send");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeReceiveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeekKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Peek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeekAndAdminKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.PeekAndAdmin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Begin");
		/// <summary>
		/// TYPEMAPS is written entirely in capitals and has no prefix. It sits between Begin and
		/// the transaction class name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// The text here is System.Messaging.MessageQueueTransaction, with no Type at the end,
		/// despite the field name. The enum type name System.Messaging.MessageQueueTransactionType
		/// is in MessageQueueTransactionTypeNameKey2.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTransactionTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransaction");
		/// <summary>
		/// ACTIVEXTOINTRINSIC is the last of the five all-capital texts. Like TYPEMAPS, it has no
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This is the last field in textual order, so its initializer is the last static
		/// initializer to run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		#endregion
		#endregion
	}
}
