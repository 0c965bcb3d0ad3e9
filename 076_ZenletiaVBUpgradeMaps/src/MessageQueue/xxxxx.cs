/*
 * Holds a fixed table of shared, public static values for the System.Messaging message-queue area.
 * It has literal atoms carrying type names, member names and enumeration-value names such as
 * MessageQueue, Peek, Acknowledgment.ReachQueue and the AcknowledgeTypes members, three integer
 * atoms, and a large set of Compound slots. The class declares no methods and no instance state,
 * so other code reads or writes each static field directly by name. Every StringAtom and
 * IntegerAtom field is built once, in declaration order, when the type is first initialized. Every
 * Compound field starts as null and gets a value only if other code assigns one. None of the
 * fields is readonly, so an assignment anywhere replaces the value that every reader sees.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.MessageQueue
{
/// <summary>
/// Runtime serializers copy only instance fields, and this class declares none. A serialized xxxxx
/// therefore carries none of the atoms or Compound values below. After deserialization, the static
/// fields hold whatever the receiving process has already set, not the values the sending process
/// had.
/// </summary>
[Serializable()]
public class xxxxx
{
/// <summary>
/// This Compound slot and the four after it are declared with an explicit null, and nothing in this
/// class assigns them. Reading one before other code stores a Compound yields null, and
/// dereferencing that value throws NullReferenceException. The explicit "= null" changes nothing at
/// runtime, because a static reference field already defaults to null.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2542 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2536 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2494 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2470 = null;
/// <summary>
/// z12433 closes the first run of Compound slots. Its neighbours show that Compound and atom
/// declarations are interleaved rather than grouped by kind. Every Compound initializer is null,
/// and no atom initializer reads another field. So the textual order, which sets the order in which
/// initializers run, has no effect on any value here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12433 = null;
/// <summary>
/// Each StringAtom is created when the type initializer runs. The runtime does this once, under its
/// own lock, before the first access to any static member of xxxxx. So the atom already exists when
/// any reader first touches it, and every read returns that same instance until someone assigns the
/// field. This one holds only the namespace text, with no type name after it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12535 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging");
/// <summary>
/// Refresh is stored as a bare member name with no type prefix. Nothing in the atom's value ties it
/// to MessageQueue or to any other type.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12493 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
/// <summary>
/// The upper-case text is kept exactly as given. It is a different string from every
/// System.Messaging.QueueAccessMode atom declared near the end, and it is a separate object from
/// them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12469 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQACCESS");
/// <summary>
/// Delete, and Create at m2394 two lines below, are bare member names like Refresh. Each
/// initializer calls new, so two atoms with equal text would still be two distinct objects. Text
/// equality between atoms is not identity.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2432 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
/// <summary>
/// m2396 sits between two atoms only because of its declaration position. Its null value does not
/// depend on them, and the atoms do not depend on it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2396 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2394 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Create");
/// <summary>
/// z12395 through m2370 form another run of null Compound slots. Other code that fills them must do
/// so before anything reads them, or those readers get null.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12395 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12393 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2392 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12391 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2370 = null;
/// <summary>
/// Queue property names follow as bare text: MaximumQueueSize, Path, MulticastAddress and
/// LastModifyTime here. MaximumJournalSize, Transactional, FormatName, CreateTime, BasePriority and
/// Authenticate come a few lines down. None of them carries a type prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12355 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumQueueSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2332 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2328 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MulticastAddress");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2324 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModifyTime");
/// <summary>
/// A lone null Compound slot placed among the property-name atoms. Its position carries no link to
/// the names around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12363 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12317 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumJournalSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2254 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactional");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2240 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormatName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2232 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12219 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BasePriority");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12199 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Authenticate");
/// <summary>
/// m2346 and z12305 are two more null Compound slots that nothing in this class fills.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2346 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12305 = null;
/// <summary>
/// None here is the bare member name, and the next field holds the bare type name
/// MessageQueueTransactionType. The fully qualified forms appear near the end as separate atoms:
/// "System.Messaging.MessageQueueTransactionType.None" at m150 and the type at z1139. Editing the
/// text of one atom leaves the others untouched.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11935 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11933 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageQueueTransactionType");
/// <summary>
/// This is the first of the three IntegerAtom fields, and it wraps the long literal 0L. All three
/// IntegerAtom initializers pass long literals (0L, 1000L and 1L). Nothing in this class connects
/// the number to the names declared around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1932 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
/// <summary>
/// m2280 through m1934 form a run of nine Compound slots, each explicitly null. They stay null
/// unless other code stores a value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2280 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12255 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12241 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2220 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2200 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2180 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2178 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1936 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1934 = null;
/// <summary>
/// This group holds retrieval-related member names as bare text: ReceiveByLookupId,
/// FromMilliseconds, Receive, Purge, Previous, Next, Last, lookupId, First and the type name
/// MessageLookupAction. None of them includes a namespace.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1768 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReceiveByLookupId");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1740 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromMilliseconds");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11701 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Receive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1684 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Purge");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1640 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Previous");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11545 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Next");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11501 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Last");
/// <summary>
/// The text starts with a lower-case l, while z1751 further down holds "LookupId" with an
/// upper-case L. The two atoms differ only in that one letter. Code that compares text without
/// regard to case would treat them as equal, but they remain two separate objects either way.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lookupId");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11455 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11453 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageLookupAction");
/// <summary>
/// Ten Compound slots, z11769 through m1454, all declared null.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11769 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11741 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1702 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11685 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11641 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1546 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1502 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1458 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1456 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1454 = null;
/// <summary>
/// Current and PeekAction are bare names. PeekAction is a type name without its System.Messaging
/// prefix, unlike the fully qualified names declared near the end.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1400 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PeekAction");
/// <summary>
/// A single null Compound slot placed between PeekAction and CreateCursor.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11401 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCursor");
/// <summary>
/// The second IntegerAtom wraps 1000L. It sits next to CreateCursor only by declaration order, and
/// nothing in this class ties the number to that name or to any other atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11393 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1000L);
/// <summary>
/// z11399, z11397 and m1396 are null Compound slots, like those above.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11397 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1396 = null;
/// <summary>
/// PeekByLookupId and Peek are bare member names. Peek here is distinct from
/// "System.Messaging.QueueAccessMode.Peek" at m124: the texts differ, and the atoms are separate
/// objects.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11347 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PeekByLookupId");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1286 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Peek");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1394 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1348 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1320 = null;
/// <summary>
/// The run from BeginPeek down to AccessMode holds member names as bare text: BeginPeek, Close,
/// DenySharedReceive, CanWrite, CanRead, ReadHandle and AccessMode. Like the other bare names, none
/// of them records which type it belongs to.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11249 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginPeek");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11231 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11205 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DenySharedReceive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11191 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanWrite");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanRead");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11155 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadHandle");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessMode");
/// <summary>
/// This is the fully qualified type name. m1008 below holds only the short name "MessageQueue". A
/// lookup keyed on one text will not find the other unless that lookup adds or strips the namespace
/// itself.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1132 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueue");
/// <summary>
/// Four null Compound slots, z11319 through m1250.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11319 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11287 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1318 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1250 = null;
/// <summary>
/// GetPublicQueuesByLabel and Category are bare names. m1082 holds the fully qualified
/// MessageQueueCriteria type, and m1076 holds "criteria" in lower case. These are four separate
/// atoms whose texts do not overlap.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1088 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueuesByLabel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1086 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1082 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueCriteria");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1076 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("criteria");
/// <summary>
/// Twelve Compound slots, m1232 through z11063, each explicitly null and never assigned in this
/// class.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1232 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1206 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1192 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1190 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1156 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11135 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11133 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11089 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11085 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11083 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11063 = null;
/// <summary>
/// GetPublicQueuesByCategory, Equals, Where, the one-letter text "w" (kept as given) and the
/// namespace "System.Linq" follow. Only the namespace atom contains a dot.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1062 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueuesByCategory");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11047 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11043 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11041 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("w");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11031 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
/// <summary>
/// Three atoms carry GetPublicQueues in different forms. This one is qualified with the full type
/// path, z11025 adds trailing parentheses, and m1010 holds the bare name. The parentheses are part
/// of the stored text, so a comparison against the bare name will not match z11025.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11027 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueue.GetPublicQueues");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11025 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueues()");
/// <summary>
/// The parentheses and the inner "Id" are part of the atom's text, exactly as in
/// "GetPublicQueues()". Code that compares it with a plain method name will not find a match.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1024 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LookupQueue(Id)");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPublicQueues");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1008 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageQueue");
/// <summary>
/// Twelve more Compound slots, m1048 through m1006, all declared null.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1048 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1044 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1042 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1036 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1032 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1028 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1026 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11011 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1006 = null;
/// <summary>
/// Send and the upper-case "MSMQQueue" begin a long run of message property names as bare text. The
/// run includes TransactionStatusQueue, TransactionId, UseTracing, SourceMachine, DigitalSignature,
/// SentTime, SenderVersion, AttachSenderId, SenderId, SenderCertificate, ResponseQueue, Priority
/// and Acknowledgment, and it continues down to DestinationQueue.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m944 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m942 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSMQQueue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m910 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionStatusQueue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m906 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionId");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m896 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseTracing");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m888 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SourceMachine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m874 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DigitalSignature");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SentTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m866 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderVersion");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m856 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AttachSenderId");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m842 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderId");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m834 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SenderCertificate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResponseQueue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m808 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Priority");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Acknowledgment");
/// <summary>
/// TimeToBeReceived, FromSeconds, TimeSpan, Seconds and TimeToReachQueue are stored as separate
/// bare atoms. FromSeconds and TimeSpan are plain text here; the atoms hold no reference to the
/// System.TimeSpan type.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m780 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeToBeReceived");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1771 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromSeconds");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1769 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeSpan");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m762 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seconds");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m760 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeToReachQueue");
/// <summary>
/// LookupId with an upper-case L, next to Label. Compare z11457, which holds the same letters with
/// a lower-case l.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1751 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LookupId");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1747 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Label");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m734 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseJournalQueue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1713 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsLastInTransaction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1695 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsFirstInTransaction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Authenticated");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1665 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HashAlgorithm");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1647 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Extension");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1637 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EncryptionAlgorithm");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1629 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationSymmetricKey");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationQueue");
/// <summary>
/// The third IntegerAtom wraps 1L. It is declared between DestinationQueue and Recoverable only by
/// position, and no atom here refers to it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m618 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recoverable");
/// <summary>
/// Seventeen Compound slots, z1945 through m674, all declared null. They remain null until other
/// code assigns them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1945 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1943 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1897 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1857 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1843 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1817 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1809 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1781 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m772 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m770 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1763 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1761 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1735 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1721 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m704 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674 = null;
/// <summary>
/// Message body and identity names follow as bare text: ToString, CorrelationId, ConnectorType,
/// BodyLength, Length, BodyStream and Body. z1583 is the one atom in this group that holds a
/// namespace-qualified type name, "System.Guid".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1601 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1593 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CorrelationId");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1583 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectorType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyLength");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m556 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m554 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyStream");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m540 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Body");
/// <summary>
/// A single null Compound slot between Body and RsaFull.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
/// <summary>
/// RsaFull and CryptographicProviderType are bare names. z1523 and z1521 hold "Messaging" and
/// "System" as separate one-segment atoms, which are distinct from z12535's joined
/// "System.Messaging". A dotted name and its parts are different values in this table.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RsaFull");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1525 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CryptographicProviderType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1523 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Messaging");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
/// <summary>
/// A null Compound slot between the split namespace atoms and the authentication names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m602 = null;
/// <summary>
/// AuthenticationProviderType, AuthenticationProviderName, ArrivedTime, AppSpecific and
/// AdministrationQueue are bare property names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AuthenticationProviderType");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AuthenticationProviderName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1493 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrivedTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m488 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppSpecific");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m484 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdministrationQueue");
/// <summary>
/// The upper-case text is kept exactly as given. It is separate from AcknowledgeType on the next
/// line and from the fully qualified System.Messaging.AcknowledgeTypes names further down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1477 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQMSGACKNOWLEDGEMENT");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1475 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcknowledgeType");
/// <summary>
/// Three fully qualified type names: Message, EncryptionAlgorithm and, at m454,
/// CryptographicProviderType. The bare CryptographicProviderType at z1525 is a different atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Message");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1461 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m454 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.CryptographicProviderType");
/// <summary>
/// A null Compound slot placed among the qualified type-name atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469 = null;
/// <summary>
/// Only two MessagePriority members appear in this class, Highest and Lowest. Their type name
/// follows at m380.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1391 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Highest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m386 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority.Lowest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessagePriority");
/// <summary>
/// The Acknowledgment group holds seventeen qualified member names, running from None here to
/// ReachQueue at z1283, with the type name itself at z1277. One null Compound, z1381, is declared
/// inside the run. Because it is null and the atoms read no fields, its position changes nothing.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.None");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m358 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReceiveTimeout");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1381 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1353 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueueTimeout");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueuePurged");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueExceedMaximumSize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m338 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.QueueDeleted");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1333 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Purged");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m328 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalQueue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1323 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.NotTransactionalMessage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.HopCountExceeded");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1313 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.CouldNotEncrypt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadSignature");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadEncryption");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.BadDestinationQueue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.AccessDenied");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.Receive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1283 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment.ReachQueue");
/// <summary>
/// The qualified type name comes after its members. Declaration order groups these atoms visually,
/// but no initializer depends on another.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.Acknowledgment");
/// <summary>
/// The HashAlgorithm names here are Sha, Md5, Md4, Md2 and Mac, with the type at m216. z1255 and
/// m250, interleaved among them, hold EncryptionAlgorithm.Rc4 and Rc2 instead. Position does not
/// tell which enumeration an atom belongs to; only its text does.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Sha");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc4");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.EncryptionAlgorithm.Rc2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md5");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md4");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Md2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm.Mac");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m216 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.HashAlgorithm");
/// <summary>
/// The AcknowledgeTypes group has eight qualified members: PositiveReceive, PositiveArrival, None,
/// NegativeReceive, NotAcknowledgeReceive, NotAcknowledgeReachQueue, FullReceive and
/// FullReachQueue. The type name follows at z1167. "AcknowledgeTypes.None" is a different text from
/// "Acknowledgment.None" at m372.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1211 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveReceive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m206 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.PositiveArrival");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1201 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.None");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NegativeReceive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReceive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.NotAcknowledgeReachQueue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReceive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes.FullReachQueue");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1167 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.AcknowledgeTypes");
/// <summary>
/// The upper-case text with underscores is kept exactly as given.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MQ_XA_TRANSACTION");
/// <summary>
/// MessageQueueTransactionType appears here as Single, None and Automatic, with the qualified type
/// at z1139. The bare forms "None" and "MessageQueueTransactionType" at z11935 and z11933 are
/// separate atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.None");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1145 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType.Automatic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1139 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransactionType");
/// <summary>
/// The QueueAccessMode group holds Send, Receive, Peek and PeekAndAdmin, with the type name at
/// z1111. Each of these texts differs from the bare Send, Receive and Peek atoms declared above.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Send");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Receive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.Peek");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1119 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode.PeekAndAdmin");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1111 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.QueueAccessMode");
/// <summary>
/// Begin is a bare member name. The qualified MessageQueueTransaction type at m42 is declared a few
/// lines below it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m72 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Begin");
/// <summary>
/// z143 and m46 are two more null Compound slots.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m46 = null;
/// <summary>
/// The upper-case text is kept exactly as given. It is separate from the fully qualified
/// MessageQueueTransaction type name on the next line.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Messaging.MessageQueueTransaction");
/// <summary>
/// m112 and m114 are null Compound slots.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m112 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m114 = null;
/// <summary>
/// The upper-case text is kept exactly as given, followed by a single null Compound slot, z173.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z173 = null;
/// <summary>
/// This atom's text has no characters. It is still a distinct object created by its own new call.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = /*atom*/new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
/// <summary>
/// Every remaining declaration, down to m656, is a Compound slot explicitly set to null. Nothing in
/// this class assigns them, so any reader gets null until other code stores a value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m120 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1169 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1163 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1141 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m140 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1207 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m202 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1197 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m212 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m218 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1217 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m284 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m270 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m314 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m324 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1329 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m334 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1349 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m354 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1373 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1359 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m392 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m462 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1457 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1455 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m478 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m524 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m526 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1555 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1557 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m584 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m594 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m638 = null;
/// <summary>
/// m656 is the last field. New fields can be added anywhere as long as their initializers do not
/// read fields declared after them. Static initializers run top to bottom, and a field read before
/// its own initializer runs still holds its default value (null for atoms and Compounds).
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m656 = null;
}
}
