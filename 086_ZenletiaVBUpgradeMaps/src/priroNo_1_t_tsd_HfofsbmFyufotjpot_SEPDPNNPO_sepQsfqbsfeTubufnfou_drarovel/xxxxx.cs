/*
 * Holds a fixed set of shared s-expression pieces. One group of public static fields wraps string
 * literals in StringAtom objects, and a second group declares Compound fields that start out null.
 * The atoms are built once, in declaration order, when the runtime initializes the type, and every
 * user of the class then reads the same instances. Nothing inside the class assigns the Compound
 * fields, so they keep their null value until some other code stores into them. There is no
 * instance state, so an xxxxx object gives access to nothing beyond what the static members
 * already offer.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepQsfqbsfeTubufnfou_drarovel
{
    /// <summary>
    /// The attribute marks instances as serializable, but serialization records instance fields
    /// only. Every field here is static, so a serialized xxxxx carries no atoms or compounds, and
    /// deserializing one restores none of the shared state.
    /// </summary>
    [Serializable]
    public class xxxxx
    {
		/// <summary>
		/// Static initializers run top to bottom during type initialization, no later than the
		/// first read of a static field, so each StringAtom below is constructed once. The fields
		/// are neither readonly nor private, so any caller can swap an atom, and every later reader
		/// then sees the replacement.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// Each atom holds its literal as plain text. Nothing here parses or checks the literals,
		/// so a misspelled entry is not detected by this class.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDORecordSetHelper");
		/// <summary>
		/// The uppercase texts "INHERITANCE", "TYPEMAPS", "SPECIALCONSTRUCTOR" and, a few lines
		/// down, "ACTIVEXTOINTRINSIC" are stored exactly as written. Their case is preserved, so
		/// any case-sensitive comparison against them must use the same capitals.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m52 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The atoms from here on carry names such as "ActiveConnection", "AbsolutePosition", "BOF"
		/// and "EOF". The declaration order is not alphabetical, and the field suffixes do not rise
		/// with it: z161 comes before m66, which comes before z197 and z187. Find an entry by its
		/// literal, not by its field suffix.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveConnection");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsolutePosition");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z197 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchSize");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionCount");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m92 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchCollisionRows");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PercentPosition");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m76 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z181 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		/// <summary>
		/// Each field gets its own StringAtom from a separate new expression, so no two fields
		/// share an object. This holds even where the texts overlap in part, as with "Bookmark" and
		/// "Bookmarkable", or "Update" and "UpdateOperation" further down.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmarkable");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1141 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorDriver");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastModified");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Restartable");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StillExecuting");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Updatable");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateOperation");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		/// <summary>
		/// The names from "AddNew" onward are also only text. Nothing in this class links any atom
		/// to the Compound fields declared later.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1205 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BatchUpdate");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoreResults");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resync");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1259 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelUpdate");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m264 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetClipString");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelBatch");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1299 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m338 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m354 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1385 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Requery");
		/// <summary>
		/// "FieldsHelper" is followed by "ColumnSize", "Count", "Item" and "Refresh". Each literal
		/// appears once in this class, so editing one changes the text that every reader of that
		/// field gets.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m444 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSize");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m450 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1489 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m500 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// The suffixes keep diverging from the declaration order. The field z1539, holding
		/// "System.Data.Common.DbParameter", is declared after z1549, and z1553 comes later still,
		/// so numeric suffixes give no ordering guarantee.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1549 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m550 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		/// <summary>
		/// Fully qualified type names such as "System.Data.Common.DbParameter" are kept as single
		/// atoms, dots included, rather than split into parts.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Direction");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m570 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParameter");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameterCollection");
		/// <summary>
		/// "match-case!" is the only literal in the list with a hyphen and an exclamation mark. It
		/// is stored verbatim, like every other entry.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1655 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// "System.Data.Common.DbCommand", "CreateCommand", "Parameters" and "ExecuteNonQuery"
		/// close the first run of atoms. Two more atoms appear later, among the Compound fields.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1733 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m746 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		/// <summary>
		/// Each Compound field is explicitly set to null, which matches the default for a
		/// reference-typed static field. Code that reads any of these fields must expect null until
		/// something assigns it.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z155 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m82 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z193 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z177 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m98 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1147 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1157 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
		/// <summary>
		/// This atom sits among the null Compound fields but is still created in the same
		/// top-to-bottom initialization pass. The neighbouring null stores depend on nothing, so
		/// placing it here rather than in the earlier run gives the same result.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m176 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transactions");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1177 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m182 = null;
		/// <summary>
		/// "UpdateCriteria" is the second and last atom mixed into the Compound fields. Like
		/// "Transactions" above, it is built with a new StringAtom when the type initializes.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateCriteria");
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1237 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m244 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1255 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m270 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m300 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1305 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m310 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1355 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1445 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1451 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
		/// <summary>
		/// The Compound fields are public and writable, so whichever code stores into one decides
		/// the value that every later reader sees. This class holds no lock and makes no check, so
		/// when two stores hit the same field, only the later one remains.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m540 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1561 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1571 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1625 = null;
		/// <summary>
		/// m724 is declared before m722, with z1683 between them, another place where suffix order
		/// and declaration order differ. All these values are null, so their order has no effect.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m726 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound m734 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
		/// <summary>
		/// z1759 ends the list. After type initialization, the class holds the atoms built above
		/// and null in every Compound field, unless other code has since assigned one.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
	}
}
