/*
 * Declares one shared table of s-expression values: string and integer atoms that are built once
 * when the type initializes, and compound-expression slots that start as null. The strings name
 * ADO members and enum values next to System.Data, System.Text and System.IO names, so code that
 * builds or matches expressions can reference one existing atom by field name rather than
 * construct a new one. No method here reads, combines or fills these fields. Every field is
 * static, so all users share the same values through the class name, and a compound slot reads
 * null until some code stores an expression into it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_FwfouTubuvtFovn_drarovel {
	/// <summary>
	/// Serialization records instance fields only, and every field in this class is static, so a
	/// serialized instance carries none of these atoms or slots; after deserialization the code
	/// sees whatever the static fields hold in its own process.
	/// </summary>
	[System.Serializable]
	public class AdoSexpressionMappings {
		/// <summary>
		/// The constructor is empty and builds an instance with no data of its own; nothing is
		/// gained by creating one, since every field is static and is reached through the class
		/// name.
		/// </summary>
		public AdoSexpressionMappings(){}
		/// <summary>
		/// Compound slot with no expression built here: unlike the atoms further down, nothing
		/// constructs a value for it, so a reader that runs before some other code assigns it
		/// receives null and must check before dereferencing.
		/// </summary>
		public static Compound Expression3372 = null;
		/// <summary>
		/// Slots are told apart only by their numeric suffix, and this class gives the numbers no
		/// meaning; code that refers to a slot has to use the exact suffix, since a neighbouring
		/// number is a different, unrelated field.
		/// </summary>
		public static Compound Expression3370 = null;
		public static Compound Expression3329 = null;
		public static Compound Expression3324 = null;
		public static Compound Expression3319 = null;
		public static Compound Expression3314 = null;
		public static Compound Expression3309 = null;
		public static Compound Expression3304 = null;
		public static Compound Expression3296 = null;
		public static Compound Expression3291 = null;
		public static Compound Expression3284 = null;
		public static Compound Expression3282 = null;
		public static Compound Expression3280 = null;
		/// <summary>
		/// The explicit null matches the default value of a reference-type static field, so this
		/// initializer does not change what an unassigned slot reads; deleting the "= null" would
		/// leave behaviour the same.
		/// </summary>
		public static Compound Expression3224 = null;
		public static Compound Expression3222 = null;
		public static Compound Expression3157 = null;
		public static Compound Expression3155 = null;
		public static Compound Expression3092 = null;
		public static Compound Expression3090 = null;
		public static Compound Expression3046 = null;
		public static Compound Expression3020 = null;
		public static Compound Expression3003 = null;
		public static Compound Expression2998 = null;
		public static Compound Expression2994 = null;
		public static Compound Expression2989 = null;
		public static Compound Expression2984 = null;
		public static Compound Expression2979 = null;
		public static Compound Expression2966 = null;
		public static Compound Expression2960 = null;
		public static Compound Expression2943 = null;
		public static Compound Expression2926 = null;
		public static Compound Expression2921 = null;
		public static Compound Expression2916 = null;
		public static Compound Expression2912 = null;
		public static Compound Expression2908 = null;
		public static Compound Expression2902 = null;
		public static Compound Expression2897 = null;
		public static Compound Expression2892 = null;
		public static Compound Expression2867 = null;
		public static Compound Expression2860 = null;
		public static Compound Expression2856 = null;
		public static Compound Expression2852 = null;
		public static Compound Expression2848 = null;
		public static Compound Expression2834 = null;
		public static Compound Expression2819 = null;
		public static Compound Expression2813 = null;
		public static Compound Expression2811 = null;
		public static Compound Expression2809 = null;
		public static Compound Expression2756 = null;
		/// <summary>
		/// The slots are declared in descending order of suffix, which matters only for reading the
		/// list: each is a separate named field, so declaration order has no effect on which value
		/// code gets by name.
		/// </summary>
		public static Compound Expression2658 = null;
		public static Compound Expression2653 = null;
		public static Compound Expression2647 = null;
		public static Compound Expression2645 = null;
		public static Compound Expression2643 = null;
		public static Compound Expression2604 = null;
		public static Compound Expression2597 = null;
		public static Compound Expression2592 = null;
		public static Compound Expression2587 = null;
		public static Compound Expression2582 = null;
		public static Compound Expression2576 = null;
		public static Compound Expression2574 = null;
		public static Compound Expression2572 = null;
		public static Compound Expression2533 = null;
		public static Compound Expression2528 = null;
		public static Compound Expression2523 = null;
		public static Compound Expression2518 = null;
		public static Compound Expression2510 = null;
		public static Compound Expression2509 = null;
		public static Compound Expression2489 = null;
		public static Compound Expression2484 = null;
		public static Compound Expression2479 = null;
		public static Compound Expression2473 = null;
		public static Compound Expression2469 = null;
		public static Compound Expression2463 = null;
		public static Compound Expression2460 = null;
		public static Compound Expression2455 = null;
		public static Compound Expression2453 = null;
		public static Compound Expression2451 = null;
		public static Compound Expression2412 = null;
		public static Compound Expression2407 = null;
		public static Compound Expression2402 = null;
		public static Compound Expression2397 = null;
		public static Compound Expression2392 = null;
		public static Compound Expression2386 = null;
		public static Compound Expression2384 = null;
		public static Compound Expression2382 = null;
		public static Compound Expression2343 = null;
		public static Compound Expression2338 = null;
		public static Compound Expression2333 = null;
		public static Compound Expression2328 = null;
		public static Compound Expression2323 = null;
		public static Compound Expression2318 = null;
		public static Compound Expression2312 = null;
		public static Compound Expression2307 = null;
		public static Compound Expression2302 = null;
		public static Compound Expression2295 = null;
		public static Compound Expression2293 = null;
		public static Compound Expression2291 = null;
		public static Compound Expression2252 = null;
		public static Compound Expression2248 = null;
		public static Compound Expression2244 = null;
		public static Compound Expression2222 = null;
		public static Compound Expression2218 = null;
		public static Compound Expression2198 = null;
		public static Compound Expression2186 = null;
		public static Compound Expression2175 = null;
		public static Compound Expression2173 = null;
		public static Compound Expression2170 = null;
		public static Compound Expression2166 = null;
		public static Compound Expression2164 = null;
		public static Compound Expression2144 = null;
		public static Compound Expression2142 = null;
		public static Compound Expression2111 = null;
		public static Compound Expression2109 = null;
		public static Compound Expression2053 = null;
		public static Compound Expression2041 = null;
		public static Compound Expression2030 = null;
		public static Compound Expression2026 = null;
		public static Compound Expression2022 = null;
		public static Compound Expression2013 = null;
		public static Compound Expression2003 = null;
		public static Compound Expression1998 = null;
		public static Compound Expression1992 = null;
		/// <summary>
		/// A new slot needs a suffix not already used in this class, because two fields with the
		/// same name in one type fail to compile; the descending order makes such a clash easier to
		/// spot when inserting.
		/// </summary>
		public static Compound Expression1922 = null;
		public static Compound Expression1917 = null;
		public static Compound Expression1909 = null;
		public static Compound Expression1907 = null;
		public static Compound Expression1845 = null;
		public static Compound Expression1840 = null;
		public static Compound Expression1835 = null;
		public static Compound Expression1830 = null;
		public static Compound Expression1825 = null;
		public static Compound Expression1820 = null;
		public static Compound Expression1815 = null;
		public static Compound Expression1789 = null;
		public static Compound Expression1781 = null;
		public static Compound Expression1773 = null;
		public static Compound Expression1759 = null;
		public static Compound Expression1754 = null;
		public static Compound Expression1749 = null;
		public static Compound Expression1744 = null;
		public static Compound Expression1733 = null;
		public static Compound Expression1728 = null;
		public static Compound Expression1723 = null;
		public static Compound Expression1718 = null;
		public static Compound Expression1713 = null;
		public static Compound Expression1705 = null;
		public static Compound Expression1703 = null;
		public static Compound Expression1701 = null;
		public static Compound Expression1571 = null;
		public static Compound Expression1566 = null;
		public static Compound Expression1547 = null;
		public static Compound Expression1542 = null;
		public static Compound Expression1538 = null;
		public static Compound Expression1525 = null;
		public static Compound Expression1500 = null;
		public static Compound Expression1495 = null;
		public static Compound Expression1477 = null;
		public static Compound Expression1470 = null;
		public static Compound Expression1464 = null;
		public static Compound Expression1460 = null;
		public static Compound Expression1448 = null;
		public static Compound Expression1446 = null;
		public static Compound Expression1443 = null;
		public static Compound Expression1427 = null;
		public static Compound Expression1402 = null;
		public static Compound Expression1396 = null;
		public static Compound Expression1389 = null;
		public static Compound Expression1380 = null;
		public static Compound Expression1365 = null;
		public static Compound Expression1356 = null;
		public static Compound Expression1334 = null;
		public static Compound Expression1325 = null;
		public static Compound Expression1315 = null;
		public static Compound Expression1296 = null;
		public static Compound Expression1292 = null;
		public static Compound Expression1264 = null;
		public static Compound Expression1257 = null;
		public static Compound Expression1254 = null;
		public static Compound Expression1246 = null;
		public static Compound Expression1244 = null;
		public static Compound Expression1242 = null;
		public static Compound Expression1188 = null;
		public static Compound Expression1183 = null;
		public static Compound Expression1175 = null;
		public static Compound Expression1170 = null;
		public static Compound Expression1164 = null;
		public static Compound Expression1159 = null;
		public static Compound Expression1152 = null;
		public static Compound Expression1150 = null;
		public static Compound Expression1148 = null;
		public static Compound Expression1087 = null;
		public static Compound Expression1085 = null;
		public static Compound Expression1074 = null;
		public static Compound Expression1072 = null;
		public static Compound Expression1061 = null;
		public static Compound Expression1059 = null;
		public static Compound Expression1048 = null;
		public static Compound Expression1046 = null;
		public static Compound Expression1035 = null;
		public static Compound Expression1033 = null;
		public static Compound Expression1022 = null;
		public static Compound Expression1020 = null;
		public static Compound Expression1009 = null;
		public static Compound Expression1007 = null;
		public static Compound Expression996 = null;
		public static Compound Expression994 = null;
		public static Compound Expression979 = null;
		public static Compound Expression977 = null;
		public static Compound Expression961 = null;
		/// <summary>
		/// These slots are not readonly, so a later assignment overwrites the earlier expression
		/// for all code that reads the field afterwards; code that fills a slot more than once
		/// decides which value later readers see.
		/// </summary>
		public static Compound Expression900 = null;
		public static Compound Expression887 = null;
		public static Compound Expression867 = null;
		public static Compound Expression854 = null;
		public static Compound Expression841 = null;
		public static Compound Expression828 = null;
		public static Compound Expression775 = null;
		public static Compound Expression759 = null;
		public static Compound Expression746 = null;
		public static Compound Expression733 = null;
		public static Compound Expression720 = null;
		public static Compound Expression707 = null;
		public static Compound Expression702 = null;
		public static Compound Expression697 = null;
		public static Compound Expression692 = null;
		public static Compound Expression686 = null;
		public static Compound Expression669 = null;
		public static Compound Expression667 = null;
		public static Compound Expression651 = null;
		public static Compound Expression646 = null;
		public static Compound Expression641 = null;
		public static Compound Expression634 = null;
		public static Compound Expression622 = null;
		public static Compound Expression617 = null;
		public static Compound Expression612 = null;
		public static Compound Expression605 = null;
		public static Compound Expression603 = null;
		public static Compound Expression591 = null;
		public static Compound Expression540 = null;
		public static Compound Expression533 = null;
		public static Compound Expression491 = null;
		public static Compound Expression471 = null;
		public static Compound Expression461 = null;
		public static Compound Expression451 = null;
		public static Compound Expression444 = null;
		public static Compound Expression418 = null;
		public static Compound Expression413 = null;
		public static Compound Expression404 = null;
		public static Compound Expression399 = null;
		public static Compound Expression394 = null;
		public static Compound Expression389 = null;
		public static Compound Expression377 = null;
		public static Compound Expression375 = null;
		public static Compound Expression363 = null;
		public static Compound Expression348 = null;
		public static Compound Expression325 = null;
		public static Compound Expression312 = null;
		public static Compound Expression299 = null;
		public static Compound Expression285 = null;
		public static Compound Expression283 = null;
		public static Compound Expression253 = null;
		public static Compound Expression218 = null;
		public static Compound Expression202 = null;
		public static Compound Expression200 = null;
		public static Compound Expression185 = null;
		public static Compound Expression163 = null;
		public static Compound Expression158 = null;
		public static Compound Expression146 = null;
		public static Compound Expression127 = null;
		public static Compound Expression125 = null;
		public static Compound Expression121 = null;
		public static Compound Expression104 = null;
		public static Compound Expression102 = null;
		public static Compound Expression61 = null;
		public static Compound Expression56 = null;
		public static Compound Expression49 = null;
		public static Compound Expression47 = null;
		/// <summary>
		/// This is the last compound slot; from here on every field is built by an initializer.
		/// Nothing in the class links a slot to any atom, so pairing them is left entirely to the
		/// code that uses both.
		/// </summary>
		public static Compound Expression43 = null;
		/// <summary>
		/// Unlike the slots above, these atoms are constructed by static initializers, which C#
		/// runs in declaration order during type initialization. If any StringAtom or IntegerAtom
		/// constructor threw, the type would fail to initialize and each later access to any field
		/// of this class would throw TypeInitializationException.
		/// </summary>
		public static StringAtom AdStatusUnwantedEventName = new StringAtom(".adStatusUnwantedEvent" );
		public static StringAtom AdStatusCancelName = new StringAtom(".adStatusCancel" );
		public static StringAtom AdStatusCantDenyName = new StringAtom(".adStatusCantDeny" );
		public static StringAtom AdStatusErrorsOccurredName = new StringAtom(".adStatusErrorsOccurred" );
		public static StringAtom AdStatusOkName = new StringAtom(".adStatusOK" );
		/// <summary>
		/// The enum's own name has no leading dot, while the status member names just above start
		/// with one, as in ".adStatusOK". A string comparison against those atoms must include the
		/// dot: "adStatusOK" without it is a different string from the value held in
		/// AdStatusOkName.
		/// </summary>
		public static StringAtom EventStatusEnumName = new StringAtom("EventStatusEnum" );
		/// <summary>
		/// The connect-mode names are stored without a leading dot, unlike the status, affect,
		/// cursor-location and lock names nearby, so text such as "adModeRead" matches them exactly
		/// as written.
		/// </summary>
		public static StringAtom AdModeWriteName = new StringAtom("adModeWrite" );
		public static StringAtom AdModeUnknownName = new StringAtom("adModeUnknown" );
		public static StringAtom AdModeShareExclusiveName = new StringAtom("adModeShareExclusive" );
		public static StringAtom AdModeShareDenyWriteName = new StringAtom("adModeShareDenyWrite" );
		public static StringAtom AdModeShareDenyReadName = new StringAtom("adModeShareDenyRead" );
		public static StringAtom AdModeShareDenyNoneName = new StringAtom("adModeShareDenyNone" );
		public static StringAtom AdModeRecursiveName = new StringAtom("adModeRecursive" );
		public static StringAtom AdModeReadName = new StringAtom("adModeRead" );
		/// <summary>
		/// Affect values follow the dotted form again, ".adAffectAll", ".adAffectGroup" and
		/// ".adAffectCurrent", and the AffectEnumName atom after them holds the bare enum name
		/// without a dot.
		/// </summary>
		public static StringAtom AdAffectAllName = new StringAtom(".adAffectAll" );
		public static StringAtom AdAffectGroupName = new StringAtom(".adAffectGroup" );
		public static StringAtom AdAffectCurrentName = new StringAtom(".adAffectCurrent" );
		public static StringAtom AffectEnumName = new StringAtom("AffectEnum" );
		/// <summary>
		/// Cursor-location values are dotted as well; the matching enum name appears much further
		/// down as CursorLocationEnumName, so the members and their enum name are not grouped
		/// together here.
		/// </summary>
		public static StringAtom AdUseNoneName = new StringAtom(".adUseNone" );
		public static StringAtom AdUseServerName = new StringAtom(".adUseServer" );
		public static StringAtom AdUseClientName = new StringAtom(".adUseClient" );
		/// <summary>
		/// Lock values begin with ".Lock" rather than ".ad", so a prefix test for ".ad" would not
		/// catch them; the bare enum and property names sit further down as LockTypeEnumName and
		/// LockTypeName.
		/// </summary>
		public static StringAtom LockUnspecifiedName = new StringAtom(".LockUnspecified" );
		public static StringAtom LockBatchOptimisticName = new StringAtom(".LockBatchOptimistic" );
		public static StringAtom LockOptimisticName = new StringAtom(".LockOptimistic" );
		public static StringAtom LockPessimisticName = new StringAtom(".LockPessimistic" );
		public static StringAtom LockReadOnlyName = new StringAtom(".LockReadOnly" );
		/// <summary>
		/// Stream member names start here. Both "WriteLine" and "adWriteLine" exist as separate
		/// atoms with different text, so code comparing a name uses whichever spelling it expects;
		/// equality between the two cannot come from this table.
		/// </summary>
		public static StringAtom WriteLineName = new StringAtom("WriteLine" );
		public static StringAtom AdWriteLineName = new StringAtom("adWriteLine" );
		public static StringAtom WriteName = new StringAtom("Write" );
		public static StringAtom TypeName = new StringAtom("Type" );
		public static StringAtom SkipLineName = new StringAtom("SkipLine" );
		/// <summary>
		/// "BaseStream.Length" is held as one dotted string in a single atom, not built from two
		/// names at use; matching it as a whole requires the full dotted text, and the same holds
		/// for "BaseStream.Position" below.
		/// </summary>
		public static StringAtom BaseStreamLengthName = new StringAtom("BaseStream.Length" );
		public static StringAtom SetEosName = new StringAtom("SetEOS" );
		public static StringAtom SaveToFileName = new StringAtom("SaveToFile" );
		public static StringAtom TempBufName = new StringAtom("TempBuf" );
		public static StringAtom ReadLineName = new StringAtom("ReadLine" );
		/// <summary>
		/// Integer atoms are shared instances like the strings; this one holds -2, and together
		/// with the -1 and 0 atoms further down it makes up all the integer values in this class.
		/// </summary>
		public static IntegerAtom MinusTwoAtom = new IntegerAtom(-2);
		public static StringAtom ReadToEndName = new StringAtom("ReadToEnd" );
		public static StringAtom ReadName = new StringAtom("Read" );
		public static StringAtom BaseStreamPositionName = new StringAtom("BaseStream.Position" );
		public static StringAtom NewLineName = new StringAtom("NewLine" );
		public static StringAtom LoadFromFileName = new StringAtom("LoadFromFile" );
		public static StringAtom FlushName = new StringAtom("Flush" );
		public static StringAtom EosName = new StringAtom("EOS" );
		/// <summary>
		/// Each encoding appears twice, as a full property path such as "System.Text.Encoding.UTF8"
		/// and as a short label such as "UTF-8". The two are distinct strings: the short labels use
		/// a hyphen where the property names have none, and only "Unicode" reads the same in both
		/// forms.
		/// </summary>
		public static StringAtom SystemTextEncodingUtf7Name = new StringAtom("System.Text.Encoding.UTF7" );
		public static StringAtom Utf7Name = new StringAtom("UTF-7" );
		public static StringAtom SystemTextEncodingAsciiName = new StringAtom("System.Text.Encoding.ASCII" );
		public static StringAtom AsciiName = new StringAtom("ASCII" );
		public static StringAtom SystemTextEncodingUtf8Name = new StringAtom("System.Text.Encoding.UTF8" );
		public static StringAtom Utf8Name = new StringAtom("UTF-8" );
		public static StringAtom SystemTextEncodingUnicodeName = new StringAtom("System.Text.Encoding.Unicode" );
		public static StringAtom UnicodeName = new StringAtom("Unicode" );
		public static StringAtom EncodingName = new StringAtom("Encoding" );
		/// <summary>
		/// A full type name held as one atom; code that needs only the short name "StreamWriter"
		/// would not match this value, which includes the namespace.
		/// </summary>
		public static StringAtom SystemIOStreamWriterName = new StringAtom("System.IO.StreamWriter" );
		/// <summary>
		/// Parameter-related names start here, mixing short member names such as "Value", "Size"
		/// and "Direction" with full type names such as "System.Data.IDbDataParameter"; the two
		/// styles sit side by side, so a lookup must pick the style it compares against.
		/// </summary>
		public static StringAtom DeriveParametersName = new StringAtom("DeriveParameters" );
		public static StringAtom ParametersHelperName = new StringAtom("ParametersHelper" );
		public static StringAtom ParametersName = new StringAtom("Parameters" );
		public static StringAtom ItemName = new StringAtom("Item" );
		public static StringAtom SystemDataCommonDbParameterCollectionName = new StringAtom("System.Data.Common.DbParameterCollection" );
		public static StringAtom AdParamUnknownName = new StringAtom("adParamUnknown" );
		/// <summary>
		/// ParameterDirection members are stored with the full enum path, for example
		/// "System.Data.ParameterDirection.Output"; the enum type itself is the same path without
		/// the member, held separately in SystemDataParameterDirectionName.
		/// </summary>
		public static StringAtom ParameterDirectionReturnValueName = new StringAtom("System.Data.ParameterDirection.ReturnValue" );
		public static StringAtom ParameterDirectionOutputName = new StringAtom("System.Data.ParameterDirection.Output" );
		public static StringAtom ParameterDirectionInputOutputName = new StringAtom("System.Data.ParameterDirection.InputOutput" );
		public static StringAtom ParameterDirectionInputName = new StringAtom("System.Data.ParameterDirection.Input" );
		public static StringAtom SystemDataParameterDirectionName = new StringAtom("System.Data.ParameterDirection" );
		public static StringAtom ValueName = new StringAtom("Value" );
		public static StringAtom DbTypeName = new StringAtom("DbType" );
		public static StringAtom SizeName = new StringAtom("Size" );
		public static StringAtom SystemDataIDbDataParameterName = new StringAtom("System.Data.IDbDataParameter" );
		public static StringAtom ScaleName = new StringAtom("Scale" );
		public static StringAtom ParameterNameName = new StringAtom("ParameterName" );
		public static StringAtom DirectionName = new StringAtom("Direction" );
		public static StringAtom CreateParameterName = new StringAtom("CreateParameter" );
		public static StringAtom SystemDataCommonDbParameterName = new StringAtom("System.Data.Common.DbParameter" );
		/// <summary>
		/// ConnectionState members use the same pattern of full enum path per member, followed by
		/// the bare type path; all five members listed share the "System.Data.ConnectionState."
		/// prefix.
		/// </summary>
		public static StringAtom ConnectionStateOpenName = new StringAtom("System.Data.ConnectionState.Open" );
		public static StringAtom ConnectionStateFetchingName = new StringAtom("System.Data.ConnectionState.Fetching" );
		public static StringAtom ConnectionStateExecutingName = new StringAtom("System.Data.ConnectionState.Executing" );
		public static StringAtom ConnectionStateConnectingName = new StringAtom("System.Data.ConnectionState.Connecting" );
		public static StringAtom ConnectionStateClosedName = new StringAtom("System.Data.ConnectionState.Closed" );
		public static StringAtom SystemDataConnectionStateName = new StringAtom("System.Data.ConnectionState" );
		/// <summary>
		/// Isolation levels appear in both naming styles: six full System.Data.IsolationLevel
		/// member paths and three names of the adXact form. They are separate atoms, and this class
		/// encodes no correspondence between any adXact name and any System.Data member.
		/// </summary>
		public static StringAtom IsolationLevelUnspecifiedName = new StringAtom("System.Data.IsolationLevel.Unspecified" );
		public static StringAtom IsolationLevelSerializableName = new StringAtom("System.Data.IsolationLevel.Serializable" );
		public static StringAtom IsolationLevelRepeatableReadName = new StringAtom("System.Data.IsolationLevel.RepeatableRead" );
		public static StringAtom IsolationLevelReadUncommittedName = new StringAtom("System.Data.IsolationLevel.ReadUncommitted" );
		public static StringAtom IsolationLevelReadCommittedName = new StringAtom("System.Data.IsolationLevel.ReadCommitted" );
		public static StringAtom IsolationLevelChaosName = new StringAtom("System.Data.IsolationLevel.Chaos" );
		public static StringAtom AdXactIsolatedName = new StringAtom("adXactIsolated" );
		public static StringAtom AdXactCursorStabilityName = new StringAtom("adXactCursorStability" );
		public static StringAtom AdXactBrowseName = new StringAtom("adXactBrowse" );
		public static StringAtom SystemDataIsolationLevelName = new StringAtom("System.Data.IsolationLevel" );
		/// <summary>
		/// Short collection member names used without any owner prefix; "Count" and "Add" here are
		/// the same atoms that any other part of the table would reuse, since there is only one
		/// field for each.
		/// </summary>
		public static StringAtom RefreshName = new StringAtom("Refresh" );
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt" );
		public static StringAtom CountName = new StringAtom("Count" );
		public static StringAtom AddName = new StringAtom("Add" );
		/// <summary>
		/// "FieldsMetadata" and "FieldsMetadata.Add" are different atoms: code matching the dotted
		/// form as one token uses FieldsMetadataAddName, while code matching the parts uses
		/// FieldsMetadataName and AddName.
		/// </summary>
		public static StringAtom FieldsMetadataName = new StringAtom("FieldsMetadata" );
		public static StringAtom FieldsMetadataAddName = new StringAtom("FieldsMetadata.Add" );
		public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum" );
		public static StringAtom AppendName = new StringAtom("Append" );
		public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum" );
		public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper" );
		public static StringAtom UnderlyingValueName = new StringAtom("UnderlyingValue" );
		public static StringAtom GetTypeName = new StringAtom("GetType" );
		public static StringAtom DbUtilsName = new StringAtom("DBUtils" );
		/// <summary>
		/// These dotted names start with singular "FieldMetadata", not the plural "FieldsMetadata"
		/// above, so a comparison must keep the exact spelling; the two prefixes are different
		/// strings.
		/// </summary>
		public static StringAtom FieldMetadataDataTypeName = new StringAtom("FieldMetadata.DataType" );
		public static StringAtom GetDbTypeName = new StringAtom("GetDBType" );
		public static StringAtom PrecisionName = new StringAtom("Precision" );
		public static StringAtom OriginalValueName = new StringAtom("OriginalValue" );
		public static StringAtom NumericScaleName = new StringAtom("NumericScale" );
		public static StringAtom FieldMetadataColumnNameName = new StringAtom("FieldMetadata.ColumnName" );
		public static StringAtom GetChunkName = new StringAtom("GetChunk" );
		public static StringAtom FieldMetadataMaxLengthName = new StringAtom("FieldMetadata.MaxLength" );
		public static StringAtom DataFormatName = new StringAtom("DataFormat" );
		public static StringAtom AppendChunkName = new StringAtom("AppendChunk" );
		public static StringAtom ActualSizeName = new StringAtom("ActualSize" );
		public static StringAtom FieldHelperName = new StringAtom("FieldHelper" );
		/// <summary>
		/// DbType member names as full enum paths, one atom per member; the bare type path follows
		/// in SystemDataDbTypeName, and none of these share storage with the short "DbType"
		/// property name atom above.
		/// </summary>
		public static StringAtom DbTypeByteName = new StringAtom("System.Data.DbType.Byte" );
		public static StringAtom DbTypeUInt16Name = new StringAtom("System.Data.DbType.UInt16" );
		public static StringAtom DbTypeUInt32Name = new StringAtom("System.Data.DbType.UInt32" );
		public static StringAtom DbTypeUInt64Name = new StringAtom("System.Data.DbType.UInt64" );
		public static StringAtom DbTypeSByteName = new StringAtom("System.Data.DbType.SByte" );
		public static StringAtom DbTypeInt16Name = new StringAtom("System.Data.DbType.Int16" );
		public static StringAtom DbTypeSingleName = new StringAtom("System.Data.DbType.Single" );
		public static StringAtom DbTypeGuidName = new StringAtom("System.Data.DbType.Guid" );
		public static StringAtom DbTypeInt32Name = new StringAtom("System.Data.DbType.Int32" );
		public static StringAtom DbTypeDoubleName = new StringAtom("System.Data.DbType.Double" );
		public static StringAtom DbTypeTimeName = new StringAtom("System.Data.DbType.Time" );
		public static StringAtom DbTypeDateName = new StringAtom("System.Data.DbType.Date" );
		public static StringAtom DbTypeDateTimeName = new StringAtom("System.Data.DbType.DateTime" );
		public static StringAtom DbTypeCurrencyName = new StringAtom("System.Data.DbType.Currency" );
		public static StringAtom DbTypeStringName = new StringAtom("System.Data.DbType.String" );
		public static StringAtom DbTypeBooleanName = new StringAtom("System.Data.DbType.Boolean" );
		public static StringAtom DbTypeBinaryName = new StringAtom("System.Data.DbType.Binary" );
		public static StringAtom DbTypeDecimalName = new StringAtom("System.Data.DbType.Decimal" );
		public static StringAtom DbTypeObjectName = new StringAtom("System.Data.DbType.Object" );
		public static StringAtom SystemDataDbTypeName = new StringAtom("System.Data.DbType" );
		/// <summary>
		/// Connection and transaction member names follow, mostly short, with a few full type names
		/// such as "System.Data.Common.DbCommand" mixed in.
		/// </summary>
		public static StringAtom VersionName = new StringAtom("Version" );
		public static StringAtom RollbackName = new StringAtom("Rollback" );
		public static StringAtom ProviderName = new StringAtom("Provider" );
		public static StringAtom OpenSchemaName = new StringAtom("OpenSchema" );
		public static StringAtom ModeName = new StringAtom("Mode" );
		public static StringAtom IsolationLevelName = new StringAtom("IsolationLevel" );
		public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery" );
		public static StringAtom SystemDataCommonDbCommandName = new StringAtom("System.Data.Common.DbCommand" );
		public static StringAtom ResetCommandTimeOutName = new StringAtom("ResetCommandTimeOut" );
		public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper" );
		public static StringAtom CreateCommandName = new StringAtom("CreateCommand" );
		public static StringAtom CommandTextName = new StringAtom("CommandText" );
		public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum" );
		public static StringAtom CommandTypeName = new StringAtom("CommandType" );
		public static StringAtom SetCommandTransactionName = new StringAtom("SetCommandTransaction" );
		public static StringAtom TempCommandName = new StringAtom("TempCommand" );
		public static StringAtom ErrorsName = new StringAtom("Errors" );
		public static StringAtom ChangeDatabaseName = new StringAtom("ChangeDatabase" );
		public static StringAtom DatabaseName = new StringAtom("Database" );
		public static StringAtom ConnectionTimeoutName = new StringAtom("ConnectionTimeout" );
		public static StringAtom CommitName = new StringAtom("Commit" );
		/// <summary>
		/// These two hold a long dotted path ending in SetCommandTimeOut and GetCommandTimeOut,
		/// while DbConnectionHelperName holds only "DbConnectionHelper"; the short and long forms
		/// are different strings and do not match each other.
		/// </summary>
		public static StringAtom SetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut" );
		public static StringAtom GetCommandTimeOutName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut" );
		public static StringAtom DeEnlistName = new StringAtom("DeEnlist" );
		public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction" );
		public static StringAtom EnlistName = new StringAtom("Enlist" );
		public static StringAtom TransactionManagerName = new StringAtom("TransactionManager" );
		public static StringAtom AttributesName = new StringAtom("Attributes" );
		public static StringAtom CreateConnectionName = new StringAtom("CreateConnection" );
		public static StringAtom GetFactoryName = new StringAtom("GetFactory" );
		public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager" );
		/// <summary>
		/// Kept in upper case, unlike the member names around it, so its text cannot equal any of
		/// the mixed-case names in this table.
		/// </summary>
		public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR" );
		public static StringAtom SystemDataCommonDbConnectionName = new StringAtom("System.Data.Common.DbConnection" );
		/// <summary>
		/// Command types in both naming styles: three names of the adCmd form next to three full
		/// System.Data.CommandType member paths, with the bare type path last. No pairing between
		/// the styles is encoded here.
		/// </summary>
		public static StringAtom AdCmdUnknownName = new StringAtom("adCmdUnknown" );
		public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text" );
		public static StringAtom CommandTypeTableDirectName = new StringAtom("System.Data.CommandType.TableDirect" );
		public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure" );
		public static StringAtom AdCmdFileName = new StringAtom("adCmdFile" );
		public static StringAtom AdCmdUnspecifiedName = new StringAtom("adCmdUnspecified" );
		public static StringAtom SystemDataCommandTypeName = new StringAtom("System.Data.CommandType" );
		/// <summary>
		/// Event names come in pairs, a handler name and an args name for the same event, covering
		/// Move, MoveComplete, RecordSetChange, RecordSetChangeComplete, RecordChange,
		/// RecordChangeComplete, FieldChange, FieldChangeComplete and EndOfRecordset; every handler
		/// atom listed has its args atom next to it.
		/// </summary>
		public static StringAtom MoveCompleteEventHandlerName = new StringAtom("MoveCompleteEventHandler" );
		public static StringAtom MoveCompleteEventArgsName = new StringAtom("MoveCompleteEventArgs" );
		public static StringAtom MoveEventHandlerName = new StringAtom("MoveEventHandler" );
		public static StringAtom MoveEventArgsName = new StringAtom("MoveEventArgs" );
		public static StringAtom RecordSetChangeCompleteEventHandlerName = new StringAtom("RecordSetChangeCompleteEventHandler" );
		public static StringAtom RecordSetChangeCompleteEventArgsName = new StringAtom("RecordSetChangeCompleteEventArgs" );
		public static StringAtom RecordSetChangeEventHandlerName = new StringAtom("RecordSetChangeEventHandler" );
		public static StringAtom RecordSetChangeEventArgsName = new StringAtom("RecordSetChangeEventArgs" );
		public static StringAtom RecordChangeCompleteEventHandlerName = new StringAtom("RecordChangeCompleteEventHandler" );
		public static StringAtom RecordChangeCompleteEventArgsName = new StringAtom("RecordChangeCompleteEventArgs" );
		public static StringAtom RecordChangeEventHandlerName = new StringAtom("RecordChangeEventHandler" );
		public static StringAtom RecordChangeEventArgsName = new StringAtom("RecordChangeEventArgs" );
		public static StringAtom FieldChangeCompleteEventHandlerName = new StringAtom("FieldChangeCompleteEventHandler" );
		public static StringAtom FieldChangeCompleteEventArgsName = new StringAtom("FieldChangeCompleteEventArgs" );
		public static StringAtom FieldChangeEventHandlerName = new StringAtom("FieldChangeEventHandler" );
		public static StringAtom FieldChangeEventArgsName = new StringAtom("FieldChangeEventArgs" );
		public static StringAtom EndOfRecordsetEventHandlerName = new StringAtom("EndOfRecordsetEventHandler" );
		public static StringAtom EndOfRecordsetEventArgsName = new StringAtom("EndOfRecordsetEventArgs" );
		public static StringAtom StringParameterTypeName = new StringAtom("StringParameterType" );
		/// <summary>
		/// Recordset operation names start here as short identifiers without owner prefix, so
		/// "Open", "Update" or "Delete" match the bare member name only.
		/// </summary>
		public static StringAtom OpenName = new StringAtom("Open" );
		public static StringAtom RequeryName = new StringAtom("Requery" );
		public static StringAtom NextRecordSetName = new StringAtom("NextRecordSet" );
		public static StringAtom UpdateName = new StringAtom("Update" );
		public static StringAtom UpdateBatchName = new StringAtom("UpdateBatch" );
		public static StringAtom CancelUpdateName = new StringAtom("CancelUpdate" );
		public static StringAtom CancelBatchName = new StringAtom("CancelBatch" );
		public static StringAtom AddNewName = new StringAtom("AddNew" );
		public static StringAtom MoveNextName = new StringAtom("MoveNext" );
		public static StringAtom MovePreviousName = new StringAtom("MovePrevious" );
		public static StringAtom MoveLastName = new StringAtom("MoveLast" );
		public static StringAtom MoveFirstName = new StringAtom("MoveFirst" );
		public static StringAtom SupportsName = new StringAtom("Supports" );
		public static StringAtom StayInSyncName = new StringAtom("StayInSync" );
		public static StringAtom StatusName = new StringAtom("Status" );
		public static StringAtom SeekName = new StringAtom("Seek" );
		public static StringAtom SaveName = new StringAtom("Save" );
		/// <summary>
		/// The persist-format value is a full dotted path starting with "ADODB.", so it does not
		/// match the short "adPersistXML" text alone; the two XML document names that follow are
		/// short names.
		/// </summary>
		public static StringAtom AdPersistXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML" );
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument" );
		public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument" );
		public static StringAtom SortName = new StringAtom("Sort" );
		public static StringAtom PropertiesName = new StringAtom("Properties" );
		public static StringAtom StateName = new StringAtom("State" );
		public static StringAtom SourceName = new StringAtom("Source" );
		public static StringAtom RecordCountName = new StringAtom("RecordCount" );
		public static StringAtom MaxRecordsName = new StringAtom("MaxRecords" );
		public static StringAtom MarshalOptionsName = new StringAtom("MarshalOptions" );
		public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum" );
		public static StringAtom LockTypeName = new StringAtom("LockType" );
		public static StringAtom GetStringName = new StringAtom("GetString" );
		public static StringAtom GetRowsName = new StringAtom("GetRows" );
		/// <summary>
		/// This enum name carries the "ADODB." prefix, while other enum names in the table such as
		/// LockTypeEnumName and CursorLocationEnumName do not, so code comparing enum names cannot
		/// rely on a single form.
		/// </summary>
		public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum" );
		/// <summary>
		/// Shared -1 atom; code that needs this literal in an expression can reuse this instance
		/// instead of creating a new IntegerAtom each time.
		/// </summary>
		public static IntegerAtom MinusOneAtom = new IntegerAtom(-1);
		public static StringAtom FindName = new StringAtom("Find" );
		public static StringAtom PageSizeName = new StringAtom("PageSize" );
		public static StringAtom PageCountName = new StringAtom("PageCount" );
		public static StringAtom IndexName = new StringAtom("Index" );
		public static StringAtom FilterName = new StringAtom("Filter" );
		/// <summary>
		/// Shared 0 atom, the last of the integer atoms declared here.
		/// </summary>
		public static IntegerAtom ZeroAtom = new IntegerAtom(0);
		public static StringAtom FieldsName = new StringAtom("Fields" );
		public static StringAtom EofName = new StringAtom("EOF" );
		public static StringAtom EditModeName = new StringAtom("EditMode" );
		public static StringAtom DataMemberName = new StringAtom("DataMember" );
		public static StringAtom DataSourceName = new StringAtom("DataSource" );
		public static StringAtom CursorTypeName = new StringAtom("CursorType" );
		public static StringAtom CursorLocationEnumName = new StringAtom("CursorLocationEnum" );
		public static StringAtom CursorLocationName = new StringAtom("CursorLocation" );
		public static StringAtom ResyncName = new StringAtom("Resync" );
		public static StringAtom DeleteName = new StringAtom("Delete" );
		public static StringAtom CloseName = new StringAtom("Close" );
		public static StringAtom CompareBookmarksName = new StringAtom("CompareBookmarks" );
		public static StringAtom CacheSizeName = new StringAtom("CacheSize" );
		public static StringAtom RecordsetName = new StringAtom("Recordset" );
		public static StringAtom CloneName = new StringAtom("Clone" );
		/// <summary>
		/// Unlike the identifier-style names around it, this value contains a hyphen and ends in an
		/// exclamation mark, so it cannot equal any of the member, type or enum names in the table.
		/// </summary>
		public static StringAtom MatchCaseName = new StringAtom("match-case!" );
		public static StringAtom SystemDataDataRowName = new StringAtom("System.Data.DataRow" );
		public static StringAtom BookmarkName = new StringAtom("Bookmark" );
		public static StringAtom BofName = new StringAtom("BOF" );
		public static StringAtom ConnectionStringName = new StringAtom("ConnectionString" );
		public static StringAtom ActiveConnectionName = new StringAtom("ActiveConnection" );
		public static StringAtom MoveName = new StringAtom("Move" );
		public static StringAtom CancelName = new StringAtom("Cancel" );
		public static StringAtom ActiveCommandName = new StringAtom("ActiveCommand" );
		public static StringAtom AbsolutePositionName = new StringAtom("AbsolutePosition" );
		public static StringAtom PositionEnumName = new StringAtom("PositionEnum" );
		/// <summary>
		/// The bare "ADODB" name, held separately from the dotted names above that begin with
		/// "ADODB."; matching the prefix of those requires more than equality with this atom.
		/// </summary>
		public static StringAtom AdodbName = new StringAtom("ADODB" );
		public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage" );
		public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper" );
		/// <summary>
		/// Two bevel names in the ad-prefixed lower-camel style, with the digit kept in
		/// "ad3DBevel".
		/// </summary>
		public static StringAtom AdFlatBevelName = new StringAtom("adFlatBevel" );
		public static StringAtom Ad3DBevelName = new StringAtom("ad3DBevel" );
		/// <summary>
		/// These strings use mixed conventions: "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC"
		/// are upper case, "nomap" is lower case, and the extender name starts with an underscore;
		/// each must be matched with its exact spelling.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS" );
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic" );
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE" );
		public static StringAtom NoMapName = new StringAtom("nomap" );
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC" );
		public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
