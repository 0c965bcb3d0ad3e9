/*
 * Keeps a fixed set of s-expression parts as public static fields: many Compound references that
 * start null, and StringAtom instances built from literal text. The text includes ADO.NET
 * ParameterDirection and CommandType names, DbCommand member names, DAO object and member names,
 * helper type and method names, and a few upper-case words. The class only holds data: it has no
 * methods that read, build or combine these fields. The runtime runs the field initializers once
 * when it initializes the type, so every user of the class shares the same values. The Compound
 * fields stay null until some code assigns them, so code that reads them has to handle null.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using System.Data;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_QbsbnfufsEjsfdujpoFovn_drarovel
{
	/// <summary>
	/// The attribute marks instances as serializable, but the class declares no instance fields, so
	/// serializing an instance records no data. Static fields, which hold every Compound and
	/// StringAtom below, are never part of an object's serialized state. A copy made by
	/// deserializing therefore does not bring these values with it.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Creating an instance sets nothing up. All data lives in static fields that belong to the
		/// type, so instances carry no state, and any number of them see the same field values.
		/// </summary>
		public xxxxx()
		{
			
		}
		/// <summary>
		/// Each Compound field starts null; the explicit initializer gives the same value the
		/// runtime would give by default. No code in this class assigns these fields, so
		/// dereferencing one before anything has set it throws a NullReferenceException rather than
		/// giving an empty compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m912 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m900 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1895 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m890 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m884 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m882 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m880 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m836 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m826 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1821 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m798 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1793 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m788 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1783 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m778 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1769 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m754 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m742 = null;
		/// <summary>
		/// Like every field in the class, this one is public, static and not readonly. An
		/// assignment from any code replaces the single shared value for every reader in the
		/// process (per application domain on .NET Framework). This class puts no lock around such
		/// writes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m712 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m694 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1671 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1635 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1627 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m624 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1613 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m604 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1589 = null;
		/// <summary>
		/// The numbers and the z or m prefixes in these names are not used by any logic in this
		/// class. Code refers to each field by its exact name, so renaming one breaks every
		/// reference to it. Reordering the declarations changes no value here, because each of
		/// these initializers is the constant null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m552 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m474 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1449 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m446 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m398 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1395 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1333 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1249 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1207 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1197 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1183 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
		/// <summary>
		/// Static field initializers run in the order they are written, so all the Compound fields
		/// above are null before this first StringAtom is constructed. No StringAtom initializer
		/// reads another field, so this order does not change any value today. A new initializer
		/// that read a field declared further down would still see that field's default, null. This
		/// atom's text is an ADO constant name, unlike the .NET names that follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1911 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
		/// <summary>
		/// This atom and the next three hold the fully qualified names of the four members of
		/// System.Data.ParameterDirection: ReturnValue, Output, InputOutput and Input. z1879 holds
		/// just the type name, which is the shared prefix of all four texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// TableDefs has no leading period, while most of the atoms after it do. The period is part
		/// of the stored text, so ".ReplicaID" and a plain "ReplicaID" would be two different
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ReplicaID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Relations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Recordsets");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".RecordsAffected");
		/// <summary>
		/// These two atoms keep the full dotted path, namespace, helper type and method, in a
		/// single string each. m608 further down holds only DbConnectionHelper, so the short and
		/// long forms are separate atoms, and editing one leaves the other unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DesignMasterID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m782 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Containers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Synchronize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m768 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PopulatePartial");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".NewPassword");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".MakeReplica");
		/// <summary>
		/// Parameters, CreateTableDef, CreateQueryDef and OpenRecordset are plain names, while
		/// .CreateRelation and .CreateProperty keep the leading period. m716 and m62 differ only by
		/// that period, so both forms exist as separate atoms with separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateQueryDef");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateRelation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1711 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRecordset");
		/// <summary>
		/// ExecuteNonQuery is the ADO.NET DbCommand method name. It is stored with its exact case,
		/// so the text must stay character-for-character the same as the .NET member name it
		/// spells.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteNonQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m670 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeEnlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Updatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Transactions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCommand");
		/// <summary>
		/// System.Data.Common.DbCommand is the ADO.NET command base type, and CommandText and
		/// CommandType are two of its property names. m612 spells the fully qualified
		/// StoredProcedure member of System.Data.CommandType. CreateCommand, two lines up, is the
		/// DbConnection method with that name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m612 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.CommandType.StoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandType");
		/// <summary>
		/// The capital O in TimeOut here matches the spelling in m806 and m814. Each atom keeps its
		/// text with case unchanged, so these names only match one another character for character
		/// if that spelling is kept in all three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetCommandTimeOut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbConnectionHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");
		/// <summary>
		/// DAO.Database, and DAO.Field and DAO.Index further down, join a DAO prefix and a type
		/// name with a period in one atom. m248 holds the bare DAO prefix as its own separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Connect");
		/// <summary>
		/// CreateConnection is also the name of the DbProviderFactory method in ADO.NET. Like every
		/// atom here it is only stored text, and constructing it calls nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFactory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoFactoryManager");
		/// <summary>
		/// SPECIALCONSTRUCTOR is written in upper case, like TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC near the end. That sets it apart from the mixed-case member and type
		/// names around it, and its spelling must be kept exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m468 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		/// <summary>
		/// The hyphen and exclamation mark in match-case! cannot appear in a C# identifier, so this
		/// text cannot be a member name like the atoms around it. It is stored as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// FieldsMetadata.Add combines the texts of m448 and m406 with a period in one atom. The
		/// three are independent atoms, so editing one of them does not alter the other two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsMetadata.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Field");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldsHelper");
		/// <summary>
		/// From AllowZeroLength down to Attributes, the atoms hold names of DAO Field properties
		/// such as ValidationRule, OrdinalPosition, Required and VisibleValue. Some appear next to
		/// a FieldMetadata-prefixed form, for example OrdinalPosition beside FieldMetadata.Ordinal
		/// and FieldSize beside Size. Each such pair is two separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidationRule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValidateOnSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordSetHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO");
		/// <summary>
		/// GetType is also the name of the method every .NET object has. Here it is only a string
		/// held in an atom, so nothing is called when the atom is created.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");
		/// <summary>
		/// FieldMetadata.DataType, DataType and the Type atom just below are three distinct texts.
		/// The dotted form puts a type and member path in one atom, while the other two are bare
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Required");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.Ordinal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrdinalPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSize");
		/// <summary>
		/// The dotted FieldMetadata.DefaultValue, FieldMetadata.ReadOnly and
		/// FieldMetadata.ColumnName follow the same pattern as FieldMetadata.Ordinal and
		/// FieldMetadata.DataType. m218 holds the bare FieldMetadata text as a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.DefaultValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
		/// <summary>
		/// .CollatingOrder keeps a leading period, while its neighbours Attributes and
		/// FieldMetadata.ColumnName do not. The period is stored as part of the text and changes
		/// the string it spells.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CollatingOrder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		/// <summary>
		/// GetChunk and AppendChunk are the names of DAO Field methods that read and write long
		/// data in pieces. m62, between them, is CreateProperty without the period that m716
		/// carries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z167 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChunk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m62 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendChunk");
		/// <summary>
		/// TYPEMAPS and INHERITANCE are upper-case words stored exactly as written; their case is
		/// part of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This is the only atom whose text begins with an underscore, and it mixes case. Any
		/// change to the underscores or case produces a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This is the only atom wrapped in braces, and the braces and underscores are part of its
		/// text. It is the last initializer in the class, so its atom is the final instance created
		/// when the type is initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("{_APPEND_}");
	}
}
