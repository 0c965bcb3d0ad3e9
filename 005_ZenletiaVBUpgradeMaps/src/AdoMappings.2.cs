/*
 * Declares one class whose public static readonly fields each hold a parser atom built from a
 * fixed literal. The atoms name ADO recordset and parameter members, ADO enum members, System.Data
 * and System.Data.SqlClient types and enum members, a few upper- or lowercase keys, and one
 * integer zero. The class has no methods, so other code reaches these shared values through the
 * class name. Static initializers run in declaration order on first use of the class. No
 * initializer refers to another field, so entries can be reordered or added without changing any
 * value.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	/// <summary>
	/// Runtime serialization stores instance state only, and every field here is static, so a
	/// serialized instance carries none of these atoms.
	/// </summary>
	[Serializable]
	public class AdoMappings
	{
		public static readonly StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// The text keeps its leading underscore and mixed case; renaming the field leaves the text
		/// alone, while editing the literal changes the atom for every user of the field.
		/// </summary>
		public static readonly StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// INHERITANCE, TYPEMAPS and ACTIVEXTOINTRINSIC are written in capitals, unlike the
		/// lowercase keys further down such as block, swtemp, adap and sub, so the casing of each
		/// literal is part of its value.
		/// </summary>
		public static readonly StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static readonly StringAtom SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
		public static readonly StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Add and RemoveAt are bare method names with no leading dot, unlike the dotted atoms
		/// further down such as .AbsolutePosition.
		/// </summary>
		public static readonly StringAtom AddCall = new StringAtom("Add");
		public static readonly StringAtom RemoveAtCall = new StringAtom("RemoveAt");
		/// <summary>
		/// Holds only the bare member name DbType, a separate atom from the fully qualified type
		/// name in DbTypeTypeName.
		/// </summary>
		public static readonly StringAtom DbTypeMemberName = new StringAtom("DbType");
		public static readonly StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static readonly StringAtom ItemMemberName = new StringAtom("Item");
		/// <summary>
		/// Each member atom below is the type name plus a dot plus the member. For example,
		/// System.Data.DbType followed by .Int32 gives the text of DbTypeInt32Name. The texts are
		/// written out in full rather than concatenated, so changing the prefix means editing every
		/// line.
		/// </summary>
		public static readonly StringAtom DbTypeTypeName = new StringAtom("System.Data.DbType");
		public static readonly StringAtom DbTypeObjectName = new StringAtom("System.Data.DbType.Object");
		public static readonly StringAtom DbTypeDecimalName = new StringAtom("System.Data.DbType.Decimal");
		public static readonly StringAtom DbTypeBinaryName = new StringAtom("System.Data.DbType.Binary");
		public static readonly StringAtom DbTypeBooleanName = new StringAtom("System.Data.DbType.Boolean");
		public static readonly StringAtom DbTypeStringName = new StringAtom("System.Data.DbType.String");
		public static readonly StringAtom DbTypeCurrencyName = new StringAtom("System.Data.DbType.Currency");
		public static readonly StringAtom DbTypeDateTimeName = new StringAtom("System.Data.DbType.DateTime");
		public static readonly StringAtom DbTypeDateName = new StringAtom("System.Data.DbType.Date");
		public static readonly StringAtom DbTypeTimeName = new StringAtom("System.Data.DbType.Time");
		public static readonly StringAtom DbTypeDoubleName = new StringAtom("System.Data.DbType.Double");
		public static readonly StringAtom DbTypeInt32Name = new StringAtom("System.Data.DbType.Int32");
		public static readonly StringAtom DbTypeGuidName = new StringAtom("System.Data.DbType.Guid");
		public static readonly StringAtom DbTypeUInt16Name = new StringAtom("System.Data.DbType.UInt16");
		public static readonly StringAtom DbTypeInt16Name = new StringAtom("System.Data.DbType.Int16");
		public static readonly StringAtom DbTypeSingleName = new StringAtom("System.Data.DbType.Single");
		public static readonly StringAtom DbTypeUInt64Name = new StringAtom("System.Data.DbType.UInt64");
		public static readonly StringAtom DbTypeSByteName = new StringAtom("System.Data.DbType.SByte");
		public static readonly StringAtom DbTypeUInt32Name = new StringAtom("System.Data.DbType.UInt32");
		public static readonly StringAtom DbTypeByteName = new StringAtom("System.Data.DbType.Byte");
		/// <summary>
		/// The four qualified atoms that follow cover every member of
		/// System.Data.ParameterDirection: Input, InputOutput, Output and ReturnValue.
		/// </summary>
		public static readonly StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
		public static readonly StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
		public static readonly StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static readonly StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
		public static readonly StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		/// <summary>
		/// A bare ADO enum member name; none of the qualified direction atoms above has Unknown as
		/// its member part.
		/// </summary>
		public static readonly StringAtom AdoParamUnknownName = new StringAtom("adParamUnknown");
		public static readonly StringAtom SqlParameterTypeName = new StringAtom("System.Data.SqlClient.SqlParameter");
		public static readonly StringAtom ParameterNameMemberName = new StringAtom("ParameterName");
		public static readonly StringAtom AppendChunkCall = new StringAtom("AppendChunk");
		public static readonly StringAtom DirectionMemberName = new StringAtom("Direction");
		public static readonly StringAtom ValueMemberName = new StringAtom("Value");
		/// <summary>
		/// Most names from AbsolutePage through EditMode are ADO Recordset members. Tables, Rows,
		/// Count, DefaultView and RowFilter are ADO.NET DataSet, table and view members.
		/// </summary>
		public static readonly StringAtom DataSetTypeName = new StringAtom("System.Data.DataSet");
		public static readonly StringAtom AbsolutePageMemberName = new StringAtom("AbsolutePage");
		public static readonly StringAtom AbsolutePositionMemberName = new StringAtom("AbsolutePosition");
		/// <summary>
		/// The dotted and undotted spellings are separate atoms with different text, so one cannot
		/// stand in for the other. The same holds for ActiveConnection and cursorLocation below.
		/// </summary>
		public static readonly StringAtom AbsolutePositionCall = new StringAtom(".AbsolutePosition");
		public static readonly StringAtom ActiveConnectionMemberName = new StringAtom("ActiveConnection");
		public static readonly StringAtom ActiveConnectionCall = new StringAtom(".ActiveConnection");
		public static readonly StringAtom AddNewMemberName = new StringAtom("AddNew");
		public static readonly StringAtom BofCall = new StringAtom(".BOF");
		public static readonly StringAtom BookmarkMemberName = new StringAtom("Bookmark");
		public static readonly StringAtom CacheSizeMemberName = new StringAtom("CacheSize");
		public static readonly StringAtom CloseMemberName = new StringAtom("Close");
		/// <summary>
		/// The text starts with a lowercase c, unlike CursorType and the other member names. The
		/// dotted CursorLocationCall keeps the same lowercase spelling.
		/// </summary>
		public static readonly StringAtom CursorLocationMemberKey = new StringAtom("cursorLocation");
		public static readonly StringAtom CursorLocationCall = new StringAtom(".cursorLocation");
		public static readonly StringAtom CursorTypeMemberName = new StringAtom("CursorType");
		public static readonly StringAtom DataSourceMemberName = new StringAtom("DataSource");
		public static readonly StringAtom DataMemberMemberName = new StringAtom("DataMember");
		public static readonly StringAtom EditModeMemberName = new StringAtom("EditMode");
		public static readonly StringAtom TablesMemberName = new StringAtom("Tables");
		/// <summary>
		/// The only atom that is not a string, built from the long literal zero.
		/// </summary>
		public static readonly IntegerAtom ZeroInteger = new IntegerAtom(0L);
		public static readonly StringAtom RowsMemberName = new StringAtom("Rows");
		public static readonly StringAtom CountMemberName = new StringAtom("Count");
		public static readonly StringAtom FindMemberName = new StringAtom("Find");
		public static readonly StringAtom IndexMemberName = new StringAtom("Index");
		public static readonly StringAtom DefaultViewMemberName = new StringAtom("DefaultView");
		public static readonly StringAtom RowFilterMemberName = new StringAtom("RowFilter");
		public static readonly StringAtom LockTypeMemberName = new StringAtom("LockType");
		public static readonly StringAtom MaxRecordsMemberName = new StringAtom("MaxRecords");
		public static readonly StringAtom BlockKey = new StringAtom("block");
		/// <summary>
		/// Fully qualified through ADODB.Recordset, unlike the bare recordset member names around
		/// it. AdoPersistXmlName uses the same qualified form for an ADO enum member.
		/// </summary>
		public static readonly StringAtom RecordCountName = new StringAtom("ADODB.Recordset.RecordCount");
		public static readonly StringAtom DataSetNameMemberName = new StringAtom("DataSetName");
		public static readonly StringAtom StateCall = new StringAtom(".State");
		/// <summary>
		/// The atoms from here through StringWriterTypeName name XML items: two DOM document type
		/// names, the ADO XML persist format, the swtemp key, and the LoadXml, ToString and
		/// WriteXml calls.
		/// </summary>
		public static readonly StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		public static readonly StringAtom DomDocumentName = new StringAtom("DOMDocument");
		public static readonly StringAtom AdoPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static readonly StringAtom TempWriterKey = new StringAtom("swtemp");
		public static readonly StringAtom LoadXmlCall = new StringAtom("LoadXml");
		public static readonly StringAtom ToStringCall = new StringAtom("ToString");
		public static readonly StringAtom WriteXmlCall = new StringAtom("WriteXml");
		/// <summary>
		/// In System.Data, XmlWriteMode.WriteSchema makes WriteXml emit an inline schema together
		/// with the data.
		/// </summary>
		public static readonly StringAtom WriteSchemaModeName = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
		public static readonly StringAtom StringWriterTypeName = new StringAtom("System.IO.StringWriter");
		public static readonly StringAtom SaveMemberName = new StringAtom("Save");
		/// <summary>
		/// Move, MoveFirst and NextRecordset carry a leading dot, while MoveNext is bare. Code must
		/// use the exact spelling held by each atom.
		/// </summary>
		public static readonly StringAtom MoveCall = new StringAtom(".Move");
		public static readonly StringAtom MoveFirstCall = new StringAtom(".MoveFirst");
		public static readonly StringAtom MoveNextMemberName = new StringAtom("MoveNext");
		public static readonly StringAtom NextRecordsetCall = new StringAtom(".NextRecordset");
		public static readonly StringAtom SqlCommandKey = new StringAtom("sqlCommand");
		public static readonly StringAtom AdapterKey = new StringAtom("adap");
		public static readonly StringAtom DidReadName = new StringAtom("DidRead");
		public static readonly StringAtom LocalReaderDidReadName = new StringAtom("localReaderDidRead");
		public static readonly StringAtom SubKey = new StringAtom("sub");
		/// <summary>
		/// The only atom whose text contains spaces, so it is a readable phrase rather than an
		/// identifier.
		/// </summary>
		public static readonly StringAtom RecordsetsToDataReadersLabel = new StringAtom("Recordsets to DataReaders");
		public static readonly StringAtom IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
		/// <summary>
		/// Names the ADO.NET command type and its ExecuteReader call. The reader returned by
		/// ExecuteReader moves forward with Read, which returns false once no rows remain.
		/// </summary>
		public static readonly StringAtom SqlCommandTypeName = new StringAtom("System.Data.SqlClient.SqlCommand");
		public static readonly StringAtom ExecuteReaderCall = new StringAtom("ExecuteReader");
		public static readonly StringAtom ReadCall = new StringAtom("Read");
		/// <summary>
		/// SqlDataAdapter, Clear and Fill are ADO.NET names: Fill loads query results into a
		/// DataSet or DataTable.
		/// </summary>
		public static readonly StringAtom SqlDataAdapterTypeName = new StringAtom("System.Data.SqlClient.SqlDataAdapter");
		public static readonly StringAtom ClearCall = new StringAtom("Clear");
		public static readonly StringAtom FillCall = new StringAtom("Fill");
		public static readonly StringAtom OpenMemberName = new StringAtom("Open");
		public static readonly StringAtom PageSizeMemberName = new StringAtom("PageSize");
		public static readonly StringAtom PropertiesMemberName = new StringAtom("Properties");
		public static readonly StringAtom SeekCall = new StringAtom("Seek");
		public static readonly StringAtom SortMemberName = new StringAtom("Sort");
		public static readonly StringAtom UpdateBatchMethodName = new StringAtom("UpdateBatch");
		/// <summary>
		/// Two fully qualified System.Data.CommandType members follow, StoredProcedure and Text.
		/// After them come four bare ADO command-type names with no qualifying prefix.
		/// </summary>
		public static readonly StringAtom CommandTypeTypeName = new StringAtom("System.Data.CommandType");
		public static readonly StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static readonly StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
		/// <summary>
		/// adCmdTable, adCmdUnknown, adCmdFile and adCmdTableDirect are bare ADO enum member names,
		/// written exactly as ADO spells them.
		/// </summary>
		public static readonly StringAtom AdoCmdTableName = new StringAtom("adCmdTable");
		public static readonly StringAtom AdoCmdUnknownName = new StringAtom("adCmdUnknown");
		public static readonly StringAtom AdoCmdFileName = new StringAtom("adCmdFile");
		public static readonly StringAtom AdoCmdTableDirectName = new StringAtom("adCmdTableDirect");
	}
}
