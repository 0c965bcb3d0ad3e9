/*
 * Declares shared Kablok s-expression atoms as public static fields: 87 Compound fields that start
 * as null, string atoms that each wrap one literal, and two integer atoms. Most of the literals
 * are member, event or enum names from the ADODB library, such as MoveNext, EOF and adPersistXML.
 * The StringAtom and IntegerAtom constructors run in the static field initializers, once per field
 * when the type is initialized. After that, every reader shares the same instance through the
 * class name. No field is readonly, so an assignment anywhere changes what every later reader sees
 * for the rest of the process.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.AdoRecordsetMappings
{
    /// <summary>
    /// The attribute lets instances pass through .NET serialization. Static fields are not part of
    /// an instance's serialized state, though, and the class declares no instance fields, so a
    /// serialized instance carries none of the atoms below; any process that loads the type builds
    /// them again from its own static initializers.
    /// </summary>
    [Serializable()]
	public class RecordsetNameMappings
	{
		/// <summary>
		/// Does nothing. Every member is static, so an instance adds no state, and all atoms are
		/// reached through the type name whether or not an instance exists.
		/// </summary>
		public RecordsetNameMappings()
		{
		}

        /// <summary>
        /// First of 87 Compound fields numbered 01 through 87, each with an explicit null
        /// initializer. Nothing in this class assigns them, so a reader gets null unless other code
        /// has stored a Compound first. Because they are public, static and writable, such a store
        /// is seen by every reader in the process, so callers that use one have to handle null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound01 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound02 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound03 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound04 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound05 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound06 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound07 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound08 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound09 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound10 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound11 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound12 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound13 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound14 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound15 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound16 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound17 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound18 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound19 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound20 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound21 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound22 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound23 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound24 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound25 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound26 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound27 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound28 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound29 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound30 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound31 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound32 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound33 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound34 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound35 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound36 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound37 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound38 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound39 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound40 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound41 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound42 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound43 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound44 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound45 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound46 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound47 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound48 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound49 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound50 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound51 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound52 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound53 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound54 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound55 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound56 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound57 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound58 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound59 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound60 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound61 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound62 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound63 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound64 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound65 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound66 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound67 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound68 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound69 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound70 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound71 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound72 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound73 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound74 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound75 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound76 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound77 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound78 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound79 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound80 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound81 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound82 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound83 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound84 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound85 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound86 = null;

        /// <summary>
        /// Last of the Compound fields. The explicit null is the same value the field would hold
        /// with no initializer, since static reference-type fields default to null; the string
        /// atoms start on the next field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound87 = null;

        /// <summary>
        /// Begins eighteen event type names in nine pairs, each an EventHandler name followed by
        /// its EventArgs name: MoveComplete, Move, RecordSetChangeComplete, RecordSetChange,
        /// RecordChangeComplete, RecordChange, FieldChangeComplete, FieldChange and EndOfRecordset.
        /// Each field name is its literal plus the suffix Name, so MoveCompleteEventHandlerName
        /// holds "MoveCompleteEventHandler", and a field can be found from the text it holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");

        /// <summary>
        /// The RecordSet pairs spell the word with a capital S. Each atom keeps its text exactly as
        /// written, so a case-sensitive comparison treats this spelling and the lower-case
        /// Recordset used elsewhere as different words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");

        /// <summary>
        /// The Record pairs differ from the RecordSet pairs above only by the missing Set. Each
        /// atom stands for its own full text, so neither family matches the other's names when
        /// compared for equality.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");

        /// <summary>
        /// EndOfRecordset is the only event in this group with no Complete counterpart, so it has a
        /// single pair and closes the event names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");

        /// <summary>
        /// Holds the single word StringParameterType with no namespace prefix. It sits between the
        /// event names and the member names that follow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");

        /// <summary>
        /// Open through MoveFirst hold bare member names with no owner prefix such as ADODB or
        /// Recordset. Each literal keeps its case, so the capital S in "NextRecordSet" differs from
        /// the lower-case s in RecordsetName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");

        /// <summary>
        /// The four directional Move names are grouped here, while the plain "Move" atom is
        /// declared much later as MoveName. That text is a prefix of all four, so a prefix or
        /// contains test on it would also hit these atoms, whereas an equality test would not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");

        /// <summary>
        /// One of three atoms whose text is a dotted path, with GetRowsOptionEnumName and
        /// DataRowTypeName. The whole string "ADODB.PersistFormatEnum.adPersistXML" is one atom
        /// rather than three, so the enum name or the member alone cannot be read from this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistFormatAdPersistXmlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");

        /// <summary>
        /// The two document names differ by the leading I. The field IXmlDomDocumentName is mixed
        /// case, but its text uses the capitals IXMLDOM, so the field name is no guide to the
        /// stored casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");

        /// <summary>
        /// The enum name is declared before its member name, the same order used for
        /// CursorLocationEnumName and CursorLocationName. Unlike GetRowsOptionEnumName, neither
        /// enum literal carries the ADODB. prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");

        /// <summary>
        /// Includes the ADODB. prefix in its text, so it is a qualified name. LockTypeEnum,
        /// CursorLocationEnum and PositionEnum are stored bare.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");

        /// <summary>
        /// An IntegerAtom rather than a StringAtom, so it holds the number -1 itself, not its text.
        /// With ZeroValue it is one of only two integer atoms in the class, and it sits among the
        /// string fields right after GetRowsOptionEnumName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");

        /// <summary>
        /// Wraps the integer 0 as an IntegerAtom. As with every field here, one instance is shared
        /// by all readers, so code that changed an atom in place instead of building a new one
        /// would change it for every reader.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");

        /// <summary>
        /// Holds upper-case EOF; BofName further down holds upper-case BOF. Most other member names
        /// here are Pascal-cased, and the stored case is what any comparison sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");

        /// <summary>
        /// The enum name comes before its member name, and the enum literal has no ADODB. prefix.
        /// CursorTypeName, just above, holds only the member name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");

        /// <summary>
        /// Holds Recordset with a lower-case s, the same spelling used inside
        /// EndOfRecordsetEventHandlerName. It differs from RecordSetChangeEventHandlerName,
        /// NextRecordSetName and AdoRecordSetHelperName, which capitalize the S.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");

        /// <summary>
        /// Named like the member-name fields, but its text contains a hyphen and ends with an
        /// exclamation mark. That makes it unlike every other literal in the class and not a valid
        /// identifier in C# or Visual Basic.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

        /// <summary>
        /// Holds the full .NET type name System.Data.DataRow as one atom. It is the only literal in
        /// the class that begins with System.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");

        /// <summary>
        /// Holds the bare words Move and Cancel. They share their opening text with the Move atoms
        /// above and with CancelUpdate and CancelBatch, so each matches only its own full word in
        /// an equality test.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");

        /// <summary>
        /// Holds only the library prefix ADODB, with no trailing dot. The dotted literals above
        /// spell the prefix inside their own text and are separate atoms, not built from this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");

        /// <summary>
        /// Spells RecordSet with a capital S and starts with upper-case ADO. That text is a
        /// different word from the ADODB held by AdodbName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");

        /// <summary>
        /// The two bevel names use the lower-case ad prefix with no enum owner.
        /// PersistFormatAdPersistXmlName, by contrast, carries its full ADODB.PersistFormatEnum
        /// path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdFlatBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ad3DBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");

        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper case, and nomap is all lower
        /// case. They follow none of the Pascal casing of the member names above, and any change to
        /// their casing changes the atom's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        /// <summary>
        /// Both underscores, the leading one and the one before Intrinsic, are part of the stored
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        /// <summary>
        /// Last of the fields, and the only StringAtom built from an empty literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
