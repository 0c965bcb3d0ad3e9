/*
 * Holds a fixed table of shared s-expression values for ADO Recordset names: 96 compound slots
 * that start as null, and 102 atoms (100 string, 2 integer) built once when the type is
 * initialized. Every member is public and static, so there is one copy per application domain, and
 * any caller reads or replaces the same objects. The string atoms hold recordset method, property
 * and event names, ADO enum and constant names, a few System.Data names and some marker words. No
 * method here fills the compound slots or reads any field; the class only stores values for other
 * code.
 */
namespace Zenletia.VBUpgrade.Maps.AdodbRecordset
{
    /// <summary>
    /// Formatter-based serialization carries only instance fields. Every field here is static and
    /// there are no instance fields, so a serialized instance carries no data and the table's
    /// contents never travel with it.
    /// </summary>
    [System.SerializableAttribute()]
    public class RecordsetMapTable
    {
        /// <summary>
        /// Creating an instance adds no state. In C# static fields are reached through the type
        /// name, not through an instance, so an object of this class gives no access that the type
        /// name does not already give.
        /// </summary>
        public RecordsetMapTable()
        {
        }
        /// <summary>
        /// The slots run from MapCompound01 to MapCompound96 and all start as null. Nothing in this
        /// class assigns them, so any reader that runs before a slot is assigned gets null and has
        /// to allow for it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound01 = null;
        /// <summary>
        /// The two-digit suffix is all that tells the slots apart, since each has the same type and
        /// the same null start. The zero padding keeps them in order when sorted by name, for
        /// example 02 before 10.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound02 = null;
        /// <summary>
        /// These are plain static fields, neither readonly nor behind a lock. A value written into
        /// a slot by one caller replaces it for every other caller in the same application domain.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound06 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound09 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound41 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound43 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound44 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound45 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound46 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound47 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound48 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound49 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound51 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound52 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound53 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound55 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound57 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound58 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound59 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound60 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound61 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound63 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound64 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound65 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound67 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound68 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound69 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound70 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound71 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound73 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound74 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound75 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound77 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound78 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound79 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound80 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound81 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound82 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound83 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound84 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound85 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound86 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound87 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound88 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound89 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound90 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound91 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound92 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound93 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound94 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound95 = null;
        /// <summary>
        /// MapCompound96 is the last slot. The table is a run of named fields rather than an array
        /// or collection, and no code here enumerates them, so adding a slot means adding another
        /// field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapCompound96 = null;
        /// <summary>
        /// From here on each field is built by its own initializer. Static initializers run once,
        /// in textual order, before the type's static fields are first used, so each field holds
        /// one object and every reader gets that same reference rather than a fresh atom. None of
        /// these initializers refers to another field, so reordering them changes nothing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnknown");
        /// <summary>
        /// Three atoms hold fully qualified System.Data.CommandType member names: Text, TableDirect
        /// and StoredProcedure. They are plain text, so no compiler check ties them to the real
        /// enum, and a misspelling would show only where the text is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeTableDirectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.TableDirect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
        /// <summary>
        /// adCmdFile and adCmdUnspecified, like adCmdUnknown above, keep the ADO constant spelling.
        /// None of the three has a matching System.Data.CommandType atom in this table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CmdUnspecifiedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adCmdUnspecified");
        /// <summary>
        /// CommandTypeName is the enum's own qualified name, which is the shared prefix of the
        /// three member atoms above. Those atoms repeat the prefix in full instead of being built
        /// from this one, so renaming it means editing four strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType");
        /// <summary>
        /// Event names come in handler and args pairs with a shared stem, nine pairs in all:
        /// MoveComplete, Move, RecordSetChangeComplete, RecordSetChange, RecordChangeComplete,
        /// RecordChange, FieldChangeComplete, FieldChange and EndOfRecordset. Within a pair only
        /// the EventHandler or EventArgs suffix differs, so renaming an event means changing both
        /// atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveEventArgs");
        /// <summary>
        /// RecordSet in these event names is spelled with a capital S, unlike RecordsetName further
        /// down. The two spellings are different strings and are not equal under an ordinal
        /// comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSetChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSetChangeEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordChangeEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeCompleteArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeCompleteEventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldChangeArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldChangeEventArgs");
        /// <summary>
        /// EndOfRecordset is the only event here without a matching Complete pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndOfRecordsetArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndOfRecordsetEventArgs");
        /// <summary>
        /// StringParameterTypeName carries neither an ADO prefix nor a System.Data qualifier. It
        /// sits between the event names and the member names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringParameterType");
        /// <summary>
        /// From Open onward most atoms are bare recordset member names, such as Open, Requery,
        /// Update and the Move family, with no owner or namespace prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequeryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
        /// <summary>
        /// NextRecordSet also uses a capital S, matching the event names above rather than
        /// RecordsetName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextRecordSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextRecordSet");
        /// <summary>
        /// Update and UpdateBatch, and CancelUpdate and CancelBatch below, are separate atoms. Each
        /// single-record name is a leading substring of, or shares a stem with, its batch name, so
        /// only an exact comparison tells them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBatch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelBatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
        /// <summary>
        /// 'Move' in MoveName further down is a leading substring of MoveNext, MovePrevious,
        /// MoveLast and MoveFirst. A comparison that is not exact would therefore match all five.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        /// <summary>
        /// Supports and StayInSync are single-word member names stored as is, with no qualifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Supports");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StayInSyncName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StayInSync");
        /// <summary>
        /// Status and State are distinct atoms even though they share the prefix 'Stat'.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
        /// <summary>
        /// PersistFormatXmlName includes the ADODB namespace and the enum name in its own text,
        /// unlike the bare member names around it. AdodbName further down holds the namespace part
        /// alone, and this atom is not built from it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistFormatXmlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DOMDocument");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IXmlDomDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IXMLDOMDocument");
        /// <summary>
        /// Sort, Find and Filter are separate bare names. Seek appears above, so the lookup-style
        /// members are spread through the table rather than grouped.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
        /// <summary>
        /// Properties, Fields and similar collection names are stored as bare words, like the
        /// method names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("State");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
        /// <summary>
        /// RecordCount and MaxRecords are two distinct count-style properties kept as separate
        /// atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxRecordsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRecords");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalOptionsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalOptions");
        /// <summary>
        /// Enum and property names are paired where both exist: LockTypeEnum with LockType here,
        /// and CursorLocationEnum with CursorLocation below. CursorType has no enum atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockTypeEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockType");
        /// <summary>
        /// GetString and GetRows are separate atoms. GetRowsOptionEnumName below is the only one of
        /// the three enum-related atoms near here that carries a namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
        /// <summary>
        /// GetRowsOptionEnumName includes the ADODB prefix, while LockTypeEnum, CursorLocationEnum
        /// and PositionEnum are stored bare.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsOptionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.GetRowsOptionEnum");
        /// <summary>
        /// NegativeOneValue is an integer atom built from the literal -1. The L suffix makes the
        /// argument a long rather than an int.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
        /// <summary>
        /// PageSize and PageCount sit together here, and AbsolutePage appears further down beside
        /// AbsolutePosition.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Filter");
        /// <summary>
        /// ZeroValue is built from the long literal 0. It and NegativeOneValue are the only
        /// IntegerAtom fields, and both sit among the string atoms instead of in a group of their
        /// own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
        /// <summary>
        /// EOF here and BOF further down are stored in upper case as two separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
        /// <summary>
        /// DataMember and DataSource share the 'Data' prefix but are separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        /// <summary>
        /// CursorType has only a property atom, while CursorLocation below has both an enum atom
        /// and a property atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocationEnum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorLocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorLocation");
        /// <summary>
        /// Resync and Requery above are distinct atoms with no shared text beyond 'Re'.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResyncName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        /// <summary>
        /// CompareBookmarks contains the text of BookmarkName, which sits further down, in its
        /// plural form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareBookmarksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareBookmarks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CacheSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CacheSize");
        /// <summary>
        /// RecordsetName is spelled with a lower-case s, so it does not equal the 'RecordSet' parts
        /// of the event names or NextRecordSet.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
        /// <summary>
        /// MatchCaseName's text uses a hyphen and a trailing exclamation mark. That follows neither
        /// the ADO nor the .NET naming seen in the other atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// DataRowTypeName is the fully qualified System.Data.DataRow type. Apart from the
        /// CommandType atoms, it is the only atom whose text starts with System.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataRowTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
        /// <summary>
        /// ConnectionString and ActiveConnection are separate atoms, and ActiveCommand below
        /// follows the same Active prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
        /// <summary>
        /// Cancel is a leading substring of CancelUpdate and CancelBatch above, so only an exact
        /// comparison keeps the three apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCommandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCommand");
        /// <summary>
        /// AbsolutePosition has an enum atom beside it, PositionEnum, which is stored without the
        /// ADODB prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositionEnum");
        /// <summary>
        /// AdodbName holds the bare library prefix that is also written out inside
        /// PersistFormatXmlName and GetRowsOptionEnumName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsolutePageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePage");
        /// <summary>
        /// ADORecordSetHelper is stored without a namespace qualifier, unlike the System.Data names
        /// above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
        /// <summary>
        /// adFlatBevel and ad3DBevel keep the ADO 'ad' prefix spelling, like the adCmd atoms at the
        /// top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatBevelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adFlatBevel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Bevel3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ad3DBevel");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper case, and nomap is all lower
        /// case. Their case differs from the mixed-case member names, so whether they equal other
        /// text depends on the comparison used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// _VbControlExtender_Intrinsic keeps its leading underscore and inner underscore exactly
        /// as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// EmptyStringName is the last initializer to run. Like every atom above it, it is public
        /// and not readonly, so a caller can replace it and every later reader sees the
        /// replacement.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
