using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_SfdpseTfu_drarovel
{
	
	/// <summary>
	/// Marking the class serializable does not carry any of its members, because all of them are
	/// static, and static fields are never written by serialization. A deserialized instance
	/// therefore holds no map data, and every reader goes through the static fields directly.
	/// </summary>
	[System.Serializable()]
	public class AdoMigrationMap
	{
		/// <summary>
		/// Every Compound field below starts as null, and nothing in this class ever assigns one.
		/// Any reader must treat null as "not yet built" until outside code stores a value. The
		/// fields are public and not readonly, so any code can also replace them at any time.
		/// </summary>
		public static Compound UpdateBatchExpression = null;
		public static Compound UpdateBatchCallExpression = null;
		/// <summary>
		/// The Compound fields follow the same order as the StringAtom names further down, so a new
		/// entry is easiest to check when both lists stay in step.
		/// </summary>
		public static Compound SortExpression = null;
		public static Compound SeekExpression = null;
		public static Compound PropertiesExpression = null;
		public static Compound PageSizeExpression = null;
		public static Compound OpenExpression = null;
		public static Compound FillExpression = null;
		public static Compound ClearExpression = null;
		/// <summary>
		/// No ReaderSourceName atom exists. The nearest matching text is the SqlDataAdapterTypeName
		/// atom, so take care not to pair the entries by name alone.
		/// </summary>
		public static Compound ReaderSourceExpression = null;
		public static Compound ReadExpression = null;
		public static Compound ExecuteReaderExpression = null;
		/// <summary>
		/// ReaderConversionExpression has no atom with the same stem. The nearby
		/// IsConvertedToDataReaderName and RecordsetsToDataReadersName atoms are separate entries
		/// and are not tied to it here.
		/// </summary>
		public static Compound ReaderConversionExpression = null;
		public static Compound ReaderDidReadExpression = null;
		public static Compound ReaderSubExpression = null;
		/// <summary>
		/// The paired NextRecordsetName text starts with a dot, unlike MoveNextName. Matching code
		/// that compares member names must keep or strip that dot consistently, or one of the two
		/// will never match.
		/// </summary>
		public static Compound NextRecordsetExpression = null;
		public static Compound MoveNextExpression = null;
		/// <summary>
		/// MoveFirstName and MoveName both carry a leading dot. MoveName, ".Move", is also a prefix
		/// of ".MoveFirst", so a plain prefix test would match both of them.
		/// </summary>
		public static Compound MoveFirstExpression = null;
		public static Compound MoveExpression = null;
		public static Compound SaveExpression = null;
		public static Compound StringWriterExpression = null;
		public static Compound WriteSchemaExpression = null;
		public static Compound WriteXmlExpression = null;
		public static Compound ToStringExpression = null;
		public static Compound LoadXmlExpression = null;
		/// <summary>
		/// The paired SwapTempName atom holds "swtemp". It is a generated identifier, so changing
		/// it changes every name emitted from it.
		/// </summary>
		public static Compound SwapTempExpression = null;
		public static Compound PersistXmlExpression = null;
		public static Compound DomDocumentExpression = null;
		public static Compound DataSetNameExpression = null;
		/// <summary>
		/// StateName keeps its leading dot, like BofName, ActiveConnectionDotName,
		/// AbsolutePositionDotName and CursorLocationDotName.
		/// </summary>
		public static Compound StateExpression = null;
		/// <summary>
		/// RecordCountName holds a fully qualified member path, "ADODB.Recordset.RecordCount", not
		/// a bare member name. It is therefore compared or emitted as a whole path.
		/// </summary>
		public static Compound RecordCountExpression = null;
		public static Compound BlockExpression = null;
		public static Compound MaxRecordsExpression = null;
		public static Compound LockTypeExpression = null;
		public static Compound RowFilterExpression = null;
		public static Compound DefaultViewExpression = null;
		public static Compound IndexExpression = null;
		public static Compound FindExpression = null;
		public static Compound CountExpression = null;
		public static Compound RowsExpression = null;
		public static Compound TablesExpression = null;
		public static Compound EditModeExpression = null;
		public static Compound DataMemberExpression = null;
		public static Compound DataSourceExpression = null;
		public static Compound CursorTypeExpression = null;
		/// <summary>
		/// There are two cursor location entries because there are two atoms: ".cursorLocation"
		/// with a dot and "cursorLocation" without. Both use a lower-case first letter, unlike the
		/// other member names here, so any case-sensitive match must use the same spelling.
		/// </summary>
		public static Compound CursorLocationExpression = null;
		/// <summary>
		/// This entry is the property-form companion of CursorLocationExpression. The same dotted
		/// and plain split applies to ActiveConnection and AbsolutePosition.
		/// </summary>
		public static Compound CursorLocationPropertyExpression = null;
		public static Compound CloseExpression = null;
		public static Compound CacheSizeExpression = null;
		public static Compound BookmarkExpression = null;
		public static Compound BofExpression = null;
		public static Compound AddNewExpression = null;
		public static Compound ActiveConnectionExpression = null;
		/// <summary>
		/// This entry pairs with ActiveConnectionName, the form without a dot.
		/// ActiveConnectionExpression pairs with the dotted form.
		/// </summary>
		public static Compound ActiveConnectionPropertyExpression = null;
		public static Compound AbsolutePositionExpression = null;
		/// <summary>
		/// This entry pairs with AbsolutePositionName, the form without a dot.
		/// AbsolutePositionExpression pairs with the dotted form.
		/// </summary>
		public static Compound AbsolutePositionPropertyExpression = null;
		public static Compound AbsolutePageExpression = null;
		public static Compound DataSetTypeExpression = null;
		public static Compound DataSetValueExpression = null;
		/// <summary>
		/// DirectionExpression and ParameterDirectionExpression are different entries. The first
		/// pairs with the member name "Direction", the second with the fully qualified enum type
		/// name.
		/// </summary>
		public static Compound DirectionExpression = null;
		public static Compound ValueExpression = null;
		public static Compound AppendChunkExpression = null;
		public static Compound ParameterNameExpression = null;
		public static Compound SqlParameterExpression = null;
		/// <summary>
		/// ParameterUnknownExpression pairs with the bare legacy name "adParamUnknown". Unlike the
		/// direction entries around it, that name has no System.Data.ParameterDirection counterpart
		/// in this class.
		/// </summary>
		public static Compound ParameterUnknownExpression = null;
		public static Compound ParameterDirectionExpression = null;
		/// <summary>
		/// The four direction entries pair with fully qualified System.Data.ParameterDirection
		/// member names. These are emitted as text, so a misspelling shows up only when the
		/// rewritten code is compiled.
		/// </summary>
		public static Compound ReturnValueDirectionExpression = null;
		public static Compound OutputDirectionExpression = null;
		public static Compound InputOutputDirectionExpression = null;
		public static Compound InputDirectionExpression = null;
		/// <summary>
		/// ParameterDirectionEnumExpression pairs with the enum type name alone, without a member.
		/// </summary>
		public static Compound ParameterDirectionEnumExpression = null;
		/// <summary>
		/// Each DbType entry pairs with a fully qualified System.Data.DbType member name. That list
		/// includes both unsigned and signed integer widths, as well as Date, Time and DateTime
		/// kept apart.
		/// </summary>
		public static Compound ByteDbTypeExpression = null;
		public static Compound UInt16DbTypeExpression = null;
		public static Compound UInt32DbTypeExpression = null;
		public static Compound UInt64DbTypeExpression = null;
		public static Compound SByteDbTypeExpression = null;
		public static Compound Int16DbTypeExpression = null;
		public static Compound SingleDbTypeExpression = null;
		public static Compound GuidDbTypeExpression = null;
		public static Compound Int32DbTypeExpression = null;
		public static Compound DoubleDbTypeExpression = null;
		public static Compound TimeDbTypeExpression = null;
		public static Compound DateDbTypeExpression = null;
		public static Compound DateTimeDbTypeExpression = null;
		public static Compound CurrencyDbTypeExpression = null;
		public static Compound StringDbTypeExpression = null;
		public static Compound BooleanDbTypeExpression = null;
		public static Compound BinaryDbTypeExpression = null;
		public static Compound DecimalDbTypeExpression = null;
		/// <summary>
		/// ObjectDbTypeExpression pairs with System.Data.DbType.Object, the most general member in
		/// the list.
		/// </summary>
		public static Compound ObjectDbTypeExpression = null;
		/// <summary>
		/// DbTypeEnumExpression pairs with the type name "System.Data.DbType". The separate
		/// DbTypeName atom holds only "DbType", the short property name.
		/// </summary>
		public static Compound DbTypeEnumExpression = null;
		public static Compound ItemExpression = null;
		public static Compound RemoveAtExpression = null;
		public static Compound AddExpression = null;
		/// <summary>
		/// TypeMapsName and InheritanceName hold upper-case section keys rather than code text. A
		/// lookup that is case-sensitive must use these exact spellings.
		/// </summary>
		public static Compound TypeMapsExpression = null;
		/// <summary>
		/// The paired VbControlExtenderName text begins with an underscore, and it must stay
		/// byte-for-byte the same wherever it is matched.
		/// </summary>
		public static Compound VbControlExtenderExpression = null;
		public static Compound InheritanceExpression = null;
		public static Compound SqlParameterCollectionExpression = null;
		/// <summary>
		/// ActiveXIntrinsicExpression pairs with the upper-case key "ACTIVEXTOINTRINSIC". This
		/// differs from the field's own name, so pair it by the atom and not by spelling.
		/// </summary>
		public static Compound ActiveXIntrinsicExpression = null;
		public static Compound IntrinsicTypeExpression = null;
		/// <summary>
		/// ConversionRootExpression, RootEntryExpression and RootNameExpression have no same-stem
		/// atoms in this class. Their meaning is not fixed by anything shown here.
		/// </summary>
		public static Compound ConversionRootExpression = null;
		public static Compound RootEntryExpression = null;
		/// <summary>
		/// RootNameExpression is the last Compound field. The StringAtom fields that follow are
		/// created when the class is first initialized, in the order they are written, and static
		/// initializers referring to earlier atoms would depend on that order.
		/// </summary>
		public static Compound RootNameExpression = null;
		/// <summary>
		/// Represents the string: UpdateBatch
		/// </summary>
		public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch");
		/// <summary>
		/// Represents the string: Sort
		/// </summary>
		public static StringAtom SortName = new StringAtom("Sort");
		/// <summary>
		/// Represents the string: Seek
		/// </summary>
		public static StringAtom SeekName = new StringAtom("Seek");
		/// <summary>
		/// Represents the string: Properties
		/// </summary>
		public static StringAtom PropertiesName = new StringAtom("Properties");
		/// <summary>
		/// Represents the string: PageSize
		/// </summary>
		public static StringAtom PageSizeName = new StringAtom("PageSize");
		/// <summary>
		/// Represents the string: Open
		/// </summary>
		public static StringAtom OpenName = new StringAtom("Open");
		/// <summary>
		/// Represents the string: Fill
		/// </summary>
		public static StringAtom FillName = new StringAtom("Fill");
		/// <summary>
		/// Represents the string: Clear
		/// </summary>
		public static StringAtom ClearName = new StringAtom("Clear");
		/// <summary>
		/// Represents the string: System.Data.SqlClient.SqlDataAdapter
		/// </summary>
		public static StringAtom SqlDataAdapterTypeName = new StringAtom("System.Data.SqlClient.SqlDataAdapter");
		/// <summary>
		/// Represents the string: Read
		/// </summary>
		public static StringAtom ReadName = new StringAtom("Read");
		/// <summary>
		/// Represents the string: ExecuteReader
		/// </summary>
		public static StringAtom ExecuteReaderName = new StringAtom("ExecuteReader");
		/// <summary>
		/// Represents the string: System.Data.SqlClient.SqlCommand
		/// </summary>
		public static StringAtom SqlCommandTypeName = new StringAtom("System.Data.SqlClient.SqlCommand");
		/// <summary>
		/// Represents the string: IsConvertedToDataReader
		/// </summary>
		public static StringAtom IsConvertedToDataReaderName = new StringAtom("IsConvertedToDataReader");
		/// <summary>
		/// Represents the string: Recordsets to DataReaders
		/// </summary>
		public static StringAtom RecordsetsToDataReadersName = new StringAtom("Recordsets to DataReaders");
		/// <summary>
		/// Represents the string: sub
		/// </summary>
		public static StringAtom SubName = new StringAtom("sub");
		/// <summary>
		/// Represents the string: localReaderDidRead
		/// </summary>
		public static StringAtom LocalReaderDidReadName = new StringAtom("localReaderDidRead");
		/// <summary>
		/// Represents the string: DidRead
		/// </summary>
		public static StringAtom DidReadName = new StringAtom("DidRead");
		/// <summary>
		/// Represents the string: adap
		/// </summary>
		public static StringAtom AdapterName = new StringAtom("adap");
		/// <summary>
		/// Represents the string: sqlCommand
		/// </summary>
		public static StringAtom SqlCommandName = new StringAtom("sqlCommand");
		/// <summary>
		/// Represents the string: .NextRecordset
		/// </summary>
		public static StringAtom NextRecordsetName = new StringAtom(".NextRecordset");
		/// <summary>
		/// Represents the string: MoveNext
		/// </summary>
		public static StringAtom MoveNextName = new StringAtom("MoveNext");
		/// <summary>
		/// Represents the string: .MoveFirst
		/// </summary>
		public static StringAtom MoveFirstName = new StringAtom(".MoveFirst");
		/// <summary>
		/// Represents the string: .Move
		/// </summary>
		public static StringAtom MoveName = new StringAtom(".Move");
		/// <summary>
		/// Represents the string: Save
		/// </summary>
		public static StringAtom SaveName = new StringAtom("Save");
		/// <summary>
		/// Represents the string: System.IO.StringWriter
		/// </summary>
		public static StringAtom StringWriterTypeName = new StringAtom("System.IO.StringWriter");
		/// <summary>
		/// Represents the string: System.Data.XmlWriteMode.WriteSchema
		/// </summary>
		public static StringAtom WriteSchemaModeName = new StringAtom("System.Data.XmlWriteMode.WriteSchema");
		/// <summary>
		/// Represents the string: WriteXml
		/// </summary>
		public static StringAtom WriteXmlName = new StringAtom("WriteXml");
		/// <summary>
		/// Represents the string: ToString
		/// </summary>
		public static StringAtom ToStringName = new StringAtom("ToString");
		/// <summary>
		/// Represents the string: LoadXml
		/// </summary>
		public static StringAtom LoadXmlName = new StringAtom("LoadXml");
		/// <summary>
		/// Represents the string: swtemp
		/// </summary>
		public static StringAtom SwapTempName = new StringAtom("swtemp");
		/// <summary>
		/// Represents the string: ADODB.PersistFormatEnum.adPersistXML
		/// </summary>
		public static StringAtom PersistXmlFormatName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// Represents the string: DOMDocument
		/// </summary>
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
		/// <summary>
		/// Represents the string: IXMLDOMDocument
		/// </summary>
		public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		/// <summary>
		/// Represents the string: .State
		/// </summary>
		public static StringAtom StateName = new StringAtom(".State");
		/// <summary>
		/// Represents the string: DataSetName
		/// </summary>
		public static StringAtom DataSetNameName = new StringAtom("DataSetName");
		/// <summary>
		/// Represents the string: ADODB.Recordset.RecordCount
		/// </summary>
		public static StringAtom RecordCountName = new StringAtom("ADODB.Recordset.RecordCount");
		/// <summary>
		/// Represents the string: block
		/// </summary>
		public static StringAtom BlockName = new StringAtom("block");
		/// <summary>
		/// Represents the string: MaxRecords
		/// </summary>
		public static StringAtom MaxRecordsName = new StringAtom("MaxRecords");
		/// <summary>
		/// Represents the string: LockType
		/// </summary>
		public static StringAtom LockTypeName = new StringAtom("LockType");
		/// <summary>
		/// Represents the string: RowFilter
		/// </summary>
		public static StringAtom RowFilterName = new StringAtom("RowFilter");
		/// <summary>
		/// Represents the string: DefaultView
		/// </summary>
		public static StringAtom DefaultViewName = new StringAtom("DefaultView");
		/// <summary>
		/// Represents the string: Index
		/// </summary>
		public static StringAtom IndexName = new StringAtom("Index");
		/// <summary>
		/// Represents the string: Find
		/// </summary>
		public static StringAtom FindName = new StringAtom("Find");
		/// <summary>
		/// Represents the string: Count
		/// </summary>
		public static StringAtom CountName = new StringAtom("Count");
		/// <summary>
		/// Represents the string: Rows
		/// </summary>
		public static StringAtom RowsName = new StringAtom("Rows");
		/// <summary>
		/// Represents the integer: 0
		/// </summary>
		public static IntegerAtom ZeroIntegerValue = new IntegerAtom(0L);
		/// <summary>
		/// Represents the string: Tables
		/// </summary>
		public static StringAtom TablesName = new StringAtom("Tables");
		/// <summary>
		/// Represents the string: EditMode
		/// </summary>
		public static StringAtom EditModeName = new StringAtom("EditMode");
		/// <summary>
		/// Represents the string: DataMember
		/// </summary>
		public static StringAtom DataMemberName = new StringAtom("DataMember");
		/// <summary>
		/// Represents the string: DataSource
		/// </summary>
		public static StringAtom DataSourceName = new StringAtom("DataSource");
		/// <summary>
		/// Represents the string: CursorType
		/// </summary>
		public static StringAtom CursorTypeName = new StringAtom("CursorType");
		/// <summary>
		/// Represents the string: .cursorLocation
		/// </summary>
		public static StringAtom CursorLocationDotName = new StringAtom(".cursorLocation");
		/// <summary>
		/// Represents the string: cursorLocation
		/// </summary>
		public static StringAtom CursorLocationName = new StringAtom("cursorLocation");
		/// <summary>
		/// Represents the string: Close
		/// </summary>
		public static StringAtom CloseName = new StringAtom("Close");
		/// <summary>
		/// Represents the string: CacheSize
		/// </summary>
		public static StringAtom CacheSizeName = new StringAtom("CacheSize");
		/// <summary>
		/// Represents the string: Bookmark
		/// </summary>
		public static StringAtom BookmarkName = new StringAtom("Bookmark");
		/// <summary>
		/// Represents the string: .BOF
		/// </summary>
		public static StringAtom BofName = new StringAtom(".BOF");
		/// <summary>
		/// Represents the string: AddNew
		/// </summary>
		public static StringAtom AddNewName = new StringAtom("AddNew");
		/// <summary>
		/// Represents the string: .ActiveConnection
		/// </summary>
		public static StringAtom ActiveConnectionDotName = new StringAtom(".ActiveConnection");
		/// <summary>
		/// Represents the string: ActiveConnection
		/// </summary>
		public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
		/// <summary>
		/// Represents the string: .AbsolutePosition
		/// </summary>
		public static StringAtom AbsolutePositionDotName = new StringAtom(".AbsolutePosition");
		/// <summary>
		/// Represents the string: AbsolutePosition
		/// </summary>
		public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition");
		/// <summary>
		/// Represents the string: AbsolutePage
		/// </summary>
		public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
		/// <summary>
		/// Represents the string: System.Data.DataSet
		/// </summary>
		public static StringAtom DataSetTypeName = new StringAtom("System.Data.DataSet");
		/// <summary>
		/// Represents the string: Value
		/// </summary>
		public static StringAtom ValueName = new StringAtom("Value");
		/// <summary>
		/// Represents the string: Direction
		/// </summary>
		public static StringAtom DirectionName = new StringAtom("Direction");
		/// <summary>
		/// Represents the string: AppendChunk
		/// </summary>
		public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
		/// <summary>
		/// Represents the string: ParameterName
		/// </summary>
		public static StringAtom ParameterNameName = new StringAtom("ParameterName");
		/// <summary>
		/// Represents the string: System.Data.SqlClient.SqlParameter
		/// </summary>
		public static StringAtom SqlParameterTypeName = new StringAtom("System.Data.SqlClient.SqlParameter");
		/// <summary>
		/// Represents the string: adParamUnknown
		/// </summary>
		public static StringAtom AdParamUnknownName = new StringAtom("adParamUnknown");
		/// <summary>
		/// Represents the string: System.Data.ParameterDirection.ReturnValue
		/// </summary>
		public static StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		/// <summary>
		/// Represents the string: System.Data.ParameterDirection.Output
		/// </summary>
		public static StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
		/// <summary>
		/// Represents the string: System.Data.ParameterDirection.InputOutput
		/// </summary>
		public static StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
		/// <summary>
		/// Represents the string: System.Data.ParameterDirection.Input
		/// </summary>
		public static StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
		/// <summary>
		/// Represents the string: System.Data.ParameterDirection
		/// </summary>
		public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// Represents the string: System.Data.DbType.Byte
		/// </summary>
		public static StringAtom ByteDbTypeName = new StringAtom("System.Data.DbType.Byte");
		/// <summary>
		/// Represents the string: System.Data.DbType.UInt16
		/// </summary>
		public static StringAtom UInt16DbTypeName = new StringAtom("System.Data.DbType.UInt16");
		/// <summary>
		/// Represents the string: System.Data.DbType.UInt32
		/// </summary>
		public static StringAtom UInt32DbTypeName = new StringAtom("System.Data.DbType.UInt32");
		/// <summary>
		/// Represents the string: System.Data.DbType.UInt64
		/// </summary>
		public static StringAtom UInt64DbTypeName = new StringAtom("System.Data.DbType.UInt64");
		/// <summary>
		/// Represents the string: System.Data.DbType.SByte
		/// </summary>
		public static StringAtom SByteDbTypeName = new StringAtom("System.Data.DbType.SByte");
		/// <summary>
		/// Represents the string: System.Data.DbType.Int16
		/// </summary>
		public static StringAtom Int16DbTypeName = new StringAtom("System.Data.DbType.Int16");
		/// <summary>
		/// Represents the string: System.Data.DbType.Single
		/// </summary>
		public static StringAtom SingleDbTypeName = new StringAtom("System.Data.DbType.Single");
		/// <summary>
		/// Represents the string: System.Data.DbType.Guid
		/// </summary>
		public static StringAtom GuidDbTypeName = new StringAtom("System.Data.DbType.Guid");
		/// <summary>
		/// Represents the string: System.Data.DbType.Int32
		/// </summary>
		public static StringAtom Int32DbTypeName = new StringAtom("System.Data.DbType.Int32");
		/// <summary>
		/// Represents the string: System.Data.DbType.Double
		/// </summary>
		public static StringAtom DoubleDbTypeName = new StringAtom("System.Data.DbType.Double");
		/// <summary>
		/// Represents the string: System.Data.DbType.Time
		/// </summary>
		public static StringAtom TimeDbTypeName = new StringAtom("System.Data.DbType.Time");
		/// <summary>
		/// Represents the string: System.Data.DbType.Date
		/// </summary>
		public static StringAtom DateDbTypeName = new StringAtom("System.Data.DbType.Date");
		/// <summary>
		/// Represents the string: System.Data.DbType.DateTime
		/// </summary>
		public static StringAtom DateTimeDbTypeName = new StringAtom("System.Data.DbType.DateTime");
		/// <summary>
		/// Represents the string: System.Data.DbType.Currency
		/// </summary>
		public static StringAtom CurrencyDbTypeName = new StringAtom("System.Data.DbType.Currency");
		/// <summary>
		/// Represents the string: System.Data.DbType.String
		/// </summary>
		public static StringAtom StringDbTypeName = new StringAtom("System.Data.DbType.String");
		/// <summary>
		/// Represents the string: System.Data.DbType.Boolean
		/// </summary>
		public static StringAtom BooleanDbTypeName = new StringAtom("System.Data.DbType.Boolean");
		/// <summary>
		/// Represents the string: System.Data.DbType.Binary
		/// </summary>
		public static StringAtom BinaryDbTypeName = new StringAtom("System.Data.DbType.Binary");
		/// <summary>
		/// Represents the string: System.Data.DbType.Decimal
		/// </summary>
		public static StringAtom DecimalDbTypeName = new StringAtom("System.Data.DbType.Decimal");
		/// <summary>
		/// Represents the string: System.Data.DbType.Object
		/// </summary>
		public static StringAtom ObjectDbTypeName = new StringAtom("System.Data.DbType.Object");
		/// <summary>
		/// Represents the string: System.Data.DbType
		/// </summary>
		public static StringAtom DbTypeTypeName = new StringAtom("System.Data.DbType");
		/// <summary>
		/// Represents the string: DbType
		/// </summary>
		public static StringAtom DbTypeName = new StringAtom("DbType");
		/// <summary>
		/// Represents the string: Item
		/// </summary>
		public static StringAtom ItemName = new StringAtom("Item");
		/// <summary>
		/// Represents the string: RemoveAt
		/// </summary>
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		/// <summary>
		/// Represents the string: Add
		/// </summary>
		public static StringAtom AddName = new StringAtom("Add");
		/// <summary>
		/// Represents the string: TYPEMAPS
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Represents the string: _VbControlExtender_Intrinsic
		/// </summary>
		public static StringAtom VbControlExtenderName = new StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// Represents the string: INHERITANCE
		/// </summary>
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		/// <summary>
		/// Represents the string: System.Data.SqlClient.SqlParameterCollection
		/// </summary>
		public static StringAtom SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");
		/// <summary>
		/// Represents the string: ACTIVEXTOINTRINSIC
		/// </summary>
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Represents the empty string
		/// </summary>
		public static StringAtom EmptyName = new StringAtom("");
	}
}
