/*
 * Declares a set of shared, process-wide values for one map namespace: a block of Compound
 * references that all start as null and a block of StringAtom values, each built once from a
 * literal when the class is initialized. The class has no methods, so it only provides storage
 * that other code reaches by field name. The strings include System.Data type and enum member
 * names, DAO-style member names, helper method paths and several names that keep a leading period.
 * Every field is public, static and not readonly, so any code can replace a value at run time, and
 * every user of the class sees the change.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_RvfszEfg_drarovel
{
    /// <summary>
    /// Serializing an instance writes no field data, because static fields are not part of an
    /// object's serialized state and the class declares no instance fields.
    /// </summary>
    [Serializable]
    public class xxxxx
    {
        /// <summary>
        /// Every Compound field starts as null. Code that reads one must either check for null or
        /// run only after something has assigned it, or else a member access on it throws
        /// NullReferenceException. Each field holds a single value that is shared across all
        /// callers in the application domain, not a value per instance.
        /// </summary>
        public static Compound z11303 = null;
        public static Compound z11291 = null;
        public static Compound z11287 = null;
        public static Compound z11283 = null;
        public static Compound z11267 = null;
        public static Compound m1262 = null;
        public static Compound m1258 = null;
        public static Compound z11253 = null;
        public static Compound z11249 = null;
        public static Compound m1244 = null;
        public static Compound z11239 = null;
        public static Compound z11233 = null;
        public static Compound m1202 = null;
        public static Compound m1198 = null;
        public static Compound m1192 = null;
        public static Compound m1188 = null;
        public static Compound z11183 = null;
        public static Compound m1178 = null;
        public static Compound m1174 = null;
        public static Compound z11169 = null;
        public static Compound z11167 = null;
        public static Compound z11155 = null;
        public static Compound m1148 = null;
        public static Compound m1146 = null;
        public static Compound z11141 = null;
        public static Compound z11139 = null;
        public static Compound z11137 = null;
        public static Compound z11099 = null;
        public static Compound m1094 = null;
        public static Compound z11089 = null;
        public static Compound m1084 = null;
        public static Compound m1078 = null;
        public static Compound m1072 = null;
        public static Compound z11069 = null;
        public static Compound m1064 = null;
        public static Compound m1062 = null;
        public static Compound m1060 = null;
        public static Compound z11021 = null;
        public static Compound m984 = null;
        public static Compound z1961 = null;
        public static Compound z1955 = null;
        public static Compound z1953 = null;
        public static Compound z1951 = null;
        public static Compound m912 = null;
        public static Compound z1905 = null;
        public static Compound m900 = null;
        public static Compound z1895 = null;
        public static Compound m890 = null;
        public static Compound m884 = null;
        public static Compound m882 = null;
        public static Compound m880 = null;
        public static Compound z1841 = null;
        public static Compound m836 = null;
        public static Compound z1831 = null;
        public static Compound m826 = null;
        public static Compound z1821 = null;
        public static Compound z1815 = null;
        public static Compound z1807 = null;
        public static Compound m798 = null;
        public static Compound z1793 = null;
        public static Compound m788 = null;
        public static Compound z1783 = null;
        public static Compound m778 = null;
        public static Compound m774 = null;
        public static Compound z1769 = null;
        public static Compound m764 = null;
        public static Compound z1759 = null;
        public static Compound m754 = null;
        public static Compound m742 = null;
        public static Compound m722 = null;
        public static Compound z1717 = null;
        public static Compound m712 = null;
        public static Compound m694 = null;
        public static Compound z1671 = null;
        public static Compound z1651 = null;
        public static Compound m646 = null;
        public static Compound z1641 = null;
        public static Compound m636 = null;
        public static Compound z1635 = null;
        public static Compound z1627 = null;
        public static Compound m624 = null;
        public static Compound m618 = null;
        public static Compound z1613 = null;
        public static Compound z1611 = null;
        public static Compound m604 = null;
        public static Compound z1597 = null;
        public static Compound z1589 = null;
        public static Compound m564 = null;
        public static Compound z1559 = null;
        public static Compound m552 = null;
        public static Compound z1549 = null;
        public static Compound z1541 = null;
        public static Compound z1539 = null;
        public static Compound m498 = null;
        public static Compound m474 = null;
        public static Compound z1469 = null;
        public static Compound z1449 = null;
        public static Compound m446 = null;
        public static Compound z1433 = null;
        public static Compound z1429 = null;
        public static Compound z1407 = null;
        public static Compound m398 = null;
        public static Compound z1395 = null;
        public static Compound z1333 = null;
        public static Compound z1331 = null;
        public static Compound z1281 = null;
        public static Compound m276 = null;
        public static Compound z1271 = null;
        public static Compound m266 = null;
        public static Compound z1261 = null;
        public static Compound z1251 = null;
        public static Compound z1249 = null;
        public static Compound z1241 = null;
        public static Compound z1239 = null;
        public static Compound z1223 = null;
        public static Compound z1221 = null;
        public static Compound z1219 = null;
        public static Compound z1207 = null;
        public static Compound m202 = null;
        public static Compound z1197 = null;
        public static Compound m192 = null;
        public static Compound z1187 = null;
        public static Compound z1183 = null;
        public static Compound z1165 = null;
        public static Compound m160 = null;
        public static Compound z1155 = null;
        public static Compound z1139 = null;
        public static Compound m68 = null;
        public static Compound z163 = null;
        public static Compound m58 = null;
        public static Compound z149 = null;
        public static Compound z145 = null;
        /// <summary>
        /// The StringAtom initializers run in declaration order as part of static initialization.
        /// There is no static constructor, so the runtime may run them at any time before the first
        /// static field access. After that, reading a field returns the same object each time
        /// unless some code reassigns it.
        /// </summary>
        public static StringAtom z11323 = new StringAtom("Open");
        /// <summary>
        /// This sits beside Open above and the Updatable, StillExecuting and ReturnsRecords names
        /// below. These are bare member names with no leading period and no owning type.
        /// </summary>
        public static StringAtom m1282 = new StringAtom("Cancel");
        public static StringAtom m1266 = new StringAtom("Updatable");
        public static StringAtom z11257 = new StringAtom("StillExecuting");
        public static StringAtom m1248 = new StringAtom("ReturnsRecords");
        public static StringAtom z11243 = new StringAtom("RecordsAffected");
        /// <summary>
        /// This keeps its prefix as part of the text, so it is a different string from the plain
        /// Prepare on the next field. An exact comparison between the two never matches.
        /// </summary>
        public static StringAtom z11229 = new StringAtom("dbQPrepare");
        public static StringAtom z11215 = new StringAtom("Prepare");
        /// <summary>
        /// This is spelled with a lowercase o in Timeout. The helper method paths further down
        /// spell it TimeOut, so a case-sensitive comparison treats the two spellings as different
        /// text.
        /// </summary>
        public static StringAtom z11197 = new StringAtom("CommandTimeout");
        public static StringAtom z11187 = new StringAtom("MaxRecords");
        public static StringAtom m1182 = new StringAtom("LastUpdated");
        public static StringAtom z11173 = new StringAtom("DateCreated");
        public static StringAtom m1168 = new StringAtom("ConnectionString");
        public static StringAtom m1154 = new StringAtom("CacheSize");
        public static StringAtom m1098 = new StringAtom("Value");
        public static StringAtom z11093 = new StringAtom("DbType");
        public static StringAtom m1088 = new StringAtom("ParameterName");
        public static StringAtom z11083 = new StringAtom("Direction");
        public static StringAtom z11071 = new StringAtom("CreateParameter");
        /// <summary>
        /// This is the namespace-qualified name of the .NET base parameter class. It is written in
        /// full, unlike the bare member names around it.
        /// </summary>
        public static StringAtom z11059 = new StringAtom("System.Data.Common.DbParameter");
        public static StringAtom m1016 = new StringAtom("commandParameterBinding");
        /// <summary>
        /// This is the full name of the .NET base collection type for command parameters, written
        /// with its namespace.
        /// </summary>
        public static StringAtom m950 = new StringAtom("System.Data.Common.DbParameterCollection");
        /// <summary>
        /// This name sits just above the four System.Data.ParameterDirection entries. Those four
        /// are Input, InputOutput, Output and ReturnValue, which are exactly the members of that
        /// .NET enum.
        /// </summary>
        public static StringAtom z1911 = new StringAtom("adParamUnknown");
        public static StringAtom m904 = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static StringAtom z1899 = new StringAtom("System.Data.ParameterDirection.Output");
        public static StringAtom m894 = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static StringAtom z1889 = new StringAtom("System.Data.ParameterDirection.Input");
        /// <summary>
        /// This holds the enum type name alone, with no member. The four fields above it each add
        /// one member name after a period.
        /// </summary>
        public static StringAtom z1879 = new StringAtom("System.Data.ParameterDirection");
        public static StringAtom m840 = new StringAtom("TableDefs");
        /// <summary>
        /// The leading period is part of the literal. Here and in the other dot-prefixed fields,
        /// the text begins with a dot, unlike the plain names nearby such as TableDefs and
        /// Parameters.
        /// </summary>
        public static StringAtom z1835 = new StringAtom(".ReplicaID");
        public static StringAtom m830 = new StringAtom(".Relations");
        public static StringAtom z1825 = new StringAtom(".Recordsets");
        public static StringAtom m820 = new StringAtom(".RecordsAffected");
        /// <summary>
        /// This and the next field hold a setter and getter pair as full dotted method paths. Both
        /// spell TimeOut with a capital O, so they differ in case from the CommandTimeout name
        /// above.
        /// </summary>
        public static StringAtom m814 = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static StringAtom m806 = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        public static StringAtom z1797 = new StringAtom(".Properties");
        public static StringAtom m792 = new StringAtom(".DesignMasterID");
        public static StringAtom z1787 = new StringAtom(".Connection");
        public static StringAtom m782 = new StringAtom(".Containers");
        public static StringAtom z1773 = new StringAtom(".Synchronize");
        public static StringAtom m768 = new StringAtom(".PopulatePartial");
        public static StringAtom z1763 = new StringAtom(".NewPassword");
        public static StringAtom m758 = new StringAtom(".MakeReplica");
        /// <summary>
        /// This has no leading period, while Properties appears both as .Properties above and as a
        /// plain name further down. The same word can therefore occur in two distinct atoms.
        /// </summary>
        public static StringAtom z1753 = new StringAtom("Parameters");
        public static StringAtom z1741 = new StringAtom("CreateTableDef");
        public static StringAtom z1727 = new StringAtom("CreateQueryDef");
        public static StringAtom z1721 = new StringAtom(".CreateRelation");
        public static StringAtom m716 = new StringAtom(".CreateProperty");
        public static StringAtom z1711 = new StringAtom("OpenRecordset");
        public static StringAtom z1693 = new StringAtom("ExecuteNonQuery");
        public static StringAtom m670 = new StringAtom("Close");
        public static StringAtom z1669 = new StringAtom("DeEnlist");
        public static StringAtom m650 = new StringAtom(".Version");
        public static StringAtom z1645 = new StringAtom(".Updatable");
        public static StringAtom m640 = new StringAtom(".Transactions");
        public static StringAtom m632 = new StringAtom("QueryDefs");
        public static StringAtom m626 = new StringAtom("CreateCommand");
        /// <summary>
        /// This is the namespace-qualified .NET command base type, in the same full form as the
        /// parameter types above.
        /// </summary>
        public static StringAtom z1623 = new StringAtom("System.Data.Common.DbCommand");
        public static StringAtom z1617 = new StringAtom("CommandText");
        /// <summary>
        /// This holds the full enum member path, while the next field holds only the bare property
        /// name CommandType. The two strings are distinct and serve separate lookups.
        /// </summary>
        public static StringAtom m612 = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static StringAtom m610 = new StringAtom("CommandType");
        public static StringAtom z1609 = new StringAtom("ResetCommandTimeOut");
        public static StringAtom m608 = new StringAtom("DbConnectionHelper");
        public static StringAtom m606 = new StringAtom("GetCurrentTransaction");
        public static StringAtom z1605 = new StringAtom("TransactionManager");
        public static StringAtom z1603 = new StringAtom("Transaction");
        /// <summary>
        /// The library prefix and a period are part of the text. DAO.Field and DAO.Index below
        /// follow the same form, and the bare DAO name appears separately further down.
        /// </summary>
        public static StringAtom z1599 = new StringAtom("DAO.Database");
        public static StringAtom m596 = new StringAtom("Connection");
        public static StringAtom m588 = new StringAtom("TempCommand");
        public static StringAtom z1563 = new StringAtom("Name");
        public static StringAtom m558 = new StringAtom(".Connect");
        public static StringAtom z1551 = new StringAtom("CreateConnection");
        public static StringAtom m548 = new StringAtom("GetFactory");
        public static StringAtom z1547 = new StringAtom("AdoFactoryManager");
        /// <summary>
        /// This is all uppercase, as are TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near the end.
        /// Any exact comparison must use that case.
        /// </summary>
        public static StringAtom z1543 = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom m538 = new StringAtom("DAODatabaseHelper");
        public static StringAtom z1497 = new StringAtom("Refresh");
        public static StringAtom z1473 = new StringAtom("RemoveAt");
        public static StringAtom m468 = new StringAtom("Delete");
        public static StringAtom m448 = new StringAtom("FieldsMetadata");
        public static StringAtom z1445 = new StringAtom("Count");
        /// <summary>
        /// The hyphen and exclamation mark are part of the literal, so this text is not a valid C#
        /// identifier.
        /// </summary>
        public static StringAtom m434 = new StringAtom("match-case!");
        /// <summary>
        /// This joins the FieldsMetadata and Add names, each of which is also held on its own in a
        /// nearby field, with a period between them.
        /// </summary>
        public static StringAtom m432 = new StringAtom("FieldsMetadata.Add");
        public static StringAtom m406 = new StringAtom("Add");
        public static StringAtom m396 = new StringAtom("DAO.Field");
        public static StringAtom m374 = new StringAtom("Append");
        public static StringAtom m356 = new StringAtom("DAO.Index");
        public static StringAtom m344 = new StringAtom("Fields");
        public static StringAtom m330 = new StringAtom("FieldsHelper");
        public static StringAtom m280 = new StringAtom("AllowZeroLength");
        public static StringAtom z1275 = new StringAtom("VisibleValue");
        public static StringAtom m270 = new StringAtom("ValidationText");
        public static StringAtom z1265 = new StringAtom("ValidationRule");
        public static StringAtom m260 = new StringAtom("ValidateOnSet");
        public static StringAtom m256 = new StringAtom("GetDBType");
        public static StringAtom z1255 = new StringAtom("DAORecordSetHelper");
        public static StringAtom m250 = new StringAtom("DataTypeEnum");
        public static StringAtom m248 = new StringAtom("DAO");
        public static StringAtom m244 = new StringAtom("GetType");
        public static StringAtom z1243 = new StringAtom("DBUtils");
        /// <summary>
        /// This pairs the qualified FieldMetadata.DataType with the bare DataType on the next
        /// field. Likewise, FieldMetadata.Ordinal below sits next to OrdinalPosition, and those two
        /// are different member names.
        /// </summary>
        public static StringAtom m240 = new StringAtom("FieldMetadata.DataType");
        public static StringAtom m238 = new StringAtom("DataType");
        public static StringAtom z1237 = new StringAtom("Type");
        public static StringAtom m222 = new StringAtom("TableName");
        public static StringAtom m220 = new StringAtom("Table");
        public static StringAtom m218 = new StringAtom("FieldMetadata");
        public static StringAtom m206 = new StringAtom("Size");
        public static StringAtom z1201 = new StringAtom("Required");
        public static StringAtom m196 = new StringAtom("Properties");
        public static StringAtom z1191 = new StringAtom("OriginalValue");
        public static StringAtom m186 = new StringAtom("FieldMetadata.Ordinal");
        public static StringAtom m182 = new StringAtom("OrdinalPosition");
        public static StringAtom m164 = new StringAtom("FieldSize");
        public static StringAtom z1159 = new StringAtom("FieldMetadata.DefaultValue");
        public static StringAtom m154 = new StringAtom("FieldMetadata.ReadOnly");
        public static StringAtom m144 = new StringAtom("FieldMetadata.ColumnName");
        public static StringAtom m138 = new StringAtom(".CollatingOrder");
        public static StringAtom z1125 = new StringAtom("Attributes");
        /// <summary>
        /// This and AppendChunk two fields below form a read and write pair of member names. They
        /// are separated by the CreateProperty field, which has no leading period, while
        /// .CreateProperty further up keeps its dot.
        /// </summary>
        public static StringAtom z167 = new StringAtom("GetChunk");
        public static StringAtom m62 = new StringAtom("CreateProperty");
        public static StringAtom z157 = new StringAtom("AppendChunk");
        public static StringAtom m50 = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and the inner underscores are part of the text, which is held
        /// verbatim with its mixed case.
        /// </summary>
        public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m46 = new StringAtom("INHERITANCE");
        public static StringAtom m44 = new StringAtom("FieldHelper");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
