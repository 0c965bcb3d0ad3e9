/*
 * Keeps one shared table of 315 rule slots and a long run of prebuilt string and integer atoms.
 * Every member is public and static, so all callers read and write a single copy, and no instance
 * is needed to reach any of it. The rule slots start as null and nothing in this class assigns
 * them, so a slot reads as null until some caller sets it. The atoms are built once, when the type
 * initializes, from fixed text or integers, and callers reuse those objects instead of
 * constructing a fresh atom each time.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.AdoCommon
{
	/// <summary>
	/// Marks the type for runtime serialization. The class declares only static fields, and
	/// serialization writes instance fields only, so a serialized instance carries no data. A
	/// reader gets neither the rule slots nor the atoms from the stream: its atoms come from its
	/// own type initialization, and its rule slots hold whatever that process has assigned, null
	/// until then.
	/// </summary>
	[Serializable()]
	public class AdoMappingTable
	{
		/// <summary>
		/// The constructor does nothing because the class keeps no per-instance state. Creating an
		/// instance does not fill any rule slot. The static atoms are built by type initialization
		/// whether or not an instance is ever made.
		/// </summary>
		public AdoMappingTable()
		{
		}
		/// <summary>
		/// First of 315 rule slots, AdoRule1 through AdoRule315, numbered with no gaps. Each is
		/// public, static and not readonly, so an assignment anywhere replaces the one value every
		/// caller sees. A reader must expect null until an assignment has run. The explicit null
		/// initializer matches the default a reference field gets anyway, so removing it would
		/// change nothing.
		/// </summary>
		public static Compound AdoRule1 = null;
		public static Compound AdoRule2 = null;
		public static Compound AdoRule3 = null;
		public static Compound AdoRule4 = null;
		public static Compound AdoRule5 = null;
		public static Compound AdoRule6 = null;
		public static Compound AdoRule7 = null;
		public static Compound AdoRule8 = null;
		public static Compound AdoRule9 = null;
		public static Compound AdoRule10 = null;
		public static Compound AdoRule11 = null;
		public static Compound AdoRule12 = null;
		public static Compound AdoRule13 = null;
		public static Compound AdoRule14 = null;
		public static Compound AdoRule15 = null;
		public static Compound AdoRule16 = null;
		public static Compound AdoRule17 = null;
		public static Compound AdoRule18 = null;
		public static Compound AdoRule19 = null;
		public static Compound AdoRule20 = null;
		public static Compound AdoRule21 = null;
		public static Compound AdoRule22 = null;
		public static Compound AdoRule23 = null;
		public static Compound AdoRule24 = null;
		public static Compound AdoRule25 = null;
		public static Compound AdoRule26 = null;
		public static Compound AdoRule27 = null;
		public static Compound AdoRule28 = null;
		public static Compound AdoRule29 = null;
		public static Compound AdoRule30 = null;
		public static Compound AdoRule31 = null;
		public static Compound AdoRule32 = null;
		public static Compound AdoRule33 = null;
		public static Compound AdoRule34 = null;
		public static Compound AdoRule35 = null;
		public static Compound AdoRule36 = null;
		public static Compound AdoRule37 = null;
		public static Compound AdoRule38 = null;
		public static Compound AdoRule39 = null;
		public static Compound AdoRule40 = null;
		public static Compound AdoRule41 = null;
		public static Compound AdoRule42 = null;
		public static Compound AdoRule43 = null;
		public static Compound AdoRule44 = null;
		public static Compound AdoRule45 = null;
		public static Compound AdoRule46 = null;
		public static Compound AdoRule47 = null;
		public static Compound AdoRule48 = null;
		public static Compound AdoRule49 = null;
		public static Compound AdoRule50 = null;
		public static Compound AdoRule51 = null;
		public static Compound AdoRule52 = null;
		public static Compound AdoRule53 = null;
		public static Compound AdoRule54 = null;
		public static Compound AdoRule55 = null;
		public static Compound AdoRule56 = null;
		public static Compound AdoRule57 = null;
		public static Compound AdoRule58 = null;
		public static Compound AdoRule59 = null;
		public static Compound AdoRule60 = null;
		public static Compound AdoRule61 = null;
		public static Compound AdoRule62 = null;
		public static Compound AdoRule63 = null;
		public static Compound AdoRule64 = null;
		public static Compound AdoRule65 = null;
		public static Compound AdoRule66 = null;
		public static Compound AdoRule67 = null;
		public static Compound AdoRule68 = null;
		public static Compound AdoRule69 = null;
		public static Compound AdoRule70 = null;
		public static Compound AdoRule71 = null;
		public static Compound AdoRule72 = null;
		public static Compound AdoRule73 = null;
		public static Compound AdoRule74 = null;
		public static Compound AdoRule75 = null;
		public static Compound AdoRule76 = null;
		public static Compound AdoRule77 = null;
		public static Compound AdoRule78 = null;
		public static Compound AdoRule79 = null;
		public static Compound AdoRule80 = null;
		public static Compound AdoRule81 = null;
		public static Compound AdoRule82 = null;
		public static Compound AdoRule83 = null;
		public static Compound AdoRule84 = null;
		public static Compound AdoRule85 = null;
		public static Compound AdoRule86 = null;
		public static Compound AdoRule87 = null;
		public static Compound AdoRule88 = null;
		public static Compound AdoRule89 = null;
		public static Compound AdoRule90 = null;
		public static Compound AdoRule91 = null;
		public static Compound AdoRule92 = null;
		public static Compound AdoRule93 = null;
		public static Compound AdoRule94 = null;
		public static Compound AdoRule95 = null;
		public static Compound AdoRule96 = null;
		public static Compound AdoRule97 = null;
		public static Compound AdoRule98 = null;
		public static Compound AdoRule99 = null;
		public static Compound AdoRule100 = null;
		public static Compound AdoRule101 = null;
		public static Compound AdoRule102 = null;
		public static Compound AdoRule103 = null;
		public static Compound AdoRule104 = null;
		public static Compound AdoRule105 = null;
		public static Compound AdoRule106 = null;
		public static Compound AdoRule107 = null;
		public static Compound AdoRule108 = null;
		public static Compound AdoRule109 = null;
		public static Compound AdoRule110 = null;
		public static Compound AdoRule111 = null;
		public static Compound AdoRule112 = null;
		public static Compound AdoRule113 = null;
		public static Compound AdoRule114 = null;
		public static Compound AdoRule115 = null;
		public static Compound AdoRule116 = null;
		public static Compound AdoRule117 = null;
		public static Compound AdoRule118 = null;
		public static Compound AdoRule119 = null;
		public static Compound AdoRule120 = null;
		public static Compound AdoRule121 = null;
		public static Compound AdoRule122 = null;
		public static Compound AdoRule123 = null;
		public static Compound AdoRule124 = null;
		public static Compound AdoRule125 = null;
		public static Compound AdoRule126 = null;
		public static Compound AdoRule127 = null;
		public static Compound AdoRule128 = null;
		public static Compound AdoRule129 = null;
		public static Compound AdoRule130 = null;
		public static Compound AdoRule131 = null;
		public static Compound AdoRule132 = null;
		public static Compound AdoRule133 = null;
		public static Compound AdoRule134 = null;
		public static Compound AdoRule135 = null;
		public static Compound AdoRule136 = null;
		public static Compound AdoRule137 = null;
		public static Compound AdoRule138 = null;
		public static Compound AdoRule139 = null;
		public static Compound AdoRule140 = null;
		public static Compound AdoRule141 = null;
		public static Compound AdoRule142 = null;
		public static Compound AdoRule143 = null;
		public static Compound AdoRule144 = null;
		public static Compound AdoRule145 = null;
		public static Compound AdoRule146 = null;
		public static Compound AdoRule147 = null;
		public static Compound AdoRule148 = null;
		public static Compound AdoRule149 = null;
		public static Compound AdoRule150 = null;
		public static Compound AdoRule151 = null;
		public static Compound AdoRule152 = null;
		public static Compound AdoRule153 = null;
		public static Compound AdoRule154 = null;
		public static Compound AdoRule155 = null;
		public static Compound AdoRule156 = null;
		public static Compound AdoRule157 = null;
		public static Compound AdoRule158 = null;
		public static Compound AdoRule159 = null;
		public static Compound AdoRule160 = null;
		public static Compound AdoRule161 = null;
		public static Compound AdoRule162 = null;
		public static Compound AdoRule163 = null;
		public static Compound AdoRule164 = null;
		public static Compound AdoRule165 = null;
		public static Compound AdoRule166 = null;
		public static Compound AdoRule167 = null;
		public static Compound AdoRule168 = null;
		public static Compound AdoRule169 = null;
		public static Compound AdoRule170 = null;
		public static Compound AdoRule171 = null;
		public static Compound AdoRule172 = null;
		public static Compound AdoRule173 = null;
		public static Compound AdoRule174 = null;
		public static Compound AdoRule175 = null;
		public static Compound AdoRule176 = null;
		public static Compound AdoRule177 = null;
		public static Compound AdoRule178 = null;
		public static Compound AdoRule179 = null;
		public static Compound AdoRule180 = null;
		public static Compound AdoRule181 = null;
		public static Compound AdoRule182 = null;
		public static Compound AdoRule183 = null;
		public static Compound AdoRule184 = null;
		public static Compound AdoRule185 = null;
		public static Compound AdoRule186 = null;
		public static Compound AdoRule187 = null;
		public static Compound AdoRule188 = null;
		public static Compound AdoRule189 = null;
		public static Compound AdoRule190 = null;
		public static Compound AdoRule191 = null;
		public static Compound AdoRule192 = null;
		public static Compound AdoRule193 = null;
		public static Compound AdoRule194 = null;
		public static Compound AdoRule195 = null;
		public static Compound AdoRule196 = null;
		public static Compound AdoRule197 = null;
		public static Compound AdoRule198 = null;
		public static Compound AdoRule199 = null;
		public static Compound AdoRule200 = null;
		public static Compound AdoRule201 = null;
		public static Compound AdoRule202 = null;
		public static Compound AdoRule203 = null;
		public static Compound AdoRule204 = null;
		public static Compound AdoRule205 = null;
		public static Compound AdoRule206 = null;
		public static Compound AdoRule207 = null;
		public static Compound AdoRule208 = null;
		public static Compound AdoRule209 = null;
		public static Compound AdoRule210 = null;
		public static Compound AdoRule211 = null;
		public static Compound AdoRule212 = null;
		public static Compound AdoRule213 = null;
		public static Compound AdoRule214 = null;
		public static Compound AdoRule215 = null;
		public static Compound AdoRule216 = null;
		public static Compound AdoRule217 = null;
		public static Compound AdoRule218 = null;
		public static Compound AdoRule219 = null;
		public static Compound AdoRule220 = null;
		public static Compound AdoRule221 = null;
		public static Compound AdoRule222 = null;
		public static Compound AdoRule223 = null;
		public static Compound AdoRule224 = null;
		public static Compound AdoRule225 = null;
		public static Compound AdoRule226 = null;
		public static Compound AdoRule227 = null;
		public static Compound AdoRule228 = null;
		public static Compound AdoRule229 = null;
		public static Compound AdoRule230 = null;
		public static Compound AdoRule231 = null;
		public static Compound AdoRule232 = null;
		public static Compound AdoRule233 = null;
		public static Compound AdoRule234 = null;
		public static Compound AdoRule235 = null;
		public static Compound AdoRule236 = null;
		public static Compound AdoRule237 = null;
		public static Compound AdoRule238 = null;
		public static Compound AdoRule239 = null;
		public static Compound AdoRule240 = null;
		public static Compound AdoRule241 = null;
		public static Compound AdoRule242 = null;
		public static Compound AdoRule243 = null;
		public static Compound AdoRule244 = null;
		public static Compound AdoRule245 = null;
		public static Compound AdoRule246 = null;
		public static Compound AdoRule247 = null;
		public static Compound AdoRule248 = null;
		public static Compound AdoRule249 = null;
		public static Compound AdoRule250 = null;
		public static Compound AdoRule251 = null;
		public static Compound AdoRule252 = null;
		public static Compound AdoRule253 = null;
		public static Compound AdoRule254 = null;
		public static Compound AdoRule255 = null;
		public static Compound AdoRule256 = null;
		public static Compound AdoRule257 = null;
		public static Compound AdoRule258 = null;
		public static Compound AdoRule259 = null;
		public static Compound AdoRule260 = null;
		public static Compound AdoRule261 = null;
		public static Compound AdoRule262 = null;
		public static Compound AdoRule263 = null;
		public static Compound AdoRule264 = null;
		public static Compound AdoRule265 = null;
		public static Compound AdoRule266 = null;
		public static Compound AdoRule267 = null;
		public static Compound AdoRule268 = null;
		public static Compound AdoRule269 = null;
		public static Compound AdoRule270 = null;
		public static Compound AdoRule271 = null;
		public static Compound AdoRule272 = null;
		public static Compound AdoRule273 = null;
		public static Compound AdoRule274 = null;
		public static Compound AdoRule275 = null;
		public static Compound AdoRule276 = null;
		public static Compound AdoRule277 = null;
		public static Compound AdoRule278 = null;
		public static Compound AdoRule279 = null;
		public static Compound AdoRule280 = null;
		public static Compound AdoRule281 = null;
		public static Compound AdoRule282 = null;
		public static Compound AdoRule283 = null;
		public static Compound AdoRule284 = null;
		public static Compound AdoRule285 = null;
		public static Compound AdoRule286 = null;
		public static Compound AdoRule287 = null;
		public static Compound AdoRule288 = null;
		public static Compound AdoRule289 = null;
		public static Compound AdoRule290 = null;
		public static Compound AdoRule291 = null;
		public static Compound AdoRule292 = null;
		public static Compound AdoRule293 = null;
		public static Compound AdoRule294 = null;
		public static Compound AdoRule295 = null;
		public static Compound AdoRule296 = null;
		public static Compound AdoRule297 = null;
		public static Compound AdoRule298 = null;
		public static Compound AdoRule299 = null;
		public static Compound AdoRule300 = null;
		public static Compound AdoRule301 = null;
		public static Compound AdoRule302 = null;
		public static Compound AdoRule303 = null;
		public static Compound AdoRule304 = null;
		public static Compound AdoRule305 = null;
		public static Compound AdoRule306 = null;
		public static Compound AdoRule307 = null;
		public static Compound AdoRule308 = null;
		public static Compound AdoRule309 = null;
		public static Compound AdoRule310 = null;
		public static Compound AdoRule311 = null;
		public static Compound AdoRule312 = null;
		public static Compound AdoRule313 = null;
		public static Compound AdoRule314 = null;
		/// <summary>
		/// AdoRule315 is the last slot. The slots are separate named fields, not an array, so no
		/// loop or index can reach them by number without reflection. Adding a rule means declaring
		/// another numbered field.
		/// </summary>
		public static Compound AdoRule315 = null;
		/// <summary>
		/// From here on, each field is an atom built by a static field initializer. These
		/// initializers run in the order they appear in the text during type initialization. None
		/// of them reads another field, so reordering them changes no value. Each field holds one
		/// object created with new; two atoms built separately from the same text would be two
		/// distinct objects, so callers share the field instead of building their own.
		/// </summary>
		public static StringAtom UserNameAtom = new StringAtom("UserName");
		public static StringAtom RecordSourceAtom = new StringAtom("RecordSource");
		public static StringAtom PasswordAtom = new StringAtom("Password");
		public static StringAtom FactoryNameAtom = new StringAtom("FactoryName");
		public static StringAtom OrientationAtom = new StringAtom("Orientation");
		public static StringAtom QueryTypeAtom = new StringAtom("QueryType");
		public static StringAtom QueryTimeoutAtom = new StringAtom("QueryTimeout");
		/// <summary>
		/// The stored text does not always match the field name's casing: EofActionEnumAtom holds
		/// "EOFActionEnum" with its capitals, and BofActionEnumAtom holds "BOFActionEnum". When
		/// searching for where a string is used, search for the quoted text rather than the field
		/// name. Atoms here often pair an enum name with a property name, such as EOFActionEnum
		/// with EOFAction.
		/// </summary>
		public static StringAtom EofActionEnumAtom = new StringAtom("EOFActionEnum");
		public static StringAtom EofActionAtom = new StringAtom("EOFAction");
		public static StringAtom BofActionEnumAtom = new StringAtom("BOFActionEnum");
		public static StringAtom MsAdodcLibAtom = new StringAtom("MSAdodcLib");
		public static StringAtom BofActionAtom = new StringAtom("BOFAction");
		public static StringAtom AdoDataControlHelperAtom = new StringAtom("ADODataControlHelper");
		/// <summary>
		/// This run keeps a leading period inside the text, as in ".adPosEOF", while neighbors such
		/// as "MSAdodcLib" have none. The period is part of the stored string, so any comparison
		/// against these atoms sees it. Dropping it would change the text every user of the field
		/// receives.
		/// </summary>
		public static StringAtom AdPosUnknownAtom = new StringAtom(".adPosUnknown");
		public static StringAtom AdPosEofAtom = new StringAtom(".adPosEOF");
		public static StringAtom AdPosBofAtom = new StringAtom(".adPosBOF");
		public static StringAtom AdRsnMoveLastAtom = new StringAtom(".adRsnMoveLast");
		public static StringAtom AdRsnMovePreviousAtom = new StringAtom(".adRsnMovePrevious");
		public static StringAtom AdRsnMoveNextAtom = new StringAtom(".adRsnMoveNext");
		public static StringAtom AdRsnMoveFirstAtom = new StringAtom(".adRsnMoveFirst");
		public static StringAtom AdRsnFirstChangeAtom = new StringAtom(".adRsnFirstChange");
		public static StringAtom AdRsnMoveAtom = new StringAtom(".adRsnMove");
		public static StringAtom AdRsnCloseAtom = new StringAtom(".adRsnClose");
		public static StringAtom AdRsnResynchAtom = new StringAtom(".adRsnResynch");
		public static StringAtom AdRsnRequeryAtom = new StringAtom(".adRsnRequery");
		public static StringAtom AdRsnUndoDeleteAtom = new StringAtom(".adRsnUndoDelete");
		public static StringAtom AdRsnUndoAddNewAtom = new StringAtom(".adRsnUndoAddNew");
		public static StringAtom AdRsnUndoUpdateAtom = new StringAtom(".adRsnUndoUpdate");
		public static StringAtom AdRsnUpdateAtom = new StringAtom(".adRsnUpdate");
		public static StringAtom AdRsnDeleteAtom = new StringAtom(".adRsnDelete");
		public static StringAtom AdRsnAddNewAtom = new StringAtom(".adRsnAddNew");
		/// <summary>
		/// Here the enum name atom comes after its members: the .adRsn atoms above precede
		/// EventReasonEnumAtom, and the .adStatus atoms below precede EventStatusEnumAtom. Field
		/// order has no effect on values, so a new atom can go anywhere in the class without
		/// changing existing ones.
		/// </summary>
		public static StringAtom EventReasonEnumAtom = new StringAtom("EventReasonEnum");
		public static StringAtom AdStatusUnwantedEventAtom = new StringAtom(".adStatusUnwantedEvent");
		public static StringAtom AdStatusCancelAtom = new StringAtom(".adStatusCancel");
		public static StringAtom AdStatusCantDenyAtom = new StringAtom(".adStatusCantDeny");
		public static StringAtom AdStatusErrorsOccurredAtom = new StringAtom(".adStatusErrorsOccurred");
		public static StringAtom AdStatusOkAtom = new StringAtom(".adStatusOK");
		public static StringAtom EventStatusEnumAtom = new StringAtom("EventStatusEnum");
		/// <summary>
		/// Unlike the .adRsn and .adStatus atoms, the adMode atoms carry no leading period, and no
		/// enum name atom sits beside them. The two spellings are different strings. A caller must
		/// pick the field whose text matches exactly what it compares against.
		/// </summary>
		public static StringAtom AdModeWriteAtom = new StringAtom("adModeWrite");
		public static StringAtom AdModeUnknownAtom = new StringAtom("adModeUnknown");
		public static StringAtom AdModeShareExclusiveAtom = new StringAtom("adModeShareExclusive");
		public static StringAtom AdModeShareDenyWriteAtom = new StringAtom("adModeShareDenyWrite");
		public static StringAtom AdModeShareDenyReadAtom = new StringAtom("adModeShareDenyRead");
		public static StringAtom AdModeShareDenyNoneAtom = new StringAtom("adModeShareDenyNone");
		public static StringAtom AdModeRecursiveAtom = new StringAtom("adModeRecursive");
		public static StringAtom AdModeReadAtom = new StringAtom("adModeRead");
		public static StringAtom AdAffectAllAtom = new StringAtom(".adAffectAll");
		public static StringAtom AdAffectGroupAtom = new StringAtom(".adAffectGroup");
		public static StringAtom AdAffectCurrentAtom = new StringAtom(".adAffectCurrent");
		public static StringAtom AffectEnumAtom = new StringAtom("AffectEnum");
		/// <summary>
		/// The .adUse atoms keep the leading period. CursorLocationEnumAtom, which holds the
		/// related enum name, sits much further down. Being near each other in the file says
		/// nothing about which atoms are used together.
		/// </summary>
		public static StringAtom AdUseNoneAtom = new StringAtom(".adUseNone");
		public static StringAtom AdUseServerAtom = new StringAtom(".adUseServer");
		public static StringAtom AdUseClientAtom = new StringAtom(".adUseClient");
		/// <summary>
		/// These lock atoms start with a period followed by a capital, as in ".LockReadOnly",
		/// unlike the lowercase ".ad" prefix of the atoms above. LockTypeEnumAtom near the end of
		/// the class holds "LockTypeEnum" as its own separate text.
		/// </summary>
		public static StringAtom LockUnspecifiedAtom = new StringAtom(".LockUnspecified");
		public static StringAtom LockBatchOptimisticAtom = new StringAtom(".LockBatchOptimistic");
		public static StringAtom LockOptimisticAtom = new StringAtom(".LockOptimistic");
		public static StringAtom LockPessimisticAtom = new StringAtom(".LockPessimistic");
		public static StringAtom LockReadOnlyAtom = new StringAtom(".LockReadOnly");
		/// <summary>
		/// WriteLineAtom and AdWriteLineAtom differ only by the "ad" prefix in their text. They are
		/// independent fields, so editing one leaves the other unchanged.
		/// </summary>
		public static StringAtom WriteLineAtom = new StringAtom("WriteLine");
		public static StringAtom AdWriteLineAtom = new StringAtom("adWriteLine");
		public static StringAtom WriteAtom = new StringAtom("Write");
		public static StringAtom TypeAtom = new StringAtom("Type");
		public static StringAtom SkipLineAtom = new StringAtom("SkipLine");
		/// <summary>
		/// Some atoms hold a whole dotted member path in one string, such as "BaseStream.Length"
		/// here and "BaseStream.Position" below. The path is a single atom, not two atoms joined.
		/// </summary>
		public static StringAtom BaseStreamLengthAtom = new StringAtom("BaseStream.Length");
		public static StringAtom SetEosAtom = new StringAtom("SetEOS");
		public static StringAtom SaveToFileAtom = new StringAtom("SaveToFile");
		public static StringAtom TempBufAtom = new StringAtom("TempBuf");
		public static StringAtom ReadLineAtom = new StringAtom("ReadLine");
		/// <summary>
		/// IntegerAtom fields take long values. This one holds -2, and NegativeOneAtom and ZeroAtom
		/// further down hold -1 and 0. Like the string atoms, each is built once, so every use
		/// shares the same object.
		/// </summary>
		public static IntegerAtom NegativeTwoAtom = new IntegerAtom(-2L);
		public static StringAtom ReadToEndAtom = new StringAtom("ReadToEnd");
		public static StringAtom ReadAtom = new StringAtom("Read");
		public static StringAtom BaseStreamPositionAtom = new StringAtom("BaseStream.Position");
		public static StringAtom NewLineAtom = new StringAtom("NewLine");
		public static StringAtom LoadFromFileAtom = new StringAtom("LoadFromFile");
		public static StringAtom FlushAtom = new StringAtom("Flush");
		public static StringAtom EosAtom = new StringAtom("EOS");
		/// <summary>
		/// Encoding atoms come in pairs: a full path to a static property of System.Text.Encoding,
		/// such as "System.Text.Encoding.UTF8", beside a short name such as "UTF-8". Nothing in
		/// code links the two fields of a pair, so changing one text does not update its partner.
		/// </summary>
		public static StringAtom Utf7EncodingFullNameAtom = new StringAtom("System.Text.Encoding.UTF7");
		public static StringAtom Utf7NameAtom = new StringAtom("UTF-7");
		public static StringAtom AsciiEncodingFullNameAtom = new StringAtom("System.Text.Encoding.ASCII");
		public static StringAtom AsciiNameAtom = new StringAtom("ASCII");
		public static StringAtom Utf8EncodingFullNameAtom = new StringAtom("System.Text.Encoding.UTF8");
		public static StringAtom Utf8NameAtom = new StringAtom("UTF-8");
		public static StringAtom UnicodeEncodingFullNameAtom = new StringAtom("System.Text.Encoding.Unicode");
		public static StringAtom UnicodeNameAtom = new StringAtom("Unicode");
		public static StringAtom EncodingAtom = new StringAtom("Encoding");
		/// <summary>
		/// Type atoms like this one hold a namespace-qualified .NET type name as plain text.
		/// Because it is only a string, the compiler never checks that the named type exists or is
		/// referenced.
		/// </summary>
		public static StringAtom StreamWriterTypeAtom = new StringAtom("System.IO.StreamWriter");
		public static StringAtom DeriveParametersAtom = new StringAtom("DeriveParameters");
		public static StringAtom ParametersHelperAtom = new StringAtom("ParametersHelper");
		public static StringAtom ParametersAtom = new StringAtom("Parameters");
		public static StringAtom ItemAtom = new StringAtom("Item");
		public static StringAtom DbParameterCollectionTypeAtom = new StringAtom("System.Data.Common.DbParameterCollection");
		public static StringAtom AdParamUnknownAtom = new StringAtom("adParamUnknown");
		/// <summary>
		/// These name the ReturnValue, Output, InputOutput and Input members of
		/// System.Data.ParameterDirection by full path, in that order. ParameterDirectionEnumAtom
		/// follows with the enum's own path. AdParamUnknownAtom just above holds a bare name with
		/// no namespace.
		/// </summary>
		public static StringAtom ReturnValueDirectionAtom = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static StringAtom OutputDirectionAtom = new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom InputOutputDirectionAtom = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom InputDirectionAtom = new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom ParameterDirectionEnumAtom = new StringAtom("System.Data.ParameterDirection");
		public static StringAtom ValueAtom = new StringAtom("Value");
		public static StringAtom DbTypeAtom = new StringAtom("DbType");
		public static StringAtom SizeAtom = new StringAtom("Size");
		public static StringAtom IDbDataParameterTypeAtom = new StringAtom("System.Data.IDbDataParameter");
		public static StringAtom ScaleAtom = new StringAtom("Scale");
		public static StringAtom ParameterNameAtom = new StringAtom("ParameterName");
		public static StringAtom DirectionAtom = new StringAtom("Direction");
		public static StringAtom CreateParameterAtom = new StringAtom("CreateParameter");
		public static StringAtom DbParameterTypeAtom = new StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// The System.Data.ConnectionState atoms give full member paths for Open, Fetching,
		/// Executing, Connecting and Closed. ConnectionStateEnumAtom then holds the bare enum path,
		/// following the same members-then-enum layout as the direction atoms.
		/// </summary>
		public static StringAtom ConnectionStateOpenAtom = new StringAtom("System.Data.ConnectionState.Open");
		public static StringAtom ConnectionStateFetchingAtom = new StringAtom("System.Data.ConnectionState.Fetching");
		public static StringAtom ConnectionStateExecutingAtom = new StringAtom("System.Data.ConnectionState.Executing");
		public static StringAtom ConnectionStateConnectingAtom = new StringAtom("System.Data.ConnectionState.Connecting");
		public static StringAtom ConnectionStateClosedAtom = new StringAtom("System.Data.ConnectionState.Closed");
		public static StringAtom ConnectionStateEnumAtom = new StringAtom("System.Data.ConnectionState");
		/// <summary>
		/// Six System.Data.IsolationLevel member paths come first, then three names with the adXact
		/// prefix and no namespace. IsolationLevelTypeAtom follows with the enum path. The two
		/// naming styles sit side by side as separate strings.
		/// </summary>
		public static StringAtom IsolationLevelUnspecifiedAtom = new StringAtom("System.Data.IsolationLevel.Unspecified");
		public static StringAtom IsolationLevelSerializableAtom = new StringAtom("System.Data.IsolationLevel.Serializable");
		public static StringAtom IsolationLevelRepeatableReadAtom = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static StringAtom IsolationLevelReadUncommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static StringAtom IsolationLevelReadCommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static StringAtom IsolationLevelChaosAtom = new StringAtom("System.Data.IsolationLevel.Chaos");
		public static StringAtom AdXactIsolatedAtom = new StringAtom("adXactIsolated");
		public static StringAtom AdXactCursorStabilityAtom = new StringAtom("adXactCursorStability");
		public static StringAtom AdXactBrowseAtom = new StringAtom("adXactBrowse");
		public static StringAtom IsolationLevelTypeAtom = new StringAtom("System.Data.IsolationLevel");
		public static StringAtom RefreshAtom = new StringAtom("Refresh");
		public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
		public static StringAtom CountAtom = new StringAtom("Count");
		public static StringAtom AddAtom = new StringAtom("Add");
		/// <summary>
		/// FieldsMetadataAtom and FieldsMetadataAddAtom are separate atoms even though the second
		/// text begins with the first. Code needing the dotted "FieldsMetadata.Add" form reads the
		/// second field; it does not join the two.
		/// </summary>
		public static StringAtom FieldsMetadataAtom = new StringAtom("FieldsMetadata");
		public static StringAtom FieldsMetadataAddAtom = new StringAtom("FieldsMetadata.Add");
		public static StringAtom FieldAttributeEnumAtom = new StringAtom("FieldAttributeEnum");
		public static StringAtom AppendAtom = new StringAtom("Append");
		public static StringAtom DataTypeEnumAtom = new StringAtom("DataTypeEnum");
		public static StringAtom FieldsHelperAtom = new StringAtom("FieldsHelper");
		public static StringAtom UnderlyingValueAtom = new StringAtom("UnderlyingValue");
		public static StringAtom GetTypeAtom = new StringAtom("GetType");
		/// <summary>
		/// "DBUtils" here and "GetDBType" below keep upper-case DB in their text, while the field
		/// names spell it Db. Search by the quoted text when tracing uses.
		/// </summary>
		public static StringAtom DbUtilsAtom = new StringAtom("DBUtils");
		public static StringAtom FieldMetadataDataTypeAtom = new StringAtom("FieldMetadata.DataType");
		public static StringAtom GetDbTypeAtom = new StringAtom("GetDBType");
		public static StringAtom PrecisionAtom = new StringAtom("Precision");
		public static StringAtom OriginalValueAtom = new StringAtom("OriginalValue");
		public static StringAtom NumericScaleAtom = new StringAtom("NumericScale");
		public static StringAtom FieldMetadataColumnNameAtom = new StringAtom("FieldMetadata.ColumnName");
		public static StringAtom GetChunkAtom = new StringAtom("GetChunk");
		public static StringAtom FieldMetadataMaxLengthAtom = new StringAtom("FieldMetadata.MaxLength");
		public static StringAtom DataFormatAtom = new StringAtom("DataFormat");
		public static StringAtom AppendChunkAtom = new StringAtom("AppendChunk");
		public static StringAtom ActualSizeAtom = new StringAtom("ActualSize");
		public static StringAtom FieldHelperAtom = new StringAtom("FieldHelper");
		/// <summary>
		/// Nineteen System.Data.DbType member paths follow in no sorted order, from Byte through
		/// Object. DbTypeEnumAtom then holds the bare enum path. Each member has exactly one atom
		/// in this run.
		/// </summary>
		public static StringAtom DbTypeByteAtom = new StringAtom("System.Data.DbType.Byte");
		public static StringAtom DbTypeUInt16Atom = new StringAtom("System.Data.DbType.UInt16");
		public static StringAtom DbTypeUInt32Atom = new StringAtom("System.Data.DbType.UInt32");
		public static StringAtom DbTypeUInt64Atom = new StringAtom("System.Data.DbType.UInt64");
		public static StringAtom DbTypeSByteAtom = new StringAtom("System.Data.DbType.SByte");
		public static StringAtom DbTypeInt16Atom = new StringAtom("System.Data.DbType.Int16");
		public static StringAtom DbTypeSingleAtom = new StringAtom("System.Data.DbType.Single");
		public static StringAtom DbTypeGuidAtom = new StringAtom("System.Data.DbType.Guid");
		public static StringAtom DbTypeInt32Atom = new StringAtom("System.Data.DbType.Int32");
		public static StringAtom DbTypeDoubleAtom = new StringAtom("System.Data.DbType.Double");
		public static StringAtom DbTypeTimeAtom = new StringAtom("System.Data.DbType.Time");
		public static StringAtom DbTypeDateAtom = new StringAtom("System.Data.DbType.Date");
		public static StringAtom DbTypeDateTimeAtom = new StringAtom("System.Data.DbType.DateTime");
		public static StringAtom DbTypeCurrencyAtom = new StringAtom("System.Data.DbType.Currency");
		public static StringAtom DbTypeStringAtom = new StringAtom("System.Data.DbType.String");
		public static StringAtom DbTypeBooleanAtom = new StringAtom("System.Data.DbType.Boolean");
		public static StringAtom DbTypeBinaryAtom = new StringAtom("System.Data.DbType.Binary");
		public static StringAtom DbTypeDecimalAtom = new StringAtom("System.Data.DbType.Decimal");
		public static StringAtom DbTypeObjectAtom = new StringAtom("System.Data.DbType.Object");
		public static StringAtom DbTypeEnumAtom = new StringAtom("System.Data.DbType");
		public static StringAtom VersionAtom = new StringAtom("Version");
		public static StringAtom RollbackAtom = new StringAtom("Rollback");
		public static StringAtom ProviderAtom = new StringAtom("Provider");
		public static StringAtom OpenSchemaAtom = new StringAtom("OpenSchema");
		public static StringAtom ModeAtom = new StringAtom("Mode");
		public static StringAtom IsolationLevelAtom = new StringAtom("IsolationLevel");
		public static StringAtom ExecuteNonQueryAtom = new StringAtom("ExecuteNonQuery");
		public static StringAtom DbCommandTypeAtom = new StringAtom("System.Data.Common.DbCommand");
		public static StringAtom ResetCommandTimeOutAtom = new StringAtom("ResetCommandTimeOut");
		public static StringAtom DbConnectionHelperAtom = new StringAtom("DbConnectionHelper");
		public static StringAtom CreateCommandAtom = new StringAtom("CreateCommand");
		public static StringAtom CommandTextAtom = new StringAtom("CommandText");
		public static StringAtom CommandTypeEnumAtom = new StringAtom("CommandTypeEnum");
		public static StringAtom CommandTypeAtom = new StringAtom("CommandType");
		public static StringAtom SetCommandTransactionAtom = new StringAtom("SetCommandTransaction");
		public static StringAtom TempCommandAtom = new StringAtom("TempCommand");
		public static StringAtom ErrorsAtom = new StringAtom("Errors");
		public static StringAtom ChangeDatabaseAtom = new StringAtom("ChangeDatabase");
		public static StringAtom DatabaseAtom = new StringAtom("Database");
		public static StringAtom ConnectionTimeoutAtom = new StringAtom("ConnectionTimeout");
		public static StringAtom CommitAtom = new StringAtom("Commit");
		/// <summary>
		/// These two atoms hold full dotted paths under UpgradeHelpers.DB.DbConnectionHelper, while
		/// DbConnectionHelperAtom above holds only the short class name. Which form a caller gets
		/// depends solely on the field it reads.
		/// </summary>
		public static StringAtom SetCommandTimeOutPathAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static StringAtom GetCommandTimeOutPathAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		public static StringAtom DeEnlistAtom = new StringAtom("DeEnlist");
		public static StringAtom BeginTransactionAtom = new StringAtom("BeginTransaction");
		public static StringAtom EnlistAtom = new StringAtom("Enlist");
		public static StringAtom TransactionManagerAtom = new StringAtom("TransactionManager");
		public static StringAtom AttributesAtom = new StringAtom("Attributes");
		public static StringAtom CreateConnectionAtom = new StringAtom("CreateConnection");
		public static StringAtom GetFactoryAtom = new StringAtom("GetFactory");
		public static StringAtom AdoFactoryManagerAtom = new StringAtom("AdoFactoryManager");
		/// <summary>
		/// Upper-case texts such as "SPECIALCONSTRUCTOR", and "TYPEMAPS", "INHERITANCE" and
		/// "ACTIVEXTOINTRINSIC" near the end, are stored exactly in that case. Any comparison
		/// against them sees the capitals as written.
		/// </summary>
		public static StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom DbConnectionTypeAtom = new StringAtom("System.Data.Common.DbConnection");
		public static StringAtom AdCmdUnknownAtom = new StringAtom("adCmdUnknown");
		/// <summary>
		/// The System.Data.CommandType members Text, TableDirect and StoredProcedure each get one
		/// full-path atom. They are interleaved with adCmd names that carry no namespace, and
		/// CommandTypeTypeAtom follows with the bare enum path.
		/// </summary>
		public static StringAtom CommandTypeTextAtom = new StringAtom("System.Data.CommandType.Text");
		public static StringAtom CommandTypeTableDirectAtom = new StringAtom("System.Data.CommandType.TableDirect");
		public static StringAtom CommandTypeStoredProcedureAtom = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom AdCmdFileAtom = new StringAtom("adCmdFile");
		public static StringAtom AdCmdUnspecifiedAtom = new StringAtom("adCmdUnspecified");
		public static StringAtom CommandTypeTypeAtom = new StringAtom("System.Data.CommandType");
		/// <summary>
		/// Event atoms pair a handler type name with an arguments type name, nine pairs in all:
		/// MoveComplete, Move, RecordSetChangeComplete, RecordSetChange, RecordChangeComplete,
		/// RecordChange, FieldChangeComplete, FieldChange and EndOfRecordset. Casing is kept as
		/// written, so "RecordSet" in most texts differs from "Recordset" in the last pair.
		/// </summary>
		public static StringAtom MoveCompleteEventHandlerAtom = new StringAtom("MoveCompleteEventHandler");
		public static StringAtom MoveCompleteEventArgsAtom = new StringAtom("MoveCompleteEventArgs");
		public static StringAtom MoveEventHandlerAtom = new StringAtom("MoveEventHandler");
		public static StringAtom MoveEventArgsAtom = new StringAtom("MoveEventArgs");
		public static StringAtom RecordSetChangeCompleteEventHandlerAtom = new StringAtom("RecordSetChangeCompleteEventHandler");
		public static StringAtom RecordSetChangeCompleteEventArgsAtom = new StringAtom("RecordSetChangeCompleteEventArgs");
		public static StringAtom RecordSetChangeEventHandlerAtom = new StringAtom("RecordSetChangeEventHandler");
		public static StringAtom RecordSetChangeEventArgsAtom = new StringAtom("RecordSetChangeEventArgs");
		public static StringAtom RecordChangeCompleteEventHandlerAtom = new StringAtom("RecordChangeCompleteEventHandler");
		public static StringAtom RecordChangeCompleteEventArgsAtom = new StringAtom("RecordChangeCompleteEventArgs");
		public static StringAtom RecordChangeEventHandlerAtom = new StringAtom("RecordChangeEventHandler");
		public static StringAtom RecordChangeEventArgsAtom = new StringAtom("RecordChangeEventArgs");
		public static StringAtom FieldChangeCompleteEventHandlerAtom = new StringAtom("FieldChangeCompleteEventHandler");
		public static StringAtom FieldChangeCompleteEventArgsAtom = new StringAtom("FieldChangeCompleteEventArgs");
		public static StringAtom FieldChangeEventHandlerAtom = new StringAtom("FieldChangeEventHandler");
		public static StringAtom FieldChangeEventArgsAtom = new StringAtom("FieldChangeEventArgs");
		public static StringAtom EndOfRecordsetEventHandlerAtom = new StringAtom("EndOfRecordsetEventHandler");
		public static StringAtom EndOfRecordsetEventArgsAtom = new StringAtom("EndOfRecordsetEventArgs");
		public static StringAtom StringParameterTypeAtom = new StringAtom("StringParameterType");
		/// <summary>
		/// Plain method names start here, from Open through MoveFirst. Each text appears once in
		/// the class, so every use of, for example, "Update" shares the single atom in UpdateAtom.
		/// </summary>
		public static StringAtom OpenAtom = new StringAtom("Open");
		public static StringAtom RequeryAtom = new StringAtom("Requery");
		public static StringAtom NextRecordSetAtom = new StringAtom("NextRecordSet");
		public static StringAtom UpdateAtom = new StringAtom("Update");
		public static StringAtom UpdateBatchAtom = new StringAtom("UpdateBatch");
		public static StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");
		public static StringAtom CancelBatchAtom = new StringAtom("CancelBatch");
		public static StringAtom AddNewAtom = new StringAtom("AddNew");
		public static StringAtom MoveNextAtom = new StringAtom("MoveNext");
		public static StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
		public static StringAtom MoveLastAtom = new StringAtom("MoveLast");
		public static StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
		public static StringAtom SupportsAtom = new StringAtom("Supports");
		public static StringAtom StayInSyncAtom = new StringAtom("StayInSync");
		public static StringAtom StatusAtom = new StringAtom("Status");
		public static StringAtom SeekAtom = new StringAtom("Seek");
		public static StringAtom SaveAtom = new StringAtom("Save");
		/// <summary>
		/// Here the enum member path is held in full, with the "ADODB." prefix, instead of the
		/// leading-period form used higher up. GetRowsOptionEnumAtom below is another atom that
		/// starts with "ADODB.".
		/// </summary>
		public static StringAtom PersistXmlFormatAtom = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static StringAtom DomDocumentAtom = new StringAtom("DOMDocument");
		public static StringAtom IXmlDomDocumentAtom = new StringAtom("IXMLDOMDocument");
		public static StringAtom SortAtom = new StringAtom("Sort");
		public static StringAtom PropertiesAtom = new StringAtom("Properties");
		public static StringAtom StateAtom = new StringAtom("State");
		public static StringAtom SourceAtom = new StringAtom("Source");
		public static StringAtom RecordCountAtom = new StringAtom("RecordCount");
		public static StringAtom MaxRecordsAtom = new StringAtom("MaxRecords");
		public static StringAtom MarshalOptionsAtom = new StringAtom("MarshalOptions");
		public static StringAtom LockTypeEnumAtom = new StringAtom("LockTypeEnum");
		public static StringAtom LockTypeAtom = new StringAtom("LockType");
		public static StringAtom GetStringAtom = new StringAtom("GetString");
		public static StringAtom GetRowsAtom = new StringAtom("GetRows");
		public static StringAtom GetRowsOptionEnumAtom = new StringAtom("ADODB.GetRowsOptionEnum");
		public static IntegerAtom NegativeOneAtom = new IntegerAtom(-1L);
		public static StringAtom FindAtom = new StringAtom("Find");
		public static StringAtom PageSizeAtom = new StringAtom("PageSize");
		public static StringAtom PageCountAtom = new StringAtom("PageCount");
		public static StringAtom IndexAtom = new StringAtom("Index");
		public static StringAtom FilterAtom = new StringAtom("Filter");
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		/// <summary>
		/// Short member names such as "Fields", "EOF", "BOF" and "Bookmark" each appear in exactly
		/// one field. Another atom built from the same text would be a separate object, so code
		/// should reuse these fields.
		/// </summary>
		public static StringAtom FieldsAtom = new StringAtom("Fields");
		public static StringAtom EofAtom = new StringAtom("EOF");
		public static StringAtom EditModeAtom = new StringAtom("EditMode");
		public static StringAtom DataMemberAtom = new StringAtom("DataMember");
		public static StringAtom DataSourceAtom = new StringAtom("DataSource");
		public static StringAtom CursorTypeAtom = new StringAtom("CursorType");
		public static StringAtom CursorLocationEnumAtom = new StringAtom("CursorLocationEnum");
		public static StringAtom CursorLocationAtom = new StringAtom("CursorLocation");
		public static StringAtom ResyncAtom = new StringAtom("Resync");
		public static StringAtom DeleteAtom = new StringAtom("Delete");
		public static StringAtom CloseAtom = new StringAtom("Close");
		public static StringAtom CompareBookmarksAtom = new StringAtom("CompareBookmarks");
		public static StringAtom CacheSizeAtom = new StringAtom("CacheSize");
		public static StringAtom RecordsetAtom = new StringAtom("Recordset");
		public static StringAtom CloneAtom = new StringAtom("Clone");
		/// <summary>
		/// The text "match-case!" is stored as given, with its hyphen and exclamation mark. It does
		/// not follow the naming pattern of the surrounding atoms, so find its uses by the exact
		/// text.
		/// </summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		public static StringAtom DataRowTypeAtom = new StringAtom("System.Data.DataRow");
		public static StringAtom BookmarkAtom = new StringAtom("Bookmark");
		public static StringAtom BofAtom = new StringAtom("BOF");
		public static StringAtom ConnectionStringAtom = new StringAtom("ConnectionString");
		public static StringAtom ActiveConnectionAtom = new StringAtom("ActiveConnection");
		public static StringAtom MoveAtom = new StringAtom("Move");
		public static StringAtom CancelAtom = new StringAtom("Cancel");
		public static StringAtom ActiveCommandAtom = new StringAtom("ActiveCommand");
		public static StringAtom AbsolutePositionAtom = new StringAtom("AbsolutePosition");
		public static StringAtom PositionEnumAtom = new StringAtom("PositionEnum");
		/// <summary>
		/// AdoDbAtom holds just "ADODB", the same prefix that PersistXmlFormatAtom and
		/// GetRowsOptionEnumAtom carry at the start of their longer text. The three remain
		/// independent strings with no shared storage.
		/// </summary>
		public static StringAtom AdoDbAtom = new StringAtom("ADODB");
		public static StringAtom AbsolutePageAtom = new StringAtom("AbsolutePage");
		public static StringAtom AdoRecordSetHelperAtom = new StringAtom("ADORecordSetHelper");
		public static StringAtom AdFlatBevelAtom = new StringAtom("adFlatBevel");
		public static StringAtom Ad3DBevelAtom = new StringAtom("ad3DBevel");
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The text begins with an underscore and keeps its mixed casing exactly, which sets it
		/// apart from the all-capital markers around it.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		/// <summary>
		/// "nomap" is lowercase while its neighbors "INHERITANCE" and "ACTIVEXTOINTRINSIC" are all
		/// capitals. Each is its own string, so a case change to one alters only the comparisons
		/// that use that field.
		/// </summary>
		public static StringAtom NoMapAtom = new StringAtom("nomap");
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
