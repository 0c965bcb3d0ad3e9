/*
 * Holds a fixed set of public static s-expression values: StringAtom fields, each built once from
 * a string literal when the type initializes, and Compound fields that start as null. The atom
 * texts include DAO names ("TableDefs", ".Recordsets", "DAO.Field"), ADO.NET names
 * ("System.Data.Common.DbCommand", "System.Data.CommandType.StoredProcedure"), helper names such
 * as "DbConnectionHelper", and a few upper-case words such as "TYPEMAPS". Nothing in the class
 * reads, joins or reassigns the fields after initialization. Every value is static and shared, and
 * the parameterless constructor adds no state. Any user of a Compound field must give it a value
 * before relying on it.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Ebubcbtf_drarovel
{
    /// <summary>
    /// Serialization in .NET covers instance fields only, and this class declares none. A
    /// serialized instance therefore carries none of the atoms or compounds, and deserializing one
    /// leaves the static fields as they are.
    /// </summary>
    [System.Serializable]
	public class xxxxx{
		/// <summary>
		/// The constructor body is empty, so an instance starts and stays without data of its own.
		/// Creating one does not reset or rebuild any of the static fields.
		/// </summary>
		public xxxxx(){}
		/// <summary>
		/// Each Compound field starts as null; writing "= null" gives the same result as leaving
		/// the default. The field is public and not readonly, so any code can assign it. Reading it
		/// before an assignment yields null, and calling a member on that null throws
		/// NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m836 = null;
		/// <summary>
		/// Each StringAtom is built once, in declaration order, during type initialization, and the
		/// same object is then shared by every reader. The field is not readonly, so it can be
		/// replaced. Code that copied the old reference keeps the old atom, and later readers of
		/// the field get the new one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefs");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
		/// <summary>
		/// The leading dot is part of the stored text. ".ReplicaID" and "ReplicaID" would be
		/// different strings, so any comparison on the text must include the dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ReplicaID");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m826 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Relations");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1821 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Recordsets");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".RecordsAffected");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m798 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1793 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Properties");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m788 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DesignMasterID");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1783 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m778 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Containers");

		/// <summary>
		/// Two Compound fields are declared in a row here. Declaration order does not tie a
		/// Compound to the atom that follows it, because nothing in this class connects any two
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Synchronize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PopulatePartial");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NewPassword");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MakeReplica");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742 = null;
		/// <summary>
		/// The text is "Parameters" without a leading dot, while neighbouring atoms such as
		/// ".MakeReplica" and ".NewPassword" carry one. The two styles sit side by side in this
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateQueryDef");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateRelation");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m712 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateProperty");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1711 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRecordset");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m694 = null;
		/// <summary>
		/// The text is stored as a plain string. The class does not call or refer to any
		/// ExecuteNonQuery method; it only holds the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m670 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1671 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Version");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Updatable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Transactions");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefs");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1635 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");

		/// <summary>
		/// This is a fully qualified type name held as text. The class takes no compile-time
		/// dependency on System.Data.Common.DbCommand, so renaming or removing that type would not
		/// stop this file from building.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1627 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m624 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");

		/// <summary>
		/// The enum member is held as text, not as the System.Data.CommandType value. Its
		/// "System.Data.CommandType." prefix has to match exactly wherever the text is compared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1613 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentTransaction");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Database");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597 = null;
		/// <summary>
		/// "TempCommand" sits between DAO and ADO.NET names but is a plain identifier without a
		/// namespace or a leading dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connect");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m468 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");

		/// <summary>
		/// "Count", "Delete", "Add" and "Append" are short bare names. Any text comparison against
		/// them must match case exactly as written here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m474 = null;

		/// <summary>
		/// "match-case!" is the one atom text built with a hyphen and an exclamation mark rather
		/// than the identifier form used elsewhere. It is stored exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1449 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Field");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m446 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Index");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m398 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleValue");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationRule");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidateOnSet");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1395 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1333 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordSetHelper");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");

		/// <summary>
		/// Six Compound fields are declared back to back here, each starting as null. Each is a
		/// separate static slot, so assigning one leaves the other five null until they are
		/// assigned too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1249 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Required");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.Ordinal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrdinalPosition");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1207 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1197 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DefaultValue");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1183 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ReadOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CollatingOrder");

		/// <summary>
		/// "Attributes" has no leading dot, while ".CollatingOrder" just above it does.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

		/// <summary>
		/// The leading underscore is part of the stored text, so "_VbControlExtender_Intrinsic" and
		/// "VbControlExtender_Intrinsic" would be different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

		/// <summary>
		/// This atom wraps an empty string. It is the only atom in the class whose text has no
		/// characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

	}
}
