/*
 * Declares a pool of shared s-expression values as public static fields of one class: 282 Compound
 * slots that start out null, then string and integer atoms each built once from constant text. No
 * method in the class reads, combines or assigns these fields, so other code reaches a value by
 * naming its field rather than building a fresh atom. Static field initializers run in the order
 * written when the type is initialized, before any field is first read, so every Compound slot is
 * null before the first atom exists.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// The class holds only static fields, and the serializers that honour this attribute store
	/// instance state alone. A serialized AdoMappings5 object therefore carries no data, and the
	/// Compound slots and atoms are never restored from a stream. They are rebuilt by the static
	/// initializers in each process that loads the type, and they keep whatever values code later
	/// assigns while that process runs.
	/// </summary>
	[Serializable]
	public class AdoMappings5 {
		/// <summary>
		/// Compound1 through Compound282 are declared one per line, each with an explicit null
		/// initializer, and nothing in this class writes them. They are public and not readonly, so
		/// any code may assign them, and a reader must handle null until that has happened. Writing
		/// null explicitly gives the same starting value as the field default.
		/// </summary>
		public static Compound Compound1 = null;

		public static Compound Compound2 = null;

		public static Compound Compound3 = null;

		public static Compound Compound4 = null;

		public static Compound Compound5 = null;

		public static Compound Compound6 = null;

		public static Compound Compound7 = null;

		public static Compound Compound8 = null;

		public static Compound Compound9 = null;

		public static Compound Compound10 = null;

		public static Compound Compound11 = null;

		public static Compound Compound12 = null;

		public static Compound Compound13 = null;

		public static Compound Compound14 = null;

		public static Compound Compound15 = null;

		public static Compound Compound16 = null;

		public static Compound Compound17 = null;

		public static Compound Compound18 = null;

		public static Compound Compound19 = null;

		public static Compound Compound20 = null;

		public static Compound Compound21 = null;

		public static Compound Compound22 = null;

		public static Compound Compound23 = null;

		public static Compound Compound24 = null;

		public static Compound Compound25 = null;

		public static Compound Compound26 = null;

		public static Compound Compound27 = null;

		public static Compound Compound28 = null;

		public static Compound Compound29 = null;

		public static Compound Compound30 = null;

		public static Compound Compound31 = null;

		public static Compound Compound32 = null;

		public static Compound Compound33 = null;

		public static Compound Compound34 = null;

		public static Compound Compound35 = null;

		public static Compound Compound36 = null;

		public static Compound Compound37 = null;

		public static Compound Compound38 = null;

		public static Compound Compound39 = null;

		public static Compound Compound40 = null;

		public static Compound Compound41 = null;

		public static Compound Compound42 = null;

		public static Compound Compound43 = null;

		public static Compound Compound44 = null;

		public static Compound Compound45 = null;

		public static Compound Compound46 = null;

		public static Compound Compound47 = null;

		public static Compound Compound48 = null;

		public static Compound Compound49 = null;

		public static Compound Compound50 = null;

		public static Compound Compound51 = null;

		public static Compound Compound52 = null;

		public static Compound Compound53 = null;

		public static Compound Compound54 = null;

		public static Compound Compound55 = null;

		public static Compound Compound56 = null;

		public static Compound Compound57 = null;

		public static Compound Compound58 = null;

		public static Compound Compound59 = null;

		public static Compound Compound60 = null;

		public static Compound Compound61 = null;

		public static Compound Compound62 = null;

		public static Compound Compound63 = null;

		public static Compound Compound64 = null;

		public static Compound Compound65 = null;

		public static Compound Compound66 = null;

		public static Compound Compound67 = null;

		public static Compound Compound68 = null;

		public static Compound Compound69 = null;

		public static Compound Compound70 = null;

		public static Compound Compound71 = null;

		public static Compound Compound72 = null;

		public static Compound Compound73 = null;

		public static Compound Compound74 = null;

		public static Compound Compound75 = null;

		public static Compound Compound76 = null;

		public static Compound Compound77 = null;

		public static Compound Compound78 = null;

		public static Compound Compound79 = null;

		public static Compound Compound80 = null;

		public static Compound Compound81 = null;

		public static Compound Compound82 = null;

		public static Compound Compound83 = null;

		public static Compound Compound84 = null;

		public static Compound Compound85 = null;

		public static Compound Compound86 = null;

		public static Compound Compound87 = null;

		public static Compound Compound88 = null;

		public static Compound Compound89 = null;

		public static Compound Compound90 = null;

		public static Compound Compound91 = null;

		public static Compound Compound92 = null;

		public static Compound Compound93 = null;

		public static Compound Compound94 = null;

		public static Compound Compound95 = null;

		public static Compound Compound96 = null;

		public static Compound Compound97 = null;

		public static Compound Compound98 = null;

		public static Compound Compound99 = null;

		public static Compound Compound100 = null;

		public static Compound Compound101 = null;

		public static Compound Compound102 = null;

		public static Compound Compound103 = null;

		public static Compound Compound104 = null;

		public static Compound Compound105 = null;

		public static Compound Compound106 = null;

		public static Compound Compound107 = null;

		public static Compound Compound108 = null;

		public static Compound Compound109 = null;

		public static Compound Compound110 = null;

		public static Compound Compound111 = null;

		public static Compound Compound112 = null;

		public static Compound Compound113 = null;

		public static Compound Compound114 = null;

		public static Compound Compound115 = null;

		public static Compound Compound116 = null;

		public static Compound Compound117 = null;

		public static Compound Compound118 = null;

		public static Compound Compound119 = null;

		public static Compound Compound120 = null;

		public static Compound Compound121 = null;

		public static Compound Compound122 = null;

		public static Compound Compound123 = null;

		public static Compound Compound124 = null;

		public static Compound Compound125 = null;

		public static Compound Compound126 = null;

		public static Compound Compound127 = null;

		public static Compound Compound128 = null;

		public static Compound Compound129 = null;

		public static Compound Compound130 = null;

		public static Compound Compound131 = null;

		public static Compound Compound132 = null;

		public static Compound Compound133 = null;

		public static Compound Compound134 = null;

		public static Compound Compound135 = null;

		public static Compound Compound136 = null;

		public static Compound Compound137 = null;

		public static Compound Compound138 = null;

		public static Compound Compound139 = null;

		/// <summary>
		/// The numbers in these slot names only tell the fields apart. No array, index or lookup in
		/// the class ties a number to a slot, so code that wants a given slot has to name that
		/// field directly.
		/// </summary>
		public static Compound Compound140 = null;

		public static Compound Compound141 = null;

		public static Compound Compound142 = null;

		public static Compound Compound143 = null;

		public static Compound Compound144 = null;

		public static Compound Compound145 = null;

		public static Compound Compound146 = null;

		public static Compound Compound147 = null;

		public static Compound Compound148 = null;

		public static Compound Compound149 = null;

		public static Compound Compound150 = null;

		public static Compound Compound151 = null;

		public static Compound Compound152 = null;

		public static Compound Compound153 = null;

		public static Compound Compound154 = null;

		public static Compound Compound155 = null;

		public static Compound Compound156 = null;

		public static Compound Compound157 = null;

		public static Compound Compound158 = null;

		public static Compound Compound159 = null;

		public static Compound Compound160 = null;

		public static Compound Compound161 = null;

		public static Compound Compound162 = null;

		public static Compound Compound163 = null;

		public static Compound Compound164 = null;

		public static Compound Compound165 = null;

		public static Compound Compound166 = null;

		public static Compound Compound167 = null;

		public static Compound Compound168 = null;

		public static Compound Compound169 = null;

		public static Compound Compound170 = null;

		public static Compound Compound171 = null;

		public static Compound Compound172 = null;

		public static Compound Compound173 = null;

		public static Compound Compound174 = null;

		public static Compound Compound175 = null;

		public static Compound Compound176 = null;

		public static Compound Compound177 = null;

		public static Compound Compound178 = null;

		public static Compound Compound179 = null;

		public static Compound Compound180 = null;

		public static Compound Compound181 = null;

		public static Compound Compound182 = null;

		public static Compound Compound183 = null;

		public static Compound Compound184 = null;

		public static Compound Compound185 = null;

		public static Compound Compound186 = null;

		public static Compound Compound187 = null;

		public static Compound Compound188 = null;

		public static Compound Compound189 = null;

		public static Compound Compound190 = null;

		public static Compound Compound191 = null;

		public static Compound Compound192 = null;

		public static Compound Compound193 = null;

		public static Compound Compound194 = null;

		public static Compound Compound195 = null;

		public static Compound Compound196 = null;

		public static Compound Compound197 = null;

		public static Compound Compound198 = null;

		public static Compound Compound199 = null;

		public static Compound Compound200 = null;

		public static Compound Compound201 = null;

		public static Compound Compound202 = null;

		public static Compound Compound203 = null;

		public static Compound Compound204 = null;

		public static Compound Compound205 = null;

		public static Compound Compound206 = null;

		public static Compound Compound207 = null;

		public static Compound Compound208 = null;

		public static Compound Compound209 = null;

		public static Compound Compound210 = null;

		public static Compound Compound211 = null;

		public static Compound Compound212 = null;

		public static Compound Compound213 = null;

		public static Compound Compound214 = null;

		public static Compound Compound215 = null;

		public static Compound Compound216 = null;

		public static Compound Compound217 = null;

		public static Compound Compound218 = null;

		public static Compound Compound219 = null;

		public static Compound Compound220 = null;

		public static Compound Compound221 = null;

		public static Compound Compound222 = null;

		public static Compound Compound223 = null;

		public static Compound Compound224 = null;

		public static Compound Compound225 = null;

		public static Compound Compound226 = null;

		public static Compound Compound227 = null;

		public static Compound Compound228 = null;

		public static Compound Compound229 = null;

		public static Compound Compound230 = null;

		public static Compound Compound231 = null;

		public static Compound Compound232 = null;

		public static Compound Compound233 = null;

		public static Compound Compound234 = null;

		public static Compound Compound235 = null;

		public static Compound Compound236 = null;

		public static Compound Compound237 = null;

		public static Compound Compound238 = null;

		public static Compound Compound239 = null;

		public static Compound Compound240 = null;

		public static Compound Compound241 = null;

		public static Compound Compound242 = null;

		public static Compound Compound243 = null;

		public static Compound Compound244 = null;

		public static Compound Compound245 = null;

		public static Compound Compound246 = null;

		public static Compound Compound247 = null;

		public static Compound Compound248 = null;

		public static Compound Compound249 = null;

		public static Compound Compound250 = null;

		public static Compound Compound251 = null;

		public static Compound Compound252 = null;

		public static Compound Compound253 = null;

		public static Compound Compound254 = null;

		public static Compound Compound255 = null;

		public static Compound Compound256 = null;

		public static Compound Compound257 = null;

		public static Compound Compound258 = null;

		public static Compound Compound259 = null;

		public static Compound Compound260 = null;

		public static Compound Compound261 = null;

		public static Compound Compound262 = null;

		public static Compound Compound263 = null;

		public static Compound Compound264 = null;

		public static Compound Compound265 = null;

		public static Compound Compound266 = null;

		public static Compound Compound267 = null;

		public static Compound Compound268 = null;

		public static Compound Compound269 = null;

		public static Compound Compound270 = null;

		public static Compound Compound271 = null;

		public static Compound Compound272 = null;

		public static Compound Compound273 = null;

		public static Compound Compound274 = null;

		public static Compound Compound275 = null;

		public static Compound Compound276 = null;

		public static Compound Compound277 = null;

		public static Compound Compound278 = null;

		public static Compound Compound279 = null;

		public static Compound Compound280 = null;

		public static Compound Compound281 = null;

		/// <summary>
		/// Compound282 is the last Compound slot, which makes 282 in all. Adding another slot means
		/// declaring one more public static field here, because no collection backs these names.
		/// Removing one breaks every piece of code that names it.
		/// </summary>
		public static Compound Compound282 = null;

		/// <summary>
		/// Every atom below is created once when the type initializes and then shared, so repeated
		/// reads of a field return the same instance. The fields are not readonly, so assigning a
		/// new atom to one replaces it for every later reader in the process, not just for the code
		/// that made the change.
		/// </summary>
		public static StringAtom AdPosUnknownAtom = new StringAtom(".adPosUnknown");

		public static StringAtom AdPosEofAtom = new StringAtom(".adPosEOF");

		/// <summary>
		/// The three position atoms start with a period, as do the event-reason and event-status
		/// atoms that follow. The bare enum-name atom "PositionEnum" is declared much further down,
		/// so nothing in the field order pairs these members with their enum name.
		/// </summary>
		public static StringAtom AdPosBofAtom = new StringAtom(".adPosBOF");

		/// <summary>
		/// The fifteen ".adRsn" atoms in this group are spelled exactly as written, including the
		/// period and the lower-case "ad". A whole-string comparison against "adRsnMoveLast"
		/// without the period, or against the plain "MoveLast" atom further down, will not match
		/// any of them.
		/// </summary>
		public static StringAtom AdRsnMoveLastAtom = new StringAtom(".adRsnMoveLast");

		public static StringAtom AdRsnMovePreviousAtom = new StringAtom(".adRsnMovePrevious");

		public static StringAtom AdRsnMoveNextAtom = new StringAtom(".adRsnMoveNext");

		public static StringAtom AdRsnMoveFirstAtom = new StringAtom(".adRsnMoveFirst");

		public static StringAtom AdRsnFirstChangeAtom = new StringAtom(".adRsnFirstChange");

		public static StringAtom AdRsnMoveAtom = new StringAtom(".adRsnMove");

		public static StringAtom AdRsnCloseAtom = new StringAtom(".adRsnClose");

		/// <summary>
		/// ".adRsnResynch" ends in "Resynch", while ResyncAtom further down holds "Resync" without
		/// the h. They are two separate texts, so a comparison against one never matches the other.
		/// </summary>
		public static StringAtom AdRsnResynchAtom = new StringAtom(".adRsnResynch");

		public static StringAtom AdRsnRequeryAtom = new StringAtom(".adRsnRequery");

		public static StringAtom AdRsnUndoDeleteAtom = new StringAtom(".adRsnUndoDelete");

		public static StringAtom AdRsnUndoAddNewAtom = new StringAtom(".adRsnUndoAddNew");

		public static StringAtom AdRsnUndoUpdateAtom = new StringAtom(".adRsnUndoUpdate");

		public static StringAtom AdRsnUpdateAtom = new StringAtom(".adRsnUpdate");

		public static StringAtom AdRsnDeleteAtom = new StringAtom(".adRsnDelete");

		public static StringAtom AdRsnAddNewAtom = new StringAtom(".adRsnAddNew");

		/// <summary>
		/// EventReasonEnumAtom follows its fifteen member atoms and has no leading period. Each
		/// field is independent, so this ordering is purely visual and has no effect on any value.
		/// </summary>
		public static StringAtom EventReasonEnumAtom = new StringAtom("EventReasonEnum");

		public static StringAtom AdStatusUnwantedEventAtom = new StringAtom(".adStatusUnwantedEvent");

		public static StringAtom AdStatusCancelAtom = new StringAtom(".adStatusCancel");

		public static StringAtom AdStatusCantDenyAtom = new StringAtom(".adStatusCantDeny");

		public static StringAtom AdStatusErrorsOccurredAtom = new StringAtom(".adStatusErrorsOccurred");

		/// <summary>
		/// The text keeps the upper-case "OK" although the field is named AdStatusOkAtom. In the
		/// same way, field names here are Pascal-cased while the texts keep their own casing, so
		/// matching always goes by the string and not by the C# identifier.
		/// </summary>
		public static StringAtom AdStatusOkAtom = new StringAtom(".adStatusOK");

		/// <summary>
		/// EventStatusEnumAtom closes the five ".adStatus" member atoms, following the same
		/// members-then-name order as the event-reason group.
		/// </summary>
		public static StringAtom EventStatusEnumAtom = new StringAtom("EventStatusEnum");

		/// <summary>
		/// The eight adMode atoms have no leading period, unlike the dotted position, reason and
		/// status groups above. Code that builds or compares these texts has to use each group's
		/// own spelling and cannot assume one shared prefix rule.
		/// </summary>
		public static StringAtom AdModeWriteAtom = new StringAtom("adModeWrite");

		public static StringAtom AdModeUnknownAtom = new StringAtom("adModeUnknown");

		public static StringAtom AdModeShareExclusiveAtom = new StringAtom("adModeShareExclusive");

		public static StringAtom AdModeShareDenyWriteAtom = new StringAtom("adModeShareDenyWrite");

		public static StringAtom AdModeShareDenyReadAtom = new StringAtom("adModeShareDenyRead");

		public static StringAtom AdModeShareDenyNoneAtom = new StringAtom("adModeShareDenyNone");

		public static StringAtom AdModeRecursiveAtom = new StringAtom("adModeRecursive");

		public static StringAtom AdModeReadAtom = new StringAtom("adModeRead");

		/// <summary>
		/// The three ".adAffect" atoms are dotted, and AffectEnumAtom follows them with no period,
		/// the same members-then-name layout as the event groups.
		/// </summary>
		public static StringAtom AdAffectAllAtom = new StringAtom(".adAffectAll");

		public static StringAtom AdAffectGroupAtom = new StringAtom(".adAffectGroup");

		public static StringAtom AdAffectCurrentAtom = new StringAtom(".adAffectCurrent");

		public static StringAtom AffectEnumAtom = new StringAtom("AffectEnum");

		/// <summary>
		/// The ".adUse" atoms are dotted. No enum-name atom follows them here, and
		/// CursorLocationEnum appears only much later in the file, so the pairing has to be read
		/// from the texts and not from field order.
		/// </summary>
		public static StringAtom AdUseNoneAtom = new StringAtom(".adUseNone");

		public static StringAtom AdUseServerAtom = new StringAtom(".adUseServer");

		public static StringAtom AdUseClientAtom = new StringAtom(".adUseClient");

		/// <summary>
		/// These five dotted atoms begin with ".Lock" and have no "ad" prefix, unlike the other
		/// dotted groups. LockTypeEnumAtom, much further down, is the only atom in the class whose
		/// text begins "LockTypeEnum".
		/// </summary>
		public static StringAtom LockUnspecifiedAtom = new StringAtom(".LockUnspecified");

		public static StringAtom LockBatchOptimisticAtom = new StringAtom(".LockBatchOptimistic");

		public static StringAtom LockOptimisticAtom = new StringAtom(".LockOptimistic");

		public static StringAtom LockPessimisticAtom = new StringAtom(".LockPessimistic");

		public static StringAtom LockReadOnlyAtom = new StringAtom(".LockReadOnly");

		/// <summary>
		/// "WriteLine" and "adWriteLine" in the next field differ by the "ad" prefix and the case
		/// of the W. They are separate atoms with separate texts, and neither matches the other.
		/// </summary>
		public static StringAtom WriteLineAtom = new StringAtom("WriteLine");

		public static StringAtom AdWriteLineAtom = new StringAtom("adWriteLine");

		public static StringAtom WriteAtom = new StringAtom("Write");

		public static StringAtom TypeAtom = new StringAtom("Type");

		public static StringAtom SkipLineAtom = new StringAtom("SkipLine");

		/// <summary>
		/// "BaseStream.Length", and "BaseStream.Position" further down, are dotted member paths
		/// stored as one atom each. A comparison has to match the whole dotted string; it will not
		/// match "BaseStream" alone.
		/// </summary>
		public static StringAtom BaseStreamLengthAtom = new StringAtom("BaseStream.Length");

		public static StringAtom SetEosAtom = new StringAtom("SetEOS");

		public static StringAtom SaveToFileAtom = new StringAtom("SaveToFile");

		public static StringAtom TempBufAtom = new StringAtom("TempBuf");

		public static StringAtom ReadLineAtom = new StringAtom("ReadLine");

		/// <summary>
		/// MinusTwoAtom is an IntegerAtom and holds the number -2 rather than text. Together with
		/// MinusOneAtom and ZeroAtom further down, it is one of exactly three non-string atoms in
		/// the class. No code here states what the number denotes, so leave the value unchanged.
		/// </summary>
		public static IntegerAtom MinusTwoAtom = new IntegerAtom(-2);

		public static StringAtom ReadToEndAtom = new StringAtom("ReadToEnd");

		public static StringAtom ReadAtom = new StringAtom("Read");

		public static StringAtom BaseStreamPositionAtom = new StringAtom("BaseStream.Position");

		public static StringAtom NewLineAtom = new StringAtom("NewLine");

		public static StringAtom LoadFromFileAtom = new StringAtom("LoadFromFile");

		public static StringAtom FlushAtom = new StringAtom("Flush");

		/// <summary>
		/// "EOS" here, "SetEOS" above and "EOF" and "BOF" further down are four different texts.
		/// Each has its own field, and none of them is a prefix match for another in a whole-string
		/// comparison.
		/// </summary>
		public static StringAtom EosAtom = new StringAtom("EOS");

		/// <summary>
		/// The encoding atoms come in four pairs: a fully qualified System.Text.Encoding property
		/// name followed by a short label. The pairs are UTF7 with "UTF-7", ASCII with "ASCII",
		/// UTF8 with "UTF-8" and Unicode with "Unicode". For UTF-7 and UTF-8 the label has a hyphen
		/// that the property name lacks.
		/// </summary>
		public static StringAtom EncodingUtf7Atom = new StringAtom("System.Text.Encoding.UTF7");

		public static StringAtom Utf7Atom = new StringAtom("UTF-7");

		public static StringAtom EncodingAsciiAtom = new StringAtom("System.Text.Encoding.ASCII");

		public static StringAtom AsciiAtom = new StringAtom("ASCII");

		public static StringAtom EncodingUtf8Atom = new StringAtom("System.Text.Encoding.UTF8");

		public static StringAtom Utf8Atom = new StringAtom("UTF-8");

		public static StringAtom EncodingUnicodeAtom = new StringAtom("System.Text.Encoding.Unicode");

		public static StringAtom UnicodeAtom = new StringAtom("Unicode");

		/// <summary>
		/// EncodingAtom holds the bare word "Encoding" with no namespace, so it differs from each
		/// of the four "System.Text.Encoding." texts above it.
		/// </summary>
		public static StringAtom EncodingAtom = new StringAtom("Encoding");

		/// <summary>
		/// StreamWriterAtom is the one text in the class under System.IO, and it is stored fully
		/// qualified.
		/// </summary>
		public static StringAtom StreamWriterAtom = new StringAtom("System.IO.StreamWriter");

		public static StringAtom DeriveParametersAtom = new StringAtom("DeriveParameters");

		public static StringAtom ParametersHelperAtom = new StringAtom("ParametersHelper");

		public static StringAtom ParametersAtom = new StringAtom("Parameters");

		public static StringAtom ItemAtom = new StringAtom("Item");

		/// <summary>
		/// DbParameterCollection, and DbParameter further down, are stored with the full
		/// System.Data.Common namespace. "Parameters" and "Item" just above are bare member names,
		/// so the qualified and bare forms will never compare equal.
		/// </summary>
		public static StringAtom DbParameterCollectionAtom = new StringAtom("System.Data.Common.DbParameterCollection");

		/// <summary>
		/// "adParamUnknown" has no period and sits among the System.Data.ParameterDirection texts.
		/// </summary>
		public static StringAtom AdParamUnknownAtom = new StringAtom("adParamUnknown");

		/// <summary>
		/// The four ParameterDirection values are each stored fully qualified, and
		/// ParameterDirectionAtom then holds the bare enum type path. Comparing a member text
		/// against the type path fails, because each member text carries an extra final segment.
		/// </summary>
		public static StringAtom ParameterDirectionReturnValueAtom = new StringAtom("System.Data.ParameterDirection.ReturnValue");

		public static StringAtom ParameterDirectionOutputAtom = new StringAtom("System.Data.ParameterDirection.Output");

		public static StringAtom ParameterDirectionInputOutputAtom = new StringAtom("System.Data.ParameterDirection.InputOutput");

		public static StringAtom ParameterDirectionInputAtom = new StringAtom("System.Data.ParameterDirection.Input");

		public static StringAtom ParameterDirectionAtom = new StringAtom("System.Data.ParameterDirection");

		public static StringAtom ValueAtom = new StringAtom("Value");

		/// <summary>
		/// DbTypeAtom holds the bare word "DbType". SystemDataDbTypeAtom, at the end of the DbType
		/// group, holds "System.Data.DbType". They are different texts, so code has to pick the one
		/// it means.
		/// </summary>
		public static StringAtom DbTypeAtom = new StringAtom("DbType");

		public static StringAtom SizeAtom = new StringAtom("Size");

		/// <summary>
		/// IDbDataParameterAtom names an interface path under System.Data. DbParameterAtom below
		/// names a class path under System.Data.Common, so the two texts sit in different
		/// namespaces.
		/// </summary>
		public static StringAtom IDbDataParameterAtom = new StringAtom("System.Data.IDbDataParameter");

		public static StringAtom ScaleAtom = new StringAtom("Scale");

		public static StringAtom ParameterNameAtom = new StringAtom("ParameterName");

		public static StringAtom DirectionAtom = new StringAtom("Direction");

		public static StringAtom CreateParameterAtom = new StringAtom("CreateParameter");

		public static StringAtom DbParameterAtom = new StringAtom("System.Data.Common.DbParameter");

		/// <summary>
		/// The five ConnectionState atoms are fully qualified member paths, followed by
		/// ConnectionStateAtom holding the type path. This matches the members-then-type order of
		/// the ParameterDirection group.
		/// </summary>
		public static StringAtom ConnectionStateOpenAtom = new StringAtom("System.Data.ConnectionState.Open");

		public static StringAtom ConnectionStateFetchingAtom = new StringAtom("System.Data.ConnectionState.Fetching");

		public static StringAtom ConnectionStateExecutingAtom = new StringAtom("System.Data.ConnectionState.Executing");

		public static StringAtom ConnectionStateConnectingAtom = new StringAtom("System.Data.ConnectionState.Connecting");

		public static StringAtom ConnectionStateClosedAtom = new StringAtom("System.Data.ConnectionState.Closed");

		public static StringAtom ConnectionStateAtom = new StringAtom("System.Data.ConnectionState");

		/// <summary>
		/// Six fully qualified IsolationLevel member paths come first, then three bare "adXact"
		/// texts, then the type path "System.Data.IsolationLevel". IsolationLevelAtom further down
		/// holds only "IsolationLevel", so it matches neither this type path nor any member path.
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

		public static StringAtom SystemDataIsolationLevelAtom = new StringAtom("System.Data.IsolationLevel");

		public static StringAtom RefreshAtom = new StringAtom("Refresh");

		public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");

		public static StringAtom CountAtom = new StringAtom("Count");

		public static StringAtom AddAtom = new StringAtom("Add");

		/// <summary>
		/// "FieldsMetadata" and "FieldsMetadata.Add" use the plural "Fields". The later
		/// "FieldMetadata.DataType", "FieldMetadata.ColumnName" and "FieldMetadata.MaxLength" use
		/// the singular. This one-letter difference makes them distinct texts, so copy the exact
		/// spelling when adding a neighbour.
		/// </summary>
		public static StringAtom FieldsMetadataAtom = new StringAtom("FieldsMetadata");

		public static StringAtom FieldsMetadataAddAtom = new StringAtom("FieldsMetadata.Add");

		public static StringAtom FieldAttributeEnumAtom = new StringAtom("FieldAttributeEnum");

		public static StringAtom AppendAtom = new StringAtom("Append");

		public static StringAtom DataTypeEnumAtom = new StringAtom("DataTypeEnum");

		/// <summary>
		/// "FieldsHelper" here and "FieldHelper" further down again differ only by the letter s.
		/// They are separate atoms, and a comparison against one never matches the other.
		/// </summary>
		public static StringAtom FieldsHelperAtom = new StringAtom("FieldsHelper");

		public static StringAtom UnderlyingValueAtom = new StringAtom("UnderlyingValue");

		public static StringAtom GetTypeAtom = new StringAtom("GetType");

		/// <summary>
		/// The text is "DBUtils" with an upper-case B, while the field is named DbUtilsAtom. As
		/// elsewhere, the string and not the identifier decides what matches.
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
		/// The nineteen System.Data.DbType member paths run from Byte to Object, and
		/// SystemDataDbTypeAtom closes the group with the bare type path. Each value is a separate
		/// fully qualified string, so adding a DbType member means adding one more field.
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

		public static StringAtom SystemDataDbTypeAtom = new StringAtom("System.Data.DbType");

		public static StringAtom VersionAtom = new StringAtom("Version");

		public static StringAtom RollbackAtom = new StringAtom("Rollback");

		public static StringAtom ProviderAtom = new StringAtom("Provider");

		public static StringAtom OpenSchemaAtom = new StringAtom("OpenSchema");

		public static StringAtom ModeAtom = new StringAtom("Mode");

		/// <summary>
		/// "IsolationLevel" and "Mode" are bare names, unlike the qualified
		/// "System.Data.IsolationLevel" and the "adMode" texts above. They sit among other bare
		/// connection member names such as "Version", "Provider" and "Rollback".
		/// </summary>
		public static StringAtom IsolationLevelAtom = new StringAtom("IsolationLevel");

		public static StringAtom ExecuteNonQueryAtom = new StringAtom("ExecuteNonQuery");

		public static StringAtom DbCommandAtom = new StringAtom("System.Data.Common.DbCommand");

		/// <summary>
		/// "ResetCommandTimeOut" is a bare name, while the set and get command-timeout atoms
		/// further down carry the full "UpgradeHelpers.DB.DbConnectionHelper." path. A comparison
		/// that strips namespaces is needed to relate them, and no code here does that.
		/// </summary>
		public static StringAtom ResetCommandTimeOutAtom = new StringAtom("ResetCommandTimeOut");

		/// <summary>
		/// DbConnectionHelperAtom holds the bare class name. SetCommandTimeOutAtom and
		/// GetCommandTimeOutAtom embed that same name inside a longer qualified text, so the three
		/// atoms never compare equal.
		/// </summary>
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
		/// These two atoms are the only texts in the class that start with "UpgradeHelpers.DB.".
		/// Each one holds a whole qualified member path as a single atom.
		/// </summary>
		public static StringAtom SetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");

		public static StringAtom GetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");

		public static StringAtom DeEnlistAtom = new StringAtom("DeEnlist");

		public static StringAtom BeginTransactionAtom = new StringAtom("BeginTransaction");

		public static StringAtom EnlistAtom = new StringAtom("Enlist");

		public static StringAtom TransactionManagerAtom = new StringAtom("TransactionManager");

		public static StringAtom AttributesAtom = new StringAtom("Attributes");

		public static StringAtom CreateConnectionAtom = new StringAtom("CreateConnection");

		public static StringAtom GetFactoryAtom = new StringAtom("GetFactory");

		public static StringAtom AdoFactoryManagerAtom = new StringAtom("AdoFactoryManager");

		/// <summary>
		/// "SPECIALCONSTRUCTOR" is a single upper-case word with no dot, like "TYPEMAPS",
		/// "INHERITANCE" and "ACTIVEXTOINTRINSIC" at the end of the file, and unlike the member and
		/// type names around it.
		/// </summary>
		public static StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");

		public static StringAtom DbConnectionAtom = new StringAtom("System.Data.Common.DbConnection");

		/// <summary>
		/// The System.Data.CommandType member paths are interleaved with the bare "adCmd" texts,
		/// and SystemDataCommandTypeAtom closes the group. Field order here does not pair each
		/// adCmd text with a CommandType member.
		/// </summary>
		public static StringAtom AdCmdUnknownAtom = new StringAtom("adCmdUnknown");

		public static StringAtom CommandTypeTextAtom = new StringAtom("System.Data.CommandType.Text");

		public static StringAtom CommandTypeTableDirectAtom = new StringAtom("System.Data.CommandType.TableDirect");

		public static StringAtom CommandTypeStoredProcedureAtom = new StringAtom("System.Data.CommandType.StoredProcedure");

		public static StringAtom AdCmdFileAtom = new StringAtom("adCmdFile");

		public static StringAtom AdCmdUnspecifiedAtom = new StringAtom("adCmdUnspecified");

		public static StringAtom SystemDataCommandTypeAtom = new StringAtom("System.Data.CommandType");

		/// <summary>
		/// The eighteen fields from here form nine handler and event-args pairs, each handler name
		/// coming right before its args name. "RecordSetChange" uses an upper-case S while
		/// "EndOfRecordset" uses a lower-case s, so an exact comparison keeps those spellings
		/// apart.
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

		public static StringAtom OpenAtom = new StringAtom("Open");

		public static StringAtom RequeryAtom = new StringAtom("Requery");

		public static StringAtom NextRecordSetAtom = new StringAtom("NextRecordSet");

		public static StringAtom UpdateAtom = new StringAtom("Update");

		public static StringAtom UpdateBatchAtom = new StringAtom("UpdateBatch");

		public static StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");

		public static StringAtom CancelBatchAtom = new StringAtom("CancelBatch");

		public static StringAtom AddNewAtom = new StringAtom("AddNew");

		/// <summary>
		/// "MoveNext", "MovePrevious", "MoveLast" and "MoveFirst" are bare texts. They differ from
		/// the ".adRsnMove..." atoms near the top and from "Move" further down, and each has its
		/// own field.
		/// </summary>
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
		/// This text is qualified under "ADODB.PersistFormatEnum." with a lower-case "adPersistXML"
		/// member. That differs both from the dotted ".ad..." forms near the top and from the bare
		/// "ADODB" atom further down.
		/// </summary>
		public static StringAtom AdPersistXmlAtom = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");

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

		/// <summary>
		/// GetRowsOptionEnumAtom is qualified under "ADODB.". MinusOneAtom right after it is an
		/// IntegerAtom, not text, and its value is -1.
		/// </summary>
		public static StringAtom GetRowsOptionEnumAtom = new StringAtom("ADODB.GetRowsOptionEnum");

		public static IntegerAtom MinusOneAtom = new IntegerAtom(-1);

		public static StringAtom FindAtom = new StringAtom("Find");

		public static StringAtom PageSizeAtom = new StringAtom("PageSize");

		public static StringAtom PageCountAtom = new StringAtom("PageCount");

		public static StringAtom IndexAtom = new StringAtom("Index");

		public static StringAtom FilterAtom = new StringAtom("Filter");

		/// <summary>
		/// ZeroAtom is the third and last IntegerAtom and holds 0. Its field name gives only the
		/// number, and no code here attaches a meaning to it.
		/// </summary>
		public static IntegerAtom ZeroAtom = new IntegerAtom(0);

		public static StringAtom FieldsAtom = new StringAtom("Fields");

		public static StringAtom EofAtom = new StringAtom("EOF");

		public static StringAtom EditModeAtom = new StringAtom("EditMode");

		public static StringAtom DataMemberAtom = new StringAtom("DataMember");

		public static StringAtom DataSourceAtom = new StringAtom("DataSource");

		public static StringAtom CursorTypeAtom = new StringAtom("CursorType");

		/// <summary>
		/// The enum-name atoms in this stretch, "LockTypeEnum", "CursorLocationEnum" and
		/// "PositionEnum", are declared far from the dotted ".Lock", ".adUse" and ".adPos" atoms
		/// near the top.
		/// </summary>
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
		/// "match-case!" contains a hyphen and ends in "!". It is not a dotted .NET or ADO
		/// identifier like its neighbours, so match it exactly as written.
		/// </summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");

		/// <summary>
		/// DataRowAtom holds the fully qualified "System.Data.DataRow". "Recordset" and "Bookmark"
		/// around it are bare names.
		/// </summary>
		public static StringAtom DataRowAtom = new StringAtom("System.Data.DataRow");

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
		/// "ADODB" stands alone here. It also appears as the leading segment of the persist-format
		/// and GetRows-option texts, but as part of those longer strings and not as a separate
		/// atom.
		/// </summary>
		public static StringAtom AdodbAtom = new StringAtom("ADODB");

		public static StringAtom AbsolutePageAtom = new StringAtom("AbsolutePage");

		/// <summary>
		/// The text is "ADORecordSetHelper", with upper-case "ADO" and an upper-case S in
		/// "RecordSet". It differs from the other helper names such as "FieldsHelper" and
		/// "ParametersHelper", which use mixed case.
		/// </summary>
		public static StringAtom AdoRecordSetHelperAtom = new StringAtom("ADORecordSetHelper");

		/// <summary>
		/// "adFlatBevel" and "ad3DBevel" have no period, and the second has a digit right after
		/// "ad".
		/// </summary>
		public static StringAtom AdFlatBevelAtom = new StringAtom("adFlatBevel");

		public static StringAtom Ad3DBevelAtom = new StringAtom("ad3DBevel");

		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");

		/// <summary>
		/// This text begins with an underscore and uses underscores between its parts, unlike every
		/// dotted text in the class. Comparisons must include the leading underscore.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");

		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");

		/// <summary>
		/// "nomap" is all lower-case, while the neighbouring single-word texts "TYPEMAPS",
		/// "INHERITANCE" and "ACTIVEXTOINTRINSIC" are all upper-case. A case-sensitive comparison
		/// keeps them distinct.
		/// </summary>
		public static StringAtom NoMapAtom = new StringAtom("nomap");

		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");

		public static StringAtom EmptyAtom = new StringAtom("");

	}
}
