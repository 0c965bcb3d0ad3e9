/*
 * Holds a shared table of parser atoms and compound terms. Each StringAtom field wraps one fixed
 * string: most are fully qualified System.Messaging type or enum member names, and a few are bare
 * tokens such as ACTIVEXTOINTRINSIC, TYPEMAPS, Begin and MQ_XA_TRANSACTION. The Compound fields
 * are declared next to the atoms, but this class never gives them a value, so each one reads as
 * null until other code assigns it. Every member is public, static and writable, so all readers
 * share one value per field, and a reassignment is seen by every later reader in the process.
 */
namespace Zenletia.VBUpgrade.Maps.pnmtq_NTNRFovnt_drarovel
{
	using System;
	/// <summary>
	/// Serializable covers only instance fields, and this class declares none. The static atoms and
	/// terms are never part of a serialized instance, so a deserialized copy carries none of them
	/// and reads whatever the running process currently holds.
	/// </summary>
	[System.Serializable()]
	public class MessagingMappings
	{
	
		/// <summary>
		/// Wraps an empty string literal. Like every atom here, it is created once when the class's
		/// static initializers run. No initializer reads another field, so the textual order of
		/// these declarations does not change any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The text is stored exactly as written: upper case with no dots, unlike the dotted
		/// System.Messaging names around it. TypeMapsName below has the same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Holds the full type name of the transaction class. Unlike the enum entries further down,
		/// it has no member atoms that extend it with a dot and a member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageQueueTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// TypeMapTerm and every other Compound field are never assigned in this class. As static
		/// reference fields they start as null, so reading one before other code sets it yields
		/// null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXTerm;
		/// <summary>
		/// Holds the plain member name Begin with no type prefix, unlike the dotted names elsewhere
		/// in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Begin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageTransactionTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapsTerm;
		/// <summary>
		/// TransactionalBeginTerm and TransactionXaTerm have no atom of matching name beside them.
		/// The nearby BeginName and XaTransactionName atoms hold the texts Begin and
		/// MQ_XA_TRANSACTION.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TransactionalBeginTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TransactionXaTerm;
		/// <summary>
		/// Enum type name. Each QueueAccessMode member atom below is this text plus a dot and the
		/// member name. For example, this text followed by .Peek gives
		/// System.Messaging.QueueAccessMode.Peek in QueueAccessModePeekName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeekAndAdminName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.PeekAndAdmin");
		/// <summary>
		/// The base term for the QueueAccessMode group is declared between the type atom and the
		/// first member atom, not grouped with the other terms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QueueAccessModeBaseTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModePeekName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Peek");
		/// <summary>
		/// Term names here drop the Mode part that the atom names keep. QueueAccessPeekAndAdminTerm
		/// sits beside QueueAccessModePeekAndAdminName, and the same holds for the Peek, Receive
		/// and Send terms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QueueAccessPeekAndAdminTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeReceiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QueueAccessPeekTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueueAccessModeSendName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Send");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QueueAccessReceiveTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QueueAccessSendTerm;
		/// <summary>
		/// Type name for MessageQueueTransactionType. The Automatic, None and Single atoms below
		/// each extend it with a dot and one member name, and each atom is followed by a Term field
		/// with a matching suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TransactionTypeBaseTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeAutomaticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Automatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TransactionTypeAutomaticTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TransactionTypeNoneTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionTypeSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TransactionTypeSingleTerm;
		/// <summary>
		/// Holds the upper-case token MQ_XA_TRANSACTION, which has no System.Messaging prefix. The
		/// field after it is MessageTransactionTypeTerm, not a term with a matching name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XaTransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQ_XA_TRANSACTION");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessageTransactionTypeTerm;
		/// <summary>
		/// This member atom is declared before the type atom AcknowledgeTypesName. Each initializer
		/// builds only from a literal, so this order has no effect on the values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReachQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes");
		/// <summary>
		/// AcknowledgeTypesRootTerm and AcknowledgeTypesBaseTerm are two separate Compound slots
		/// whose names both point to the AcknowledgeTypes group. Nothing in this class relates or
		/// sets either one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesRootTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesBaseTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesFullReceiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesFullReachQueueTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesFullReceiveTerm;
		/// <summary>
		/// The two NotAcknowledge atoms are declared together, ahead of their two terms. Each text
		/// is System.Messaging.AcknowledgeTypes plus a dot and the member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReachQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNotAcknowledgeReceiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesNotAcknowledgeReachQueueTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesNotAcknowledgeReceiveTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNegativeReceiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NegativeReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesNegativeReceiveTerm;
		/// <summary>
		/// PositiveArrival and None are declared before their terms. For example, the
		/// AcknowledgeTypesName text followed by .PositiveArrival gives
		/// System.Messaging.AcknowledgeTypes.PositiveArrival.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveArrivalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveArrival");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesNoneTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgeTypesPositiveReceiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveReceive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesPositiveArrivalTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgeTypesPositiveReceiveTerm;
		/// <summary>
		/// HashAlgorithmBaseTerm is declared before the HashAlgorithmName atom. The order has no
		/// effect, because this field stays null and the atom builds from its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HashAlgorithmBaseTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm");
		/// <summary>
		/// Hash term names drop the Algorithm part: HashMacTerm, HashMd2Term, HashMd4Term and
		/// HashMd5Term sit beside HashAlgorithmMacName and the Md2, Md4 and Md5 atoms.
		/// HashAlgorithmShaTerm is the one hash term that keeps it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HashMacTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMacName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Mac");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HashMd2Term;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HashMd4Term;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd2Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd4Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmMd5Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HashMd5Term;
		/// <summary>
		/// The Rc4 and Rc2 terms have member atoms EncryptionAlgorithmRc2Name and
		/// EncryptionAlgorithmRc4Name. Unlike the hash group, which has HashAlgorithmName, this
		/// class has no atom for the EncryptionAlgorithm type itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EncryptionRc4Term;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EncryptionRc2Term;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc2Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EncryptionAlgorithmRc4Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HashAlgorithmShaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Sha");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HashAlgorithmShaTerm;
		/// <summary>
		/// The singular Acknowledgment type text is separate from the AcknowledgeTypes text above.
		/// Neither is a prefix of the other, so matching one group's prefix does not pick up the
		/// other group's atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentBaseTerm;
		/// <summary>
		/// AcknowledgmentTypesTerm and AcknowledgmentTypeTerm have no atoms of their own in this
		/// class. Together with AcknowledgmentBaseTerm, they are three Compound slots under the
		/// Acknowledgment prefix that are not tied to a member atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentTypesTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentTypeTerm;
		/// <summary>
		/// From here down, each Acknowledgment member atom is followed directly by its term, for
		/// example AcknowledgmentReachQueueName then AcknowledgmentReachQueueTerm. The exception is
		/// QueuePurged and ReachQueueTimeout, where both atoms come before both terms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentReachQueueTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Receive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentReceiveTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentAccessDeniedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.AccessDenied");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentAccessDeniedTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadDestinationQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadDestinationQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentBadDestinationQueueTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadEncryptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadEncryption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentBadEncryptionTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentBadSignatureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadSignature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentBadSignatureTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentCouldNotEncryptName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.CouldNotEncrypt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentCouldNotEncryptTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentHopCountExceededName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.HopCountExceeded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentHopCountExceededTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalMessageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalMessage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentNotTransactionalMessageTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNotTransactionalQueueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalQueue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentNotTransactionalQueueTerm;
		/// <summary>
		/// Purged and QueuePurged are two distinct members with distinct texts,
		/// System.Messaging.Acknowledgment.Purged and System.Messaging.Acknowledgment.QueuePurged.
		/// Each has its own atom and its own term.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentPurgedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Purged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentPurgedTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueDeletedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueDeleted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentQueueDeletedTerm;
		/// <summary>
		/// The field name says QueueExceedSize, but the text is the full member name
		/// QueueExceedMaximumSize. Code that needs the text must read this atom rather than rebuild
		/// the text from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueueExceedSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueExceedMaximumSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentQueueExceedSizeTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentQueuePurgedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueuePurged");
		/// <summary>
		/// ReachQueueTimeout here and ReceiveTimeout below are separate members. The first starts
		/// with ReachQueue and the second with Receive, matching the ReachQueue and Receive atoms
		/// earlier in the list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReachQueueTimeoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueueTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentQueuePurgedTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentReachQueueTimeoutTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentReceiveTimeoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReceiveTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentReceiveTimeoutTerm;
		/// <summary>
		/// The None member closes the Acknowledgment group. Its text is
		/// System.Messaging.Acknowledgment.None, distinct from
		/// System.Messaging.AcknowledgeTypes.None declared earlier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcknowledgmentNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcknowledgmentNoneTerm;
		/// <summary>
		/// Only two MessagePriority members, Lowest and Highest, have atoms here. Their terms are
		/// named PriorityLowestTerm and PriorityHighestTerm, without the Message prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MessagePriorityTypeTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityLowestName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Lowest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PriorityLowestTerm;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagePriorityHighestName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Highest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PriorityHighestTerm;
		/// <summary>
		/// The parameterless constructor does nothing. Creating an instance neither builds nor
		/// resets the static atoms and terms, which are reached through the class name and exist
		/// whether or not any instance is made.
		/// </summary>
		public MessagingMappings()
		{
		} //MessagingMappings
	}
	//MessagingMappings
}
