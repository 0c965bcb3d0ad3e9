/*
 * Builds a static table of parser s-expression values that spell out message-queue vocabulary: 97
 * Compound slots that start null, one IntegerAtom, and 108 StringAtoms. The StringAtoms hold bare
 * member names, fully qualified type names and qualified enum member names from the
 * System.Messaging library, plus a few upper-case tokens. There are no methods. Callers reach
 * every value by field name, and the only fixed order is that the static initializers run top to
 * bottom before the first access to any field. The fields are public and not readonly, so one
 * assignment replaces the shared reference that every reader in the process sees.
 */
namespace Zenletia.VBUpgrade.Maps.MessageQueueMaps
{
	/// <summary>
	/// Marks the type for runtime serialization, but that serializer writes only instance fields.
	/// This class declares only static fields, so a serialized instance carries none of the atoms
	/// or compounds, and deserializing one restores none of them.
	/// </summary>
	[System.Serializable]
	public class MessageQueueSymbols
	{
		/// <summary>
		/// Starts the run of Compound slots numbered 01 through 97, each a public static field
		/// initialized to null. This class never stores anything in them, so a slot reads as null
		/// until an assignment puts a Compound there, and any consumer that dereferences a slot has
		/// to handle null. The slots are independent: filling MappingCompound05 leaves
		/// MappingCompound04 and MappingCompound06 as they were, and the new value is visible to
		/// every reader of the class from then on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound60 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound61 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound63 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound65 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound67 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound69 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound70 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound71 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound72 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound73 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound74 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound75 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound77 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound78 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound79 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound80 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound81 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound82 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound83 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound84 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound85 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound86 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound87 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound89 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound90 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound91 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound92 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound93 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound94 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound95 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound96 = null;
		/// <summary>
		/// Last compound slot. The two-digit, zero-padded numbering keeps 01 through 97 in numeric
		/// order when the names are sorted. The explicit null initializer matches the default a
		/// static reference field already gets, so dropping it would not change the starting value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCompound97 = null;
		/// <summary>
		/// First of the atom fields. Unlike the compound slots, each is built by its own
		/// initializer, in textual order, when the type is initialized, so one StringAtom exists
		/// per field and every reader shares that reference. The @ prefix makes these verbatim
		/// literals. No string in this class contains a backslash or a double quote, so each text
		/// is exactly the characters between the quotes. This field holds the bare word Send with
		/// no qualifier and is a separate atom from QueueAccessModeSend further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Send");
		/// <summary>
		/// Holds the single token MSMQQueue with no namespace. It is a separate value from the
		/// qualified System.Messaging names further down, so code that looks for one form will not
		/// find the other through this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsmqQueueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MSMQQueue");
		/// <summary>
		/// TransactionStatusQueue and TransactionId on the next field sit side by side, but each is
		/// an independent atom. Neither is a qualified name, and neither shares text with the
		/// MessageQueueTransaction type names near the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionStatusQueueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TransactionStatusQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionIdLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TransactionId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseTracingLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UseTracing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceMachineLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SourceMachine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DigitalSignatureLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DigitalSignature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SentTimeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SentTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderVersionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SenderVersion");
		/// <summary>
		/// AttachSenderId and the following SenderId differ only by their prefix. They are two
		/// distinct atoms, so a match on SenderId does not cover AttachSenderId, and the reverse is
		/// also true.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttachSenderIdLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AttachSenderId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderIdLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SenderId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderCertificateLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SenderCertificate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResponseQueueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ResponseQueue");
		/// <summary>
		/// Bare word Priority. The qualified MessagePriority forms live in MessagePriorityHighest,
		/// MessagePriorityLowest and MessagePriorityTypeName, so changing this text leaves them
		/// untouched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PriorityLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Priority");
		/// <summary>
		/// Bare word Acknowledgment. It differs from AcknowledgeTypeLiteral (AcknowledgeType) and
		/// from MqMsgAcknowledgementLiteral, an upper-case token with a different spelling. Each is
		/// its own atom, and none of them is derived from another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Acknowledgment");
		/// <summary>
		/// TimeToBeReceived here and TimeToReachQueue a few fields down are the two timing names.
		/// Each is a bare word kept in its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeToBeReceivedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TimeToBeReceived");
		/// <summary>
		/// FromSeconds, TimeSpan and Seconds are three separate atoms. Their texts match the
		/// System.TimeSpan type name and two of its members. Nothing in this class joins them into
		/// a qualified or dotted form, so any combined text has to be assembled from the individual
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromSecondsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FromSeconds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeSpanLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TimeSpan");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Seconds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeToReachQueueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TimeToReachQueue");
		/// <summary>
		/// LookupId, Label, UseJournalQueue, IsLastInTransaction, IsFirstInTransaction and
		/// Authenticated follow as bare words. Each holds exactly one name with no namespace or
		/// type prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupIdLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LookupId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseJournalQueueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"UseJournalQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsLastInTransactionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsLastInTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsFirstInTransactionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsFirstInTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticatedLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Authenticated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Id");
		/// <summary>
		/// Bare word HashAlgorithm. The fully qualified System.Messaging.HashAlgorithm is a
		/// different atom in HashAlgorithmTypeName, so the two fields cannot be swapped without
		/// changing the text a caller receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"HashAlgorithm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtensionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Extension");
		/// <summary>
		/// Bare word EncryptionAlgorithm. Its qualified counterpart is
		/// MessagingEncryptionAlgorithmName, and the qualified members Rc4 and Rc2 have fields of
		/// their own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"EncryptionAlgorithm");
		/// <summary>
		/// DestinationSymmetricKey and DestinationQueue on the next field share a prefix but are
		/// distinct atoms. A match on one says nothing about the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestinationSymmetricKeyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DestinationSymmetricKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestinationQueueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DestinationQueue");
		/// <summary>
		/// The only IntegerAtom in the class. The L suffix makes the argument a long, so the
		/// constructor receives an Int64 rather than an int. The atom holds the number 1, not the
		/// text "1", and its field type is IntegerAtom rather than StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecoverableLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Recoverable");
		/// <summary>
		/// ToString is stored as a plain word with no parentheses or receiver. It is one of the
		/// bare member names, alongside CorrelationId on the next field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CorrelationIdLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CorrelationId");
		/// <summary>
		/// Holds the fully qualified .NET type name System.Guid, namespace included. It is not the
		/// bare word Guid.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemGuidTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Guid");
		/// <summary>
		/// ConnectorType is another bare word with no namespace. It has no qualified partner
		/// anywhere in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectorTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ConnectorType");
		/// <summary>
		/// BodyLength, Length, BodyStream and Body are four separate atoms. Length is the bare
		/// word, not a shortened form of BodyLength, so each text has to be matched through its own
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyLengthLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BodyLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyStreamLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BodyStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Body");
		/// <summary>
		/// RsaFull matches a member name of the System.Messaging CryptographicProviderType enum,
		/// but it is stored bare here. CryptographicProviderTypeLiteral holds the bare type name,
		/// and MessagingCryptographicProviderName holds the qualified one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RsaFullLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"RsaFull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CryptographicProviderTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CryptographicProviderType");
		/// <summary>
		/// Messaging and System are single namespace segments. Joining SystemLiteral, a dot and
		/// MessagingLiteral yields System.Messaging, the prefix that the qualified atoms below
		/// already spell out in full.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagingLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Messaging");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System");
		/// <summary>
		/// AuthenticationProviderType and AuthenticationProviderName share a stem but hold
		/// different texts. Each is looked up through its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticationProviderTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AuthenticationProviderType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AuthenticationProviderNameLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AuthenticationProviderName");
		/// <summary>
		/// ArrivedTime, AppSpecific and AdministrationQueue close the run of bare member names.
		/// From MqMsgAcknowledgementLiteral on, the fields switch mostly to upper-case tokens and
		/// fully qualified names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrivedTimeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ArrivedTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppSpecificLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AppSpecific");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdministrationQueueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AdministrationQueue");
		/// <summary>
		/// Upper-case token with no dots. It shares no text with AcknowledgmentLiteral or
		/// AcknowledgeTypeLiteral.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MqMsgAcknowledgementLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MQMSGACKNOWLEDGEMENT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypeLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AcknowledgeType");
		/// <summary>
		/// Fully qualified type names start here. MessagingMessageTypeName spells
		/// System.Messaging.Message. These strings carry the namespace while the earlier Literal
		/// fields carry bare names, so pick the field whose text has the form the caller needs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagingMessageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagingEncryptionAlgorithmName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.EncryptionAlgorithm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagingCryptographicProviderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.CryptographicProviderType");
		/// <summary>
		/// Only the Highest and Lowest members of System.Messaging.MessagePriority have fields. No
		/// other member of that enum has an atom in this class, and the enum's own name follows in
		/// MessagePriorityTypeName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityHighest = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.MessagePriority.Highest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityLowest = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.MessagePriority.Lowest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.MessagePriority");
		/// <summary>
		/// Seventeen qualified members of the System.Messaging Acknowledgment enum follow, None
		/// through ReachQueue, each in its own field, with the enum's type name last in
		/// AcknowledgmentTypeName. Lookups go by field name, so the field order only sets the order
		/// in which the atoms are constructed. The text is System.Messaging.Acknowledgment.None,
		/// which differs from AcknowledgeTypesNone further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceiveTimeout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.ReceiveTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueueTimeout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.ReachQueueTimeout");
		/// <summary>
		/// QueuePurged here and Purged a few fields on are different members with different texts.
		/// A match on one does not match the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueuePurged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.QueuePurged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueExceedMaximumSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.QueueExceedMaximumSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueDeleted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.QueueDeleted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentPurged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.Purged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.NotTransactionalQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.NotTransactionalMessage");
		/// <summary>
		/// HopCountExceeded, CouldNotEncrypt, BadSignature, BadEncryption, BadDestinationQueue and
		/// AccessDenied continue the same pattern: full namespace, then the enum name, then the
		/// member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentHopCountExceeded = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.HopCountExceeded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentCouldNotEncrypt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.CouldNotEncrypt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadSignature = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.BadSignature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadEncryption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.BadEncryption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadDestinationQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.BadDestinationQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentAccessDenied = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.AccessDenied");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment.ReachQueue");
		/// <summary>
		/// The qualified enum name System.Messaging.Acknowledgment. Its bare counterpart is
		/// AcknowledgmentLiteral, and the seventeen member fields above all start with this text
		/// followed by a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.Acknowledgment");
		/// <summary>
		/// The five System.Messaging.HashAlgorithm members are Sha here and Md5, Md4, Md2 and Mac
		/// below. The two EncryptionAlgorithm entries are interleaved among them, so the hash group
		/// is not contiguous.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmSha = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.HashAlgorithm.Sha");
		/// <summary>
		/// Rc4 and Rc2 are qualified with System.Messaging.EncryptionAlgorithm. The enum's
		/// qualified name sits in MessagingEncryptionAlgorithmName and its bare word in
		/// EncryptionAlgorithmLiteral.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.EncryptionAlgorithm.Rc4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.EncryptionAlgorithm.Rc2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.HashAlgorithm.Md5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.HashAlgorithm.Md4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.HashAlgorithm.Md2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMac = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.HashAlgorithm.Mac");
		/// <summary>
		/// Qualified enum name for the five hash members above. HashAlgorithmLiteral holds only the
		/// bare word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.HashAlgorithm");
		/// <summary>
		/// Eight qualified members of System.Messaging.AcknowledgeTypes follow: PositiveReceive,
		/// PositiveArrival, None, NegativeReceive, NotAcknowledgeReceive, NotAcknowledgeReachQueue,
		/// FullReceive and FullReachQueue. The type name comes last in AcknowledgeTypesTypeName.
		/// These live under AcknowledgeTypes, plural, not the Acknowledgment enum above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes.PositiveReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveArrival = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes.PositiveArrival");
		/// <summary>
		/// AcknowledgeTypesNone and AcknowledgmentNone both end in None, but their texts differ in
		/// the enum segment, so they are never equal strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNegativeReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes.NegativeReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes.NotAcknowledgeReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReachQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes.NotAcknowledgeReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes.FullReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReachQueue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes.FullReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.AcknowledgeTypes");
		/// <summary>
		/// Upper-case token with underscores and no namespace. It is kept apart from the qualified
		/// MessageQueueTransactionType members that follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XaTransactionLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MQ_XA_TRANSACTION");
		/// <summary>
		/// The System.Messaging.MessageQueueTransactionType members Single, None and Automatic each
		/// have a field. The enum's qualified name follows in TransactionTypeName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.MessageQueueTransactionType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.MessageQueueTransactionType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeAutomatic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.MessageQueueTransactionType.Automatic");
		/// <summary>
		/// The field name TransactionTypeName holds System.Messaging.MessageQueueTransactionType,
		/// while MessageQueueTransactionTypeName holds System.Messaging.MessageQueueTransaction.
		/// The two field names are close but the texts name different types, so go by the string
		/// rather than the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.MessageQueueTransactionType");
		/// <summary>
		/// The System.Messaging.QueueAccessMode members Send, Receive, Peek and PeekAndAdmin each
		/// have a field, and the enum's qualified name follows in QueueAccessModeName.
		/// QueueAccessModeSend is a qualified name and a separate atom from the bare SendLiteral.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeSend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.QueueAccessMode.Send");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeReceive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.QueueAccessMode.Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeek = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.QueueAccessMode.Peek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeekAndAdmin = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.QueueAccessMode.PeekAndAdmin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.QueueAccessMode");
		/// <summary>
		/// Bare word Begin, with no type or namespace attached.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Begin");
		/// <summary>
		/// Upper-case token with no dots or namespace. Like the other upper-case atoms, it is a
		/// fixed text shared by every reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TYPEMAPS");
		/// <summary>
		/// Holds the qualified type name System.Messaging.MessageQueueTransaction, without the Type
		/// suffix. The suffixed enum name is in TransactionTypeName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTransactionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Messaging.MessageQueueTransaction");
		/// <summary>
		/// Upper-case token, the last non-empty atom in the class. Its text has no separator
		/// characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
	}
}
