/*
 * Holds a shared set of s-expression values as public static fields of one class: string atoms
 * built once from fixed text, and compound slots that start out null. The class has no methods;
 * the data is reached through the fields by name, with no need to create an instance. Field
 * initializers run in the order they appear, when the type is first initialized. No initializer
 * reads another field, so the order does not matter today. The class only stores these values; it
 * gives none of them a role.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepQbsbnfufst_drarovel {
/// <summary>
/// Serialization covers instance state only, and this class has no instance fields. A serialized
/// instance therefore carries none of the atoms or compounds, and a deserialized one sees the
/// current static values, not saved ones.
/// </summary>
[System.Serializable]
public class xxxxx {
    /// <summary>
    /// The constructor is empty and sets nothing. An instance is a marker only, since all of the
    /// data lives in static fields shared by every instance.
    /// </summary>
    public xxxxx() {
    }
    /// <summary>
    /// Built from the empty string and created once at type initialization. Like every atom here,
    /// it is one object shared by all readers rather than a fresh atom per use.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    /// <summary>
    /// These four atoms are written in capitals, unlike the mixed-case names further down. Each
    /// atom keeps its exact text, so a change of case or spelling changes what every consumer
    /// receives.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
    /// <summary>
    /// Type-like names, including the leading underscore on the one two lines down, are stored
    /// exactly as written. If any consumer compares them with names found elsewhere, even a small
    /// edit would make the comparison fail.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDORecordSetHelper");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
    /// <summary>
    /// This run of atoms, from ActiveConnection to BatchSize, stores member names as plain text.
    /// There are no duplicates among them, so each field holds a distinct string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PercentPosition");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m76 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionCount");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionRows");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchSize");
    /// <summary>
    /// The compound fields start as null, and nothing in this class assigns them. Code that reads
    /// one before another part of the program stores a Compound there gets null and must handle
    /// that case.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z155 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z177 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m82 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z193 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m98 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
    /// <summary>
    /// A second group of member-name atoms is interleaved with the first by field name, not by
    /// text. The field names follow no alphabetical or numeric order that the strings share, so
    /// look up a value by its text and not by its neighbours.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmarkable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorDriver");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModified");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Restartable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCriteria");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateOperation");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
    /// <summary>
    /// From AddNew to GetRows the atoms store method-style names next to the property-style names
    /// above. Each is still just a StringAtom holding text, and nothing here marks one as a method
    /// and another as a property.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchUpdate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoreResults");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetClipString");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
    /// <summary>
    /// This is the largest block of compound slots, and each one is null at type initialization.
    /// Assigning one from outside replaces it process-wide. Because static fields are not part of
    /// serialized instances, a value put here is not kept by serializing an instance of this class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1157 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1177 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m182 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1237 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m244 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1255 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m270 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m300 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1305 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m310 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1355 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1445 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m540 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
    /// <summary>
    /// Holds the fully namespace-qualified name of the DbParameter type from System.Data.Common as
    /// text. Keeping the full namespace means the string names that type and not some other class
    /// called DbParameter.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
    /// <summary>
    /// A compound slot declared between atoms, null like the others. Moving a declaration that has
    /// a plain null initializer does not change how any field is initialized.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
    /// <summary>
    /// Three atoms appear together here: AdoFactoryManager, GetFactory two lines below, and
    /// CreateParameter after it. They are independent fields, so editing one leaves the others
    /// unchanged.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1561 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
    /// <summary>
    /// Value, Direction, DbType, and ParameterName a few lines below, match the public property
    /// names of System.Data.Common.DbParameter. The atoms store only the text and are not tied to
    /// that type at runtime.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m570 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
    /// <summary>
    /// More null compound slots. If an initializer were ever added that reads a field declared
    /// further down, it would see that field's default (null) at this point, because static
    /// initializers run in textual order.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1571 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
    /// <summary>
    /// AppendChunk is stored as one more member-name atom alongside the parameter property names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
    /// <summary>
    /// The null compound slots continue here. The same rule holds for all of them: the value is
    /// null until some code outside this class assigns one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1625 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
    /// <summary>
    /// The fully qualified name of DbParameterCollection from System.Data.Common. It is the only
    /// collection type name among the atoms, and it sits next to the DbParameter name stored above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
    /// <summary>
    /// The only atom in lower case with a hyphen and a trailing exclamation mark. Its exact
    /// characters are kept as written, so any match against it is sensitive to all of them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
    /// <summary>
    /// FieldsHelper is stored next to the collection-style names that follow it: ColumnSize, Count,
    /// Item and Refresh. Like every other atom, each is created once and shared.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSize");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
    /// <summary>
    /// The navigation names MovePrevious, MoveLast, MoveFirst, Move and MoveNext are declared out
    /// of alphabetical and field-number order. Nothing depends on that order, because no
    /// initializer reads another field.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m338 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
    /// <summary>
    /// Move and MoveNext are separate atoms with separate text. Any code that tells them apart by
    /// prefix would need to check the full string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
    /// <summary>
    /// Delete and Requery continue the list of record operation names. Each is a separate object,
    /// even where its text appears inside a longer name such as CancelUpdate above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
    /// <summary>
    /// CancelBatch, Close and Edit finish the atom list. If a StringAtom constructor threw during
    /// type initialization, the type would fail to initialize, and every later access to any field
    /// of this class would throw TypeInitializationException, not only access to the failing field.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
    /// <summary>
    /// A new atom added after this one would follow the same pattern: a public static field
    /// initialized at type load.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
}
}
