/*
 * Keeps one process-wide set of s-expression atoms: 82 Compound slots that start out null,
 * followed by string atoms that hold either a single identifier, such as a member or helper name,
 * or a dotted path to a member of an UpgradeHelpers enumeration or property. Every member is
 * public and static, so all code in the program reads and writes the same references. None is
 * readonly, so an assignment anywhere replaces the value for every later reader. There are no
 * methods; the static field initializers build the atoms in declaration order when the type is
 * first initialized, and no other call order is needed. Most runs of enumeration member paths are
 * followed directly by an atom holding the bare enumeration name, so a path and its type name can
 * be found side by side.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.AccessConstantMaps3
{
	/// <summary>
	/// Serialization covers instance state, and this class declares only static fields, so a
	/// serialized instance carries no data; the atoms and slots are rebuilt by the type initializer
	/// in each process rather than restored from a stream.
	/// </summary>
	[Serializable]
	public class UpgradeNameMap
	{
		/// <summary>
		/// The Compound slots CompoundSlot01 through CompoundSlot82 start as null, and nothing in
		/// this class assigns them. A read before some other code stores a Compound returns null.
		/// Because the fields are static and writable, a value stored once is seen by every reader
		/// until it is replaced.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot60 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot61 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot63 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot65 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot67 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot69 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot70 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot71 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot72 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot73 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot74 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot75 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot77 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot78 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot79 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot80 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot81 = null;
		/// <summary>
		/// The slot numbers are two digits with a leading zero from 01, so they sort in declaration
		/// order as text; 01 through 82 gives 82 fields with no gaps, and the StringAtom fields
		/// begin right after this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot82 = null;
		/// <summary>
		/// This run of 12 atoms holds full paths to RecordsetOption members. Splitting
		/// "UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbReadOnly" on dots gives six
		/// segments; UpgradeHelpers, DB, Access and RecordsetOption equal the text of
		/// UpgradeHelpersName, DbName, AccessName and RecordsetOptionTypeName, Enumerations has no
		/// atom of its own here, and DbReadOnly is the member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbSqlPassThrough = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbSQLPassThrough");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbSeeChanges = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbSeeChanges");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbRunAsync = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbRunAsync");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbReadOnly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbInconsistent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbInconsistent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbForwardOnly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbForwardOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbFailOnError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbFailOnError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbExecDirect = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbExecDirect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbDenyWrite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbDenyWrite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbDenyRead = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbDenyRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbConsistent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbConsistent");
		/// <summary>
		/// Unlike most enumeration runs below, this one is not followed by its bare type name;
		/// RecordsetOptionTypeName is declared further down among the member names, so it has to be
		/// found by name rather than by position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionDbAppendOnly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.RecordsetOption.DbAppendOnly");
		/// <summary>
		/// Together with DbParameterTypeName and ValueKey, this gives one type name and two
		/// property names; ParameterName and Value are both properties of the DbParameter class in
		/// System.Data.Common, so the three atoms hold the type and two of its members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterName");
		/// <summary>
		/// This is the only type path in the class that lies outside the UpgradeHelpers namespace;
		/// it names the ADO.NET abstract parameter base type by its full namespace-qualified name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbParameterTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.Common.DbParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		/// <summary>
		/// The dotted text "FieldMetadata.ColumnName" is held in a single atom rather than split
		/// into two, and no separate atom for ColumnName exists in this class, so anything that
		/// compares against it sees the whole two-part name at once.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldColumnNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldMetadata.ColumnName");
		/// <summary>
		/// The helper names and member names in this part of the class are interleaved rather than
		/// grouped by owner, so an atom's position says nothing about which helper it goes with;
		/// look atoms up by their text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");
		/// <summary>
		/// Rollback and Commit, and Enlist and TransactionManager just below, are bare identifiers
		/// with no dots and no namespace prefix, unlike the enumeration paths further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RollbackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rollback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
		/// <summary>
		/// DbName and UpgradeHelpersName hold the first two segments of every path here that begins
		/// "UpgradeHelpers.DB.", which covers the RecordsetOption run, CurrentConnectionPath and
		/// the DB.Access.Enumerations runs. The UpgradeHelpers.Gui paths share only the first
		/// segment, and no atom here holds "Gui".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpgradeHelpersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnlistName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionManager");
		/// <summary>
		/// The bare text "Name" carries no owning type, so the same atom is used wherever that
		/// identifier is meant; the text alone does not tie it to one helper.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// AccessTableDefHelper pairs by text with TableDefs, and AccessQueryDefHelper with
		/// QueryDefs; these helper names all end in "Helper", as do FieldHelper,
		/// AccessConnectionHelper, ADORecordSetHelper and the command helpers below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessTableDefHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessTableDefHelper");
		/// <summary>
		/// The atom text keeps the capitals "SQL" while the field name is written SqlName; field
		/// names here are not a guide to the casing of the text, and a case-sensitive comparison
		/// with "Sql" would not match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParametersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parameters");
		/// <summary>
		/// The same holds here: OdbcTimeoutName holds "ODBCTimeout", whereas QueryTimeoutName holds
		/// "QueryTimeout"; the two timeout names differ only in their leading word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OdbcTimeoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ODBCTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessQueryDefHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessQueryDefHelper");
		/// <summary>
		/// TableDefs and QueryDefs are plural collection names; the single-object helper names
		/// above hold the matching singular words inside longer text, so "TableDefs" is not a
		/// substring of "AccessTableDefHelper".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TableDefsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTimeoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryDefsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryDefs");
		/// <summary>
		/// RecordsetOptionTypeName is the bare enumeration name for the twelve paths at the top of
		/// the string atoms; its text matches the fifth dot-separated segment of each of those
		/// paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetOptionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordsetOption");
		/// <summary>
		/// OpenRecordset, Execute and CreateQueryDef are bare method names with no owning type in
		/// their text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenRecordsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenRecordset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Execute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateQueryDefName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateQueryDef");
		/// <summary>
		/// AccessConnectionHelper contains "Connection" in the middle of its text; ConnectionName
		/// and CurrentConnectionName below are separate atoms with different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConnectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessConnectionHelper");
		/// <summary>
		/// This run of 15 bare names, FindFirst through AddNew, holds recordset-style member names.
		/// "Move" is the leading text of four of them (MoveFirst, MoveNext, MoveLast,
		/// MovePrevious), so only a whole-text comparison keeps MoveName apart from those four.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Edit");
		/// <summary>
		/// EofName holds the upper-case "EOF"; as with SQL, the field name's casing differs from
		/// the atom text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		/// <summary>
		/// "Close" here is a separate atom from "DoCmd_Close" below; the underscore form and the
		/// bare form never share an atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Update");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
		/// <summary>
		/// The atom text spells "RecordSet" with a capital S, while the RecordsetOption paths and
		/// type name use "Recordset" with a lower-case s, so a case-sensitive comparison treats the
		/// two spellings as different.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoRecordSetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADORecordSetHelper");
		/// <summary>
		/// The DoCmd atoms join "DoCmd" and an action name with an underscore, such as
		/// "DoCmd_OutputTo". There are 16 of them, from DoCmd_OutputTo to DoCmd_DeleteObject.
		/// ConstantsName, AccessCmdHelperName and AccessName sit among them, and no atom holds
		/// "DoCmd" alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdOutputToName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_OutputTo");
		/// <summary>
		/// "Constants" is the trailing text of "AccessConstants" held by AccessConstantsName near
		/// the end of the class; the two are separate atoms with separate text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdDoMenuItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_DoMenuItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdGoToRecordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_GoToRecord");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdEchoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_Echo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdHourglassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_Hourglass");
		/// <summary>
		/// The text "DoCmd_TransferSpreadsheet" uses a lower-case s in "Spreadsheet", as do the
		/// AcSpreadsheetType member paths below, while the bare enumeration name AcSpreadSheetType
		/// uses a capital S.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdTransferSpreadsheetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_TransferSpreadsheet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdQuitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_Quit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdTransferTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_TransferText");
		/// <summary>
		/// DoCmdRunSqlName holds "DoCmd_RunSQL", again with the upper-case SQL that the field name
		/// does not show.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdRunSqlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_RunSQL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdCloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdOpenFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_OpenForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdOpenTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_OpenTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdOpenReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_OpenReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdOpenQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_OpenQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdSetWarningsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_SetWarnings");
		/// <summary>
		/// AccessCmdHelper and AccessVisualCmdHelper, declared three lines apart, both begin with
		/// "Access" and end with "CmdHelper"; the text is all that tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessCmdHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessCmdHelper");
		/// <summary>
		/// "Access" is the third segment of every "UpgradeHelpers.DB.Access." path and also the
		/// leading text of the Access helper names, so as a single atom it equals only the path
		/// segment, never a whole helper name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Access");
		/// <summary>
		/// DoCmd_DeleteObject is the last DoCmd atom; it comes after AccessName rather than with
		/// the other fifteen, so counting the DoCmd atoms by position misses it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoCmdDeleteObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoCmd_DeleteObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessVisualCmdHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessVisualCmdHelper");
		/// <summary>
		/// CurrentConnection appears both here as a bare name and as the final segment of
		/// CurrentConnectionPath below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentConnection");
		/// <summary>
		/// ExportXmlName holds "ExportXML" with upper-case XML, the same casing used in the
		/// AcExportXML enumeration names further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportXML");
		/// <summary>
		/// Nz, Eval, DCount, DMin and DLookup form a run of five bare function names with no owning
		/// type in their text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NzName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nz");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DMinName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DMin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DLookupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DLookup");
		/// <summary>
		/// Path, Properties and Connection are three bare names; "Connection" is also the trailing
		/// text of "CurrentConnection", which stays a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PathName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Connection");
		/// <summary>
		/// Splitting this path on dots gives five segments: UpgradeHelpers, DB and Access match
		/// UpgradeHelpersName, DbName and AccessName, and the last two, AccessApplicationHelper and
		/// CurrentConnection, match the atoms on the next line and the CurrentConnectionName atom
		/// above. It is the one dotted path here that ends in a helper member rather than an
		/// enumeration member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentConnectionPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.AccessApplicationHelper.CurrentConnection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessApplicationHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessApplicationHelper");
		/// <summary>
		/// Four AcWindowMode member paths under UpgradeHelpers.Gui, followed by the bare type name.
		/// The member text "AcWindowNormal" also appears under AcCloseSave below, so only the
		/// enumeration segment of the path keeps those two atoms apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcWindowModeDialog = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcWindowMode.AcDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcWindowModeIcon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcWindowMode.AcIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcWindowModeHidden = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcWindowMode.AcHidden");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcWindowModeWindowNormal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcWindowMode.AcWindowNormal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcWindowModeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcWindowMode");
		/// <summary>
		/// Seven AcView member paths follow, then the bare type name AcView. The field
		/// AcViewLayoutName holds a full member path like its neighbours, despite the Name suffix
		/// its siblings do not carry.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewLayout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewReport = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewPivotChart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewPivotChart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewPivotTable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewPivotTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewPreview = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewPreview");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewDesign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewDesign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewNormal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcView.AcViewNormal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcViewTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcView");
		/// <summary>
		/// Ten AcTextTransferType member paths under DB.Access.Enumerations, then the bare type
		/// name. They run in groups: the three HTML forms (link, export, import), then the fixed
		/// and delimited forms, with AcExportMerge between the link and export groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferLinkHtml = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkHTML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferExportHtml = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportHTML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferImportHtml = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportHTML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferLinkFixed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkFixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferLinkDelim = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcLinkDelim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferExportMerge = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportMerge");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferExportFixed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportFixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferExportDelim = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcExportDelim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferImportFixed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportFixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTransferImportDelim = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcTextTransferType.AcImportDelim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcTextTransferTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcTextTransferType");
		/// <summary>
		/// Seven AcSpreadSheetType member paths follow, then the bare type name. The path's
		/// enumeration segment is "AcSpreadSheetType" with a capital S, while each member begins
		/// "AcSpreadsheetType" with a lower-case s, so the two halves of one path do not share
		/// their casing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetExcel12XmlOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12Xml0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetExcel12Option = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel12");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetExcel9Option = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel9");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetExcel8Option = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetExcel4Option = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetExcel5Option = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadSheetExcel3Option = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcSpreadSheetType.AcSpreadsheetTypeExcel3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSpreadSheetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcSpreadSheetType");
		/// <summary>
		/// Six AcRecord member paths under UpgradeHelpers.Gui, then the bare type name; the field
		/// names put "Record" first and "Option" last around the member word, such as
		/// RecordGoToOption for "AcGoTo".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordNewRecOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcNewRec");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordGoToOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcGoTo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordLastOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordFirstOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordNextOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordPreviousOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcRecord.AcPrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcRecordTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcRecord");
		/// <summary>
		/// Three AcQuitOption member paths, then the bare type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitSaveNoneOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitSaveAllOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuitPromptOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcQuitOptionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcQuitOption");
		/// <summary>
		/// Eight AcOutputObjectType member paths, then the bare type name. The members carry the
		/// prefix "AcOutput", which AcOutputObjectType itself also begins with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputFunctionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputStoredProcedureType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputServerViewType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputModuleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputReportType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputFormType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputQueryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputTableType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOutputObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOutputObjectType");
		/// <summary>
		/// Three AcOpenDataMode members (read-only, edit, add), then the bare type name.
		/// AcFormOpenDataMode further down holds the same three words with a "Form" prefix plus a
		/// fourth member, AcFormPropertySettings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataReadOnlyMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataEditMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenDataAddMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcOpenDataModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcOpenDataMode");
		/// <summary>
		/// Thirteen AcObjectType member paths run from AcTableDataMacro to AcDefault, then the bare
		/// type name. The field names replace the member's "Ac" prefix with "Object", so
		/// ObjectTableType holds a path ending "AcTable".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTableDataMacroType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectDatabasePropertiesType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectFunctionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectStoredProcedureType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectDiagramType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectServerViewType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectModuleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectMacroType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectReportType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectFormType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectQueryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTableType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectDefaultType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcObjectType");
		/// <summary>
		/// Seven AcFormView member paths, then the bare type name. The field FormViewDataSet holds
		/// a path whose member text is "AcFormDS", so the field name and the atom text differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewLayout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPivotChart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPivotTable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewDataSet = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewPreview = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewDesign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormViewNormal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormViewTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormView");
		/// <summary>
		/// Four AcFormOpenDataMode member paths, then the bare type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataReadOnlyMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataEditMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataAddMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormOpenDataPropertySettings = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormOpenDataModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormOpenDataMode");
		/// <summary>
		/// Nine AcFormat member paths, then the bare type name. "AcFormatXLS" is the leading text
		/// of both "AcFormatXLSX" and "AcFormatXLSB", so only whole-path comparison separates the
		/// three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatPdfOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXpsOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsxOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsbOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatXlsOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatTxtOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatSnpOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatRtfOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatHtmlOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormat");
		/// <summary>
		/// Six AcExportXMLOtherFlags member paths, then the bare type name; the field names use an
		/// Xml prefix and Pascal casing, while the path text keeps upper-case XML and ML.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlFlagAllTableAndFieldProperties = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlFlagPersistReportMl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlFlagLiveReportSource = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlFlagRunFromServer = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlFlagExcludePrimaryKeyAndIndexes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlFlagEmbedSchema = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXmlOtherFlagsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLOtherFlags");
		/// <summary>
		/// Seven AcExportXMLObjectType member paths, then the bare type name. Their members start
		/// with "AcExport", as do some AcExportXMLOtherFlags members above, so the enumeration
		/// segment is what tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFunctionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlStoredProcedureType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlServerViewType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlReportType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlFormType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlQueryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportXmlTableType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXmlObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLObjectType");
		/// <summary>
		/// Two AcExportXMLEncoding member paths, UTF16 and UTF8, then the bare type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlEncodingUtf16 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XmlEncodingUtf8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXmlEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLEncoding");
		/// <summary>
		/// Two AcExportQuality member paths, then the bare type name. These sit under
		/// UpgradeHelpers.Gui, while the three AcExportXML enumerations above sit under
		/// UpgradeHelpers.DB.Access.Enumerations, so the second path segment differs even though
		/// the type names share the "AcExport" start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportQualityScreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportQualityPrint = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportQuality");
		/// <summary>
		/// Three AcDataTransferType member paths (link, export, import) under
		/// DB.Access.Enumerations, then the bare type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferLink = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferExport = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTransferImport = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataTransferType");
		/// <summary>
		/// Eight AcDataObjectType member paths under UpgradeHelpers.Gui, then the bare type name.
		/// Seven members start "AcData"; AcActiveDataObject, declared last, does not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectFunctionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectStoredProcedureType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectServerViewType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectReportType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectFormType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectQueryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectTableType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectActiveType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataObjectType");
		/// <summary>
		/// Three AcCloseSave member paths, then the bare type name. The third member text is
		/// "AcWindowNormal", the same member text as in the AcWindowMode path near the top of the
		/// enumeration runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveNoOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveYesOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseSaveWindowNormalOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcCloseSaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcCloseSave");
		/// <summary>
		/// Six AccessConstants member paths under UpgradeHelpers.Gui. Their bare type name is not
		/// the next line: TypeMapsName comes first, and AccessConstantsName follows it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsDataErrContinue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsMenuVer70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsRecordsMenu = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsSaveRecord = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsEditMenu = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsFormBar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		/// <summary>
		/// TYPEMAPS and ACTIVEXTOINTRINSIC below are written entirely in upper case, so a
		/// case-sensitive comparison would not match a mixed-case spelling of either word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// AccessConstantsName is the bare type name for the six paths just above and the longer
		/// text that ConstantsName's "Constants" ends.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
