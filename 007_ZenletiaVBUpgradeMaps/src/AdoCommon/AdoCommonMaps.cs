/*
 * Holds a fixed catalog of s-expression atoms for ADO-related upgrade maps, plus 276 Compound
 * slots that start out empty. Each StringAtom and IntegerAtom is built by a field initializer from
 * a literal. The literals are ADO/ADODB constant and member names, fully qualified System.Data,
 * System.IO and System.Text names, and a few upper-case keywords. The class has no methods, so
 * data leaves it only when other code reads its public static fields. Every member is static, so
 * all readers in one application domain share the same atom and slot objects.
 */
namespace Zenletia.VBUpgrade.Maps.AdoCommon {
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

  /// <summary>
  /// Serializable applies to instances, but every member is static, so a serialized instance
  /// carries no field data. The atoms belong to the type, not to any object. With no declared
  /// constructor, the compiler supplies a public parameterless one, so instances can be created
  /// even though they hold nothing.
  /// </summary>
  [Serializable()]
  public class AdoCommonMaps {
    /// <summary>
    /// Compound slots numbered 001 to 276, one per line, each starting as null. They are public,
    /// static and not readonly, so any code may assign one, and every reader in the same
    /// application domain then sees that value. A reader that gets to a slot before it is assigned
    /// receives null and must handle that case.
    /// </summary>
    public static Compound CompoundNode001 = null;
    public static Compound CompoundNode002 = null;
    public static Compound CompoundNode003 = null;
    public static Compound CompoundNode004 = null;
    public static Compound CompoundNode005 = null;
    public static Compound CompoundNode006 = null;
    public static Compound CompoundNode007 = null;
    public static Compound CompoundNode008 = null;
    public static Compound CompoundNode009 = null;
    public static Compound CompoundNode010 = null;
    public static Compound CompoundNode011 = null;
    public static Compound CompoundNode012 = null;
    public static Compound CompoundNode013 = null;
    public static Compound CompoundNode014 = null;
    public static Compound CompoundNode015 = null;
    public static Compound CompoundNode016 = null;
    public static Compound CompoundNode017 = null;
    public static Compound CompoundNode018 = null;
    public static Compound CompoundNode019 = null;
    public static Compound CompoundNode020 = null;
    public static Compound CompoundNode021 = null;
    public static Compound CompoundNode022 = null;
    public static Compound CompoundNode023 = null;
    public static Compound CompoundNode024 = null;
    public static Compound CompoundNode025 = null;
    public static Compound CompoundNode026 = null;
    public static Compound CompoundNode027 = null;
    public static Compound CompoundNode028 = null;
    public static Compound CompoundNode029 = null;
    public static Compound CompoundNode030 = null;
    public static Compound CompoundNode031 = null;
    public static Compound CompoundNode032 = null;
    public static Compound CompoundNode033 = null;
    public static Compound CompoundNode034 = null;
    public static Compound CompoundNode035 = null;
    public static Compound CompoundNode036 = null;
    public static Compound CompoundNode037 = null;
    public static Compound CompoundNode038 = null;
    public static Compound CompoundNode039 = null;
    public static Compound CompoundNode040 = null;
    public static Compound CompoundNode041 = null;
    public static Compound CompoundNode042 = null;
    public static Compound CompoundNode043 = null;
    public static Compound CompoundNode044 = null;
    public static Compound CompoundNode045 = null;
    public static Compound CompoundNode046 = null;
    public static Compound CompoundNode047 = null;
    public static Compound CompoundNode048 = null;
    public static Compound CompoundNode049 = null;
    public static Compound CompoundNode050 = null;
    public static Compound CompoundNode051 = null;
    public static Compound CompoundNode052 = null;
    public static Compound CompoundNode053 = null;
    public static Compound CompoundNode054 = null;
    public static Compound CompoundNode055 = null;
    public static Compound CompoundNode056 = null;
    public static Compound CompoundNode057 = null;
    public static Compound CompoundNode058 = null;
    public static Compound CompoundNode059 = null;
    public static Compound CompoundNode060 = null;
    public static Compound CompoundNode061 = null;
    public static Compound CompoundNode062 = null;
    public static Compound CompoundNode063 = null;
    public static Compound CompoundNode064 = null;
    public static Compound CompoundNode065 = null;
    public static Compound CompoundNode066 = null;
    public static Compound CompoundNode067 = null;
    public static Compound CompoundNode068 = null;
    public static Compound CompoundNode069 = null;
    public static Compound CompoundNode070 = null;
    public static Compound CompoundNode071 = null;
    public static Compound CompoundNode072 = null;
    public static Compound CompoundNode073 = null;
    public static Compound CompoundNode074 = null;
    public static Compound CompoundNode075 = null;
    public static Compound CompoundNode076 = null;
    public static Compound CompoundNode077 = null;
    public static Compound CompoundNode078 = null;
    public static Compound CompoundNode079 = null;
    public static Compound CompoundNode080 = null;
    public static Compound CompoundNode081 = null;
    public static Compound CompoundNode082 = null;
    public static Compound CompoundNode083 = null;
    public static Compound CompoundNode084 = null;
    public static Compound CompoundNode085 = null;
    public static Compound CompoundNode086 = null;
    public static Compound CompoundNode087 = null;
    public static Compound CompoundNode088 = null;
    public static Compound CompoundNode089 = null;
    public static Compound CompoundNode090 = null;
    public static Compound CompoundNode091 = null;
    public static Compound CompoundNode092 = null;
    public static Compound CompoundNode093 = null;
    public static Compound CompoundNode094 = null;
    public static Compound CompoundNode095 = null;
    public static Compound CompoundNode096 = null;
    public static Compound CompoundNode097 = null;
    public static Compound CompoundNode098 = null;
    public static Compound CompoundNode099 = null;
    public static Compound CompoundNode100 = null;
    public static Compound CompoundNode101 = null;
    public static Compound CompoundNode102 = null;
    public static Compound CompoundNode103 = null;
    public static Compound CompoundNode104 = null;
    public static Compound CompoundNode105 = null;
    public static Compound CompoundNode106 = null;
    public static Compound CompoundNode107 = null;
    public static Compound CompoundNode108 = null;
    public static Compound CompoundNode109 = null;
    public static Compound CompoundNode110 = null;
    public static Compound CompoundNode111 = null;
    public static Compound CompoundNode112 = null;
    public static Compound CompoundNode113 = null;
    public static Compound CompoundNode114 = null;
    public static Compound CompoundNode115 = null;
    public static Compound CompoundNode116 = null;
    public static Compound CompoundNode117 = null;
    public static Compound CompoundNode118 = null;
    public static Compound CompoundNode119 = null;
    public static Compound CompoundNode120 = null;
    public static Compound CompoundNode121 = null;
    public static Compound CompoundNode122 = null;
    public static Compound CompoundNode123 = null;
    public static Compound CompoundNode124 = null;
    public static Compound CompoundNode125 = null;
    public static Compound CompoundNode126 = null;
    public static Compound CompoundNode127 = null;
    public static Compound CompoundNode128 = null;
    public static Compound CompoundNode129 = null;
    public static Compound CompoundNode130 = null;
    public static Compound CompoundNode131 = null;
    public static Compound CompoundNode132 = null;
    public static Compound CompoundNode133 = null;
    public static Compound CompoundNode134 = null;
    public static Compound CompoundNode135 = null;
    public static Compound CompoundNode136 = null;
    public static Compound CompoundNode137 = null;
    public static Compound CompoundNode138 = null;
    public static Compound CompoundNode139 = null;
    public static Compound CompoundNode140 = null;
    public static Compound CompoundNode141 = null;
    public static Compound CompoundNode142 = null;
    public static Compound CompoundNode143 = null;
    public static Compound CompoundNode144 = null;
    public static Compound CompoundNode145 = null;
    public static Compound CompoundNode146 = null;
    public static Compound CompoundNode147 = null;
    public static Compound CompoundNode148 = null;
    public static Compound CompoundNode149 = null;
    public static Compound CompoundNode150 = null;
    public static Compound CompoundNode151 = null;
    public static Compound CompoundNode152 = null;
    public static Compound CompoundNode153 = null;
    public static Compound CompoundNode154 = null;
    public static Compound CompoundNode155 = null;
    public static Compound CompoundNode156 = null;
    public static Compound CompoundNode157 = null;
    public static Compound CompoundNode158 = null;
    public static Compound CompoundNode159 = null;
    public static Compound CompoundNode160 = null;
    public static Compound CompoundNode161 = null;
    public static Compound CompoundNode162 = null;
    public static Compound CompoundNode163 = null;
    public static Compound CompoundNode164 = null;
    public static Compound CompoundNode165 = null;
    public static Compound CompoundNode166 = null;
    public static Compound CompoundNode167 = null;
    public static Compound CompoundNode168 = null;
    public static Compound CompoundNode169 = null;
    public static Compound CompoundNode170 = null;
    public static Compound CompoundNode171 = null;
    public static Compound CompoundNode172 = null;
    public static Compound CompoundNode173 = null;
    public static Compound CompoundNode174 = null;
    public static Compound CompoundNode175 = null;
    public static Compound CompoundNode176 = null;
    public static Compound CompoundNode177 = null;
    public static Compound CompoundNode178 = null;
    public static Compound CompoundNode179 = null;
    public static Compound CompoundNode180 = null;
    public static Compound CompoundNode181 = null;
    public static Compound CompoundNode182 = null;
    public static Compound CompoundNode183 = null;
    public static Compound CompoundNode184 = null;
    public static Compound CompoundNode185 = null;
    public static Compound CompoundNode186 = null;
    public static Compound CompoundNode187 = null;
    public static Compound CompoundNode188 = null;
    public static Compound CompoundNode189 = null;
    public static Compound CompoundNode190 = null;
    public static Compound CompoundNode191 = null;
    public static Compound CompoundNode192 = null;
    public static Compound CompoundNode193 = null;
    public static Compound CompoundNode194 = null;
    public static Compound CompoundNode195 = null;
    public static Compound CompoundNode196 = null;
    public static Compound CompoundNode197 = null;
    public static Compound CompoundNode198 = null;
    public static Compound CompoundNode199 = null;
    public static Compound CompoundNode200 = null;
    public static Compound CompoundNode201 = null;
    public static Compound CompoundNode202 = null;
    public static Compound CompoundNode203 = null;
    public static Compound CompoundNode204 = null;
    public static Compound CompoundNode205 = null;
    public static Compound CompoundNode206 = null;
    public static Compound CompoundNode207 = null;
    public static Compound CompoundNode208 = null;
    public static Compound CompoundNode209 = null;
    public static Compound CompoundNode210 = null;
    public static Compound CompoundNode211 = null;
    public static Compound CompoundNode212 = null;
    public static Compound CompoundNode213 = null;
    public static Compound CompoundNode214 = null;
    public static Compound CompoundNode215 = null;
    public static Compound CompoundNode216 = null;
    public static Compound CompoundNode217 = null;
    public static Compound CompoundNode218 = null;
    public static Compound CompoundNode219 = null;
    public static Compound CompoundNode220 = null;
    public static Compound CompoundNode221 = null;
    public static Compound CompoundNode222 = null;
    public static Compound CompoundNode223 = null;
    public static Compound CompoundNode224 = null;
    public static Compound CompoundNode225 = null;
    public static Compound CompoundNode226 = null;
    public static Compound CompoundNode227 = null;
    public static Compound CompoundNode228 = null;
    public static Compound CompoundNode229 = null;
    public static Compound CompoundNode230 = null;
    public static Compound CompoundNode231 = null;
    public static Compound CompoundNode232 = null;
    public static Compound CompoundNode233 = null;
    public static Compound CompoundNode234 = null;
    public static Compound CompoundNode235 = null;
    public static Compound CompoundNode236 = null;
    public static Compound CompoundNode237 = null;
    public static Compound CompoundNode238 = null;
    public static Compound CompoundNode239 = null;
    public static Compound CompoundNode240 = null;
    public static Compound CompoundNode241 = null;
    public static Compound CompoundNode242 = null;
    public static Compound CompoundNode243 = null;
    public static Compound CompoundNode244 = null;
    public static Compound CompoundNode245 = null;
    public static Compound CompoundNode246 = null;
    public static Compound CompoundNode247 = null;
    public static Compound CompoundNode248 = null;
    public static Compound CompoundNode249 = null;
    public static Compound CompoundNode250 = null;
    public static Compound CompoundNode251 = null;
    public static Compound CompoundNode252 = null;
    public static Compound CompoundNode253 = null;
    public static Compound CompoundNode254 = null;
    public static Compound CompoundNode255 = null;
    public static Compound CompoundNode256 = null;
    public static Compound CompoundNode257 = null;
    public static Compound CompoundNode258 = null;
    public static Compound CompoundNode259 = null;
    public static Compound CompoundNode260 = null;
    public static Compound CompoundNode261 = null;
    public static Compound CompoundNode262 = null;
    public static Compound CompoundNode263 = null;
    public static Compound CompoundNode264 = null;
    public static Compound CompoundNode265 = null;
    public static Compound CompoundNode266 = null;
    public static Compound CompoundNode267 = null;
    public static Compound CompoundNode268 = null;
    public static Compound CompoundNode269 = null;
    public static Compound CompoundNode270 = null;
    public static Compound CompoundNode271 = null;
    public static Compound CompoundNode272 = null;
    public static Compound CompoundNode273 = null;
    public static Compound CompoundNode274 = null;
    public static Compound CompoundNode275 = null;
    /// <summary>
    /// This is the last Compound slot. From the next line on, every field is created eagerly by its
    /// initializer, unlike the null slots above.
    /// </summary>
    public static Compound CompoundNode276 = null;
    /// <summary>
    /// From here to the end, each atom is built from a single literal when the type is initialized.
    /// No initializer reads another field, so moving a line changes no value. These eight are ADO
    /// connect-mode constant names, written without a leading dot.
    /// </summary>
    public static StringAtom AdModeWrite = new StringAtom("adModeWrite");
    public static StringAtom AdModeUnknown = new StringAtom("adModeUnknown");
    public static StringAtom AdModeShareExclusive = new StringAtom("adModeShareExclusive");
    public static StringAtom AdModeShareDenyWrite = new StringAtom("adModeShareDenyWrite");
    public static StringAtom AdModeShareDenyRead = new StringAtom("adModeShareDenyRead");
    public static StringAtom AdModeShareDenyNone = new StringAtom("adModeShareDenyNone");
    public static StringAtom AdModeRecursive = new StringAtom("adModeRecursive");
    public static StringAtom AdModeRead = new StringAtom("adModeRead");
    /// <summary>
    /// Unlike the mode names above, these three affect names carry a leading dot, so ".adAffectAll"
    /// and "adAffectAll" are different strings. AffectEnum follows as a bare name with no dot.
    /// </summary>
    public static StringAtom AdAffectAll = new StringAtom(".adAffectAll");
    public static StringAtom AdAffectGroup = new StringAtom(".adAffectGroup");
    public static StringAtom AdAffectCurrent = new StringAtom(".adAffectCurrent");
    public static StringAtom AffectEnum = new StringAtom("AffectEnum");
    /// <summary>
    /// The cursor-location names also carry a leading dot. Code that compares or joins atoms sees
    /// the dot as part of the text.
    /// </summary>
    public static StringAtom AdUseNone = new StringAtom(".adUseNone");
    public static StringAtom AdUseServer = new StringAtom(".adUseServer");
    public static StringAtom AdUseClient = new StringAtom(".adUseClient");
    /// <summary>
    /// These lock names carry a leading dot but lack the "ad" prefix that the other ADO constants
    /// here have. The text must therefore match exactly as written, e.g. ".LockReadOnly" and not
    /// ".adLockReadOnly".
    /// </summary>
    public static StringAtom LockUnspecified = new StringAtom(".LockUnspecified");
    public static StringAtom LockBatchOptimistic = new StringAtom(".LockBatchOptimistic");
    public static StringAtom LockOptimistic = new StringAtom(".LockOptimistic");
    public static StringAtom LockPessimistic = new StringAtom(".LockPessimistic");
    public static StringAtom LockReadOnly = new StringAtom(".LockReadOnly");
    /// <summary>
    /// This run covers stream operation names. It mixes names found on .NET readers and writers,
    /// such as ReadLine, ReadToEnd and Flush, with names from the ADO Stream object, such as
    /// SkipLine, SetEOS, SaveToFile and LoadFromFile.
    /// </summary>
    public static StringAtom WriteLine = new StringAtom("WriteLine");
    public static StringAtom AdWriteLine = new StringAtom("adWriteLine");
    public static StringAtom Write = new StringAtom("Write");
    /// <summary>
    /// Inside this class, the simple name Type refers to this StringAtom field and hides
    /// System.Type, even though System is imported. Code added here that needs the reflection type
    /// must write System.Type in full.
    /// </summary>
    public static StringAtom Type = new StringAtom("Type");
    public static StringAtom SkipLine = new StringAtom("SkipLine");
    /// <summary>
    /// One atom holds the dotted path "BaseStream.Length" as a single string, not two atoms.
    /// BaseStreamPosition below works the same way.
    /// </summary>
    public static StringAtom BaseStreamLength = new StringAtom("BaseStream.Length");
    public static StringAtom SetEos = new StringAtom("SetEOS");
    public static StringAtom SaveToFile = new StringAtom("SaveToFile");
    public static StringAtom TempBuf = new StringAtom("TempBuf");
    public static StringAtom ReadLine = new StringAtom("ReadLine");
    /// <summary>
    /// This atom is built from the long literal -2L, so it holds a 64-bit integer rather than text.
    /// MinusOne and Zero further down are built the same way.
    /// </summary>
    public static IntegerAtom MinusTwo = new IntegerAtom(-2L);
    public static StringAtom ReadToEnd = new StringAtom("ReadToEnd");
    public static StringAtom Read = new StringAtom("Read");
    public static StringAtom BaseStreamPosition = new StringAtom("BaseStream.Position");
    public static StringAtom NewLine = new StringAtom("NewLine");
    public static StringAtom LoadFromFile = new StringAtom("LoadFromFile");
    public static StringAtom Flush = new StringAtom("Flush");
    public static StringAtom Eos = new StringAtom("EOS");
    /// <summary>
    /// Four pairs follow, each with a System.Text.Encoding property path and next to it a charset
    /// name. For example, "System.Text.Encoding.UTF8" is paired with "UTF-8", and
    /// "System.Text.Encoding.Unicode" with "Unicode". The bare word Encoding comes after the last
    /// pair.
    /// </summary>
    public static StringAtom EncodingUtf7Name = new StringAtom("System.Text.Encoding.UTF7");
    public static StringAtom Utf7Name = new StringAtom("UTF-7");
    public static StringAtom EncodingAsciiName = new StringAtom("System.Text.Encoding.ASCII");
    public static StringAtom AsciiName = new StringAtom("ASCII");
    public static StringAtom EncodingUtf8Name = new StringAtom("System.Text.Encoding.UTF8");
    public static StringAtom Utf8Name = new StringAtom("UTF-8");
    public static StringAtom EncodingUnicodeName = new StringAtom("System.Text.Encoding.Unicode");
    public static StringAtom UnicodeName = new StringAtom("Unicode");
    public static StringAtom Encoding = new StringAtom("Encoding");
    /// <summary>
    /// This is the fully qualified name of the .NET stream writer type, stored as text. Like the
    /// other TypeName atoms here, it is a string and not a Type object.
    /// </summary>
    public static StringAtom StreamWriterTypeName = new StringAtom("System.IO.StreamWriter");
    /// <summary>
    /// These names relate to parameters: DeriveParameters, a helper name, the Parameters and Item
    /// member names, and the fully qualified DbParameterCollection type.
    /// </summary>
    public static StringAtom DeriveParameters = new StringAtom("DeriveParameters");
    public static StringAtom ParametersHelper = new StringAtom("ParametersHelper");
    public static StringAtom Parameters = new StringAtom("Parameters");
    public static StringAtom Item = new StringAtom("Item");
    public static StringAtom DbParameterCollectionTypeName = new StringAtom("System.Data.Common.DbParameterCollection");
    /// <summary>
    /// adParamUnknown is an ADO direction constant without a dot. It is followed by all four
    /// members of System.Data.ParameterDirection, Input, Output, InputOutput and ReturnValue, each
    /// as a full dotted path, and then the enum's own type name.
    /// </summary>
    public static StringAtom AdParamUnknown = new StringAtom("adParamUnknown");
    public static StringAtom ParameterDirectionReturnValue = new StringAtom("System.Data.ParameterDirection.ReturnValue");
    public static StringAtom ParameterDirectionOutput = new StringAtom("System.Data.ParameterDirection.Output");
    public static StringAtom ParameterDirectionInputOutput = new StringAtom("System.Data.ParameterDirection.InputOutput");
    public static StringAtom ParameterDirectionInput = new StringAtom("System.Data.ParameterDirection.Input");
    public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
    /// <summary>
    /// These are parameter property names (Value, DbType, Size, Scale, ParameterName, Direction),
    /// mixed with the fully qualified IDbDataParameter and DbParameter type names and the
    /// CreateParameter method name.
    /// </summary>
    public static StringAtom Value = new StringAtom("Value");
    public static StringAtom DbType = new StringAtom("DbType");
    public static StringAtom Size = new StringAtom("Size");
    public static StringAtom IDbDataParameterTypeName = new StringAtom("System.Data.IDbDataParameter");
    public static StringAtom Scale = new StringAtom("Scale");
    public static StringAtom ParameterName = new StringAtom("ParameterName");
    public static StringAtom Direction = new StringAtom("Direction");
    public static StringAtom CreateParameter = new StringAtom("CreateParameter");
    public static StringAtom DbParameterTypeName = new StringAtom("System.Data.Common.DbParameter");
    /// <summary>
    /// Each entry is a full System.Data.ConnectionState member path, followed by the enum's type
    /// name. Each is a single atom, so a comparison must use the whole dotted string.
    /// </summary>
    public static StringAtom ConnectionStateOpen = new StringAtom("System.Data.ConnectionState.Open");
    public static StringAtom ConnectionStateFetching = new StringAtom("System.Data.ConnectionState.Fetching");
    public static StringAtom ConnectionStateExecuting = new StringAtom("System.Data.ConnectionState.Executing");
    public static StringAtom ConnectionStateConnecting = new StringAtom("System.Data.ConnectionState.Connecting");
    public static StringAtom ConnectionStateClosed = new StringAtom("System.Data.ConnectionState.Closed");
    public static StringAtom ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState");
    /// <summary>
    /// Each entry is a full System.Data.IsolationLevel member path, e.g.
    /// "System.Data.IsolationLevel.ReadCommitted". The three ADO transaction isolation constants
    /// follow, and then the enum's type name.
    /// </summary>
    public static StringAtom IsolationLevelUnspecified = new StringAtom("System.Data.IsolationLevel.Unspecified");
    public static StringAtom IsolationLevelSerializable = new StringAtom("System.Data.IsolationLevel.Serializable");
    public static StringAtom IsolationLevelRepeatableRead = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
    public static StringAtom IsolationLevelReadUncommitted = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
    public static StringAtom IsolationLevelReadCommitted = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
    public static StringAtom IsolationLevelChaos = new StringAtom("System.Data.IsolationLevel.Chaos");
    /// <summary>
    /// These ADO isolation constant names have no leading dot, like the connect-mode names near the
    /// top and unlike the affect, cursor and lock names.
    /// </summary>
    public static StringAtom AdXactIsolated = new StringAtom("adXactIsolated");
    public static StringAtom AdXactCursorStability = new StringAtom("adXactCursorStability");
    public static StringAtom AdXactBrowse = new StringAtom("adXactBrowse");
    public static StringAtom IsolationLevelTypeName = new StringAtom("System.Data.IsolationLevel");
    /// <summary>
    /// These are collection member names used with the fields and parameters groups: Refresh,
    /// RemoveAt, Count, Add and Append.
    /// </summary>
    public static StringAtom Refresh = new StringAtom("Refresh");
    public static StringAtom RemoveAt = new StringAtom("RemoveAt");
    public static StringAtom Count = new StringAtom("Count");
    public static StringAtom Add = new StringAtom("Add");
    /// <summary>
    /// FieldsMetadata and "FieldsMetadata.Add" are separate atoms. The second holds the dotted path
    /// as one string rather than being built from the first.
    /// </summary>
    public static StringAtom FieldsMetadata = new StringAtom("FieldsMetadata");
    public static StringAtom FieldsMetadataAdd = new StringAtom("FieldsMetadata.Add");
    public static StringAtom FieldAttributeEnum = new StringAtom("FieldAttributeEnum");
    public static StringAtom Append = new StringAtom("Append");
    public static StringAtom DataTypeEnum = new StringAtom("DataTypeEnum");
    public static StringAtom FieldsHelper = new StringAtom("FieldsHelper");
    public static StringAtom UnderlyingValue = new StringAtom("UnderlyingValue");
    /// <summary>
    /// Inside this class, the simple name GetType refers to this field and hides the inherited
    /// object.GetType method. A call written as GetType() here would try to invoke a StringAtom, so
    /// the method must be reached through this or base.
    /// </summary>
    public static StringAtom GetType = new StringAtom("GetType");
    public static StringAtom DbUtils = new StringAtom("DBUtils");
    /// <summary>
    /// The "FieldMetadata." names hold a dotted member path as one string each, as do the DataType,
    /// ColumnName and MaxLength entries nearby.
    /// </summary>
    public static StringAtom FieldMetadataDataType = new StringAtom("FieldMetadata.DataType");
    public static StringAtom GetDbType = new StringAtom("GetDBType");
    public static StringAtom Precision = new StringAtom("Precision");
    public static StringAtom OriginalValue = new StringAtom("OriginalValue");
    public static StringAtom NumericScale = new StringAtom("NumericScale");
    public static StringAtom FieldMetadataColumnName = new StringAtom("FieldMetadata.ColumnName");
    public static StringAtom GetChunk = new StringAtom("GetChunk");
    public static StringAtom FieldMetadataMaxLength = new StringAtom("FieldMetadata.MaxLength");
    public static StringAtom DataFormat = new StringAtom("DataFormat");
    public static StringAtom AppendChunk = new StringAtom("AppendChunk");
    public static StringAtom ActualSize = new StringAtom("ActualSize");
    public static StringAtom FieldHelper = new StringAtom("FieldHelper");
    /// <summary>
    /// These are 19 full System.Data.DbType member paths, from Byte to Object. They are followed on
    /// the next line by the enum's own type name.
    /// </summary>
    public static StringAtom DbTypeByte = new StringAtom("System.Data.DbType.Byte");
    public static StringAtom DbTypeUInt16 = new StringAtom("System.Data.DbType.UInt16");
    public static StringAtom DbTypeUInt32 = new StringAtom("System.Data.DbType.UInt32");
    public static StringAtom DbTypeUInt64 = new StringAtom("System.Data.DbType.UInt64");
    public static StringAtom DbTypeSByte = new StringAtom("System.Data.DbType.SByte");
    public static StringAtom DbTypeInt16 = new StringAtom("System.Data.DbType.Int16");
    public static StringAtom DbTypeSingle = new StringAtom("System.Data.DbType.Single");
    public static StringAtom DbTypeGuid = new StringAtom("System.Data.DbType.Guid");
    public static StringAtom DbTypeInt32 = new StringAtom("System.Data.DbType.Int32");
    public static StringAtom DbTypeDouble = new StringAtom("System.Data.DbType.Double");
    public static StringAtom DbTypeTime = new StringAtom("System.Data.DbType.Time");
    public static StringAtom DbTypeDate = new StringAtom("System.Data.DbType.Date");
    public static StringAtom DbTypeDateTime = new StringAtom("System.Data.DbType.DateTime");
    public static StringAtom DbTypeCurrency = new StringAtom("System.Data.DbType.Currency");
    public static StringAtom DbTypeString = new StringAtom("System.Data.DbType.String");
    public static StringAtom DbTypeBoolean = new StringAtom("System.Data.DbType.Boolean");
    public static StringAtom DbTypeBinary = new StringAtom("System.Data.DbType.Binary");
    public static StringAtom DbTypeDecimal = new StringAtom("System.Data.DbType.Decimal");
    public static StringAtom DbTypeObject = new StringAtom("System.Data.DbType.Object");
    public static StringAtom DbTypeTypeName = new StringAtom("System.Data.DbType");
    /// <summary>
    /// Inside this class, the simple name Version means this field, not System.Version, because a
    /// member name takes precedence over an imported type. The lines after it list connection,
    /// command and transaction member names.
    /// </summary>
    public static StringAtom Version = new StringAtom("Version");
    public static StringAtom Rollback = new StringAtom("Rollback");
    public static StringAtom Provider = new StringAtom("Provider");
    public static StringAtom OpenSchema = new StringAtom("OpenSchema");
    public static StringAtom Mode = new StringAtom("Mode");
    public static StringAtom IsolationLevel = new StringAtom("IsolationLevel");
    public static StringAtom ExecuteNonQuery = new StringAtom("ExecuteNonQuery");
    public static StringAtom DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand");
    public static StringAtom ResetCommandTimeOut = new StringAtom("ResetCommandTimeOut");
    public static StringAtom DbConnectionHelper = new StringAtom("DbConnectionHelper");
    public static StringAtom CreateCommand = new StringAtom("CreateCommand");
    public static StringAtom CommandText = new StringAtom("CommandText");
    public static StringAtom CommandTypeEnum = new StringAtom("CommandTypeEnum");
    public static StringAtom CommandType = new StringAtom("CommandType");
    public static StringAtom SetCommandTransaction = new StringAtom("SetCommandTransaction");
    public static StringAtom TempCommand = new StringAtom("TempCommand");
    public static StringAtom Errors = new StringAtom("Errors");
    public static StringAtom ChangeDatabase = new StringAtom("ChangeDatabase");
    public static StringAtom Database = new StringAtom("Database");
    public static StringAtom ConnectionTimeout = new StringAtom("ConnectionTimeout");
    public static StringAtom Commit = new StringAtom("Commit");
    /// <summary>
    /// Each of these two atoms holds a whole namespace-qualified static method path as one string,
    /// rather than separate atoms for the type and the method.
    /// </summary>
    public static StringAtom SetCommandTimeOutPath = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
    public static StringAtom GetCommandTimeOutPath = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
    public static StringAtom DeEnlist = new StringAtom("DeEnlist");
    public static StringAtom BeginTransaction = new StringAtom("BeginTransaction");
    public static StringAtom Enlist = new StringAtom("Enlist");
    public static StringAtom TransactionManager = new StringAtom("TransactionManager");
    public static StringAtom Attributes = new StringAtom("Attributes");
    public static StringAtom CreateConnection = new StringAtom("CreateConnection");
    public static StringAtom GetFactory = new StringAtom("GetFactory");
    public static StringAtom AdoFactoryManager = new StringAtom("AdoFactoryManager");
    /// <summary>
    /// Like TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near the end, this name is upper-case. If
    /// atoms are compared by exact text, "SpecialConstructor" would not match it.
    /// </summary>
    public static StringAtom SpecialConstructor = new StringAtom("SPECIALCONSTRUCTOR");
    public static StringAtom DbConnectionTypeName = new StringAtom("System.Data.Common.DbConnection");
    /// <summary>
    /// The ADO command-type constants adCmdUnknown, adCmdFile and adCmdUnspecified are interleaved
    /// with all three System.Data.CommandType members, Text, TableDirect and StoredProcedure. The
    /// enum's type name closes the group.
    /// </summary>
    public static StringAtom AdCmdUnknown = new StringAtom("adCmdUnknown");
    public static StringAtom CommandTypeText = new StringAtom("System.Data.CommandType.Text");
    public static StringAtom CommandTypeTableDirect = new StringAtom("System.Data.CommandType.TableDirect");
    public static StringAtom CommandTypeStoredProcedure = new StringAtom("System.Data.CommandType.StoredProcedure");
    public static StringAtom AdCmdFile = new StringAtom("adCmdFile");
    public static StringAtom AdCmdUnspecified = new StringAtom("adCmdUnspecified");
    public static StringAtom CommandTypeTypeName = new StringAtom("System.Data.CommandType");
    /// <summary>
    /// Nine events follow, each given as two adjacent atoms: the handler type name first, then its
    /// event-args type name. For example, MoveCompleteEventHandler is followed by
    /// MoveCompleteEventArgs, ending with the EndOfRecordset pair.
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
    public static StringAtom EndOfRecordsetEventHandler = new StringAtom("EndOfRecordsetEventHandler");
    public static StringAtom EndOfRecordsetEventArgs = new StringAtom("EndOfRecordsetEventArgs");
    public static StringAtom StringParameterType = new StringAtom("StringParameterType");
    /// <summary>
    /// These are recordset method names for opening, updating, cancelling, adding and moving
    /// between rows.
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
    /// This holds a full ADODB enum member path as one atom, unlike the ADO constants above that
    /// hold only the bare constant name.
    /// </summary>
    public static StringAtom PersistFormatXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
    /// <summary>
    /// Two XML document type names, stored next to the recordset Save entry.
    /// </summary>
    public static StringAtom DomDocument = new StringAtom("DOMDocument");
    public static StringAtom IXmlDomDocument = new StringAtom("IXMLDOMDocument");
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
    /// This is the full ADODB enum type name, and it sits next to the GetRows and GetString method
    /// names.
    /// </summary>
    public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
    /// <summary>
    /// This atom is built from the long literal -1L, so it holds a 64-bit integer, as MinusTwo
    /// does.
    /// </summary>
    public static IntegerAtom MinusOne = new IntegerAtom(-1L);
    public static StringAtom Find = new StringAtom("Find");
    public static StringAtom PageSize = new StringAtom("PageSize");
    public static StringAtom PageCount = new StringAtom("PageCount");
    public static StringAtom Index = new StringAtom("Index");
    public static StringAtom Filter = new StringAtom("Filter");
    /// <summary>
    /// This atom is built from the long literal 0L. It is an IntegerAtom, so its type differs from
    /// a StringAtom holding the digit.
    /// </summary>
    public static IntegerAtom Zero = new IntegerAtom(0L);
    public static StringAtom Fields = new StringAtom("Fields");
    public static StringAtom EOF = new StringAtom("EOF");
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
    /// This text ends in an exclamation mark and contains a hyphen, so it is not a valid C# or VB
    /// identifier. It cannot coincide with any of the member-name atoms in this class.
    /// </summary>
    public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
    /// <summary>
    /// This is the fully qualified DataRow type name, placed between Clone and Bookmark in the
    /// recordset member list.
    /// </summary>
    public static StringAtom DataRowTypeName = new StringAtom("System.Data.DataRow");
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
    /// The ADO library name as a bare atom. The dotted ADODB paths above spell it out again inside
    /// their own strings rather than joining with this atom.
    /// </summary>
    public static StringAtom AdoLibraryName = new StringAtom("ADODB");
    public static StringAtom AbsolutePage = new StringAtom("AbsolutePage");
    public static StringAtom AdoRecordSetHelper = new StringAtom("ADORecordSetHelper");
    /// <summary>
    /// Two bevel-style constant names, without a leading dot.
    /// </summary>
    public static StringAtom AdFlatBevel = new StringAtom("adFlatBevel");
    public static StringAtom Ad3DBevel = new StringAtom("ad3DBevel");
    /// <summary>
    /// These are marker words that differ in case and shape: TYPEMAPS, INHERITANCE and
    /// ACTIVEXTOINTRINSIC are upper-case, nomap is lower-case, and _VbControlExtender_Intrinsic
    /// begins with an underscore. Each must be matched exactly as written.
    /// </summary>
    public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
    public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
    public static StringAtom Inheritance = new StringAtom("INHERITANCE");
    public static StringAtom NoMap = new StringAtom("nomap");
    public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom EmptyAtom = new StringAtom("");
  }
}
