/*
 * Holds one shared set of parser values for System.Messaging code. There are 115 compound slots,
 * all starting null, and a long run of atoms that hold fixed text: type names, member names, enum
 * values and namespace pieces. There is also one integer atom and one atom built from an empty
 * literal. The class has only public static fields and no methods, so there is no control flow and
 * no required call order. Every value lives in a per-type slot that any code can read or
 * overwrite, and an overwrite is seen by every later reader.
 */
using Zenletia.VBUpgrade.Maps.MessageQueuing;

namespace Zenletia.VBUpgrade.Maps.MessageQueuing
{
	/// <summary>
	/// Serialization only covers instance state, and this class declares no instance fields. A
	/// serialized instance therefore carries none of the values below, and deserializing one
	/// neither restores nor changes them.
	/// </summary>
	[System.Serializable]
	public class MessageQueueMappings
	{
		/// <summary>
		/// The 115 compound slots are numbered 001 to 115 with a three-digit, zero-padded suffix.
		/// The explicit null matches the default a static reference field already gets. Nothing in
		/// this class assigns them, so they stay null until other code stores a compound. The
		/// number in each name is the only thing that tells one slot from another here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping001 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping002 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping003 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping005 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping007 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping008 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping011 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping012 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping013 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping016 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping021 = null;
		/// <summary>
		/// Because these slots are plain public static fields, not readonly, a store into one
		/// replaces the value for every reader. Reading a slot that was never assigned returns
		/// null, and calling a member on it throws NullReferenceException, so a caller must check
		/// or rely on an earlier store.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping033 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping035 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping038 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping040 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping043 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping044 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping045 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping047 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping048 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping055 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping056 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping063 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping065 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping068 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping071 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping073 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping083 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping088 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping089 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping090 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping092 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping093 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping095 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping098 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping099 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping114 = null;
		/// <summary>
		/// This is the last compound slot. From the next field on, every field is created in its
		/// own initializer instead of being left null. If you add a slot, continue the padded
		/// numbering so the sequence stays unbroken.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping115 = null;
		/// <summary>
		/// Static field initializers run in textual order during type initialization, and each new
		/// atom is created once and then shared. There is no static constructor, so the runtime may
		/// run these initializers at any point before the first static field access. No atom
		/// initializer reads another field, so reordering these declarations changes no value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesByLabelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueuesByLabel");
		/// <summary>
		/// This holds the bare property text "Category". The method name that carries the same
		/// word, "GetPublicQueuesByCategory", is a separate atom declared a few fields later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
		/// <summary>
		/// This holds the fully qualified criteria type name. The next field holds the lowercase
		/// word "criteria". The two differ in case and in qualification, so they are distinct
		/// texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueCriteriaTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueCriteria");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CriteriaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("criteria");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesByCategoryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueuesByCategory");
		/// <summary>
		/// "Equals" and "Where" are bare member names with no type prefix. They stay separate from
		/// the qualified forms elsewhere in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
		/// <summary>
		/// This holds the one-letter text "w", which is distinct from the "Where" atom above it.
		/// Editing either one leaves the other unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereVariableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("w");
		/// <summary>
		/// This is a namespace name, not a type name. It is the only atom here whose text starts
		/// with "System.Linq".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinqNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
		/// <summary>
		/// The same method appears in three textual forms: this qualified one, "GetPublicQueues()"
		/// with parentheses next, and the bare "GetPublicQueues" a few fields later. Compared as
		/// text, no two of the three are equal, so pick the atom whose form matches the text you
		/// need.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueue.GetPublicQueues");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesSignature = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueues()");
		/// <summary>
		/// The text includes the parameter word inside the parentheses. The bare word "Id" is its
		/// own atom further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupQueueSignature = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LookupQueue(Id)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPublicQueuesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueues");
		/// <summary>
		/// This is the bare type name, without the "System.Messaging." prefix that most other
		/// type-name atoms carry.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send");
		/// <summary>
		/// "MSMQQueue" is kept in the exact case shown. Changing its capitals produces a different
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsmqQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSMQQueue");
		/// <summary>
		/// "TransactionStatusQueue" and the following "TransactionId" are bare property names with
		/// no type prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionStatusQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionStatusQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionId");
		/// <summary>
		/// From here through the sender fields, each atom holds one bare property name. Every name
		/// sits in its own field, so changing one leaves the others as they are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseTracingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseTracing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceMachineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceMachine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DigitalSignatureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DigitalSignature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SentTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SentTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderVersionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderVersion");
		/// <summary>
		/// "AttachSenderId" and the next field, "SenderId", overlap in text but are separate atoms
		/// with separate values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttachSenderIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AttachSenderId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderCertificateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderCertificate");
		/// <summary>
		/// "ResponseQueue", "Priority" and "Acknowledgment" are bare names. The qualified enum type
		/// names for priority and acknowledgment appear as separate atoms later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResponseQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResponseQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PriorityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Priority");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Acknowledgment");
		/// <summary>
		/// "TimeToBeReceived" is a bare property name. The atoms that follow hold "FromSeconds",
		/// "TimeSpan" and "Seconds" as three separate pieces, none joined to another in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeToBeReceivedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeToBeReceived");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromSecondsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromSeconds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeSpanName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeSpan");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seconds");
		/// <summary>
		/// "TimeToReachQueue" is a separate bare name from "TimeToBeReceived" above. The two texts
		/// share no common prefix beyond "TimeTo".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeToReachQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeToReachQueue");
		/// <summary>
		/// "LookupId", "Label" and "UseJournalQueue" are each a bare name. "LookupId" and the
		/// "LookupQueue(Id)" text above are unrelated atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LookupId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseJournalQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseJournalQueue");
		/// <summary>
		/// The two transaction flags are separate atoms whose texts differ only in "Last" versus
		/// "First".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsLastInTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsLastInTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsFirstInTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsFirstInTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticatedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Authenticated");
		/// <summary>
		/// This holds the bare text "Id". It matches the word inside "LookupQueue(Id)" but is not
		/// the same atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Id");
		/// <summary>
		/// "HashAlgorithm" is the bare form here, and the qualified
		/// "System.Messaging.HashAlgorithm" is a separate atom later. The same bare-and-qualified
		/// split holds for "EncryptionAlgorithm" two fields down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HashAlgorithm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtensionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Extension");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EncryptionAlgorithm");
		/// <summary>
		/// "DestinationSymmetricKey" and "DestinationQueue" are bare names that share the
		/// "Destination" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestinationSymmetricKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationSymmetricKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestinationQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationQueue");
		/// <summary>
		/// This is the only integer atom in the class. The L suffix makes its argument a 64-bit
		/// long with value 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// "Recoverable" and "ToString" are bare names. "ToString" carries no parentheses, unlike
		/// the two signature atoms above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecoverableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recoverable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		/// <summary>
		/// "CorrelationId" is bare. The next field holds "System.Guid", one of the few qualified
		/// names here outside the System.Messaging namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CorrelationIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CorrelationId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuidTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
		/// <summary>
		/// The field name ends in "TypeName", but the text is the bare word "ConnectorType" with no
		/// namespace. Go by the string, not by the field suffix, when choosing an atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectorType");
		/// <summary>
		/// "BodyLength" and "Length" are distinct atoms even though one text ends with the other.
		/// "BodyStream" and "Body" below follow the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyStreamName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Body");
		/// <summary>
		/// "RsaFull" and "CryptographicProviderType" are bare. The qualified
		/// "System.Messaging.CryptographicProviderType" is held by a separate field further on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsaFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RsaFull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CryptographicProviderTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CryptographicProviderType");
		/// <summary>
		/// "Messaging" and "System" are single namespace segments. Joined as "System" + "." +
		/// "Messaging" they would read "System.Messaging", but this class never joins them. The
		/// qualified atoms spell out their full text on their own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Messaging");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		/// <summary>
		/// Two bare names that share the "AuthenticationProvider" prefix and differ only in their
		/// last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticationProviderTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AuthenticationProviderType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticationProviderNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AuthenticationProviderName");
		/// <summary>
		/// "ArrivedTime", "AppSpecific" and "AdministrationQueue" are bare names, each in its own
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrivedTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrivedTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppSpecificName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppSpecific");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdministrationQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdministrationQueue");
		/// <summary>
		/// The text is all capitals and spells "ACKNOWLEDGEMENT" with an E after the G, unlike the
		/// "Acknowledgment" atom above. The two are different texts, so each must stay exactly as
		/// written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MqmsgAcknowledgementName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQMSGACKNOWLEDGEMENT");
		/// <summary>
		/// This holds the singular "AcknowledgeType". The qualified enum atom later holds the
		/// plural "System.Messaging.AcknowledgeTypes", so the two do not match as text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcknowledgeType");
		/// <summary>
		/// The three qualified type names start here: Message, EncryptionAlgorithm and
		/// CryptographicProviderType. Each pairs with a bare atom declared earlier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CryptographicProviderTypeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.CryptographicProviderType");
		/// <summary>
		/// Only two priority members, Highest and Lowest, are given atoms. Each member text is the
		/// qualified type name in the field after them plus "." and the member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityHighest = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Highest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityLowest = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Lowest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority");
		/// <summary>
		/// Each acknowledgment member atom is a separate literal built as type text plus member.
		/// For example, "System.Messaging.Acknowledgment" + "." + "None" gives this field. If the
		/// type text changes, every member literal in the group must be edited by hand to match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceiveTimeout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReceiveTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueueTimeout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueueTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueuePurged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueuePurged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueExceedMaximumSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueExceedMaximumSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueDeleted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueDeleted");
		/// <summary>
		/// "Purged" and "QueuePurged" above are distinct members. Both sit under the same qualified
		/// prefix, and the text after the last dot is what separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentPurged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Purged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalMessage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentHopCountExceeded = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.HopCountExceeded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentCouldNotEncrypt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.CouldNotEncrypt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadSignature = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadSignature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadEncryption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadEncryption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadDestinationQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadDestinationQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentAccessDenied = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.AccessDenied");
		/// <summary>
		/// The last two members, Receive and ReachQueue, are followed by the type name atom. Here,
		/// as in later groups, the members come before the type, which changes nothing because no
		/// initializer reads another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment");
		/// <summary>
		/// Hash and encryption members are interleaved: Sha, then Rc4 and Rc2, then Md5, Md4, Md2
		/// and Mac. The qualified hash type name closes this group, while the encryption type name
		/// atom sits earlier with the other qualified type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmSha = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Sha");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMac = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Mac");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm");
		/// <summary>
		/// The acknowledge-types members all share the plural prefix
		/// "System.Messaging.AcknowledgeTypes.". That prefix separates this group's "None" from the
		/// acknowledgment "None" above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveArrival = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveArrival");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNegativeReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NegativeReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReachQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReachQueue");
		/// <summary>
		/// "FullReceive" and "FullReachQueue" end this member list. The qualified type name atom
		/// for the group follows them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReachQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes");
		/// <summary>
		/// "MQ_XA_TRANSACTION" is kept exactly as written, in capitals with underscores and without
		/// a namespace prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XaTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQ_XA_TRANSACTION");
		/// <summary>
		/// "None" appears under three prefixes in this class: Acknowledgment, AcknowledgeTypes and
		/// MessageQueueTransactionType. Only the full qualified text tells the three apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeAutomatic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Automatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType");
		/// <summary>
		/// Four access-mode members are listed, then the qualified type name. "PeekAndAdmin" and
		/// "Peek" are separate texts even though one starts with the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeSend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Send");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeek = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Peek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeekAndAdmin = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.PeekAndAdmin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode");
		/// <summary>
		/// This holds the bare member text "Begin", with no type prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Begin");
		/// <summary>
		/// "TYPEMAPS" and, two fields on, "ACTIVEXTOINTRINSIC" are all-capital texts. Their case is
		/// part of the value, so keep them exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// The field name ends in "Name", not "TypeName", yet the text is a fully qualified type
		/// name. This is another place where the suffix does not show which form an atom holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This is the last field initializer to run. It is the only atom here built from a
		/// zero-length literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
