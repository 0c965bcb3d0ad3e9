/*
 * Holds a process-wide set of shared s-expression values from the Kablok parser library: 145
 * Compound slots plus string and integer atoms whose text names System.Messaging types, enum
 * members, methods and properties. The class has no methods. All of its state is public static
 * fields that callers read directly. Every field is set by its initializer when the type is first
 * initialized, and the initializers run in textual order. No initializer reads another field, so
 * reordering the declarations changes nothing at start-up.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.Maps.MessageQueuing3
{
/// <summary>
/// The class has no instance fields, and formatters do not serialize static fields. A serialized
/// instance therefore carries no data, and each process rebuilds every atom below through its own
/// type initialization.
/// </summary>
[Serializable()]
public class MsmqTypeMaps
{
    /// <summary>
    /// MappingCompound001 through MappingCompound145 form a contiguous, zero-padded series. The
    /// padding makes alphabetical order match numeric order, for example 009 before 010 before 100.
    /// Each slot starts as null, and nothing in this class assigns one. Code that reads a slot gets
    /// null until something outside this class has stored a Compound there, so readers must either
    /// check for null or make sure that assignment has already happened.
    /// </summary>
    public static Compound MappingCompound001  = null;
    public static Compound MappingCompound002  = null;
    public static Compound MappingCompound003  = null;
    public static Compound MappingCompound004  = null;
    public static Compound MappingCompound005  = null;
    public static Compound MappingCompound006  = null;
    public static Compound MappingCompound007  = null;
    public static Compound MappingCompound008  = null;
    public static Compound MappingCompound009  = null;
    public static Compound MappingCompound010  = null;
    public static Compound MappingCompound011  = null;
    public static Compound MappingCompound012  = null;
    public static Compound MappingCompound013  = null;
    public static Compound MappingCompound014  = null;
    public static Compound MappingCompound015  = null;
    public static Compound MappingCompound016  = null;
    public static Compound MappingCompound017  = null;
    public static Compound MappingCompound018  = null;
    public static Compound MappingCompound019  = null;
    public static Compound MappingCompound020  = null;
    public static Compound MappingCompound021  = null;
    public static Compound MappingCompound022  = null;
    public static Compound MappingCompound023  = null;
    public static Compound MappingCompound024  = null;
    public static Compound MappingCompound025  = null;
    public static Compound MappingCompound026  = null;
    public static Compound MappingCompound027  = null;
    public static Compound MappingCompound028  = null;
    public static Compound MappingCompound029  = null;
    public static Compound MappingCompound030  = null;
    public static Compound MappingCompound031  = null;
    public static Compound MappingCompound032  = null;
    public static Compound MappingCompound033  = null;
    public static Compound MappingCompound034  = null;
    public static Compound MappingCompound035  = null;
    public static Compound MappingCompound036  = null;
    public static Compound MappingCompound037  = null;
    public static Compound MappingCompound038  = null;
    public static Compound MappingCompound039  = null;
    public static Compound MappingCompound040  = null;
    public static Compound MappingCompound041  = null;
    public static Compound MappingCompound042  = null;
    public static Compound MappingCompound043  = null;
    public static Compound MappingCompound044  = null;
    public static Compound MappingCompound045  = null;
    public static Compound MappingCompound046  = null;
    public static Compound MappingCompound047  = null;
    public static Compound MappingCompound048  = null;
    public static Compound MappingCompound049  = null;
    public static Compound MappingCompound050  = null;
    public static Compound MappingCompound051  = null;
    public static Compound MappingCompound052  = null;
    public static Compound MappingCompound053  = null;
    public static Compound MappingCompound054  = null;
    public static Compound MappingCompound055  = null;
    public static Compound MappingCompound056  = null;
    public static Compound MappingCompound057  = null;
    public static Compound MappingCompound058  = null;
    public static Compound MappingCompound059  = null;
    public static Compound MappingCompound060  = null;
    public static Compound MappingCompound061  = null;
    public static Compound MappingCompound062  = null;
    public static Compound MappingCompound063  = null;
    public static Compound MappingCompound064  = null;
    public static Compound MappingCompound065  = null;
    public static Compound MappingCompound066  = null;
    /// <summary>
    /// The slots are plain, non-readonly statics. A value stored in any of them is seen by every
    /// reader in the process, and a later assignment silently replaces the earlier one.
    /// </summary>
    public static Compound MappingCompound067  = null;
    public static Compound MappingCompound068  = null;
    public static Compound MappingCompound069  = null;
    public static Compound MappingCompound070  = null;
    public static Compound MappingCompound071  = null;
    public static Compound MappingCompound072  = null;
    public static Compound MappingCompound073  = null;
    public static Compound MappingCompound074  = null;
    public static Compound MappingCompound075  = null;
    public static Compound MappingCompound076  = null;
    public static Compound MappingCompound077  = null;
    public static Compound MappingCompound078  = null;
    public static Compound MappingCompound079  = null;
    public static Compound MappingCompound080  = null;
    public static Compound MappingCompound081  = null;
    public static Compound MappingCompound082  = null;
    public static Compound MappingCompound083  = null;
    public static Compound MappingCompound084  = null;
    public static Compound MappingCompound085  = null;
    public static Compound MappingCompound086  = null;
    public static Compound MappingCompound087  = null;
    public static Compound MappingCompound088  = null;
    public static Compound MappingCompound089  = null;
    public static Compound MappingCompound090  = null;
    public static Compound MappingCompound091  = null;
    public static Compound MappingCompound092  = null;
    public static Compound MappingCompound093  = null;
    public static Compound MappingCompound094  = null;
    public static Compound MappingCompound095  = null;
    public static Compound MappingCompound096  = null;
    public static Compound MappingCompound097  = null;
    public static Compound MappingCompound098  = null;
    public static Compound MappingCompound099  = null;
    public static Compound MappingCompound100  = null;
    public static Compound MappingCompound101  = null;
    public static Compound MappingCompound102  = null;
    public static Compound MappingCompound103  = null;
    public static Compound MappingCompound104  = null;
    public static Compound MappingCompound105  = null;
    public static Compound MappingCompound106  = null;
    public static Compound MappingCompound107  = null;
    public static Compound MappingCompound108  = null;
    public static Compound MappingCompound109  = null;
    public static Compound MappingCompound110  = null;
    public static Compound MappingCompound111  = null;
    public static Compound MappingCompound112  = null;
    public static Compound MappingCompound113  = null;
    public static Compound MappingCompound114  = null;
    public static Compound MappingCompound115  = null;
    public static Compound MappingCompound116  = null;
    public static Compound MappingCompound117  = null;
    public static Compound MappingCompound118  = null;
    public static Compound MappingCompound119  = null;
    public static Compound MappingCompound120  = null;
    public static Compound MappingCompound121  = null;
    public static Compound MappingCompound122  = null;
    public static Compound MappingCompound123  = null;
    public static Compound MappingCompound124  = null;
    public static Compound MappingCompound125  = null;
    public static Compound MappingCompound126  = null;
    public static Compound MappingCompound127  = null;
    public static Compound MappingCompound128  = null;
    public static Compound MappingCompound129  = null;
    public static Compound MappingCompound130  = null;
    public static Compound MappingCompound131  = null;
    public static Compound MappingCompound132  = null;
    public static Compound MappingCompound133  = null;
    public static Compound MappingCompound134  = null;
    public static Compound MappingCompound135  = null;
    public static Compound MappingCompound136  = null;
    public static Compound MappingCompound137  = null;
    public static Compound MappingCompound138  = null;
    public static Compound MappingCompound139  = null;
    public static Compound MappingCompound140  = null;
    public static Compound MappingCompound141  = null;
    public static Compound MappingCompound142  = null;
    public static Compound MappingCompound143  = null;
    public static Compound MappingCompound144  = null;
    /// <summary>
    /// MappingCompound145 is the last slot in the series. Extending the series in the same style
    /// means continuing at 146 with three digits, so the names keep sorting in numeric order.
    /// </summary>
    public static Compound MappingCompound145  = null;
    /// <summary>
    /// From here on, each field holds one atom instance built once at type initialization and
    /// shared by all readers. The fields are not readonly, so assigning a new atom to one of them
    /// changes it for every user. This bare "None" does not say which enum it belongs to. The
    /// qualified forms further down, such as the transaction-type and acknowledgment values, are
    /// separate atoms with longer text.
    /// </summary>
    public static StringAtom NoneTransactionTypeText  = new StringAtom("None");
    public static StringAtom MessageQueueTransactionTypeText  = new StringAtom("MessageQueueTransactionType");
    /// <summary>
    /// ZeroInteger, OneInteger and ThousandInteger are IntegerAtom values, not StringAtom values. A
    /// StringAtom with the text "0" is a different kind of atom from ZeroInteger, so code comparing
    /// against these must match on the integer atom type.
    /// </summary>
    public static IntegerAtom ZeroInteger  = new IntegerAtom(0);
    /// <summary>
    /// Method and property names such as ReceiveByLookupId, Receive, Purge and Peek are stored as
    /// bare member names with no type prefix. Anything that compares them with qualified names must
    /// add or strip the prefix itself.
    /// </summary>
    public static StringAtom ReceiveByLookupIdText  = new StringAtom("ReceiveByLookupId");
    public static StringAtom FromMillisecondsText  = new StringAtom("FromMilliseconds");
    public static StringAtom ReceiveText  = new StringAtom("Receive");
    public static StringAtom PurgeText  = new StringAtom("Purge");
    /// <summary>
    /// Previous, Next, Last, First and Current are bare member names, stored apart from the
    /// qualified type-name atoms such as MessageLookupActionText.
    /// </summary>
    public static StringAtom PreviousText  = new StringAtom("Previous");
    public static StringAtom NextText  = new StringAtom("Next");
    public static StringAtom LastText  = new StringAtom("Last");
    /// <summary>
    /// LookupIdKeyText holds "lookupId" with a lower-case first letter, while LookupIdText holds
    /// "LookupId" with an upper-case one. The two texts differ, so swapping these fields changes
    /// which text a reader receives.
    /// </summary>
    public static StringAtom LookupIdKeyText  = new StringAtom("lookupId");
    public static StringAtom FirstText  = new StringAtom("First");
    public static StringAtom MessageLookupActionText  = new StringAtom("MessageLookupAction");
    public static StringAtom CurrentText  = new StringAtom("Current");
    public static StringAtom PeekActionText  = new StringAtom("PeekAction");
    public static StringAtom CreateCursorText  = new StringAtom("CreateCursor");
    /// <summary>
    /// ThousandInteger holds the integer 1000. Like ZeroInteger and OneInteger, it is a separate
    /// shared instance.
    /// </summary>
    public static IntegerAtom ThousandInteger  = new IntegerAtom(1000);
    public static StringAtom PeekByLookupIdText  = new StringAtom("PeekByLookupId");
    public static StringAtom PeekText  = new StringAtom("Peek");
    public static StringAtom BeginPeekText  = new StringAtom("BeginPeek");
    public static StringAtom CloseText  = new StringAtom("Close");
    public static StringAtom DenySharedReceiveText  = new StringAtom("DenySharedReceive");
    public static StringAtom CanWriteText  = new StringAtom("CanWrite");
    public static StringAtom CanReadText  = new StringAtom("CanRead");
    public static StringAtom ReadHandleText  = new StringAtom("ReadHandle");
    public static StringAtom AccessModeText  = new StringAtom("AccessMode");
    /// <summary>
    /// This is the fully qualified "System.Messaging.MessageQueue", while MessageQueueText holds
    /// only "MessageQueue". Both spellings exist as separate atoms, so any check has to pick the
    /// one that matches the form it compares against.
    /// </summary>
    public static StringAtom MessageQueueTypeNameText  = new StringAtom("System.Messaging.MessageQueue");
    public static StringAtom GetPublicQueuesByLabelText  = new StringAtom("GetPublicQueuesByLabel");
    public static StringAtom CategoryText  = new StringAtom("Category");
    public static StringAtom MessageQueueCriteriaTypeNameText  = new StringAtom("System.Messaging.MessageQueueCriteria");
    /// <summary>
    /// CriteriaText is all lower case, unlike CategoryText just above it. Any match against it is
    /// therefore sensitive to that case difference.
    /// </summary>
    public static StringAtom CriteriaText  = new StringAtom("criteria");
    public static StringAtom GetPublicQueuesByCategoryText  = new StringAtom("GetPublicQueuesByCategory");
    public static StringAtom EqualsText  = new StringAtom("Equals");
    public static StringAtom WhereText  = new StringAtom("Where");
    public static StringAtom WText  = new StringAtom("w");
    /// <summary>
    /// "System.Linq" sits next to the Where and Equals atoms. It is stored as a whole dotted
    /// namespace, not as separate segments.
    /// </summary>
    public static StringAtom SystemLinqNamespaceText  = new StringAtom("System.Linq");
    /// <summary>
    /// The same member has three spellings here. This one is the dotted qualified name,
    /// GetPublicQueuesSignatureText adds an empty parameter list, and GetPublicQueuesText is the
    /// bare name. Because the signature forms carry parentheses, and in LookupQueueSignatureText a
    /// parameter name, none of them is equal to the bare name.
    /// </summary>
    public static StringAtom GetPublicQueuesQualifiedText  = new StringAtom("System.Messaging.MessageQueue.GetPublicQueues");
    public static StringAtom GetPublicQueuesSignatureText  = new StringAtom("GetPublicQueues()");
    public static StringAtom LookupQueueSignatureText  = new StringAtom("LookupQueue(Id)");
    public static StringAtom GetPublicQueuesText  = new StringAtom("GetPublicQueues");
    public static StringAtom MessageQueueText  = new StringAtom("MessageQueue");
    public static StringAtom SendText  = new StringAtom("Send");
    /// <summary>
    /// "MSMQQueue" uses an all-capital prefix. This text is distinct from "MessageQueue" and from
    /// the qualified MessageQueue type name.
    /// </summary>
    public static StringAtom MsmqQueueText  = new StringAtom("MSMQQueue");
    public static StringAtom TransactionStatusQueueText  = new StringAtom("TransactionStatusQueue");
    /// <summary>
    /// The property-name atoms from TransactionIdText through AppSpecificText are bare names with
    /// no type prefix, in the same style as the method names above.
    /// </summary>
    public static StringAtom TransactionIdText  = new StringAtom("TransactionId");
    public static StringAtom UseTracingText  = new StringAtom("UseTracing");
    public static StringAtom SourceMachineText  = new StringAtom("SourceMachine");
    public static StringAtom DigitalSignatureText  = new StringAtom("DigitalSignature");
    public static StringAtom SentTimeText  = new StringAtom("SentTime");
    public static StringAtom SenderVersionText  = new StringAtom("SenderVersion");
    public static StringAtom AttachSenderIdText  = new StringAtom("AttachSenderId");
    public static StringAtom SenderIdText  = new StringAtom("SenderId");
    public static StringAtom SenderCertificateText  = new StringAtom("SenderCertificate");
    public static StringAtom ResponseQueueText  = new StringAtom("ResponseQueue");
    public static StringAtom PriorityText  = new StringAtom("Priority");
    public static StringAtom AcknowledgmentText  = new StringAtom("Acknowledgment");
    public static StringAtom TimeToBeReceivedText  = new StringAtom("TimeToBeReceived");
    /// <summary>
    /// FromSeconds, TimeSpan and Seconds are three separate bare names, apart from
    /// FromMillisecondsText defined earlier. None of them is qualified with the System namespace.
    /// </summary>
    public static StringAtom FromSecondsText  = new StringAtom("FromSeconds");
    public static StringAtom TimeSpanText  = new StringAtom("TimeSpan");
    public static StringAtom SecondsText  = new StringAtom("Seconds");
    public static StringAtom TimeToReachQueueText  = new StringAtom("TimeToReachQueue");
    public static StringAtom LookupIdText  = new StringAtom("LookupId");
    public static StringAtom LabelText  = new StringAtom("Label");
    public static StringAtom UseJournalQueueText  = new StringAtom("UseJournalQueue");
    public static StringAtom IsLastInTransactionText  = new StringAtom("IsLastInTransaction");
    public static StringAtom IsFirstInTransactionText  = new StringAtom("IsFirstInTransaction");
    public static StringAtom AuthenticatedText  = new StringAtom("Authenticated");
    public static StringAtom IdText  = new StringAtom("Id");
    /// <summary>
    /// HashAlgorithmKeyText holds the bare "HashAlgorithm". HashAlgorithmTypeNameText holds
    /// "System.Messaging.HashAlgorithm". EncryptionAlgorithmKeyText and
    /// EncryptionAlgorithmTypeNameText follow the same bare-versus-qualified split.
    /// </summary>
    public static StringAtom HashAlgorithmKeyText  = new StringAtom("HashAlgorithm");
    public static StringAtom ExtensionText  = new StringAtom("Extension");
    public static StringAtom EncryptionAlgorithmKeyText  = new StringAtom("EncryptionAlgorithm");
    public static StringAtom DestinationSymmetricKeyText  = new StringAtom("DestinationSymmetricKey");
    public static StringAtom DestinationQueueText  = new StringAtom("DestinationQueue");
    public static IntegerAtom OneInteger  = new IntegerAtom(1);
    public static StringAtom RecoverableText  = new StringAtom("Recoverable");
    public static StringAtom ToStringText  = new StringAtom("ToString");
    public static StringAtom CorrelationIdText  = new StringAtom("CorrelationId");
    /// <summary>
    /// "System.Guid" is the only fully qualified type name here outside the System.Messaging
    /// prefix.
    /// </summary>
    public static StringAtom GuidTypeNameText  = new StringAtom("System.Guid");
    public static StringAtom ConnectorTypeText  = new StringAtom("ConnectorType");
    public static StringAtom BodyLengthText  = new StringAtom("BodyLength");
    public static StringAtom LengthText  = new StringAtom("Length");
    public static StringAtom BodyStreamText  = new StringAtom("BodyStream");
    public static StringAtom BodyText  = new StringAtom("Body");
    public static StringAtom RsaFullText  = new StringAtom("RsaFull");
    public static StringAtom CryptographicProviderTypeText  = new StringAtom("CryptographicProviderType");
    /// <summary>
    /// The namespace segments "Messaging" and "System" are kept as separate atoms. The same words
    /// also appear inside every dotted "System.Messaging..." text below, so a change to the
    /// namespace spelling has to touch both the segments and each dotted string.
    /// </summary>
    public static StringAtom MessagingNamespaceText  = new StringAtom("Messaging");
    public static StringAtom SystemNamespaceText  = new StringAtom("System");
    public static StringAtom AuthenticationProviderTypeText  = new StringAtom("AuthenticationProviderType");
    public static StringAtom AuthenticationProviderNameText  = new StringAtom("AuthenticationProviderName");
    public static StringAtom ArrivedTimeText  = new StringAtom("ArrivedTime");
    public static StringAtom AppSpecificText  = new StringAtom("AppSpecific");
    public static StringAtom AdministrationQueueText  = new StringAtom("AdministrationQueue");
    /// <summary>
    /// This upper-case token is spelled "ACKNOWLEDGEMENT", with an e after the g.
    /// AcknowledgmentText and the System.Messaging.Acknowledgment atoms are spelled without that e,
    /// so none of them matches this one.
    /// </summary>
    public static StringAtom MqmsgAcknowledgementText  = new StringAtom("MQMSGACKNOWLEDGEMENT");
    public static StringAtom AcknowledgeTypeText  = new StringAtom("AcknowledgeType");
    /// <summary>
    /// This group holds fully qualified type names. EncryptionAlgorithmTypeNameText and
    /// CryptographicProviderTypeNameText are declared here, apart from the value atoms that use
    /// those prefixes further down.
    /// </summary>
    public static StringAtom MessageTypeNameText  = new StringAtom("System.Messaging.Message");
    public static StringAtom EncryptionAlgorithmTypeNameText  = new StringAtom("System.Messaging.EncryptionAlgorithm");
    public static StringAtom CryptographicProviderTypeNameText  = new StringAtom("System.Messaging.CryptographicProviderType");
    /// <summary>
    /// Only the Highest and Lowest members of MessagePriority have atoms. Each is a full dotted
    /// path ending in the member name.
    /// </summary>
    public static StringAtom MessagePriorityHighestText  = new StringAtom("System.Messaging.MessagePriority.Highest");
    public static StringAtom MessagePriorityLowestText  = new StringAtom("System.Messaging.MessagePriority.Lowest");
    public static StringAtom MessagePriorityTypeNameText  = new StringAtom("System.Messaging.MessagePriority");
    /// <summary>
    /// The 17 Acknowledgment member atoms run from here through AcknowledgmentReachQueueText,
    /// followed by the type-name atom. Each text is the full type name plus a dot and the member
    /// name. For example, "System.Messaging.Acknowledgment" plus ".None" gives this field's text.
    /// </summary>
    public static StringAtom AcknowledgmentNoneText  = new StringAtom("System.Messaging.Acknowledgment.None");
    public static StringAtom AcknowledgmentReceiveTimeoutText  = new StringAtom("System.Messaging.Acknowledgment.ReceiveTimeout");
    public static StringAtom AcknowledgmentReachQueueTimeoutText  = new StringAtom("System.Messaging.Acknowledgment.ReachQueueTimeout");
    public static StringAtom AcknowledgmentQueuePurgedText  = new StringAtom("System.Messaging.Acknowledgment.QueuePurged");
    public static StringAtom AcknowledgmentQueueExceedMaximumSizeText  = new StringAtom("System.Messaging.Acknowledgment.QueueExceedMaximumSize");
    public static StringAtom AcknowledgmentQueueDeletedText  = new StringAtom("System.Messaging.Acknowledgment.QueueDeleted");
    public static StringAtom AcknowledgmentPurgedText  = new StringAtom("System.Messaging.Acknowledgment.Purged");
    public static StringAtom AcknowledgmentNotTransactionalQueueText  = new StringAtom("System.Messaging.Acknowledgment.NotTransactionalQueue");
    public static StringAtom AcknowledgmentNotTransactionalMessageText  = new StringAtom("System.Messaging.Acknowledgment.NotTransactionalMessage");
    public static StringAtom AcknowledgmentHopCountExceededText  = new StringAtom("System.Messaging.Acknowledgment.HopCountExceeded");
    public static StringAtom AcknowledgmentCouldNotEncryptText  = new StringAtom("System.Messaging.Acknowledgment.CouldNotEncrypt");
    public static StringAtom AcknowledgmentBadSignatureText  = new StringAtom("System.Messaging.Acknowledgment.BadSignature");
    public static StringAtom AcknowledgmentBadEncryptionText  = new StringAtom("System.Messaging.Acknowledgment.BadEncryption");
    public static StringAtom AcknowledgmentBadDestinationQueueText  = new StringAtom("System.Messaging.Acknowledgment.BadDestinationQueue");
    public static StringAtom AcknowledgmentAccessDeniedText  = new StringAtom("System.Messaging.Acknowledgment.AccessDenied");
    public static StringAtom AcknowledgmentReceiveText  = new StringAtom("System.Messaging.Acknowledgment.Receive");
    public static StringAtom AcknowledgmentReachQueueText  = new StringAtom("System.Messaging.Acknowledgment.ReachQueue");
    /// <summary>
    /// This type-name atom closes the Acknowledgment group. Its text is the shared prefix of the 17
    /// member atoms above it, without the trailing dot.
    /// </summary>
    public static StringAtom AcknowledgmentTypeNameText  = new StringAtom("System.Messaging.Acknowledgment");
    /// <summary>
    /// Hash and encryption member atoms are mixed in this group. Rc4 and Rc2 carry the
    /// EncryptionAlgorithm prefix, while Sha, Md5, Md4, Md2 and Mac carry the HashAlgorithm prefix.
    /// The group ends with only the HashAlgorithm type name.
    /// </summary>
    public static StringAtom HashAlgorithmShaText  = new StringAtom("System.Messaging.HashAlgorithm.Sha");
    public static StringAtom EncryptionAlgorithmRc4Text  = new StringAtom("System.Messaging.EncryptionAlgorithm.Rc4");
    public static StringAtom EncryptionAlgorithmRc2Text  = new StringAtom("System.Messaging.EncryptionAlgorithm.Rc2");
    public static StringAtom HashAlgorithmMd5Text  = new StringAtom("System.Messaging.HashAlgorithm.Md5");
    public static StringAtom HashAlgorithmMd4Text  = new StringAtom("System.Messaging.HashAlgorithm.Md4");
    public static StringAtom HashAlgorithmMd2Text  = new StringAtom("System.Messaging.HashAlgorithm.Md2");
    public static StringAtom HashAlgorithmMacText  = new StringAtom("System.Messaging.HashAlgorithm.Mac");
    public static StringAtom HashAlgorithmTypeNameText  = new StringAtom("System.Messaging.HashAlgorithm");
    /// <summary>
    /// The 8 AcknowledgeTypes member atoms run through FullReachQueue. Each one is the type name at
    /// AcknowledgeTypesTypeNameText plus a dot and the member name.
    /// </summary>
    public static StringAtom AcknowledgeTypesPositiveReceiveText  = new StringAtom("System.Messaging.AcknowledgeTypes.PositiveReceive");
    public static StringAtom AcknowledgeTypesPositiveArrivalText  = new StringAtom("System.Messaging.AcknowledgeTypes.PositiveArrival");
    public static StringAtom AcknowledgeTypesNoneText  = new StringAtom("System.Messaging.AcknowledgeTypes.None");
    public static StringAtom AcknowledgeTypesNegativeReceiveText  = new StringAtom("System.Messaging.AcknowledgeTypes.NegativeReceive");
    public static StringAtom AcknowledgeTypesNotAcknowledgeReceiveText  = new StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReceive");
    public static StringAtom AcknowledgeTypesNotAcknowledgeReachQueueText  = new StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReachQueue");
    public static StringAtom AcknowledgeTypesFullReceiveText  = new StringAtom("System.Messaging.AcknowledgeTypes.FullReceive");
    public static StringAtom AcknowledgeTypesFullReachQueueText  = new StringAtom("System.Messaging.AcknowledgeTypes.FullReachQueue");
    public static StringAtom AcknowledgeTypesTypeNameText  = new StringAtom("System.Messaging.AcknowledgeTypes");
    /// <summary>
    /// This is an upper-case token with underscores. It is not a dotted System.Messaging name and
    /// does not share any prefix with the atoms around it.
    /// </summary>
    public static StringAtom MqXaTransactionText  = new StringAtom("MQ_XA_TRANSACTION");
    /// <summary>
    /// The Single, None and Automatic transaction types come before their type-name atom. The
    /// "None" here is qualified, unlike NoneTransactionTypeText at the top of the atoms, which is
    /// bare.
    /// </summary>
    public static StringAtom TransactionTypeSingleText  = new StringAtom("System.Messaging.MessageQueueTransactionType.Single");
    public static StringAtom TransactionTypeNoneText  = new StringAtom("System.Messaging.MessageQueueTransactionType.None");
    public static StringAtom TransactionTypeAutomaticText  = new StringAtom("System.Messaging.MessageQueueTransactionType.Automatic");
    public static StringAtom TransactionTypeNameText  = new StringAtom("System.Messaging.MessageQueueTransactionType");
    /// <summary>
    /// The four QueueAccessMode member atoms, from Send to PeekAndAdmin, are followed by their type
    /// name. Each text is that type name plus a dot and the member name.
    /// </summary>
    public static StringAtom QueueAccessModeSendText  = new StringAtom("System.Messaging.QueueAccessMode.Send");
    public static StringAtom QueueAccessModeReceiveText  = new StringAtom("System.Messaging.QueueAccessMode.Receive");
    public static StringAtom QueueAccessModePeekText  = new StringAtom("System.Messaging.QueueAccessMode.Peek");
    public static StringAtom QueueAccessModePeekAndAdminText  = new StringAtom("System.Messaging.QueueAccessMode.PeekAndAdmin");
    public static StringAtom QueueAccessModeTypeNameText  = new StringAtom("System.Messaging.QueueAccessMode");
    /// <summary>
    /// "Begin" is its own bare name. It is distinct from BeginPeekText, which holds the longer
    /// "BeginPeek".
    /// </summary>
    public static StringAtom BeginText  = new StringAtom("Begin");
    /// <summary>
    /// TypeMapsText and ActiveXToIntrinsicText are upper-case tokens with no dots. They share no
    /// prefix with the System.Messaging names.
    /// </summary>
    public static StringAtom TypeMapsText  = new StringAtom("TYPEMAPS");
    /// <summary>
    /// The text here is "System.Messaging.MessageQueueTransaction", the transaction class name. It
    /// is not the "System.Messaging.MessageQueueTransactionType" held by TransactionTypeNameText,
    /// so the two must not be swapped.
    /// </summary>
    public static StringAtom MessageQueueTransactionTypeNameText  = new StringAtom("System.Messaging.MessageQueueTransaction");
    public static StringAtom ActiveXToIntrinsicText  = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom DefaultTextAtom  = new StringAtom("");
}
}
