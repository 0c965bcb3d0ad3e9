/*
 * Holds a fixed set of shared s-expression building blocks as public static fields of one class.
 * The first block is Compound slots that all start as null. The second is StringAtom and
 * IntegerAtom values, each created once when the type is initialized. The class has no methods and
 * its constructor does nothing, so members are reached through the type name and an instance
 * carries no state of its own. Static initializers run top to bottom, in the order the fields are
 * written, the first time the type is touched. No field is readonly, so an assignment to any of
 * them is seen by every reader in the application domain.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.LispSymbols
{
	/// <summary>
	/// Serialization covers instance state only, and static fields are never written out. The class
	/// declares no instance fields, so a serialized instance holds no data. Deserializing one
	/// leaves every Compound slot and atom below exactly as it was.
	/// </summary>
	[Serializable()]
	public class MessageQueueMappings
	{
		/// <summary>
		/// Creating the first instance triggers the static initializers if they have not already
		/// run. Later constructions do nothing, so they neither rebuild the atoms nor reset any
		/// Compound slot back to null.
		/// </summary>
		public MessageQueueMappings()
		{
		}

		/// <summary>
		/// Every Compound slot begins as null, and nothing in this class assigns one. A reader
		/// therefore gets null until some code stores a Compound into the field, and must handle
		/// that case. The explicit null is the same value a static reference field would have by
		/// default. The class itself gives the numeric suffixes no meaning.
		/// </summary>
		public static Compound Expression2706 = null;
		public static Compound Expression12661 = null;
		public static Compound Expression2624 = null;
		public static Compound Expression2590 = null;
		public static Compound Expression2588 = null;
		public static Compound Expression2542 = null;
		public static Compound Expression2536 = null;
		public static Compound Expression2494 = null;
		public static Compound Expression2470 = null;
		public static Compound Expression12433 = null;
		public static Compound Expression2396 = null;
		public static Compound Expression12395 = null;
		public static Compound Expression12393 = null;
		public static Compound Expression2392 = null;
		public static Compound Expression12391 = null;
		public static Compound Expression2370 = null;
		public static Compound Expression12363 = null;
		public static Compound Expression2346 = null;
		public static Compound Expression12305 = null;
		public static Compound Expression2280 = null;
		public static Compound Expression12255 = null;
		public static Compound Expression12241 = null;
		public static Compound Expression2220 = null;
		public static Compound Expression2200 = null;
		public static Compound Expression2180 = null;
		public static Compound Expression2178 = null;
		public static Compound Expression1936 = null;
		public static Compound Expression1934 = null;
		public static Compound Expression11769 = null;
		public static Compound Expression11741 = null;
		public static Compound Expression1702 = null;
		public static Compound Expression11685 = null;
		public static Compound Expression11641 = null;
		public static Compound Expression1546 = null;
		public static Compound Expression1502 = null;
		public static Compound Expression1458 = null;
		public static Compound Expression1456 = null;
		public static Compound Expression1454 = null;
		public static Compound Expression11401 = null;
		public static Compound Expression11399 = null;
		public static Compound Expression11397 = null;
		public static Compound Expression1396 = null;
		public static Compound Expression1394 = null;
		public static Compound Expression1348 = null;
		public static Compound Expression1320 = null;
		/// <summary>
		/// Expression11319 and Expression1319, further down, are separate fields with separate
		/// storage. Both have the same type, so a one-digit slip in a field name compiles without
		/// error and quietly reads or writes the wrong slot.
		/// </summary>
		public static Compound Expression11319 = null;
		public static Compound Expression1318 = null;
		public static Compound Expression11287 = null;
		public static Compound Expression1250 = null;
		public static Compound Expression1232 = null;
		public static Compound Expression1206 = null;
		public static Compound Expression1192 = null;
		public static Compound Expression1190 = null;
		public static Compound Expression1156 = null;
		public static Compound Expression11135 = null;
		public static Compound Expression11133 = null;
		public static Compound Expression11089 = null;
		public static Compound Expression11087 = null;
		public static Compound Expression11085 = null;
		public static Compound Expression11083 = null;
		public static Compound Expression11077 = null;
		public static Compound Expression11063 = null;
		public static Compound Expression1048 = null;
		public static Compound Expression1046 = null;
		public static Compound Expression1044 = null;
		public static Compound Expression1042 = null;
		public static Compound Expression1036 = null;
		public static Compound Expression1032 = null;
		public static Compound Expression1028 = null;
		public static Compound Expression1026 = null;
		public static Compound Expression11011 = null;
		public static Compound Expression11009 = null;
		public static Compound Expression11007 = null;
		public static Compound Expression1006 = null;
		/// <summary>
		/// From here on, the suffixes are not sorted: four-digit and three-digit numbers alternate.
		/// Find a slot by its exact name rather than by its position in this list.
		/// </summary>
		public static Compound Expression1945 = null;
		public static Compound Expression1943 = null;
		public static Compound Expression1897 = null;
		public static Compound Expression1857 = null;
		public static Compound Expression1843 = null;
		public static Compound Expression1817 = null;
		public static Compound Expression1809 = null;
		public static Compound Expression1795 = null;
		public static Compound Expression1781 = null;
		public static Compound Expression772 = null;
		public static Compound Expression770 = null;
		public static Compound Expression1763 = null;
		public static Compound Expression1761 = null;
		public static Compound Expression1735 = null;
		public static Compound Expression1721 = null;
		public static Compound Expression704 = null;
		public static Compound Expression674 = null;
		public static Compound Expression656 = null;
		public static Compound Expression638 = null;
		public static Compound Expression1611 = null;
		public static Compound Expression602 = null;
		public static Compound Expression594 = null;
		public static Compound Expression584 = null;
		public static Compound Expression576 = null;
		public static Compound Expression564 = null;
		public static Compound Expression1557 = null;
		public static Compound Expression1555 = null;
		public static Compound Expression1541 = null;
		public static Compound Expression528 = null;
		public static Compound Expression526 = null;
		public static Compound Expression524 = null;
		public static Compound Expression522 = null;
		public static Compound Expression512 = null;
		public static Compound Expression478 = null;
		public static Compound Expression1469 = null;
		public static Compound Expression468 = null;
		public static Compound Expression1463 = null;
		public static Compound Expression462 = null;
		public static Compound Expression1457 = null;
		public static Compound Expression1455 = null;
		public static Compound Expression392 = null;
		public static Compound Expression1387 = null;
		public static Compound Expression382 = null;
		public static Compound Expression1381 = null;
		public static Compound Expression1373 = null;
		public static Compound Expression1359 = null;
		public static Compound Expression354 = null;
		public static Compound Expression1349 = null;
		public static Compound Expression344 = null;
		public static Compound Expression1339 = null;
		public static Compound Expression334 = null;
		public static Compound Expression1329 = null;
		public static Compound Expression324 = null;
		public static Compound Expression1319 = null;
		public static Compound Expression314 = null;
		public static Compound Expression1309 = null;
		public static Compound Expression304 = null;
		public static Compound Expression1299 = null;
		public static Compound Expression294 = null;
		public static Compound Expression1289 = null;
		public static Compound Expression284 = null;
		public static Compound Expression1279 = null;
		public static Compound Expression278 = null;
		public static Compound Expression270 = null;
		public static Compound Expression256 = null;
		public static Compound Expression1251 = null;
		public static Compound Expression246 = null;
		public static Compound Expression1241 = null;
		public static Compound Expression236 = null;
		public static Compound Expression1231 = null;
		public static Compound Expression218 = null;
		public static Compound Expression1217 = null;
		public static Compound Expression212 = null;
		public static Compound Expression1207 = null;
		public static Compound Expression202 = null;
		public static Compound Expression1197 = null;
		public static Compound Expression1189 = null;
		public static Compound Expression184 = null;
		public static Compound Expression1179 = null;
		public static Compound Expression174 = null;
		public static Compound Expression1169 = null;
		public static Compound Expression168 = null;
		public static Compound Expression1163 = null;
		public static Compound Expression156 = null;
		public static Compound Expression1151 = null;
		public static Compound Expression146 = null;
		public static Compound Expression1141 = null;
		public static Compound Expression140 = null;
		public static Compound Expression1135 = null;
		public static Compound Expression130 = null;
		public static Compound Expression1125 = null;
		public static Compound Expression120 = null;
		public static Compound Expression114 = null;
		public static Compound Expression112 = null;
		public static Compound Expression173 = null;
		public static Compound Expression46 = null;
		/// <summary>
		/// This is the last Compound slot. Each initializer in this block is a constant null and
		/// none of them reads another field, so reordering the block changes nothing at run time.
		/// </summary>
		public static Compound Expression143 = null;


		/// <summary>
		/// From here, each field holds one atom built during type initialization and shared by
		/// every reader of that field. Each StringAtom wraps the exact text given, including case,
		/// dots, underscores and parentheses. Renaming a field changes no behaviour, but editing a
		/// literal changes the atom every reader gets. If any atom constructor throws, type
		/// initialization fails, and every later access to this class throws
		/// TypeInitializationException.
		/// </summary>
		public static StringAtom CommitAtom = new StringAtom("Commit") ;
		public static StringAtom AbortAtom = new StringAtom("Abort") ;
		/// <summary>
		/// This atom holds only the namespace text. Many atoms below hold full dotted names that
		/// start with the same namespace, such as System.Messaging.MessageQueue. Choose an atom by
		/// the text it holds, not by how close its field name looks.
		/// </summary>
		public static StringAtom SystemMessagingAtom = new StringAtom("System.Messaging") ;
		public static StringAtom RefreshAtom = new StringAtom("Refresh") ;
		/// <summary>
		/// The upper-case atoms keep their text exactly as written. They are this one,
		/// MQMSGACKNOWLEDGEMENT, MQ_XA_TRANSACTION, TYPEMAPS and ACTIVEXTOINTRINSIC. Changing the
		/// case of any of them produces a different string value.
		/// </summary>
		public static StringAtom MqAccessAtom = new StringAtom("MQACCESS") ;
		public static StringAtom DeleteAtom = new StringAtom("Delete") ;
		public static StringAtom CreateAtom = new StringAtom("Create") ;
		public static StringAtom MaximumQueueSizeAtom = new StringAtom("MaximumQueueSize") ;
		public static StringAtom PathAtom = new StringAtom("Path") ;
		public static StringAtom MulticastAddressAtom = new StringAtom("MulticastAddress") ;
		public static StringAtom LastModifyTimeAtom = new StringAtom("LastModifyTime") ;
		public static StringAtom MaximumJournalSizeAtom = new StringAtom("MaximumJournalSize") ;
		public static StringAtom TransactionalAtom = new StringAtom("Transactional") ;
		public static StringAtom FormatNameAtom = new StringAtom("FormatName") ;
		public static StringAtom CreateTimeAtom = new StringAtom("CreateTime") ;
		public static StringAtom BasePriorityAtom = new StringAtom("BasePriority") ;
		public static StringAtom AuthenticateAtom = new StringAtom("Authenticate") ;
		public static StringAtom NoneAtom = new StringAtom("None") ;
		/// <summary>
		/// This atom holds the bare type name with no namespace.
		/// MessageQueueTransactionTypeTypeNameAtom further down holds the same name with the
		/// System.Messaging prefix, so the two texts are never equal.
		/// </summary>
		public static StringAtom MessageQueueTransactionTypeAtom = new StringAtom("MessageQueueTransactionType") ;
		/// <summary>
		/// IntegerAtom takes a long, hence the L suffix on the literal. The only numeric atoms in
		/// the class are ZeroAtom, ThousandAtom and OneAtom, which wrap 0, 1000 and 1. Every other
		/// field here is a StringAtom.
		/// </summary>
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L) ;
		public static StringAtom ReceiveByLookupIdAtom = new StringAtom("ReceiveByLookupId") ;
		public static StringAtom FromMillisecondsAtom = new StringAtom("FromMilliseconds") ;
		public static StringAtom ReceiveAtom = new StringAtom("Receive") ;
		public static StringAtom PurgeAtom = new StringAtom("Purge") ;
		/// <summary>
		/// Previous, Next, Last, First and Current are bare member names with no type prefix. They
		/// sit next to MessageLookupActionAtom and PeekActionAtom, which also hold bare names, not
		/// full dotted ones.
		/// </summary>
		public static StringAtom PreviousAtom = new StringAtom("Previous") ;
		public static StringAtom NextAtom = new StringAtom("Next") ;
		public static StringAtom LastAtom = new StringAtom("Last") ;
		/// <summary>
		/// This atom holds lookupId with a lower-case first letter. LookupIdAtom further down holds
		/// LookupId. They are distinct atoms and must not be swapped.
		/// </summary>
		public static StringAtom LookupIdParameterAtom = new StringAtom("lookupId") ;
		public static StringAtom FirstAtom = new StringAtom("First") ;
		public static StringAtom MessageLookupActionAtom = new StringAtom("MessageLookupAction") ;
		public static StringAtom CurrentAtom = new StringAtom("Current") ;
		public static StringAtom PeekActionAtom = new StringAtom("PeekAction") ;
		public static StringAtom CreateCursorAtom = new StringAtom("CreateCursor") ;
		/// <summary>
		/// ThousandAtom wraps the number 1000 as a long. FromMillisecondsAtom above and
		/// FromSecondsAtom further down hold only method-name text, not numbers.
		/// </summary>
		public static IntegerAtom ThousandAtom = new IntegerAtom(1000L) ;
		public static StringAtom PeekByLookupIdAtom = new StringAtom("PeekByLookupId") ;
		public static StringAtom PeekAtom = new StringAtom("Peek") ;
		public static StringAtom BeginPeekAtom = new StringAtom("BeginPeek") ;
		public static StringAtom CloseAtom = new StringAtom("Close") ;
		public static StringAtom DenySharedReceiveAtom = new StringAtom("DenySharedReceive") ;
		public static StringAtom CanWriteAtom = new StringAtom("CanWrite") ;
		public static StringAtom CanReadAtom = new StringAtom("CanRead") ;
		public static StringAtom ReadHandleAtom = new StringAtom("ReadHandle") ;
		public static StringAtom AccessModeAtom = new StringAtom("AccessMode") ;
		/// <summary>
		/// This atom holds the full dotted type name. MessageQueueAtom further down holds only
		/// MessageQueue, so the two are not interchangeable.
		/// </summary>
		public static StringAtom MessageQueueTypeNameAtom = new StringAtom("System.Messaging.MessageQueue") ;
		public static StringAtom GetPublicQueuesByLabelAtom = new StringAtom("GetPublicQueuesByLabel") ;
		public static StringAtom CategoryAtom = new StringAtom("Category") ;
		public static StringAtom MessageQueueCriteriaTypeNameAtom = new StringAtom("System.Messaging.MessageQueueCriteria") ;
		/// <summary>
		/// CriteriaParameterAtom holds criteria in lower case. MessageQueueCriteriaTypeNameAtom
		/// just above holds the full type name. They differ in case and in prefix.
		/// </summary>
		public static StringAtom CriteriaParameterAtom = new StringAtom("criteria") ;
		public static StringAtom GetPublicQueuesByCategoryAtom = new StringAtom("GetPublicQueuesByCategory") ;
		public static StringAtom EqualsAtom = new StringAtom("Equals") ;
		public static StringAtom WhereAtom = new StringAtom("Where") ;
		/// <summary>
		/// This atom holds the one-letter text w. The field name implies nothing the StringAtom
		/// enforces, because the atom is only that text.
		/// </summary>
		public static StringAtom LambdaParameterAtom = new StringAtom("w") ;
		public static StringAtom SystemLinqAtom = new StringAtom("System.Linq") ;
		/// <summary>
		/// Four atoms spell GetPublicQueues in different forms. This one is the full dotted name.
		/// The next is the bare name followed by an empty argument list. Then comes LookupQueue(Id)
		/// with its argument inside the parentheses, and last the bare method name. Each is a
		/// separate string, so text equal to one of them is not equal to any of the others.
		/// </summary>
		public static StringAtom GetPublicQueuesFullNameAtom = new StringAtom("System.Messaging.MessageQueue.GetPublicQueues") ;
		public static StringAtom GetPublicQueuesCallAtom = new StringAtom("GetPublicQueues()") ;
		public static StringAtom LookupQueueByIdAtom = new StringAtom("LookupQueue(Id)") ;
		public static StringAtom GetPublicQueuesAtom = new StringAtom("GetPublicQueues") ;
		public static StringAtom MessageQueueAtom = new StringAtom("MessageQueue") ;
		public static StringAtom SendAtom = new StringAtom("Send") ;
		public static StringAtom MsmqQueueAtom = new StringAtom("MSMQQueue") ;
		public static StringAtom TransactionStatusQueueAtom = new StringAtom("TransactionStatusQueue") ;
		public static StringAtom TransactionIdAtom = new StringAtom("TransactionId") ;
		public static StringAtom UseTracingAtom = new StringAtom("UseTracing") ;
		public static StringAtom SourceMachineAtom = new StringAtom("SourceMachine") ;
		public static StringAtom DigitalSignatureAtom = new StringAtom("DigitalSignature") ;
		public static StringAtom SentTimeAtom = new StringAtom("SentTime") ;
		public static StringAtom SenderVersionAtom = new StringAtom("SenderVersion") ;
		public static StringAtom AttachSenderIdAtom = new StringAtom("AttachSenderId") ;
		public static StringAtom SenderIdAtom = new StringAtom("SenderId") ;
		public static StringAtom SenderCertificateAtom = new StringAtom("SenderCertificate") ;
		public static StringAtom ResponseQueueAtom = new StringAtom("ResponseQueue") ;
		public static StringAtom PriorityAtom = new StringAtom("Priority") ;
		public static StringAtom AcknowledgmentAtom = new StringAtom("Acknowledgment") ;
		public static StringAtom TimeToBeReceivedAtom = new StringAtom("TimeToBeReceived") ;
		public static StringAtom FromSecondsAtom = new StringAtom("FromSeconds") ;
		public static StringAtom TimeSpanAtom = new StringAtom("TimeSpan") ;
		public static StringAtom SecondsAtom = new StringAtom("Seconds") ;
		public static StringAtom TimeToReachQueueAtom = new StringAtom("TimeToReachQueue") ;
		public static StringAtom LookupIdAtom = new StringAtom("LookupId") ;
		public static StringAtom LabelAtom = new StringAtom("Label") ;
		public static StringAtom UseJournalQueueAtom = new StringAtom("UseJournalQueue") ;
		public static StringAtom IsLastInTransactionAtom = new StringAtom("IsLastInTransaction") ;
		public static StringAtom IsFirstInTransactionAtom = new StringAtom("IsFirstInTransaction") ;
		public static StringAtom AuthenticatedAtom = new StringAtom("Authenticated") ;
		public static StringAtom IdAtom = new StringAtom("Id") ;
		public static StringAtom HashAlgorithmAtom = new StringAtom("HashAlgorithm") ;
		public static StringAtom ExtensionAtom = new StringAtom("Extension") ;
		public static StringAtom EncryptionAlgorithmAtom = new StringAtom("EncryptionAlgorithm") ;
		public static StringAtom DestinationSymmetricKeyAtom = new StringAtom("DestinationSymmetricKey") ;
		public static StringAtom DestinationQueueAtom = new StringAtom("DestinationQueue") ;
		/// <summary>
		/// OneAtom wraps 1 as a long. It is a separate object from ZeroAtom and ThousandAtom even
		/// though all three share the IntegerAtom type.
		/// </summary>
		public static IntegerAtom OneAtom = new IntegerAtom(1L) ;
		public static StringAtom RecoverableAtom = new StringAtom("Recoverable") ;
		public static StringAtom ToStringAtom = new StringAtom("ToString") ;
		public static StringAtom CorrelationIdAtom = new StringAtom("CorrelationId") ;
		public static StringAtom GuidTypeNameAtom = new StringAtom("System.Guid") ;
		public static StringAtom ConnectorTypeAtom = new StringAtom("ConnectorType") ;
		public static StringAtom BodyLengthAtom = new StringAtom("BodyLength") ;
		public static StringAtom LengthAtom = new StringAtom("Length") ;
		public static StringAtom BodyStreamAtom = new StringAtom("BodyStream") ;
		public static StringAtom BodyAtom = new StringAtom("Body") ;
		public static StringAtom RsaFullAtom = new StringAtom("RsaFull") ;
		public static StringAtom CryptographicProviderTypeAtom = new StringAtom("CryptographicProviderType") ;
		/// <summary>
		/// MessagingAtom and SystemAtom hold the two parts of the namespace as separate texts.
		/// SystemMessagingAtom above holds the two parts joined with a dot.
		/// </summary>
		public static StringAtom MessagingAtom = new StringAtom("Messaging") ;
		public static StringAtom SystemAtom = new StringAtom("System") ;
		public static StringAtom AuthenticationProviderTypeAtom = new StringAtom("AuthenticationProviderType") ;
		public static StringAtom AuthenticationProviderNameAtom = new StringAtom("AuthenticationProviderName") ;
		public static StringAtom ArrivedTimeAtom = new StringAtom("ArrivedTime") ;
		public static StringAtom AppSpecificAtom = new StringAtom("AppSpecific") ;
		public static StringAtom AdministrationQueueAtom = new StringAtom("AdministrationQueue") ;
		/// <summary>
		/// This text spells ACKNOWLEDGEMENT with an E after the G. AcknowledgmentAtom above and the
		/// Acknowledgment member atoms below spell it without one. The texts therefore differ in
		/// spelling as well as in case.
		/// </summary>
		public static StringAtom MqMsgAcknowledgementAtom = new StringAtom("MQMSGACKNOWLEDGEMENT") ;
		public static StringAtom AcknowledgeTypeAtom = new StringAtom("AcknowledgeType") ;
		public static StringAtom MessageTypeNameAtom = new StringAtom("System.Messaging.Message") ;
		public static StringAtom EncryptionAlgorithmTypeNameAtom = new StringAtom("System.Messaging.EncryptionAlgorithm") ;
		public static StringAtom CryptographicProviderTypeNameAtom = new StringAtom("System.Messaging.CryptographicProviderType") ;
		/// <summary>
		/// Only the Highest and Lowest members of MessagePriority have atoms here. The type-name
		/// atom that follows them holds the full name without a member.
		/// </summary>
		public static StringAtom MessagePriorityHighestAtom = new StringAtom("System.Messaging.MessagePriority.Highest") ;
		public static StringAtom MessagePriorityLowestAtom = new StringAtom("System.Messaging.MessagePriority.Lowest") ;
		public static StringAtom MessagePriorityTypeNameAtom = new StringAtom("System.Messaging.MessagePriority") ;
		/// <summary>
		/// Seventeen atoms, through the ReachQueue entry, name members of
		/// System.Messaging.Acknowledgment, and each carries the full prefix.
		/// AcknowledgmentTypeNameAtom after them holds the type name alone. Each member is its own
		/// string, so another member needs its own field here.
		/// </summary>
		public static StringAtom AcknowledgmentNoneAtom = new StringAtom("System.Messaging.Acknowledgment.None") ;
		public static StringAtom AcknowledgmentReceiveTimeoutAtom = new StringAtom("System.Messaging.Acknowledgment.ReceiveTimeout") ;
		public static StringAtom AcknowledgmentReachQueueTimeoutAtom = new StringAtom("System.Messaging.Acknowledgment.ReachQueueTimeout") ;
		public static StringAtom AcknowledgmentQueuePurgedAtom = new StringAtom("System.Messaging.Acknowledgment.QueuePurged") ;
		public static StringAtom AcknowledgmentQueueExceedMaximumSizeAtom = new StringAtom("System.Messaging.Acknowledgment.QueueExceedMaximumSize") ;
		public static StringAtom AcknowledgmentQueueDeletedAtom = new StringAtom("System.Messaging.Acknowledgment.QueueDeleted") ;
		public static StringAtom AcknowledgmentPurgedAtom = new StringAtom("System.Messaging.Acknowledgment.Purged") ;
		public static StringAtom AcknowledgmentNotTransactionalQueueAtom = new StringAtom("System.Messaging.Acknowledgment.NotTransactionalQueue") ;
		public static StringAtom AcknowledgmentNotTransactionalMessageAtom = new StringAtom("System.Messaging.Acknowledgment.NotTransactionalMessage") ;
		public static StringAtom AcknowledgmentHopCountExceededAtom = new StringAtom("System.Messaging.Acknowledgment.HopCountExceeded") ;
		public static StringAtom AcknowledgmentCouldNotEncryptAtom = new StringAtom("System.Messaging.Acknowledgment.CouldNotEncrypt") ;
		public static StringAtom AcknowledgmentBadSignatureAtom = new StringAtom("System.Messaging.Acknowledgment.BadSignature") ;
		public static StringAtom AcknowledgmentBadEncryptionAtom = new StringAtom("System.Messaging.Acknowledgment.BadEncryption") ;
		public static StringAtom AcknowledgmentBadDestinationQueueAtom = new StringAtom("System.Messaging.Acknowledgment.BadDestinationQueue") ;
		public static StringAtom AcknowledgmentAccessDeniedAtom = new StringAtom("System.Messaging.Acknowledgment.AccessDenied") ;
		public static StringAtom AcknowledgmentReceiveAtom = new StringAtom("System.Messaging.Acknowledgment.Receive") ;
		public static StringAtom AcknowledgmentReachQueueAtom = new StringAtom("System.Messaging.Acknowledgment.ReachQueue") ;
		public static StringAtom AcknowledgmentTypeNameAtom = new StringAtom("System.Messaging.Acknowledgment") ;
		/// <summary>
		/// The HashAlgorithm and EncryptionAlgorithm member atoms are interleaved in this block:
		/// Rc4 and Rc2 sit between Sha and Md5. Each text carries its own type prefix, so field
		/// order does not group them by type.
		/// </summary>
		public static StringAtom HashAlgorithmShaAtom = new StringAtom("System.Messaging.HashAlgorithm.Sha") ;
		public static StringAtom EncryptionAlgorithmRc4Atom = new StringAtom("System.Messaging.EncryptionAlgorithm.Rc4") ;
		public static StringAtom EncryptionAlgorithmRc2Atom = new StringAtom("System.Messaging.EncryptionAlgorithm.Rc2") ;
		public static StringAtom HashAlgorithmMd5Atom = new StringAtom("System.Messaging.HashAlgorithm.Md5") ;
		public static StringAtom HashAlgorithmMd4Atom = new StringAtom("System.Messaging.HashAlgorithm.Md4") ;
		public static StringAtom HashAlgorithmMd2Atom = new StringAtom("System.Messaging.HashAlgorithm.Md2") ;
		public static StringAtom HashAlgorithmMacAtom = new StringAtom("System.Messaging.HashAlgorithm.Mac") ;
		public static StringAtom HashAlgorithmTypeNameAtom = new StringAtom("System.Messaging.HashAlgorithm") ;
		/// <summary>
		/// AcknowledgeTypes is a different type name from Acknowledgment above. These eight member
		/// atoms, and the type-name atom after them, all use the plural prefix. NegativeReceive,
		/// NotAcknowledgeReceive and NotAcknowledgeReachQueue are three separate texts.
		/// </summary>
		public static StringAtom AcknowledgeTypesPositiveReceiveAtom = new StringAtom("System.Messaging.AcknowledgeTypes.PositiveReceive") ;
		public static StringAtom AcknowledgeTypesPositiveArrivalAtom = new StringAtom("System.Messaging.AcknowledgeTypes.PositiveArrival") ;
		public static StringAtom AcknowledgeTypesNoneAtom = new StringAtom("System.Messaging.AcknowledgeTypes.None") ;
		public static StringAtom AcknowledgeTypesNegativeReceiveAtom = new StringAtom("System.Messaging.AcknowledgeTypes.NegativeReceive") ;
		public static StringAtom AcknowledgeTypesNotAcknowledgeReceiveAtom = new StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReceive") ;
		public static StringAtom AcknowledgeTypesNotAcknowledgeReachQueueAtom = new StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReachQueue") ;
		public static StringAtom AcknowledgeTypesFullReceiveAtom = new StringAtom("System.Messaging.AcknowledgeTypes.FullReceive") ;
		public static StringAtom AcknowledgeTypesFullReachQueueAtom = new StringAtom("System.Messaging.AcknowledgeTypes.FullReachQueue") ;
		public static StringAtom AcknowledgeTypesTypeNameAtom = new StringAtom("System.Messaging.AcknowledgeTypes") ;
		public static StringAtom MqXaTransactionAtom = new StringAtom("MQ_XA_TRANSACTION") ;
		/// <summary>
		/// Single, None and Automatic are the only transaction-type members with atoms. The
		/// type-name atom for MessageQueueTransactionType follows them and ends with
		/// TransactionType.
		/// </summary>
		public static StringAtom TransactionTypeSingleAtom = new StringAtom("System.Messaging.MessageQueueTransactionType.Single") ;
		public static StringAtom TransactionTypeNoneAtom = new StringAtom("System.Messaging.MessageQueueTransactionType.None") ;
		public static StringAtom TransactionTypeAutomaticAtom = new StringAtom("System.Messaging.MessageQueueTransactionType.Automatic") ;
		public static StringAtom MessageQueueTransactionTypeTypeNameAtom = new StringAtom("System.Messaging.MessageQueueTransactionType") ;
		/// <summary>
		/// These atoms carry the QueueAccessMode prefix. They are never equal to the bare
		/// ReceiveAtom or PeekAtom above, nor to QueueAccessModePeekAndAdminAtom, even though the
		/// last part of the text overlaps.
		/// </summary>
		public static StringAtom QueueAccessModeSendAtom = new StringAtom("System.Messaging.QueueAccessMode.Send") ;
		public static StringAtom QueueAccessModeReceiveAtom = new StringAtom("System.Messaging.QueueAccessMode.Receive") ;
		public static StringAtom QueueAccessModePeekAtom = new StringAtom("System.Messaging.QueueAccessMode.Peek") ;
		public static StringAtom QueueAccessModePeekAndAdminAtom = new StringAtom("System.Messaging.QueueAccessMode.PeekAndAdmin") ;
		public static StringAtom QueueAccessModeTypeNameAtom = new StringAtom("System.Messaging.QueueAccessMode") ;
		public static StringAtom BeginAtom = new StringAtom("Begin") ;
		/// <summary>
		/// TypeMapsAtom and ActiveXToIntrinsicAtom hold upper-case texts with no separators. Keep
		/// them exactly as written, because any case change yields a different atom.
		/// </summary>
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS") ;
		/// <summary>
		/// Despite its field name, this atom holds System.Messaging.MessageQueueTransaction, with
		/// no Type suffix. The text ending in TransactionType is held by
		/// MessageQueueTransactionTypeTypeNameAtom above.
		/// </summary>
		public static StringAtom MessageQueueTransactionTypeNameAtom = new StringAtom("System.Messaging.MessageQueueTransaction") ;
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC") ;
		/// <summary>
		/// This is the last static initializer. Initializers run top to bottom, so when this field
		/// is assigned, every atom and Compound slot above it has already been set.
		/// </summary>
		public static StringAtom EmptyAtom = new StringAtom("") ;
	}
}
