/*
 * Holds a shared pool of s-expression building blocks as public static fields: 263 Compound slots
 * and 252 prebuilt atoms, of which 249 wrap text and 3 wrap long integers. The atom texts are ADO
 * constant and member names, .NET type and member paths, stream and encoding names, event handler
 * and event args type names, and a few uppercase flag words. The type has no methods, so the only
 * ordering is that of the field initializers, which run top to bottom when the type is
 * initialized. The Compound slots have no initializer, so each is null until some code assigns it.
 * All fields are public, static and writable, so a value assigned once is seen by every reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_DvstpsMpdbujpoFovn_drarovel
{
    /// <summary>
    /// The attribute marks the type for runtime serialization. Every member below is static, so one
    /// copy of each field is shared by all code in the application domain, however many instances
    /// are created through the implicit public parameterless constructor.
    /// </summary>
    [Serializable]
    public class AdoCommonMaps
    {
        /// <summary>
        /// First of 263 Compound slots, numbered 001 to 263 with no gaps. Three digits with zero
        /// padding keep every suffix the same width, so text order matches numeric order: 009 sorts
        /// before 010, and 099 before 100. None of these fields has an initializer, so each reads
        /// as null until it is assigned. Dereferencing one before then throws
        /// NullReferenceException.
        /// </summary>
        public static Compound SexprCompound001;
        public static Compound SexprCompound002;
        public static Compound SexprCompound003;
        public static Compound SexprCompound004;
        public static Compound SexprCompound005;
        public static Compound SexprCompound006;
        public static Compound SexprCompound007;
        public static Compound SexprCompound008;
        public static Compound SexprCompound009;
        public static Compound SexprCompound010;
        public static Compound SexprCompound011;
        public static Compound SexprCompound012;
        public static Compound SexprCompound013;
        public static Compound SexprCompound014;
        public static Compound SexprCompound015;
        public static Compound SexprCompound016;
        public static Compound SexprCompound017;
        public static Compound SexprCompound018;
        public static Compound SexprCompound019;
        public static Compound SexprCompound020;
        public static Compound SexprCompound021;
        public static Compound SexprCompound022;
        public static Compound SexprCompound023;
        public static Compound SexprCompound024;
        public static Compound SexprCompound025;
        public static Compound SexprCompound026;
        public static Compound SexprCompound027;
        public static Compound SexprCompound028;
        public static Compound SexprCompound029;
        public static Compound SexprCompound030;
        public static Compound SexprCompound031;
        public static Compound SexprCompound032;
        public static Compound SexprCompound033;
        public static Compound SexprCompound034;
        public static Compound SexprCompound035;
        public static Compound SexprCompound036;
        public static Compound SexprCompound037;
        public static Compound SexprCompound038;
        public static Compound SexprCompound039;
        public static Compound SexprCompound040;
        public static Compound SexprCompound041;
        public static Compound SexprCompound042;
        public static Compound SexprCompound043;
        public static Compound SexprCompound044;
        public static Compound SexprCompound045;
        public static Compound SexprCompound046;
        public static Compound SexprCompound047;
        public static Compound SexprCompound048;
        public static Compound SexprCompound049;
        /// <summary>
        /// The slots share one declared type and differ only by suffix, so code that reaches them
        /// by name, for example by building "SexprCompound" plus a three-digit number, depends on
        /// this exact spelling and padding: 50 must become "050", not "50".
        /// </summary>
        public static Compound SexprCompound050;
        public static Compound SexprCompound051;
        public static Compound SexprCompound052;
        public static Compound SexprCompound053;
        public static Compound SexprCompound054;
        public static Compound SexprCompound055;
        public static Compound SexprCompound056;
        public static Compound SexprCompound057;
        public static Compound SexprCompound058;
        public static Compound SexprCompound059;
        public static Compound SexprCompound060;
        public static Compound SexprCompound061;
        public static Compound SexprCompound062;
        public static Compound SexprCompound063;
        public static Compound SexprCompound064;
        public static Compound SexprCompound065;
        public static Compound SexprCompound066;
        public static Compound SexprCompound067;
        public static Compound SexprCompound068;
        public static Compound SexprCompound069;
        public static Compound SexprCompound070;
        public static Compound SexprCompound071;
        public static Compound SexprCompound072;
        public static Compound SexprCompound073;
        public static Compound SexprCompound074;
        public static Compound SexprCompound075;
        public static Compound SexprCompound076;
        public static Compound SexprCompound077;
        public static Compound SexprCompound078;
        public static Compound SexprCompound079;
        public static Compound SexprCompound080;
        public static Compound SexprCompound081;
        public static Compound SexprCompound082;
        public static Compound SexprCompound083;
        public static Compound SexprCompound084;
        public static Compound SexprCompound085;
        public static Compound SexprCompound086;
        public static Compound SexprCompound087;
        public static Compound SexprCompound088;
        public static Compound SexprCompound089;
        public static Compound SexprCompound090;
        public static Compound SexprCompound091;
        public static Compound SexprCompound092;
        public static Compound SexprCompound093;
        public static Compound SexprCompound094;
        public static Compound SexprCompound095;
        public static Compound SexprCompound096;
        public static Compound SexprCompound097;
        public static Compound SexprCompound098;
        public static Compound SexprCompound099;
        /// <summary>
        /// Slot 100 is the first whose suffix needs all three digits without padding; 001 to 099
        /// carry one or two leading zeros to reach the same width.
        /// </summary>
        public static Compound SexprCompound100;
        public static Compound SexprCompound101;
        public static Compound SexprCompound102;
        public static Compound SexprCompound103;
        public static Compound SexprCompound104;
        public static Compound SexprCompound105;
        public static Compound SexprCompound106;
        public static Compound SexprCompound107;
        public static Compound SexprCompound108;
        public static Compound SexprCompound109;
        public static Compound SexprCompound110;
        public static Compound SexprCompound111;
        public static Compound SexprCompound112;
        public static Compound SexprCompound113;
        public static Compound SexprCompound114;
        public static Compound SexprCompound115;
        public static Compound SexprCompound116;
        public static Compound SexprCompound117;
        public static Compound SexprCompound118;
        public static Compound SexprCompound119;
        public static Compound SexprCompound120;
        public static Compound SexprCompound121;
        public static Compound SexprCompound122;
        public static Compound SexprCompound123;
        public static Compound SexprCompound124;
        public static Compound SexprCompound125;
        public static Compound SexprCompound126;
        public static Compound SexprCompound127;
        public static Compound SexprCompound128;
        public static Compound SexprCompound129;
        public static Compound SexprCompound130;
        public static Compound SexprCompound131;
        public static Compound SexprCompound132;
        public static Compound SexprCompound133;
        public static Compound SexprCompound134;
        public static Compound SexprCompound135;
        public static Compound SexprCompound136;
        public static Compound SexprCompound137;
        public static Compound SexprCompound138;
        public static Compound SexprCompound139;
        public static Compound SexprCompound140;
        public static Compound SexprCompound141;
        public static Compound SexprCompound142;
        public static Compound SexprCompound143;
        public static Compound SexprCompound144;
        public static Compound SexprCompound145;
        public static Compound SexprCompound146;
        public static Compound SexprCompound147;
        public static Compound SexprCompound148;
        public static Compound SexprCompound149;
        public static Compound SexprCompound150;
        public static Compound SexprCompound151;
        public static Compound SexprCompound152;
        public static Compound SexprCompound153;
        public static Compound SexprCompound154;
        public static Compound SexprCompound155;
        public static Compound SexprCompound156;
        public static Compound SexprCompound157;
        public static Compound SexprCompound158;
        public static Compound SexprCompound159;
        public static Compound SexprCompound160;
        public static Compound SexprCompound161;
        public static Compound SexprCompound162;
        public static Compound SexprCompound163;
        public static Compound SexprCompound164;
        public static Compound SexprCompound165;
        public static Compound SexprCompound166;
        public static Compound SexprCompound167;
        public static Compound SexprCompound168;
        public static Compound SexprCompound169;
        public static Compound SexprCompound170;
        public static Compound SexprCompound171;
        public static Compound SexprCompound172;
        public static Compound SexprCompound173;
        public static Compound SexprCompound174;
        public static Compound SexprCompound175;
        public static Compound SexprCompound176;
        public static Compound SexprCompound177;
        public static Compound SexprCompound178;
        public static Compound SexprCompound179;
        public static Compound SexprCompound180;
        public static Compound SexprCompound181;
        public static Compound SexprCompound182;
        public static Compound SexprCompound183;
        public static Compound SexprCompound184;
        public static Compound SexprCompound185;
        public static Compound SexprCompound186;
        public static Compound SexprCompound187;
        public static Compound SexprCompound188;
        public static Compound SexprCompound189;
        /// <summary>
        /// The slots are public and not readonly, so any assignment replaces the value for every
        /// reader at once; the field keeps whatever Compound was stored last.
        /// </summary>
        public static Compound SexprCompound190;
        public static Compound SexprCompound191;
        public static Compound SexprCompound192;
        public static Compound SexprCompound193;
        public static Compound SexprCompound194;
        public static Compound SexprCompound195;
        public static Compound SexprCompound196;
        public static Compound SexprCompound197;
        public static Compound SexprCompound198;
        public static Compound SexprCompound199;
        public static Compound SexprCompound200;
        public static Compound SexprCompound201;
        public static Compound SexprCompound202;
        public static Compound SexprCompound203;
        public static Compound SexprCompound204;
        public static Compound SexprCompound205;
        public static Compound SexprCompound206;
        public static Compound SexprCompound207;
        public static Compound SexprCompound208;
        public static Compound SexprCompound209;
        public static Compound SexprCompound210;
        public static Compound SexprCompound211;
        public static Compound SexprCompound212;
        public static Compound SexprCompound213;
        public static Compound SexprCompound214;
        public static Compound SexprCompound215;
        public static Compound SexprCompound216;
        public static Compound SexprCompound217;
        public static Compound SexprCompound218;
        public static Compound SexprCompound219;
        public static Compound SexprCompound220;
        public static Compound SexprCompound221;
        public static Compound SexprCompound222;
        public static Compound SexprCompound223;
        public static Compound SexprCompound224;
        public static Compound SexprCompound225;
        public static Compound SexprCompound226;
        public static Compound SexprCompound227;
        public static Compound SexprCompound228;
        public static Compound SexprCompound229;
        public static Compound SexprCompound230;
        public static Compound SexprCompound231;
        public static Compound SexprCompound232;
        public static Compound SexprCompound233;
        public static Compound SexprCompound234;
        public static Compound SexprCompound235;
        public static Compound SexprCompound236;
        public static Compound SexprCompound237;
        public static Compound SexprCompound238;
        public static Compound SexprCompound239;
        public static Compound SexprCompound240;
        public static Compound SexprCompound241;
        public static Compound SexprCompound242;
        public static Compound SexprCompound243;
        public static Compound SexprCompound244;
        public static Compound SexprCompound245;
        public static Compound SexprCompound246;
        public static Compound SexprCompound247;
        public static Compound SexprCompound248;
        public static Compound SexprCompound249;
        public static Compound SexprCompound250;
        public static Compound SexprCompound251;
        public static Compound SexprCompound252;
        public static Compound SexprCompound253;
        public static Compound SexprCompound254;
        public static Compound SexprCompound255;
        public static Compound SexprCompound256;
        public static Compound SexprCompound257;
        public static Compound SexprCompound258;
        public static Compound SexprCompound259;
        public static Compound SexprCompound260;
        public static Compound SexprCompound261;
        public static Compound SexprCompound262;
        /// <summary>
        /// Last Compound slot. Numbering starts at 001 and runs without gaps, so the highest
        /// suffix, 263, equals the number of slots.
        /// </summary>
        public static Compound SexprCompound263;
        /// <summary>
        /// The atom fields start here. Each has its own initializer and its own `new` expression,
        /// so each field refers to a separate atom instance, and none is null once the type
        /// initializer has run. The first three texts begin with a dot that is part of the string,
        /// so text compared against them must include it: ".adUseClient" and "adUseClient" are
        /// different strings.
        /// </summary>
        public static StringAtom AdUseNone = new StringAtom(".adUseNone");
        public static StringAtom AdUseServer = new StringAtom(".adUseServer");
        public static StringAtom AdUseClient = new StringAtom(".adUseClient");
        /// <summary>
        /// Five lock-type names that, like the cursor-location names above, carry a leading dot in
        /// their text. Their order here is the order of their initializers and implies no ranking
        /// between them.
        /// </summary>
        public static StringAtom LockUnspecified = new StringAtom(".LockUnspecified");
        public static StringAtom LockBatchOptimistic = new StringAtom(".LockBatchOptimistic");
        public static StringAtom LockOptimistic = new StringAtom(".LockOptimistic");
        public static StringAtom LockPessimistic = new StringAtom(".LockPessimistic");
        public static StringAtom LockReadOnly = new StringAtom(".LockReadOnly");
        /// <summary>
        /// Two separate atoms with close texts: "WriteLine" and "adWriteLine" differ by the "ad"
        /// prefix and by case at the first letter, so in an ordinal comparison neither matches the
        /// other.
        /// </summary>
        public static StringAtom WriteLineName = new StringAtom("WriteLine");
        public static StringAtom AdWriteLine = new StringAtom("adWriteLine");
        public static StringAtom WriteName = new StringAtom("Write");
        public static StringAtom TypeName = new StringAtom("Type");
        public static StringAtom SkipLine = new StringAtom("SkipLine");
        /// <summary>
        /// The dotted member path "BaseStream.Length" is kept as one string, not as two atoms. A
        /// lookup that splits text on dots would find "BaseStream" and "Length" separately and
        /// would not equal this atom's text.
        /// </summary>
        public static StringAtom BaseStreamLength = new StringAtom("BaseStream.Length");
        public static StringAtom SetEos = new StringAtom("SetEOS");
        public static StringAtom SaveToFile = new StringAtom("SaveToFile");
        /// <summary>
        /// "TempBuf" is a plain identifier text with no dot or namespace prefix, like the stream
        /// member names around it.
        /// </summary>
        public static StringAtom TempBuf = new StringAtom("TempBuf");
        public static StringAtom ReadLineName = new StringAtom("ReadLine");
        /// <summary>
        /// Integer atom built from the long literal -2. The L suffix gives the literal the type
        /// long. The value is stored as written, and nothing in this type attaches a meaning to it.
        /// </summary>
        public static IntegerAtom MinusTwo = new IntegerAtom(-2L);
        public static StringAtom ReadToEnd = new StringAtom("ReadToEnd");
        public static StringAtom ReadName = new StringAtom("Read");
        /// <summary>
        /// Another dotted path stored whole, like "BaseStream.Length" above. The two share the
        /// "BaseStream." prefix and differ only after the dot.
        /// </summary>
        public static StringAtom BaseStreamPosition = new StringAtom("BaseStream.Position");
        public static StringAtom NewLine = new StringAtom("NewLine");
        public static StringAtom LoadFromFile = new StringAtom("LoadFromFile");
        public static StringAtom Flush = new StringAtom("Flush");
        public static StringAtom Eos = new StringAtom("EOS");
        /// <summary>
        /// Four encoding pairs follow, each a fully qualified .NET encoding property path and then
        /// a short name. The two texts in a pair differ. For example, SystemTextEncodingUtf8 holds
        /// "System.Text.Encoding.UTF8" while Utf8Name holds "UTF-8", with a hyphen, so one cannot
        /// stand in for the other in a text comparison.
        /// </summary>
        public static StringAtom SystemTextEncodingUtf7 = new StringAtom("System.Text.Encoding.UTF7");
        public static StringAtom Utf7Name = new StringAtom("UTF-7");
        public static StringAtom SystemTextEncodingAscii = new StringAtom("System.Text.Encoding.ASCII");
        public static StringAtom AsciiName = new StringAtom("ASCII");
        public static StringAtom SystemTextEncodingUtf8 = new StringAtom("System.Text.Encoding.UTF8");
        public static StringAtom Utf8Name = new StringAtom("UTF-8");
        public static StringAtom SystemTextEncodingUnicode = new StringAtom("System.Text.Encoding.Unicode");
        public static StringAtom UnicodeName = new StringAtom("Unicode");
        /// <summary>
        /// "Encoding" is the bare member name, separate from the four qualified encoding paths
        /// above. It has no namespace prefix.
        /// </summary>
        public static StringAtom EncodingName = new StringAtom("Encoding");
        /// <summary>
        /// Fully qualified type name text for the .NET stream writer class, stored as a single
        /// dotted string.
        /// </summary>
        public static StringAtom SystemIoStreamWriter = new StringAtom("System.IO.StreamWriter");
        /// <summary>
        /// Names tied to ADO parameter collections. "DeriveParameters" and "ParametersHelper" are
        /// plain identifiers. The collection type is written with its full namespace path,
        /// "System.Data.Common.DbParameterCollection".
        /// </summary>
        public static StringAtom DeriveParameters = new StringAtom("DeriveParameters");
        public static StringAtom ParametersHelper = new StringAtom("ParametersHelper");
        public static StringAtom ParametersName = new StringAtom("Parameters");
        public static StringAtom ItemName = new StringAtom("Item");
        public static StringAtom SystemDataDbParameterCollection = new StringAtom("System.Data.Common.DbParameterCollection");
        /// <summary>
        /// "adParamUnknown" is kept in the ADO spelling with the lowercase "ad" prefix, unlike the
        /// .NET enum member paths that follow it.
        /// </summary>
        public static StringAtom AdParamUnknown = new StringAtom("adParamUnknown");
        /// <summary>
        /// Four ParameterDirection member paths, then the enum's own path. Each member text is the
        /// enum path plus a dot and the member: "System.Data.ParameterDirection" + ".Input" gives
        /// "System.Data.ParameterDirection.Input". Code that takes the enum name from a member text
        /// by cutting at the last dot would get ParameterDirectionName's text.
        /// </summary>
        public static StringAtom ParameterDirectionReturnValue = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static StringAtom ParameterDirectionOutput = new StringAtom("System.Data.ParameterDirection.Output");
        public static StringAtom ParameterDirectionInputOutput = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static StringAtom ParameterDirectionInput = new StringAtom("System.Data.ParameterDirection.Input");
        public static StringAtom ParameterDirectionName = new StringAtom("System.Data.ParameterDirection");
        /// <summary>
        /// Property names of a data parameter, stored bare: "Value", "DbType", "Size", then
        /// "Scale", "ParameterName" and "Direction" after the interface path.
        /// </summary>
        public static StringAtom ValueName = new StringAtom("Value");
        public static StringAtom DbTypeName = new StringAtom("DbType");
        public static StringAtom SizeName = new StringAtom("Size");
        /// <summary>
        /// Fully qualified interface name. It sits between the bare property names and is written
        /// with its namespace, unlike them.
        /// </summary>
        public static StringAtom SystemDataIDbDataParameter = new StringAtom("System.Data.IDbDataParameter");
        public static StringAtom ScaleName = new StringAtom("Scale");
        public static StringAtom ParameterNameName = new StringAtom("ParameterName");
        public static StringAtom DirectionName = new StringAtom("Direction");
        /// <summary>
        /// "CreateParameter" is a bare method name. The qualified DbParameter type path follows it.
        /// </summary>
        public static StringAtom CreateParameter = new StringAtom("CreateParameter");
        public static StringAtom SystemDataDbParameter = new StringAtom("System.Data.Common.DbParameter");
        /// <summary>
        /// Five ConnectionState member paths, then the enum's path. As with ParameterDirection,
        /// each member text is the enum text plus a dot and the member name, for example
        /// "System.Data.ConnectionState.Open".
        /// </summary>
        public static StringAtom ConnectionStateOpen = new StringAtom("System.Data.ConnectionState.Open");
        public static StringAtom ConnectionStateFetching = new StringAtom("System.Data.ConnectionState.Fetching");
        public static StringAtom ConnectionStateExecuting = new StringAtom("System.Data.ConnectionState.Executing");
        public static StringAtom ConnectionStateConnecting = new StringAtom("System.Data.ConnectionState.Connecting");
        public static StringAtom ConnectionStateClosed = new StringAtom("System.Data.ConnectionState.Closed");
        public static StringAtom ConnectionStateName = new StringAtom("System.Data.ConnectionState");
        /// <summary>
        /// Six IsolationLevel member paths, then three ADO transaction-isolation names, then the
        /// enum's own path. The ADO names are bare with the "ad" prefix, so they share no prefix
        /// with the .NET paths.
        /// </summary>
        public static StringAtom IsolationLevelUnspecified = new StringAtom("System.Data.IsolationLevel.Unspecified");
        public static StringAtom IsolationLevelSerializable = new StringAtom("System.Data.IsolationLevel.Serializable");
        public static StringAtom IsolationLevelRepeatableRead = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
        public static StringAtom IsolationLevelReadUncommitted = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
        public static StringAtom IsolationLevelReadCommitted = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
        public static StringAtom IsolationLevelChaos = new StringAtom("System.Data.IsolationLevel.Chaos");
        public static StringAtom AdXactIsolated = new StringAtom("adXactIsolated");
        public static StringAtom AdXactCursorStability = new StringAtom("adXactCursorStability");
        public static StringAtom AdXactBrowse = new StringAtom("adXactBrowse");
        public static StringAtom SystemDataIsolationLevel = new StringAtom("System.Data.IsolationLevel");
        /// <summary>
        /// Bare collection member names: "Refresh", "RemoveAt", "Count", "Add". They carry no owner
        /// prefix, so one atom can stand for the member on more than one collection.
        /// </summary>
        public static StringAtom Refresh = new StringAtom("Refresh");
        public static StringAtom RemoveAt = new StringAtom("RemoveAt");
        public static StringAtom Count = new StringAtom("Count");
        public static StringAtom Add = new StringAtom("Add");
        /// <summary>
        /// "FieldsMetadata" and "FieldsMetadata.Add" are separate atoms. The second is the first
        /// plus ".Add", stored as one string.
        /// </summary>
        public static StringAtom FieldsMetadata = new StringAtom("FieldsMetadata");
        public static StringAtom FieldsMetadataAdd = new StringAtom("FieldsMetadata.Add");
        public static StringAtom FieldAttributeEnum = new StringAtom("FieldAttributeEnum");
        public static StringAtom Append = new StringAtom("Append");
        public static StringAtom DataTypeEnum = new StringAtom("DataTypeEnum");
        public static StringAtom FieldsHelper = new StringAtom("FieldsHelper");
        /// <summary>
        /// Field-related names follow, mixing bare members such as "UnderlyingValue", "Precision"
        /// and "OriginalValue" with dotted paths under "FieldMetadata.". Each dotted path stays a
        /// single atom.
        /// </summary>
        public static StringAtom UnderlyingValue = new StringAtom("UnderlyingValue");
        public static StringAtom GetTypeName = new StringAtom("GetType");
        /// <summary>
        /// "DBUtils" keeps its uppercase "DB" in the text; the field is named DbUtils, but the
        /// atom's text is what the string literal says.
        /// </summary>
        public static StringAtom DbUtils = new StringAtom("DBUtils");
        public static StringAtom FieldMetadataDataType = new StringAtom("FieldMetadata.DataType");
        public static StringAtom GetDbType = new StringAtom("GetDBType");
        public static StringAtom Precision = new StringAtom("Precision");
        public static StringAtom OriginalValue = new StringAtom("OriginalValue");
        public static StringAtom NumericScale = new StringAtom("NumericScale");
        public static StringAtom FieldMetadataColumnName = new StringAtom("FieldMetadata.ColumnName");
        /// <summary>
        /// "GetChunk" and "AppendChunk" are chunked-data member names. "DataFormat" and
        /// "ActualSize" sit beside them as plain property names.
        /// </summary>
        public static StringAtom GetChunk = new StringAtom("GetChunk");
        public static StringAtom FieldMetadataMaxLength = new StringAtom("FieldMetadata.MaxLength");
        public static StringAtom DataFormat = new StringAtom("DataFormat");
        public static StringAtom AppendChunk = new StringAtom("AppendChunk");
        public static StringAtom ActualSize = new StringAtom("ActualSize");
        public static StringAtom FieldHelper = new StringAtom("FieldHelper");
        /// <summary>
        /// Nineteen DbType member paths, from "System.Data.DbType.Byte" to
        /// "System.Data.DbType.Object", then the enum's own path. Their order follows the
        /// declarations here, not the enum's numeric order.
        /// </summary>
        public static StringAtom SystemDataDbTypeByte = new StringAtom("System.Data.DbType.Byte");
        public static StringAtom SystemDataDbTypeUInt16 = new StringAtom("System.Data.DbType.UInt16");
        public static StringAtom SystemDataDbTypeUInt32 = new StringAtom("System.Data.DbType.UInt32");
        public static StringAtom SystemDataDbTypeUInt64 = new StringAtom("System.Data.DbType.UInt64");
        public static StringAtom SystemDataDbTypeSByte = new StringAtom("System.Data.DbType.SByte");
        public static StringAtom SystemDataDbTypeInt16 = new StringAtom("System.Data.DbType.Int16");
        public static StringAtom SystemDataDbTypeSingle = new StringAtom("System.Data.DbType.Single");
        public static StringAtom SystemDataDbTypeGuid = new StringAtom("System.Data.DbType.Guid");
        public static StringAtom SystemDataDbTypeInt32 = new StringAtom("System.Data.DbType.Int32");
        public static StringAtom SystemDataDbTypeDouble = new StringAtom("System.Data.DbType.Double");
        public static StringAtom SystemDataDbTypeTime = new StringAtom("System.Data.DbType.Time");
        public static StringAtom SystemDataDbTypeDate = new StringAtom("System.Data.DbType.Date");
        public static StringAtom SystemDataDbTypeDateTime = new StringAtom("System.Data.DbType.DateTime");
        public static StringAtom SystemDataDbTypeCurrency = new StringAtom("System.Data.DbType.Currency");
        public static StringAtom SystemDataDbTypeString = new StringAtom("System.Data.DbType.String");
        public static StringAtom SystemDataDbTypeBoolean = new StringAtom("System.Data.DbType.Boolean");
        public static StringAtom SystemDataDbTypeBinary = new StringAtom("System.Data.DbType.Binary");
        public static StringAtom SystemDataDbTypeDecimal = new StringAtom("System.Data.DbType.Decimal");
        public static StringAtom SystemDataDbTypeObject = new StringAtom("System.Data.DbType.Object");
        /// <summary>
        /// Enum path for DbType. Every member text above starts with this text plus a dot.
        /// </summary>
        public static StringAtom SystemDataDbTypeName = new StringAtom("System.Data.DbType");
        /// <summary>
        /// Connection and transaction member names, stored bare: "Version", "Rollback", "Provider",
        /// "OpenSchema", "Mode" and others down to "Attributes", with a few qualified paths mixed
        /// in.
        /// </summary>
        public static StringAtom Version = new StringAtom("Version");
        public static StringAtom Rollback = new StringAtom("Rollback");
        public static StringAtom Provider = new StringAtom("Provider");
        public static StringAtom OpenSchema = new StringAtom("OpenSchema");
        public static StringAtom Mode = new StringAtom("Mode");
        public static StringAtom IsolationLevelName = new StringAtom("IsolationLevel");
        public static StringAtom ExecuteNonQuery = new StringAtom("ExecuteNonQuery");
        /// <summary>
        /// Fully qualified command type path, placed among bare command names such as
        /// "ExecuteNonQuery" and "CreateCommand".
        /// </summary>
        public static StringAtom SystemDataCommonDbCommand = new StringAtom("System.Data.Common.DbCommand");
        public static StringAtom ResetCommandTimeOut = new StringAtom("ResetCommandTimeOut");
        public static StringAtom DbConnectionHelper = new StringAtom("DbConnectionHelper");
        public static StringAtom CreateCommand = new StringAtom("CreateCommand");
        public static StringAtom CommandText = new StringAtom("CommandText");
        public static StringAtom CommandTypeEnum = new StringAtom("CommandTypeEnum");
        public static StringAtom CommandTypeName = new StringAtom("CommandType");
        public static StringAtom SetCommandTransaction = new StringAtom("SetCommandTransaction");
        public static StringAtom TempCommand = new StringAtom("TempCommand");
        public static StringAtom Errors = new StringAtom("Errors");
        public static StringAtom ChangeDatabase = new StringAtom("ChangeDatabase");
        public static StringAtom Database = new StringAtom("Database");
        public static StringAtom ConnectionTimeout = new StringAtom("ConnectionTimeout");
        public static StringAtom Commit = new StringAtom("Commit");
        /// <summary>
        /// Two fully qualified static helper method paths that share the
        /// "UpgradeHelpers.DB.DbConnectionHelper." prefix and differ only in "Set" versus "Get".
        /// The bare "DbConnectionHelper" atom above holds only the final type-name part of that
        /// prefix.
        /// </summary>
        public static StringAtom UpgradeHelpersSetCommandTimeOut = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static StringAtom UpgradeHelpersGetCommandTimeOut = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        /// <summary>
        /// "DeEnlist", "BeginTransaction" and "Enlist" are bare member names. "TransactionManager"
        /// follows as a bare type name.
        /// </summary>
        public static StringAtom DeEnlist = new StringAtom("DeEnlist");
        public static StringAtom BeginTransaction = new StringAtom("BeginTransaction");
        public static StringAtom Enlist = new StringAtom("Enlist");
        public static StringAtom TransactionManager = new StringAtom("TransactionManager");
        public static StringAtom Attributes = new StringAtom("Attributes");
        /// <summary>
        /// Factory-related names: "CreateConnection", "GetFactory" and "AdoFactoryManager" are
        /// bare. The DbConnection type follows with its full namespace.
        /// </summary>
        public static StringAtom CreateConnection = new StringAtom("CreateConnection");
        public static StringAtom GetFactory = new StringAtom("GetFactory");
        public static StringAtom AdoFactoryManager = new StringAtom("AdoFactoryManager");
        /// <summary>
        /// "SPECIALCONSTRUCTOR" is all uppercase, like the flag words near the end, and it differs
        /// from every mixed-case member name here.
        /// </summary>
        public static StringAtom SpecialConstructor = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom SystemDataCommonDbConnection = new StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// The command-type group mixes ADO names ("adCmdUnknown", "adCmdFile", "adCmdUnspecified")
        /// with three qualified CommandType member paths, then ends with the enum's own path,
        /// "System.Data.CommandType".
        /// </summary>
        public static StringAtom AdCmdUnknown = new StringAtom("adCmdUnknown");
        public static StringAtom SystemDataCommandTypeText = new StringAtom("System.Data.CommandType.Text");
        public static StringAtom SystemDataCommandTypeTableDirect = new StringAtom("System.Data.CommandType.TableDirect");
        public static StringAtom SystemDataCommandTypeStoredProcedure = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static StringAtom AdCmdFile = new StringAtom("adCmdFile");
        public static StringAtom AdCmdUnspecified = new StringAtom("adCmdUnspecified");
        public static StringAtom SystemDataCommandTypeName = new StringAtom("System.Data.CommandType");
        /// <summary>
        /// Nine pairs of event type names, each handler name followed by its args name with the
        /// same stem: "MoveCompleteEventHandler" and then "MoveCompleteEventArgs". Replacing
        /// "EventHandler" with "EventArgs" in a handler text gives the text of the atom after it.
        /// </summary>
        public static StringAtom MoveCompleteEventHandler = new StringAtom("MoveCompleteEventHandler");
        public static StringAtom MoveCompleteEventArgs = new StringAtom("MoveCompleteEventArgs");
        public static StringAtom MoveEventHandler = new StringAtom("MoveEventHandler");
        public static StringAtom MoveEventArgs = new StringAtom("MoveEventArgs");
        public static StringAtom RecordSetChangeCompleteEventHandler = new StringAtom("RecordSetChangeCompleteEventHandler");
        public static StringAtom RecordSetChangeCompleteEventArgs = new StringAtom("RecordSetChangeCompleteEventArgs");
        public static StringAtom RecordSetChangeEventHandler = new StringAtom("RecordSetChangeEventHandler");
        public static StringAtom RecordSetChangeEventArgs = new StringAtom("RecordSetChangeEventArgs");
        public static StringAtom RecordChangeCompleteEventHandler = new StringAtom("RecordChangeCompleteEventHandler");
        public static StringAtom RecordChangeCompleteEventArgs = new StringAtom("RecordChangeCompleteEventArgs");
        public static StringAtom RecordChangeEventHandler = new StringAtom("RecordChangeEventHandler");
        public static StringAtom RecordChangeEventArgs = new StringAtom("RecordChangeEventArgs");
        public static StringAtom FieldChangeCompleteEventHandler = new StringAtom("FieldChangeCompleteEventHandler");
        public static StringAtom FieldChangeCompleteEventArgs = new StringAtom("FieldChangeCompleteEventArgs");
        public static StringAtom FieldChangeEventHandler = new StringAtom("FieldChangeEventHandler");
        public static StringAtom FieldChangeEventArgs = new StringAtom("FieldChangeEventArgs");
        /// <summary>
        /// Last of the nine event pairs; the stem here is "EndOfRecordset", with "EventHandler" and
        /// "EventArgs" appended in turn.
        /// </summary>
        public static StringAtom EndOfRecordsetEventHandler = new StringAtom("EndOfRecordsetEventHandler");
        public static StringAtom EndOfRecordsetEventArgs = new StringAtom("EndOfRecordsetEventArgs");
        public static StringAtom StringParameterType = new StringAtom("StringParameterType");
        /// <summary>
        /// Recordset member names, all stored bare: open and requery, the update and cancel
        /// families, AddNew, the four Move directions, then state and navigation properties down to
        /// "AbsolutePage".
        /// </summary>
        public static StringAtom Open = new StringAtom("Open");
        public static StringAtom Requery = new StringAtom("Requery");
        public static StringAtom NextRecordSet = new StringAtom("NextRecordSet");
        public static StringAtom Update = new StringAtom("Update");
        public static StringAtom UpdateBatch = new StringAtom("UpdateBatch");
        public static StringAtom CancelUpdate = new StringAtom("CancelUpdate");
        public static StringAtom CancelBatch = new StringAtom("CancelBatch");
        public static StringAtom AddNew = new StringAtom("AddNew");
        public static StringAtom MoveNext = new StringAtom("MoveNext");
        public static StringAtom MovePrevious = new StringAtom("MovePrevious");
        public static StringAtom MoveLast = new StringAtom("MoveLast");
        public static StringAtom MoveFirst = new StringAtom("MoveFirst");
        public static StringAtom Supports = new StringAtom("Supports");
        public static StringAtom StayInSync = new StringAtom("StayInSync");
        public static StringAtom Status = new StringAtom("Status");
        public static StringAtom Seek = new StringAtom("Seek");
        public static StringAtom Save = new StringAtom("Save");
        /// <summary>
        /// Qualified ADO enum member path, written with the "ADODB." prefix and the member's "ad"
        /// prefix. "DOMDocument" and "IXMLDOMDocument" follow as bare names and differ by the
        /// "IXML" prefix.
        /// </summary>
        public static StringAtom AdodbPersistFormatEnumAdPersistXml = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        public static StringAtom DomDocument = new StringAtom("DOMDocument");
        public static StringAtom IxmlDomDocument = new StringAtom("IXMLDOMDocument");
        public static StringAtom Sort = new StringAtom("Sort");
        public static StringAtom Properties = new StringAtom("Properties");
        public static StringAtom State = new StringAtom("State");
        public static StringAtom Source = new StringAtom("Source");
        public static StringAtom RecordCount = new StringAtom("RecordCount");
        public static StringAtom MaxRecords = new StringAtom("MaxRecords");
        public static StringAtom MarshalOptions = new StringAtom("MarshalOptions");
        public static StringAtom LockTypeEnum = new StringAtom("LockTypeEnum");
        public static StringAtom LockType = new StringAtom("LockType");
        public static StringAtom GetString = new StringAtom("GetString");
        public static StringAtom GetRows = new StringAtom("GetRows");
        /// <summary>
        /// Qualified ADO enum path, followed directly by an integer atom built from the long
        /// literal -1. Nothing in this type links the two beyond their order.
        /// </summary>
        public static StringAtom AdodbGetRowsOptionEnum = new StringAtom("ADODB.GetRowsOptionEnum");
        public static IntegerAtom MinusOne = new IntegerAtom(-1L);
        public static StringAtom Find = new StringAtom("Find");
        public static StringAtom PageSize = new StringAtom("PageSize");
        public static StringAtom PageCount = new StringAtom("PageCount");
        public static StringAtom Index = new StringAtom("Index");
        public static StringAtom Filter = new StringAtom("Filter");
        /// <summary>
        /// Integer atom built from the long literal 0. It is a separate instance from the other two
        /// integer atoms and from every string atom.
        /// </summary>
        public static IntegerAtom Zero = new IntegerAtom(0L);
        public static StringAtom Fields = new StringAtom("Fields");
        /// <summary>
        /// "EOF" and, further down, "BOF" are stored uppercase. An ordinal comparison against "Eof"
        /// or "eof" does not match them.
        /// </summary>
        public static StringAtom Eof = new StringAtom("EOF");
        public static StringAtom EditMode = new StringAtom("EditMode");
        public static StringAtom DataMember = new StringAtom("DataMember");
        public static StringAtom DataSource = new StringAtom("DataSource");
        public static StringAtom CursorType = new StringAtom("CursorType");
        public static StringAtom CursorLocationEnum = new StringAtom("CursorLocationEnum");
        public static StringAtom CursorLocation = new StringAtom("CursorLocation");
        public static StringAtom Resync = new StringAtom("Resync");
        public static StringAtom Delete = new StringAtom("Delete");
        public static StringAtom Close = new StringAtom("Close");
        public static StringAtom CompareBookmarks = new StringAtom("CompareBookmarks");
        public static StringAtom CacheSize = new StringAtom("CacheSize");
        public static StringAtom Recordset = new StringAtom("Recordset");
        public static StringAtom Clone = new StringAtom("Clone");
        /// <summary>
        /// "match-case!" contains a hyphen and ends with an exclamation mark that are part of the
        /// text, so a match needs both characters exactly as written.
        /// </summary>
        public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
        /// <summary>
        /// Fully qualified DataRow type path, stored as one string among bare recordset member
        /// names.
        /// </summary>
        public static StringAtom SystemDataDataRow = new StringAtom("System.Data.DataRow");
        public static StringAtom Bookmark = new StringAtom("Bookmark");
        public static StringAtom Bof = new StringAtom("BOF");
        public static StringAtom ConnectionString = new StringAtom("ConnectionString");
        public static StringAtom ActiveConnection = new StringAtom("ActiveConnection");
        public static StringAtom Move = new StringAtom("Move");
        public static StringAtom Cancel = new StringAtom("Cancel");
        public static StringAtom ActiveCommand = new StringAtom("ActiveCommand");
        public static StringAtom AbsolutePosition = new StringAtom("AbsolutePosition");
        public static StringAtom PositionEnum = new StringAtom("PositionEnum");
        /// <summary>
        /// "ADODB" alone, without a dot. The qualified ADODB enum paths above start with this text
        /// followed by a dot.
        /// </summary>
        public static StringAtom AdodbName = new StringAtom("ADODB");
        public static StringAtom AbsolutePage = new StringAtom("AbsolutePage");
        public static StringAtom AdoRecordSetHelper = new StringAtom("ADORecordSetHelper");
        /// <summary>
        /// Two bevel names with the lowercase "ad" prefix. The second has a digit right after the
        /// prefix, "ad3DBevel", so it is a different string from "adFlatBevel".
        /// </summary>
        public static StringAtom AdFlatBevel = new StringAtom("adFlatBevel");
        public static StringAtom Ad3DBevel = new StringAtom("ad3DBevel");
        /// <summary>
        /// Flag-like texts: "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are all uppercase,
        /// "nomap" is all lowercase, and "_VbControlExtender_Intrinsic" starts with an underscore.
        /// Case and the underscore are part of each text, so an ordinal match must reproduce them
        /// exactly.
        /// </summary>
        public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom Inheritance = new StringAtom("INHERITANCE");
        public static StringAtom NoMap = new StringAtom("nomap");
        public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyString = new StringAtom("");
    }
}
