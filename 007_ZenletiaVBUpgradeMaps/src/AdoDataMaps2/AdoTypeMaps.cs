/*
 * Holds one shared set of named constants for the AdoDataMaps2 maps. A block of Compound slots
 * comes first, declared empty, followed by StringAtom and IntegerAtom values built once from fixed
 * literals. Every member is public and static, so callers read them from the type itself and all
 * share one copy. The atoms are built by static field initializers in declaration order when the
 * type is initialized. No initializer reads another field, so reordering them changes no value.
 * Nothing in the class stores a Compound, so those slots hold null until code elsewhere assigns
 * them.
 */
using System;
using System.Text;
using System.IO;
using Object = System.Object;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.AdoDataMaps2
{
    /// <summary>
    /// Marks instances as serializable. The class has no instance fields, and serializers that work
    /// on instance state do not write static fields. A serialized instance therefore carries none
    /// of the values below; they exist only in the type's static storage.
    /// </summary>
    [System.Serializable()]
    public class AdoTypeMaps
    {
        /// <summary>
        /// Takes no arguments and sets nothing, because there is no instance state. An instance is
        /// never needed to reach a member: every field is read through the type name, and an
        /// instance gets no copy of its own.
        /// </summary>
        public AdoTypeMaps()
        {
        }
        /// <summary>
        /// Starts the block of Compound slots, each written with an explicit null initializer. The
        /// explicit null equals the default a static reference field gets anyway, so it adds no
        /// work when the type is initialized. Code that reads a slot must handle null, because no
        /// code in this class puts a Compound into any of them. They are public and not readonly,
        /// so any code that can see the type can assign them, and every reader then sees the new
        /// value.
        /// </summary>
        public static Compound AdoMapping3046 = null;
        /// <summary>
        /// The numeric suffixes on these slot names are not in sorted order. Fields are reached by
        /// exact name rather than by position, so a new slot can go anywhere in the block. Each
        /// name must stay unique within the class, or the class will not compile.
        /// </summary>
        public static Compound AdoMapping3020 = null;
        public static Compound AdoMapping13003 = null;
        public static Compound AdoMapping2998 = null;
        public static Compound AdoMapping2994 = null;
        public static Compound AdoMapping12989 = null;
        public static Compound AdoMapping2984 = null;
        public static Compound AdoMapping12979 = null;
        public static Compound AdoMapping2966 = null;
        public static Compound AdoMapping2960 = null;
        public static Compound AdoMapping12943 = null;
        public static Compound AdoMapping2926 = null;
        public static Compound AdoMapping12921 = null;
        public static Compound AdoMapping2916 = null;
        public static Compound AdoMapping2912 = null;
        public static Compound AdoMapping2908 = null;
        public static Compound AdoMapping2902 = null;
        public static Compound AdoMapping12897 = null;
        public static Compound AdoMapping2892 = null;
        public static Compound AdoMapping12867 = null;
        public static Compound AdoMapping2860 = null;
        public static Compound AdoMapping2856 = null;
        public static Compound AdoMapping2852 = null;
        public static Compound AdoMapping2848 = null;
        public static Compound AdoMapping2834 = null;
        public static Compound AdoMapping12819 = null;
        public static Compound AdoMapping12813 = null;
        public static Compound AdoMapping12811 = null;
        public static Compound AdoMapping12809 = null;
        public static Compound AdoMapping2756 = null;
        public static Compound AdoMapping2658 = null;
        public static Compound AdoMapping12653 = null;
        public static Compound AdoMapping12647 = null;
        public static Compound AdoMapping12645 = null;
        public static Compound AdoMapping12643 = null;
        public static Compound AdoMapping2604 = null;
        public static Compound AdoMapping12597 = null;
        public static Compound AdoMapping2592 = null;
        public static Compound AdoMapping12587 = null;
        public static Compound AdoMapping2582 = null;
        public static Compound AdoMapping2576 = null;
        public static Compound AdoMapping2574 = null;
        public static Compound AdoMapping2572 = null;
        public static Compound AdoMapping12533 = null;
        public static Compound AdoMapping2528 = null;
        public static Compound AdoMapping12523 = null;
        public static Compound AdoMapping2518 = null;
        public static Compound AdoMapping2510 = null;
        public static Compound AdoMapping12509 = null;
        public static Compound AdoMapping12489 = null;
        public static Compound AdoMapping2484 = null;
        public static Compound AdoMapping12479 = null;
        public static Compound AdoMapping12473 = null;
        public static Compound AdoMapping12469 = null;
        public static Compound AdoMapping12463 = null;
        public static Compound AdoMapping2460 = null;
        public static Compound AdoMapping12455 = null;
        public static Compound AdoMapping12453 = null;
        public static Compound AdoMapping12451 = null;
        public static Compound AdoMapping2412 = null;
        public static Compound AdoMapping12407 = null;
        public static Compound AdoMapping2402 = null;
        public static Compound AdoMapping12397 = null;
        public static Compound AdoMapping2392 = null;
        public static Compound AdoMapping2386 = null;
        public static Compound AdoMapping2384 = null;
        public static Compound AdoMapping2382 = null;
        public static Compound AdoMapping12343 = null;
        public static Compound AdoMapping2338 = null;
        public static Compound AdoMapping12333 = null;
        public static Compound AdoMapping2328 = null;
        public static Compound AdoMapping12323 = null;
        public static Compound AdoMapping2318 = null;
        public static Compound AdoMapping2312 = null;
        public static Compound AdoMapping12307 = null;
        public static Compound AdoMapping2302 = null;
        public static Compound AdoMapping12295 = null;
        public static Compound AdoMapping12293 = null;
        public static Compound AdoMapping12291 = null;
        public static Compound AdoMapping2252 = null;
        public static Compound AdoMapping2248 = null;
        public static Compound AdoMapping2244 = null;
        public static Compound AdoMapping2222 = null;
        public static Compound AdoMapping2218 = null;
        public static Compound AdoMapping2198 = null;
        public static Compound AdoMapping2186 = null;
        public static Compound AdoMapping12175 = null;
        public static Compound AdoMapping12173 = null;
        public static Compound AdoMapping2170 = null;
        public static Compound AdoMapping2166 = null;
        public static Compound AdoMapping2164 = null;
        public static Compound AdoMapping2144 = null;
        public static Compound AdoMapping2142 = null;
        public static Compound AdoMapping12111 = null;
        public static Compound AdoMapping12109 = null;
        public static Compound AdoMapping12053 = null;
        public static Compound AdoMapping12041 = null;
        public static Compound AdoMapping2030 = null;
        public static Compound AdoMapping2026 = null;
        public static Compound AdoMapping2022 = null;
        public static Compound AdoMapping12013 = null;
        public static Compound AdoMapping12003 = null;
        public static Compound AdoMapping1998 = null;
        public static Compound AdoMapping1992 = null;
        public static Compound AdoMapping1922 = null;
        public static Compound AdoMapping11917 = null;
        public static Compound AdoMapping11909 = null;
        public static Compound AdoMapping11907 = null;
        public static Compound AdoMapping11845 = null;
        public static Compound AdoMapping1840 = null;
        public static Compound AdoMapping11835 = null;
        public static Compound AdoMapping1830 = null;
        public static Compound AdoMapping11825 = null;
        public static Compound AdoMapping1820 = null;
        public static Compound AdoMapping11815 = null;
        public static Compound AdoMapping11789 = null;
        public static Compound AdoMapping11781 = null;
        public static Compound AdoMapping11773 = null;
        public static Compound AdoMapping11759 = null;
        public static Compound AdoMapping1754 = null;
        public static Compound AdoMapping11749 = null;
        public static Compound AdoMapping1744 = null;
        public static Compound AdoMapping11733 = null;
        public static Compound AdoMapping1728 = null;
        /// <summary>
        /// Renaming or removing a slot breaks every direct reference to that name at compile time.
        /// Changing a slot's declared type from Compound has the same effect on any caller that
        /// stores it as a Compound.
        /// </summary>
        public static Compound AdoMapping11723 = null;
        public static Compound AdoMapping1718 = null;
        public static Compound AdoMapping11713 = null;
        public static Compound AdoMapping11705 = null;
        public static Compound AdoMapping11703 = null;
        public static Compound AdoMapping11701 = null;
        public static Compound AdoMapping11571 = null;
        public static Compound AdoMapping1566 = null;
        public static Compound AdoMapping11547 = null;
        public static Compound AdoMapping1542 = null;
        public static Compound AdoMapping1538 = null;
        public static Compound AdoMapping11525 = null;
        public static Compound AdoMapping1500 = null;
        public static Compound AdoMapping11495 = null;
        public static Compound AdoMapping11477 = null;
        public static Compound AdoMapping1470 = null;
        public static Compound AdoMapping1464 = null;
        public static Compound AdoMapping1460 = null;
        public static Compound AdoMapping1448 = null;
        public static Compound AdoMapping1446 = null;
        public static Compound AdoMapping11443 = null;
        public static Compound AdoMapping11427 = null;
        public static Compound AdoMapping1402 = null;
        public static Compound AdoMapping1396 = null;
        public static Compound AdoMapping11389 = null;
        public static Compound AdoMapping1380 = null;
        public static Compound AdoMapping11365 = null;
        public static Compound AdoMapping1356 = null;
        public static Compound AdoMapping1334 = null;
        public static Compound AdoMapping11325 = null;
        public static Compound AdoMapping11315 = null;
        public static Compound AdoMapping1296 = null;
        public static Compound AdoMapping1292 = null;
        public static Compound AdoMapping1264 = null;
        public static Compound AdoMapping11257 = null;
        public static Compound AdoMapping1254 = null;
        public static Compound AdoMapping1246 = null;
        public static Compound AdoMapping1244 = null;
        public static Compound AdoMapping1242 = null;
        public static Compound AdoMapping1188 = null;
        public static Compound AdoMapping11183 = null;
        public static Compound AdoMapping11175 = null;
        public static Compound AdoMapping1170 = null;
        public static Compound AdoMapping1164 = null;
        public static Compound AdoMapping11159 = null;
        public static Compound AdoMapping1152 = null;
        public static Compound AdoMapping1150 = null;
        public static Compound AdoMapping1148 = null;
        public static Compound AdoMapping11087 = null;
        public static Compound AdoMapping11085 = null;
        public static Compound AdoMapping1074 = null;
        public static Compound AdoMapping1072 = null;
        public static Compound AdoMapping11061 = null;
        public static Compound AdoMapping11059 = null;
        public static Compound AdoMapping1048 = null;
        public static Compound AdoMapping1046 = null;
        public static Compound AdoMapping11035 = null;
        public static Compound AdoMapping11033 = null;
        public static Compound AdoMapping1022 = null;
        public static Compound AdoMapping1020 = null;
        public static Compound AdoMapping11009 = null;
        public static Compound AdoMapping11007 = null;
        public static Compound AdoMapping996 = null;
        public static Compound AdoMapping994 = null;
        public static Compound AdoMapping1979 = null;
        public static Compound AdoMapping1977 = null;
        public static Compound AdoMapping1961 = null;
        public static Compound AdoMapping900 = null;
        public static Compound AdoMapping1887 = null;
        public static Compound AdoMapping1867 = null;
        public static Compound AdoMapping854 = null;
        public static Compound AdoMapping1841 = null;
        public static Compound AdoMapping828 = null;
        public static Compound AdoMapping1775 = null;
        public static Compound AdoMapping1759 = null;
        public static Compound AdoMapping746 = null;
        public static Compound AdoMapping1733 = null;
        public static Compound AdoMapping720 = null;
        public static Compound AdoMapping1707 = null;
        public static Compound AdoMapping702 = null;
        public static Compound AdoMapping1697 = null;
        public static Compound AdoMapping692 = null;
        public static Compound AdoMapping686 = null;
        public static Compound AdoMapping1669 = null;
        public static Compound AdoMapping1667 = null;
        public static Compound AdoMapping1651 = null;
        public static Compound AdoMapping646 = null;
        public static Compound AdoMapping1641 = null;
        public static Compound AdoMapping634 = null;
        public static Compound AdoMapping622 = null;
        public static Compound AdoMapping1617 = null;
        public static Compound AdoMapping612 = null;
        public static Compound AdoMapping1605 = null;
        public static Compound AdoMapping1603 = null;
        public static Compound AdoMapping1591 = null;
        public static Compound AdoMapping540 = null;
        public static Compound AdoMapping1533 = null;
        public static Compound AdoMapping1491 = null;
        public static Compound AdoMapping1471 = null;
        public static Compound AdoMapping1461 = null;
        public static Compound AdoMapping1451 = null;
        public static Compound AdoMapping444 = null;
        public static Compound AdoMapping418 = null;
        public static Compound AdoMapping1413 = null;
        public static Compound AdoMapping404 = null;
        public static Compound AdoMapping1399 = null;
        public static Compound AdoMapping394 = null;
        public static Compound AdoMapping1389 = null;
        public static Compound AdoMapping1377 = null;
        public static Compound AdoMapping1375 = null;
        public static Compound AdoMapping1363 = null;
        public static Compound AdoMapping348 = null;
        public static Compound AdoMapping1325 = null;
        public static Compound AdoMapping312 = null;
        public static Compound AdoMapping1299 = null;
        public static Compound AdoMapping1285 = null;
        public static Compound AdoMapping1283 = null;
        public static Compound AdoMapping1253 = null;
        public static Compound AdoMapping218 = null;
        public static Compound AdoMapping202 = null;
        public static Compound AdoMapping200 = null;
        public static Compound AdoMapping1185 = null;
        public static Compound AdoMapping1163 = null;
        public static Compound AdoMapping158 = null;
        public static Compound AdoMapping146 = null;
        public static Compound AdoMapping1127 = null;
        public static Compound AdoMapping1125 = null;
        public static Compound AdoMapping1121 = null;
        public static Compound AdoMapping104 = null;
        public static Compound AdoMapping102 = null;
        public static Compound AdoMapping161 = null;
        public static Compound AdoMapping56 = null;
        public static Compound AdoMapping149 = null;
        public static Compound AdoMapping147 = null;
        /// <summary>
        /// Ends the Compound slots. A slot read before anything has assigned it yields null, so
        /// code that fills slots must run before code that reads them. The atom fields below do not
        /// depend on these slots in any way.
        /// </summary>
        public static Compound AdoMapping143 = null;
        /// <summary>
        /// Starts the atoms built from fixed literals. Each initializer calls its constructor
        /// exactly once during type initialization. Every later read of the field therefore returns
        /// the same object reference until some code reassigns the field. This first run holds
        /// stream and file member names such as WriteLine, Write, Type, SkipLine, SetEOS and
        /// SaveToFile.
        /// </summary>
        public static StringAtom WriteLineName = new StringAtom("WriteLine");
        /// <summary>
        /// Differs from WriteLineName only by the ad prefix and the case of the W. C# string
        /// literals keep case exactly, so the two atoms hold different text. Any change here must
        /// keep that exact spelling and case.
        /// </summary>
        public static StringAtom AdWriteLineName = new StringAtom("adWriteLine");
        public static StringAtom WriteName = new StringAtom("Write");
        public static StringAtom TypeName = new StringAtom("Type");
        public static StringAtom SkipLineName = new StringAtom("SkipLine");
        /// <summary>
        /// Holds a dotted member path as one atom rather than as two separate parts. The dot is
        /// part of the text, so code that builds the same path must produce exactly this string to
        /// match it. BaseStreamPositionName further down follows the same form.
        /// </summary>
        public static StringAtom BaseStreamLengthName = new StringAtom("BaseStream.Length");
        public static StringAtom SetEosName = new StringAtom("SetEOS");
        public static StringAtom SaveToFileName = new StringAtom("SaveToFile");
        public static StringAtom TempBufName = new StringAtom("TempBuf");
        public static StringAtom ReadLineName = new StringAtom("ReadLine");
        /// <summary>
        /// One of exactly three IntegerAtom fields in the class; the others are MinusOneName and
        /// ZeroName. The L suffix makes the literal a long, so the value handed to the constructor
        /// is an Int64 equal to -2.
        /// </summary>
        public static IntegerAtom MinusTwoName = new IntegerAtom(-2L);
        public static StringAtom ReadToEndName = new StringAtom("ReadToEnd");
        public static StringAtom ReadName = new StringAtom("Read");
        public static StringAtom BaseStreamPositionName = new StringAtom("BaseStream.Position");
        public static StringAtom NewLineName = new StringAtom("NewLine");
        public static StringAtom LoadFromFileName = new StringAtom("LoadFromFile");
        public static StringAtom FlushName = new StringAtom("Flush");
        public static StringAtom EosName = new StringAtom("EOS");
        /// <summary>
        /// The next eight atoms come in pairs for UTF-7, ASCII, UTF-8 and Unicode, in that order.
        /// Each pair is a fully qualified System.Text.Encoding member name followed by a short
        /// label. Nothing in the class ties the two fields of a pair together, so if they must stay
        /// in step, edit both together.
        /// </summary>
        public static StringAtom EncodingUtf7FullName = new StringAtom("System.Text.Encoding.UTF7");
        public static StringAtom Utf7Name = new StringAtom("UTF-7");
        public static StringAtom EncodingAsciiFullName = new StringAtom("System.Text.Encoding.ASCII");
        public static StringAtom AsciiName = new StringAtom("ASCII");
        public static StringAtom EncodingUtf8FullName = new StringAtom("System.Text.Encoding.UTF8");
        public static StringAtom Utf8Name = new StringAtom("UTF-8");
        public static StringAtom EncodingUnicodeFullName = new StringAtom("System.Text.Encoding.Unicode");
        public static StringAtom UnicodeName = new StringAtom("Unicode");
        public static StringAtom EncodingName = new StringAtom("Encoding");
        /// <summary>
        /// Holds a fully qualified .NET type name. The next group holds parameter-related names,
        /// including DeriveParameters, ParametersHelper, Item and the DbParameterCollection type
        /// path.
        /// </summary>
        public static StringAtom StreamWriterTypeName = new StringAtom("System.IO.StreamWriter");
        public static StringAtom DeriveParametersName = new StringAtom("DeriveParameters");
        public static StringAtom ParametersHelperName = new StringAtom("ParametersHelper");
        public static StringAtom ParametersName = new StringAtom("Parameters");
        public static StringAtom ItemName = new StringAtom("Item");
        public static StringAtom DbParameterCollectionTypeName = new StringAtom("System.Data.Common.DbParameterCollection");
        public static StringAtom AdParamUnknownName = new StringAtom("adParamUnknown");
        /// <summary>
        /// Four fully qualified System.Data.ParameterDirection member names follow, in the order
        /// ReturnValue, Output, InputOutput and Input. The bare enum type name comes after them as
        /// its own atom. AdParamUnknownName just above holds an ad-prefixed name rather than a .NET
        /// path.
        /// </summary>
        public static StringAtom ParameterDirectionReturnValueName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static StringAtom ParameterDirectionOutputName = new StringAtom("System.Data.ParameterDirection.Output");
        public static StringAtom ParameterDirectionInputOutputName = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static StringAtom ParameterDirectionInputName = new StringAtom("System.Data.ParameterDirection.Input");
        public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
        public static StringAtom ValueName = new StringAtom("Value");
        /// <summary>
        /// Holds only the short text DbType. DbTypeTypeName, further down, holds
        /// System.Data.DbType. The two field names differ by one word, so take care to pick the one
        /// whose literal form the consumer expects.
        /// </summary>
        public static StringAtom DbTypeFieldName = new StringAtom("DbType");
        public static StringAtom SizeName = new StringAtom("Size");
        public static StringAtom IDbDataParameterTypeName = new StringAtom("System.Data.IDbDataParameter");
        public static StringAtom ScaleName = new StringAtom("Scale");
        /// <summary>
        /// Ends in Key where its neighbours end in Name, yet it holds a plain member-name string
        /// just like them: the text ParameterName.
        /// </summary>
        public static StringAtom ParameterNameKey = new StringAtom("ParameterName");
        public static StringAtom DirectionName = new StringAtom("Direction");
        public static StringAtom CreateParameterName = new StringAtom("CreateParameter");
        public static StringAtom DbParameterTypeName = new StringAtom("System.Data.Common.DbParameter");
        /// <summary>
        /// Five fully qualified System.Data.ConnectionState member names follow, in the order Open,
        /// Fetching, Executing, Connecting and Closed. The enum type name comes after them in its
        /// own field.
        /// </summary>
        public static StringAtom ConnectionStateOpenName = new StringAtom("System.Data.ConnectionState.Open");
        public static StringAtom ConnectionStateFetchingName = new StringAtom("System.Data.ConnectionState.Fetching");
        public static StringAtom ConnectionStateExecutingName = new StringAtom("System.Data.ConnectionState.Executing");
        public static StringAtom ConnectionStateConnectingName = new StringAtom("System.Data.ConnectionState.Connecting");
        public static StringAtom ConnectionStateClosedName = new StringAtom("System.Data.ConnectionState.Closed");
        public static StringAtom ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState");
        /// <summary>
        /// Six fully qualified System.Data.IsolationLevel member names follow. Three ad-prefixed
        /// names come next: adXactIsolated, adXactCursorStability and adXactBrowse. The enum type
        /// name closes the group. Do not confuse it with IsolationLevelPropertyName, which holds
        /// only the short text IsolationLevel.
        /// </summary>
        public static StringAtom IsolationLevelUnspecifiedName = new StringAtom("System.Data.IsolationLevel.Unspecified");
        public static StringAtom IsolationLevelSerializableName = new StringAtom("System.Data.IsolationLevel.Serializable");
        public static StringAtom IsolationLevelRepeatableReadName = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
        public static StringAtom IsolationLevelReadUncommittedName = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
        public static StringAtom IsolationLevelReadCommittedName = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
        public static StringAtom IsolationLevelChaosName = new StringAtom("System.Data.IsolationLevel.Chaos");
        public static StringAtom AdXactIsolatedName = new StringAtom("adXactIsolated");
        public static StringAtom AdXactCursorStabilityName = new StringAtom("adXactCursorStability");
        public static StringAtom AdXactBrowseName = new StringAtom("adXactBrowse");
        public static StringAtom IsolationLevelTypeName = new StringAtom("System.Data.IsolationLevel");
        /// <summary>
        /// Holds collection member names: Refresh, RemoveAt, Count and Add. Field-metadata names
        /// follow, some as single words and some as dotted paths such as FieldsMetadata.Add.
        /// </summary>
        public static StringAtom RefreshName = new StringAtom("Refresh");
        public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
        public static StringAtom CountName = new StringAtom("Count");
        public static StringAtom AddName = new StringAtom("Add");
        /// <summary>
        /// FieldsMetadataName and FieldsMetadataAddName share a prefix, but they are separate
        /// atoms. One holds the bare word, and the other holds the whole dotted text, so neither is
        /// built from the other.
        /// </summary>
        public static StringAtom FieldsMetadataName = new StringAtom("FieldsMetadata");
        public static StringAtom FieldsMetadataAddName = new StringAtom("FieldsMetadata.Add");
        public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum");
        public static StringAtom AppendName = new StringAtom("Append");
        public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
        public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper");
        public static StringAtom UnderlyingValueName = new StringAtom("UnderlyingValue");
        public static StringAtom GetTypeName = new StringAtom("GetType");
        public static StringAtom DbUtilsName = new StringAtom("DBUtils");
        /// <summary>
        /// Like the other FieldMetadata entries, this holds a dotted path as one string, here
        /// FieldMetadata.DataType. Text compared against it must include the prefix and the dot.
        /// </summary>
        public static StringAtom FieldMetadataDataTypeName = new StringAtom("FieldMetadata.DataType");
        public static StringAtom GetDbTypeName = new StringAtom("GetDBType");
        public static StringAtom PrecisionName = new StringAtom("Precision");
        public static StringAtom OriginalValueName = new StringAtom("OriginalValue");
        public static StringAtom NumericScaleName = new StringAtom("NumericScale");
        public static StringAtom FieldMetadataColumnName = new StringAtom("FieldMetadata.ColumnName");
        public static StringAtom GetChunkName = new StringAtom("GetChunk");
        public static StringAtom FieldMetadataMaxLengthName = new StringAtom("FieldMetadata.MaxLength");
        public static StringAtom DataFormatName = new StringAtom("DataFormat");
        public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
        public static StringAtom ActualSizeName = new StringAtom("ActualSize");
        public static StringAtom FieldHelperName = new StringAtom("FieldHelper");
        /// <summary>
        /// Nineteen atoms follow, from Byte through Object. Each holds System.Data.DbType, a dot
        /// and one member name, and the bare DbTypeTypeName comes after them. The list is not
        /// alphabetical, so search by field name rather than by assuming an order.
        /// </summary>
        public static StringAtom DbTypeByteName = new StringAtom("System.Data.DbType.Byte");
        public static StringAtom DbTypeUInt16Name = new StringAtom("System.Data.DbType.UInt16");
        public static StringAtom DbTypeUInt32Name = new StringAtom("System.Data.DbType.UInt32");
        public static StringAtom DbTypeUInt64Name = new StringAtom("System.Data.DbType.UInt64");
        public static StringAtom DbTypeSByteName = new StringAtom("System.Data.DbType.SByte");
        public static StringAtom DbTypeInt16Name = new StringAtom("System.Data.DbType.Int16");
        public static StringAtom DbTypeSingleName = new StringAtom("System.Data.DbType.Single");
        public static StringAtom DbTypeGuidName = new StringAtom("System.Data.DbType.Guid");
        public static StringAtom DbTypeInt32Name = new StringAtom("System.Data.DbType.Int32");
        public static StringAtom DbTypeDoubleName = new StringAtom("System.Data.DbType.Double");
        public static StringAtom DbTypeTimeName = new StringAtom("System.Data.DbType.Time");
        public static StringAtom DbTypeDateName = new StringAtom("System.Data.DbType.Date");
        public static StringAtom DbTypeDateTimeName = new StringAtom("System.Data.DbType.DateTime");
        public static StringAtom DbTypeCurrencyName = new StringAtom("System.Data.DbType.Currency");
        public static StringAtom DbTypeStringName = new StringAtom("System.Data.DbType.String");
        public static StringAtom DbTypeBooleanName = new StringAtom("System.Data.DbType.Boolean");
        public static StringAtom DbTypeBinaryName = new StringAtom("System.Data.DbType.Binary");
        public static StringAtom DbTypeDecimalName = new StringAtom("System.Data.DbType.Decimal");
        public static StringAtom DbTypeObjectName = new StringAtom("System.Data.DbType.Object");
        public static StringAtom DbTypeTypeName = new StringAtom("System.Data.DbType");
        /// <summary>
        /// Holds connection and command member names, among them Version, Rollback, Provider,
        /// OpenSchema, Mode, ExecuteNonQuery and CreateCommand. The fully qualified DbCommand type
        /// name sits among them.
        /// </summary>
        public static StringAtom VersionName = new StringAtom("Version");
        public static StringAtom RollbackName = new StringAtom("Rollback");
        public static StringAtom ProviderName = new StringAtom("Provider");
        public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
        public static StringAtom ModeName = new StringAtom("Mode");
        /// <summary>
        /// Holds the short text IsolationLevel, unlike IsolationLevelTypeName, which holds the full
        /// System.Data.IsolationLevel path. Both spell the enum name the same way, so only the
        /// prefix tells them apart.
        /// </summary>
        public static StringAtom IsolationLevelPropertyName = new StringAtom("IsolationLevel");
        public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
        public static StringAtom DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand");
        public static StringAtom ResetCommandTimeOutName = new StringAtom("ResetCommandTimeOut");
        public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
        public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
        public static StringAtom CommandTextName = new StringAtom("CommandText");
        public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum");
        /// <summary>
        /// Holds only the short text CommandType. CommandTypeFullName, further down, holds the full
        /// System.Data.CommandType path, and CommandTypeEnumName just above holds CommandTypeEnum.
        /// These are three distinct literals with similar field names.
        /// </summary>
        public static StringAtom CommandTypeName = new StringAtom("CommandType");
        public static StringAtom SetCommandTransactionName = new StringAtom("SetCommandTransaction");
        public static StringAtom TempCommandName = new StringAtom("TempCommand");
        public static StringAtom ErrorsName = new StringAtom("Errors");
        public static StringAtom ChangeDatabaseName = new StringAtom("ChangeDatabase");
        public static StringAtom DatabaseName = new StringAtom("Database");
        public static StringAtom ConnectionTimeoutName = new StringAtom("ConnectionTimeout");
        public static StringAtom CommitName = new StringAtom("Commit");
        /// <summary>
        /// This atom and the next each pack a namespace, a class name and a method name into one
        /// dotted string. The two differ only in Set versus Get at the start of the final segment.
        /// </summary>
        public static StringAtom SetCommandTimeOutPathName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static StringAtom GetCommandTimeOutPathName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        public static StringAtom DeEnlistName = new StringAtom("DeEnlist");
        public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
        public static StringAtom EnlistName = new StringAtom("Enlist");
        public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");
        public static StringAtom AttributesName = new StringAtom("Attributes");
        public static StringAtom CreateConnectionName = new StringAtom("CreateConnection");
        public static StringAtom GetFactoryName = new StringAtom("GetFactory");
        public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
        /// <summary>
        /// One of a few all-upper-case literals in the class; TypeMapsName, InheritanceName and
        /// ActiveXToIntrinsicName are the others. It is kept exactly as written, like every other
        /// atom.
        /// </summary>
        public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom DbConnectionTypeName = new StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// Holds an ad-prefixed command-type name. Three fully qualified System.Data.CommandType
        /// member names follow, Text, TableDirect and StoredProcedure, then two more ad-prefixed
        /// names. CommandTypeFullName closes the group.
        /// </summary>
        public static StringAtom AdCmdUnknownName = new StringAtom("adCmdUnknown");
        public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
        public static StringAtom CommandTypeTableDirectName = new StringAtom("System.Data.CommandType.TableDirect");
        public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static StringAtom AdCmdFileName = new StringAtom("adCmdFile");
        public static StringAtom AdCmdUnspecifiedName = new StringAtom("adCmdUnspecified");
        public static StringAtom CommandTypeFullName = new StringAtom("System.Data.CommandType");
        /// <summary>
        /// Nine pairs follow, each an EventHandler name immediately followed by its matching
        /// EventArgs name. RecordSetChange and RecordSetChangeComplete spell RecordSet with a
        /// capital S, while EndOfRecordset and RecordsetName spell it in lower case. Matching by
        /// text must respect that difference.
        /// </summary>
        public static StringAtom MoveCompleteEventHandlerName = new StringAtom("MoveCompleteEventHandler");
        public static StringAtom MoveCompleteEventArgsName = new StringAtom("MoveCompleteEventArgs");
        public static StringAtom MoveEventHandlerName = new StringAtom("MoveEventHandler");
        public static StringAtom MoveEventArgsName = new StringAtom("MoveEventArgs");
        public static StringAtom RecordSetChangeCompleteEventHandlerName = new StringAtom("RecordSetChangeCompleteEventHandler");
        public static StringAtom RecordSetChangeCompleteEventArgsName = new StringAtom("RecordSetChangeCompleteEventArgs");
        public static StringAtom RecordSetChangeEventHandlerName = new StringAtom("RecordSetChangeEventHandler");
        public static StringAtom RecordSetChangeEventArgsName = new StringAtom("RecordSetChangeEventArgs");
        public static StringAtom RecordChangeCompleteEventHandlerName = new StringAtom("RecordChangeCompleteEventHandler");
        public static StringAtom RecordChangeCompleteEventArgsName = new StringAtom("RecordChangeCompleteEventArgs");
        public static StringAtom RecordChangeEventHandlerName = new StringAtom("RecordChangeEventHandler");
        public static StringAtom RecordChangeEventArgsName = new StringAtom("RecordChangeEventArgs");
        public static StringAtom FieldChangeCompleteEventHandlerName = new StringAtom("FieldChangeCompleteEventHandler");
        public static StringAtom FieldChangeCompleteEventArgsName = new StringAtom("FieldChangeCompleteEventArgs");
        public static StringAtom FieldChangeEventHandlerName = new StringAtom("FieldChangeEventHandler");
        public static StringAtom FieldChangeEventArgsName = new StringAtom("FieldChangeEventArgs");
        public static StringAtom EndOfRecordsetEventHandlerName = new StringAtom("EndOfRecordsetEventHandler");
        public static StringAtom EndOfRecordsetEventArgsName = new StringAtom("EndOfRecordsetEventArgs");
        public static StringAtom StringParameterTypeName = new StringAtom("StringParameterType");
        /// <summary>
        /// Holds recordset operation names: Open, Requery, NextRecordSet, Update, UpdateBatch,
        /// CancelUpdate, CancelBatch, AddNew and the four Move variants. NextRecordSet uses a
        /// capital S here as well.
        /// </summary>
        public static StringAtom OpenName = new StringAtom("Open");
        public static StringAtom RequeryName = new StringAtom("Requery");
        public static StringAtom NextRecordSetName = new StringAtom("NextRecordSet");
        public static StringAtom UpdateName = new StringAtom("Update");
        public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch");
        public static StringAtom CancelUpdateName = new StringAtom("CancelUpdate");
        public static StringAtom CancelBatchName = new StringAtom("CancelBatch");
        public static StringAtom AddNewName = new StringAtom("AddNew");
        public static StringAtom MoveNextName = new StringAtom("MoveNext");
        public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
        public static StringAtom MoveLastName = new StringAtom("MoveLast");
        public static StringAtom MoveFirstName = new StringAtom("MoveFirst");
        public static StringAtom SupportsName = new StringAtom("Supports");
        public static StringAtom StayInSyncName = new StringAtom("StayInSync");
        public static StringAtom StatusName = new StringAtom("Status");
        public static StringAtom SeekName = new StringAtom("Seek");
        public static StringAtom SaveName = new StringAtom("Save");
        /// <summary>
        /// Holds a three-part dotted path that starts with ADODB, kept as one string.
        /// DomDocumentName and IXmlDomDocumentName that follow are plain type names with no
        /// namespace prefix.
        /// </summary>
        public static StringAtom PersistFormatXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
        public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
        public static StringAtom SortName = new StringAtom("Sort");
        public static StringAtom PropertiesName = new StringAtom("Properties");
        public static StringAtom StateName = new StringAtom("State");
        public static StringAtom SourceName = new StringAtom("Source");
        public static StringAtom RecordCountName = new StringAtom("RecordCount");
        public static StringAtom MaxRecordsName = new StringAtom("MaxRecords");
        public static StringAtom MarshalOptionsName = new StringAtom("MarshalOptions");
        public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum");
        public static StringAtom LockTypeName = new StringAtom("LockType");
        public static StringAtom GetStringName = new StringAtom("GetString");
        public static StringAtom GetRowsName = new StringAtom("GetRows");
        /// <summary>
        /// Holds a two-part dotted path. It sits next to MinusOneName, the second of the three
        /// integer atoms, which is built from a long literal equal to -1.
        /// </summary>
        public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
        public static IntegerAtom MinusOneName = new IntegerAtom(-1L);
        public static StringAtom FindName = new StringAtom("Find");
        public static StringAtom PageSizeName = new StringAtom("PageSize");
        public static StringAtom PageCountName = new StringAtom("PageCount");
        public static StringAtom IndexName = new StringAtom("Index");
        public static StringAtom FilterName = new StringAtom("Filter");
        /// <summary>
        /// The third integer atom, built from a long zero. It is an object like the string atoms,
        /// so a read returns the same reference each time until the field is reassigned.
        /// </summary>
        public static IntegerAtom ZeroName = new IntegerAtom(0L);
        public static StringAtom FieldsName = new StringAtom("Fields");
        public static StringAtom EofName = new StringAtom("EOF");
        public static StringAtom EditModeName = new StringAtom("EditMode");
        public static StringAtom DataMemberName = new StringAtom("DataMember");
        public static StringAtom DataSourceName = new StringAtom("DataSource");
        public static StringAtom CursorTypeName = new StringAtom("CursorType");
        public static StringAtom CursorLocationEnumName = new StringAtom("CursorLocationEnum");
        public static StringAtom CursorLocationName = new StringAtom("CursorLocation");
        public static StringAtom ResyncName = new StringAtom("Resync");
        public static StringAtom DeleteName = new StringAtom("Delete");
        public static StringAtom CloseName = new StringAtom("Close");
        public static StringAtom CompareBookmarksName = new StringAtom("CompareBookmarks");
        public static StringAtom CacheSizeName = new StringAtom("CacheSize");
        public static StringAtom RecordsetName = new StringAtom("Recordset");
        public static StringAtom CloneName = new StringAtom("Clone");
        /// <summary>
        /// Unlike the member-name literals around it, this one is lower case, joined by a hyphen
        /// and ends with an exclamation mark. All of that punctuation is part of the text and must
        /// be kept exactly.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        /// <summary>
        /// Holds a fully qualified .NET type name. The names that follow include BOF,
        /// ConnectionString, ActiveConnection, Move, Cancel and AbsolutePosition, each kept exactly
        /// as written.
        /// </summary>
        public static StringAtom DataRowTypeName = new StringAtom("System.Data.DataRow");
        public static StringAtom BookmarkName = new StringAtom("Bookmark");
        public static StringAtom BofName = new StringAtom("BOF");
        public static StringAtom ConnectionStringName = new StringAtom("ConnectionString");
        public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection");
        public static StringAtom MoveName = new StringAtom("Move");
        public static StringAtom CancelName = new StringAtom("Cancel");
        public static StringAtom ActiveCommandName = new StringAtom("ActiveCommand");
        public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition");
        public static StringAtom PositionEnumName = new StringAtom("PositionEnum");
        /// <summary>
        /// Holds the bare text ADODB. This is the same first segment that PersistFormatXmlName and
        /// GetRowsOptionEnumName carry inside their dotted paths, but here it stands as its own
        /// atom.
        /// </summary>
        public static StringAtom AdoName = new StringAtom("ADODB");
        public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
        public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
        /// <summary>
        /// Two ad-prefixed names. The second contains a digit right after the prefix, which is
        /// legal in a string literal whatever use the text is put to.
        /// </summary>
        public static StringAtom AdFlatBevelName = new StringAtom("adFlatBevel");
        public static StringAtom Ad3DBevelName = new StringAtom("ad3DBevel");
        /// <summary>
        /// The last group mixes cases. TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper
        /// case, nomap is all lower case, and _VbControlExtender_Intrinsic starts with an
        /// underscore. Each is kept exactly as written.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        public static StringAtom NoMapName = new StringAtom("nomap");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyName = new StringAtom("");
    }
}
