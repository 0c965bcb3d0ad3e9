/*
 * Builds a flat set of public static s-expression atoms. The string atoms name ADO constants,
 * ADO.NET types and enum members, stream and encoding members, and recordset and data-control
 * members; alongside them sit three integer atoms and 328 Compound slots that start out null.
 * There are no methods, and every value comes from a field initializer; C# runs those in textual
 * order, at or before the first access to a static field. No initializer reads another field, so
 * reordering declarations changes no value. Other code reads the fields directly, and because none
 * is readonly, a store into any of them is seen by every later reader.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_SfdpseTubuvtFovn_drarovel
{
	using System;
	using Kablok.Runtime.parser;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// All state is static, so an instance made through the implicit public parameterless
	/// constructor carries nothing of its own. Runtime serialization covers instance fields only,
	/// so serializing such an instance writes no atoms or slots. C# does not allow reaching a
	/// static field through an instance, so readers name the class, as in AdoConstantTable.EofName.
	/// </summary>
	[Serializable()]
	public class AdoConstantTable
	{
		/// <summary>
		/// CompoundSlot001 through CompoundSlot328 are 328 Compound fields that this class never
		/// assigns. The explicit null matches the default for a reference field, so each slot holds
		/// null until other code stores a Compound, and readers must handle null. Being static, one
		/// store is visible to every later reader, and a second store replaces the first. The
		/// zero-padded three-digit suffix keeps ordinal name order equal to numeric order:
		/// CompoundSlot009 sorts before CompoundSlot010, whereas unpadded Slot9 and Slot10 would
		/// compare '9' with '1' and land reversed.
		/// </summary>
		public static Compound CompoundSlot001 = null;
		public static Compound CompoundSlot002 = null;
		public static Compound CompoundSlot003 = null;
		public static Compound CompoundSlot004 = null;
		public static Compound CompoundSlot005 = null;
		public static Compound CompoundSlot006 = null;
		public static Compound CompoundSlot007 = null;
		public static Compound CompoundSlot008 = null;
		public static Compound CompoundSlot009 = null;
		public static Compound CompoundSlot010 = null;
		public static Compound CompoundSlot011 = null;
		public static Compound CompoundSlot012 = null;
		public static Compound CompoundSlot013 = null;
		public static Compound CompoundSlot014 = null;
		public static Compound CompoundSlot015 = null;
		public static Compound CompoundSlot016 = null;
		public static Compound CompoundSlot017 = null;
		public static Compound CompoundSlot018 = null;
		public static Compound CompoundSlot019 = null;
		public static Compound CompoundSlot020 = null;
		public static Compound CompoundSlot021 = null;
		public static Compound CompoundSlot022 = null;
		public static Compound CompoundSlot023 = null;
		public static Compound CompoundSlot024 = null;
		public static Compound CompoundSlot025 = null;
		public static Compound CompoundSlot026 = null;
		public static Compound CompoundSlot027 = null;
		public static Compound CompoundSlot028 = null;
		public static Compound CompoundSlot029 = null;
		public static Compound CompoundSlot030 = null;
		public static Compound CompoundSlot031 = null;
		public static Compound CompoundSlot032 = null;
		public static Compound CompoundSlot033 = null;
		public static Compound CompoundSlot034 = null;
		public static Compound CompoundSlot035 = null;
		public static Compound CompoundSlot036 = null;
		public static Compound CompoundSlot037 = null;
		public static Compound CompoundSlot038 = null;
		public static Compound CompoundSlot039 = null;
		public static Compound CompoundSlot040 = null;
		public static Compound CompoundSlot041 = null;
		public static Compound CompoundSlot042 = null;
		public static Compound CompoundSlot043 = null;
		public static Compound CompoundSlot044 = null;
		public static Compound CompoundSlot045 = null;
		public static Compound CompoundSlot046 = null;
		public static Compound CompoundSlot047 = null;
		public static Compound CompoundSlot048 = null;
		public static Compound CompoundSlot049 = null;
		public static Compound CompoundSlot050 = null;
		public static Compound CompoundSlot051 = null;
		public static Compound CompoundSlot052 = null;
		public static Compound CompoundSlot053 = null;
		public static Compound CompoundSlot054 = null;
		public static Compound CompoundSlot055 = null;
		public static Compound CompoundSlot056 = null;
		public static Compound CompoundSlot057 = null;
		public static Compound CompoundSlot058 = null;
		public static Compound CompoundSlot059 = null;
		public static Compound CompoundSlot060 = null;
		public static Compound CompoundSlot061 = null;
		public static Compound CompoundSlot062 = null;
		public static Compound CompoundSlot063 = null;
		public static Compound CompoundSlot064 = null;
		public static Compound CompoundSlot065 = null;
		public static Compound CompoundSlot066 = null;
		public static Compound CompoundSlot067 = null;
		public static Compound CompoundSlot068 = null;
		public static Compound CompoundSlot069 = null;
		public static Compound CompoundSlot070 = null;
		public static Compound CompoundSlot071 = null;
		public static Compound CompoundSlot072 = null;
		public static Compound CompoundSlot073 = null;
		public static Compound CompoundSlot074 = null;
		public static Compound CompoundSlot075 = null;
		public static Compound CompoundSlot076 = null;
		public static Compound CompoundSlot077 = null;
		public static Compound CompoundSlot078 = null;
		public static Compound CompoundSlot079 = null;
		public static Compound CompoundSlot080 = null;
		public static Compound CompoundSlot081 = null;
		public static Compound CompoundSlot082 = null;
		public static Compound CompoundSlot083 = null;
		public static Compound CompoundSlot084 = null;
		public static Compound CompoundSlot085 = null;
		public static Compound CompoundSlot086 = null;
		public static Compound CompoundSlot087 = null;
		public static Compound CompoundSlot088 = null;
		public static Compound CompoundSlot089 = null;
		public static Compound CompoundSlot090 = null;
		public static Compound CompoundSlot091 = null;
		public static Compound CompoundSlot092 = null;
		public static Compound CompoundSlot093 = null;
		public static Compound CompoundSlot094 = null;
		public static Compound CompoundSlot095 = null;
		public static Compound CompoundSlot096 = null;
		public static Compound CompoundSlot097 = null;
		public static Compound CompoundSlot098 = null;
		public static Compound CompoundSlot099 = null;
		public static Compound CompoundSlot100 = null;
		public static Compound CompoundSlot101 = null;
		public static Compound CompoundSlot102 = null;
		public static Compound CompoundSlot103 = null;
		public static Compound CompoundSlot104 = null;
		public static Compound CompoundSlot105 = null;
		public static Compound CompoundSlot106 = null;
		public static Compound CompoundSlot107 = null;
		public static Compound CompoundSlot108 = null;
		public static Compound CompoundSlot109 = null;
		public static Compound CompoundSlot110 = null;
		public static Compound CompoundSlot111 = null;
		public static Compound CompoundSlot112 = null;
		public static Compound CompoundSlot113 = null;
		public static Compound CompoundSlot114 = null;
		public static Compound CompoundSlot115 = null;
		public static Compound CompoundSlot116 = null;
		public static Compound CompoundSlot117 = null;
		public static Compound CompoundSlot118 = null;
		public static Compound CompoundSlot119 = null;
		public static Compound CompoundSlot120 = null;
		public static Compound CompoundSlot121 = null;
		public static Compound CompoundSlot122 = null;
		public static Compound CompoundSlot123 = null;
		public static Compound CompoundSlot124 = null;
		public static Compound CompoundSlot125 = null;
		public static Compound CompoundSlot126 = null;
		public static Compound CompoundSlot127 = null;
		public static Compound CompoundSlot128 = null;
		public static Compound CompoundSlot129 = null;
		public static Compound CompoundSlot130 = null;
		public static Compound CompoundSlot131 = null;
		public static Compound CompoundSlot132 = null;
		public static Compound CompoundSlot133 = null;
		public static Compound CompoundSlot134 = null;
		public static Compound CompoundSlot135 = null;
		public static Compound CompoundSlot136 = null;
		public static Compound CompoundSlot137 = null;
		public static Compound CompoundSlot138 = null;
		public static Compound CompoundSlot139 = null;
		public static Compound CompoundSlot140 = null;
		public static Compound CompoundSlot141 = null;
		public static Compound CompoundSlot142 = null;
		public static Compound CompoundSlot143 = null;
		public static Compound CompoundSlot144 = null;
		public static Compound CompoundSlot145 = null;
		public static Compound CompoundSlot146 = null;
		public static Compound CompoundSlot147 = null;
		public static Compound CompoundSlot148 = null;
		public static Compound CompoundSlot149 = null;
		public static Compound CompoundSlot150 = null;
		public static Compound CompoundSlot151 = null;
		public static Compound CompoundSlot152 = null;
		public static Compound CompoundSlot153 = null;
		public static Compound CompoundSlot154 = null;
		public static Compound CompoundSlot155 = null;
		public static Compound CompoundSlot156 = null;
		public static Compound CompoundSlot157 = null;
		public static Compound CompoundSlot158 = null;
		public static Compound CompoundSlot159 = null;
		public static Compound CompoundSlot160 = null;
		public static Compound CompoundSlot161 = null;
		public static Compound CompoundSlot162 = null;
		public static Compound CompoundSlot163 = null;
		public static Compound CompoundSlot164 = null;
		public static Compound CompoundSlot165 = null;
		public static Compound CompoundSlot166 = null;
		public static Compound CompoundSlot167 = null;
		public static Compound CompoundSlot168 = null;
		public static Compound CompoundSlot169 = null;
		public static Compound CompoundSlot170 = null;
		public static Compound CompoundSlot171 = null;
		public static Compound CompoundSlot172 = null;
		public static Compound CompoundSlot173 = null;
		public static Compound CompoundSlot174 = null;
		public static Compound CompoundSlot175 = null;
		public static Compound CompoundSlot176 = null;
		public static Compound CompoundSlot177 = null;
		public static Compound CompoundSlot178 = null;
		public static Compound CompoundSlot179 = null;
		public static Compound CompoundSlot180 = null;
		public static Compound CompoundSlot181 = null;
		public static Compound CompoundSlot182 = null;
		public static Compound CompoundSlot183 = null;
		public static Compound CompoundSlot184 = null;
		public static Compound CompoundSlot185 = null;
		public static Compound CompoundSlot186 = null;
		public static Compound CompoundSlot187 = null;
		public static Compound CompoundSlot188 = null;
		public static Compound CompoundSlot189 = null;
		public static Compound CompoundSlot190 = null;
		public static Compound CompoundSlot191 = null;
		public static Compound CompoundSlot192 = null;
		public static Compound CompoundSlot193 = null;
		public static Compound CompoundSlot194 = null;
		public static Compound CompoundSlot195 = null;
		public static Compound CompoundSlot196 = null;
		public static Compound CompoundSlot197 = null;
		public static Compound CompoundSlot198 = null;
		public static Compound CompoundSlot199 = null;
		public static Compound CompoundSlot200 = null;
		public static Compound CompoundSlot201 = null;
		public static Compound CompoundSlot202 = null;
		public static Compound CompoundSlot203 = null;
		public static Compound CompoundSlot204 = null;
		public static Compound CompoundSlot205 = null;
		public static Compound CompoundSlot206 = null;
		public static Compound CompoundSlot207 = null;
		public static Compound CompoundSlot208 = null;
		public static Compound CompoundSlot209 = null;
		public static Compound CompoundSlot210 = null;
		public static Compound CompoundSlot211 = null;
		public static Compound CompoundSlot212 = null;
		public static Compound CompoundSlot213 = null;
		public static Compound CompoundSlot214 = null;
		public static Compound CompoundSlot215 = null;
		public static Compound CompoundSlot216 = null;
		public static Compound CompoundSlot217 = null;
		public static Compound CompoundSlot218 = null;
		public static Compound CompoundSlot219 = null;
		public static Compound CompoundSlot220 = null;
		public static Compound CompoundSlot221 = null;
		public static Compound CompoundSlot222 = null;
		public static Compound CompoundSlot223 = null;
		public static Compound CompoundSlot224 = null;
		public static Compound CompoundSlot225 = null;
		public static Compound CompoundSlot226 = null;
		public static Compound CompoundSlot227 = null;
		public static Compound CompoundSlot228 = null;
		public static Compound CompoundSlot229 = null;
		public static Compound CompoundSlot230 = null;
		public static Compound CompoundSlot231 = null;
		public static Compound CompoundSlot232 = null;
		public static Compound CompoundSlot233 = null;
		public static Compound CompoundSlot234 = null;
		public static Compound CompoundSlot235 = null;
		public static Compound CompoundSlot236 = null;
		public static Compound CompoundSlot237 = null;
		public static Compound CompoundSlot238 = null;
		public static Compound CompoundSlot239 = null;
		public static Compound CompoundSlot240 = null;
		public static Compound CompoundSlot241 = null;
		public static Compound CompoundSlot242 = null;
		public static Compound CompoundSlot243 = null;
		public static Compound CompoundSlot244 = null;
		public static Compound CompoundSlot245 = null;
		public static Compound CompoundSlot246 = null;
		public static Compound CompoundSlot247 = null;
		public static Compound CompoundSlot248 = null;
		public static Compound CompoundSlot249 = null;
		public static Compound CompoundSlot250 = null;
		public static Compound CompoundSlot251 = null;
		public static Compound CompoundSlot252 = null;
		public static Compound CompoundSlot253 = null;
		public static Compound CompoundSlot254 = null;
		public static Compound CompoundSlot255 = null;
		public static Compound CompoundSlot256 = null;
		public static Compound CompoundSlot257 = null;
		public static Compound CompoundSlot258 = null;
		public static Compound CompoundSlot259 = null;
		public static Compound CompoundSlot260 = null;
		public static Compound CompoundSlot261 = null;
		public static Compound CompoundSlot262 = null;
		public static Compound CompoundSlot263 = null;
		public static Compound CompoundSlot264 = null;
		public static Compound CompoundSlot265 = null;
		public static Compound CompoundSlot266 = null;
		public static Compound CompoundSlot267 = null;
		public static Compound CompoundSlot268 = null;
		public static Compound CompoundSlot269 = null;
		public static Compound CompoundSlot270 = null;
		public static Compound CompoundSlot271 = null;
		public static Compound CompoundSlot272 = null;
		public static Compound CompoundSlot273 = null;
		public static Compound CompoundSlot274 = null;
		public static Compound CompoundSlot275 = null;
		public static Compound CompoundSlot276 = null;
		public static Compound CompoundSlot277 = null;
		public static Compound CompoundSlot278 = null;
		public static Compound CompoundSlot279 = null;
		public static Compound CompoundSlot280 = null;
		public static Compound CompoundSlot281 = null;
		public static Compound CompoundSlot282 = null;
		public static Compound CompoundSlot283 = null;
		public static Compound CompoundSlot284 = null;
		public static Compound CompoundSlot285 = null;
		public static Compound CompoundSlot286 = null;
		public static Compound CompoundSlot287 = null;
		public static Compound CompoundSlot288 = null;
		public static Compound CompoundSlot289 = null;
		public static Compound CompoundSlot290 = null;
		public static Compound CompoundSlot291 = null;
		public static Compound CompoundSlot292 = null;
		public static Compound CompoundSlot293 = null;
		public static Compound CompoundSlot294 = null;
		public static Compound CompoundSlot295 = null;
		public static Compound CompoundSlot296 = null;
		public static Compound CompoundSlot297 = null;
		public static Compound CompoundSlot298 = null;
		public static Compound CompoundSlot299 = null;
		public static Compound CompoundSlot300 = null;
		public static Compound CompoundSlot301 = null;
		public static Compound CompoundSlot302 = null;
		public static Compound CompoundSlot303 = null;
		public static Compound CompoundSlot304 = null;
		public static Compound CompoundSlot305 = null;
		public static Compound CompoundSlot306 = null;
		public static Compound CompoundSlot307 = null;
		public static Compound CompoundSlot308 = null;
		public static Compound CompoundSlot309 = null;
		public static Compound CompoundSlot310 = null;
		public static Compound CompoundSlot311 = null;
		public static Compound CompoundSlot312 = null;
		public static Compound CompoundSlot313 = null;
		public static Compound CompoundSlot314 = null;
		public static Compound CompoundSlot315 = null;
		public static Compound CompoundSlot316 = null;
		public static Compound CompoundSlot317 = null;
		public static Compound CompoundSlot318 = null;
		public static Compound CompoundSlot319 = null;
		public static Compound CompoundSlot320 = null;
		public static Compound CompoundSlot321 = null;
		public static Compound CompoundSlot322 = null;
		public static Compound CompoundSlot323 = null;
		public static Compound CompoundSlot324 = null;
		public static Compound CompoundSlot325 = null;
		public static Compound CompoundSlot326 = null;
		public static Compound CompoundSlot327 = null;
		/// <summary>
		/// CompoundSlot328 closes the slot run. The padding only keeps name order numeric up to
		/// 999: a CompoundSlot1000 would compare '0' with '1' at its fourth digit and sort before
		/// CompoundSlot101.
		/// </summary>
		public static Compound CompoundSlot328 = null;
		/// <summary>
		/// Each DataRowState text is the fully qualified member path, equal to the type name in
		/// DataRowStateTypeName plus a dot and the member: "System.Data.DataRowState" + "." +
		/// "Detached" gives this first value. An exact-text comparison with the short "Detached"
		/// alone would not match, so keep the full path when editing these strings.
		/// </summary>
		public static StringAtom DataRowStateDetachedName = new StringAtom("System.Data.DataRowState.Detached");
		public static StringAtom DataRowStateModifiedName = new StringAtom("System.Data.DataRowState.Modified");
		public static StringAtom DataRowStateDeletedName = new StringAtom("System.Data.DataRowState.Deleted");
		/// <summary>
		/// The two adRec entries are bare identifiers with no namespace and no leading dot, unlike
		/// the dotted member paths further down. They sit between DataRowState entries, but no
		/// initializer links them to those neighbours, and their position changes no value.
		/// </summary>
		public static StringAtom AdRecConcurrencyViolationName = new StringAtom("adRecConcurrencyViolation");
		public static StringAtom AdRecCantReleaseName = new StringAtom("adRecCantRelease");
		public static StringAtom DataRowStateUnchangedName = new StringAtom("System.Data.DataRowState.Unchanged");
		public static StringAtom DataRowStateTypeName = new StringAtom("System.Data.DataRowState");
		/// <summary>
		/// Fields whose names end in MemberPath hold text starting with a period, which makes each
		/// a different string from its bare counterpart. For example, ".EOF" here and "EOF" in
		/// EofName differ in length (4 against 3) and never compare equal. The same holds for
		/// ".MoveLast" and MoveLastName, ".Add" and AddName, ".BOF" and BofName, and ".MoveFirst"
		/// and MoveFirstName. Editing one leaves the other untouched.
		/// </summary>
		public static StringAtom EofMemberPath = new StringAtom(".EOF");
		public static StringAtom MoveLastMemberPath = new StringAtom(".MoveLast");
		public static StringAtom AddMemberPath = new StringAtom(".Add");
		public static StringAtom BofMemberPath = new StringAtom(".BOF");
		public static StringAtom MoveFirstMemberPath = new StringAtom(".MoveFirst");
		/// <summary>
		/// From UserName through ADODataControlHelper the texts are property, enum, library and
		/// helper names, all without dots. The C# identifiers do not always spell their text:
		/// EofActionName holds "EOFAction" and BofActionEnumName holds "BOFActionEnum". Anything
		/// matching by text needs the upper-case spelling stored in the string, not the casing of
		/// the field identifier.
		/// </summary>
		public static StringAtom UserNameName = new StringAtom("UserName");
		public static StringAtom RecordSourceName = new StringAtom("RecordSource");
		public static StringAtom PasswordName = new StringAtom("Password");
		public static StringAtom FactoryNameName = new StringAtom("FactoryName");
		public static StringAtom OrientationName = new StringAtom("Orientation");
		public static StringAtom QueryTypeName = new StringAtom("QueryType");
		public static StringAtom QueryTimeoutName = new StringAtom("QueryTimeout");
		public static StringAtom EofActionEnumName = new StringAtom("EOFActionEnum");
		public static StringAtom EofActionName = new StringAtom("EOFAction");
		public static StringAtom BofActionEnumName = new StringAtom("BOFActionEnum");
		public static StringAtom AdodcLibraryName = new StringAtom("MSAdodcLib");
		public static StringAtom BofActionName = new StringAtom("BOFAction");
		public static StringAtom AdoDataControlHelperName = new StringAtom("ADODataControlHelper");
		/// <summary>
		/// The three adPos entries begin with a dot like the other MemberPath fields. The ADO enum
		/// they belong to, PositionEnum, has its name held separately in PositionEnumName near the
		/// end of the class rather than next to these.
		/// </summary>
		public static StringAtom AdPosUnknownMemberPath = new StringAtom(".adPosUnknown");
		public static StringAtom AdPosEofMemberPath = new StringAtom(".adPosEOF");
		public static StringAtom AdPosBofMemberPath = new StringAtom(".adPosBOF");
		/// <summary>
		/// The fifteen adRsn entries are dotted member texts followed by EventReasonEnumName.
		/// Joining that name with one of them gives a qualified text: "EventReasonEnum" +
		/// ".adRsnMove" yields "EventReasonEnum.adRsnMove", with the separator already supplied by
		/// the member's leading dot.
		/// </summary>
		public static StringAtom AdRsnMoveLastMemberPath = new StringAtom(".adRsnMoveLast");
		public static StringAtom AdRsnMovePreviousMemberPath = new StringAtom(".adRsnMovePrevious");
		public static StringAtom AdRsnMoveNextMemberPath = new StringAtom(".adRsnMoveNext");
		public static StringAtom AdRsnMoveFirstMemberPath = new StringAtom(".adRsnMoveFirst");
		public static StringAtom AdRsnFirstChangeMemberPath = new StringAtom(".adRsnFirstChange");
		public static StringAtom AdRsnMoveMemberPath = new StringAtom(".adRsnMove");
		public static StringAtom AdRsnCloseMemberPath = new StringAtom(".adRsnClose");
		public static StringAtom AdRsnResynchMemberPath = new StringAtom(".adRsnResynch");
		public static StringAtom AdRsnRequeryMemberPath = new StringAtom(".adRsnRequery");
		public static StringAtom AdRsnUndoDeleteMemberPath = new StringAtom(".adRsnUndoDelete");
		public static StringAtom AdRsnUndoAddNewMemberPath = new StringAtom(".adRsnUndoAddNew");
		public static StringAtom AdRsnUndoUpdateMemberPath = new StringAtom(".adRsnUndoUpdate");
		public static StringAtom AdRsnUpdateMemberPath = new StringAtom(".adRsnUpdate");
		public static StringAtom AdRsnDeleteMemberPath = new StringAtom(".adRsnDelete");
		public static StringAtom AdRsnAddNewMemberPath = new StringAtom(".adRsnAddNew");
		public static StringAtom EventReasonEnumName = new StringAtom("EventReasonEnum");
		/// <summary>
		/// The adStatus members follow the same dotted pattern, with EventStatusEnumName after
		/// them. The stored text is ".adStatusOK", with both letters upper case, while the field is
		/// AdStatusOkMemberPath; a text match must use the stored spelling.
		/// </summary>
		public static StringAtom AdStatusUnwantedEventMemberPath = new StringAtom(".adStatusUnwantedEvent");
		public static StringAtom AdStatusCancelMemberPath = new StringAtom(".adStatusCancel");
		public static StringAtom AdStatusCantDenyMemberPath = new StringAtom(".adStatusCantDeny");
		public static StringAtom AdStatusErrorsOccurredMemberPath = new StringAtom(".adStatusErrorsOccurred");
		public static StringAtom AdStatusOkMemberPath = new StringAtom(".adStatusOK");
		public static StringAtom EventStatusEnumName = new StringAtom("EventStatusEnum");
		/// <summary>
		/// The adMode entries, unlike the event enums above, are bare names with no leading dot.
		/// They run in descending alphabetical order, from adModeWrite down to adModeRead; that
		/// order is only textual and changes no value.
		/// </summary>
		public static StringAtom AdModeWriteName = new StringAtom("adModeWrite");
		public static StringAtom AdModeUnknownName = new StringAtom("adModeUnknown");
		public static StringAtom AdModeShareExclusiveName = new StringAtom("adModeShareExclusive");
		public static StringAtom AdModeShareDenyWriteName = new StringAtom("adModeShareDenyWrite");
		public static StringAtom AdModeShareDenyReadName = new StringAtom("adModeShareDenyRead");
		public static StringAtom AdModeShareDenyNoneName = new StringAtom("adModeShareDenyNone");
		public static StringAtom AdModeRecursiveName = new StringAtom("adModeRecursive");
		public static StringAtom AdModeReadName = new StringAtom("adModeRead");
		/// <summary>
		/// AffectEnum's three members again carry a leading dot and are followed by their enum name
		/// in AffectEnumName, the same members-then-name layout as the event enums.
		/// </summary>
		public static StringAtom AdAffectAllMemberPath = new StringAtom(".adAffectAll");
		public static StringAtom AdAffectGroupMemberPath = new StringAtom(".adAffectGroup");
		public static StringAtom AdAffectCurrentMemberPath = new StringAtom(".adAffectCurrent");
		public static StringAtom AffectEnumName = new StringAtom("AffectEnum");
		/// <summary>
		/// The adUse entries are dotted. The enum name is kept apart in CursorLocationEnumName,
		/// among the recordset property names, next to CursorLocationName, whose text
		/// "CursorLocation" lacks the Enum suffix.
		/// </summary>
		public static StringAtom AdUseNoneMemberPath = new StringAtom(".adUseNone");
		public static StringAtom AdUseServerMemberPath = new StringAtom(".adUseServer");
		public static StringAtom AdUseClientMemberPath = new StringAtom(".adUseClient");
		/// <summary>
		/// The Lock entries start with a dot but, unlike the adPos, adRsn, adStatus, adAffect and
		/// adUse entries, have no "ad" after it: the text is ".LockReadOnly", not
		/// ".adLockReadOnly". The related enum name sits in LockTypeEnumName further down.
		/// </summary>
		public static StringAtom LockUnspecifiedMemberPath = new StringAtom(".LockUnspecified");
		public static StringAtom LockBatchOptimisticMemberPath = new StringAtom(".LockBatchOptimistic");
		public static StringAtom LockOptimisticMemberPath = new StringAtom(".LockOptimistic");
		public static StringAtom LockPessimisticMemberPath = new StringAtom(".LockPessimistic");
		public static StringAtom LockReadOnlyMemberPath = new StringAtom(".LockReadOnly");
		/// <summary>
		/// The stream-related names run from WriteLine to System.IO.StreamWriter. WriteLineName and
		/// AdWriteLineName differ only by the "ad" prefix, "WriteLine" against "adWriteLine", so an
		/// exact text match on one never matches the other.
		/// </summary>
		public static StringAtom WriteLineName = new StringAtom("WriteLine");
		public static StringAtom AdWriteLineName = new StringAtom("adWriteLine");
		public static StringAtom WriteName = new StringAtom("Write");
		public static StringAtom TypeName = new StringAtom("Type");
		public static StringAtom SkipLineName = new StringAtom("SkipLine");
		/// <summary>
		/// BaseStreamLengthName holds the dotted path "BaseStream.Length" as one string, as
		/// BaseStreamPositionName does with "BaseStream.Position". This class has no separate atom
		/// for "BaseStream" or for "Length", so those segments exist here only joined.
		/// </summary>
		public static StringAtom BaseStreamLengthName = new StringAtom("BaseStream.Length");
		/// <summary>
		/// SetEosName ("SetEOS") and EosName ("EOS") share the upper-case EOS spelling, while
		/// EofName holds "EOF"; these are three distinct texts.
		/// </summary>
		public static StringAtom SetEosName = new StringAtom("SetEOS");
		public static StringAtom SaveToFileName = new StringAtom("SaveToFile");
		public static StringAtom TempBufName = new StringAtom("TempBuf");
		public static StringAtom ReadLineName = new StringAtom("ReadLine");
		/// <summary>
		/// MinusTwoValue is an IntegerAtom rather than a StringAtom. The L suffix makes -2 a long
		/// literal, so the constructor receives a 64-bit value. Its position among the stream names
		/// is only textual; no initializer here refers to it.
		/// </summary>
		public static IntegerAtom MinusTwoValue = new IntegerAtom(-2L);
		public static StringAtom ReadToEndName = new StringAtom("ReadToEnd");
		public static StringAtom ReadName = new StringAtom("Read");
		public static StringAtom BaseStreamPositionName = new StringAtom("BaseStream.Position");
		public static StringAtom NewLineName = new StringAtom("NewLine");
		public static StringAtom LoadFromFileName = new StringAtom("LoadFromFile");
		public static StringAtom FlushName = new StringAtom("Flush");
		public static StringAtom EosName = new StringAtom("EOS");
		/// <summary>
		/// The encodings come as four adjacent pairs: a System.Text.Encoding property path, then a
		/// short label. The label is not always the path's last segment. UTF7 pairs with "UTF-7"
		/// and UTF8 with "UTF-8", each gaining a hyphen, while the ASCII and Unicode labels repeat
		/// the segment unchanged. One form cannot be derived from the other by splitting at the
		/// last dot in every case.
		/// </summary>
		public static StringAtom Utf7EncodingName = new StringAtom("System.Text.Encoding.UTF7");
		public static StringAtom Utf7CodepageName = new StringAtom("UTF-7");
		public static StringAtom AsciiEncodingName = new StringAtom("System.Text.Encoding.ASCII");
		public static StringAtom AsciiCodepageName = new StringAtom("ASCII");
		public static StringAtom Utf8EncodingName = new StringAtom("System.Text.Encoding.UTF8");
		public static StringAtom Utf8CodepageName = new StringAtom("UTF-8");
		public static StringAtom UnicodeEncodingName = new StringAtom("System.Text.Encoding.Unicode");
		public static StringAtom UnicodeCodepageName = new StringAtom("Unicode");
		/// <summary>
		/// EncodingName holds only "Encoding", while StreamWriterTypeName gives the full
		/// "System.IO.StreamWriter". Most fields ending in TypeName hold qualified text, but
		/// TypeName itself holds just "Type", and StringParameterTypeName holds
		/// "StringParameterType".
		/// </summary>
		public static StringAtom EncodingName = new StringAtom("Encoding");
		public static StringAtom StreamWriterTypeName = new StringAtom("System.IO.StreamWriter");
		public static StringAtom DeriveParametersName = new StringAtom("DeriveParameters");
		public static StringAtom ParametersHelperName = new StringAtom("ParametersHelper");
		public static StringAtom ParametersName = new StringAtom("Parameters");
		public static StringAtom ItemName = new StringAtom("Item");
		/// <summary>
		/// DbParameterCollectionTypeName is the fully qualified collection type. After the bare
		/// adParamUnknown come the four System.Data.ParameterDirection members, then the enum's
		/// type name. Each member text is that type name plus a dot and the member, as in
		/// "System.Data.ParameterDirection" + ".InputOutput".
		/// </summary>
		public static StringAtom DbParameterCollectionTypeName = new StringAtom("System.Data.Common.DbParameterCollection");
		public static StringAtom AdParamUnknownName = new StringAtom("adParamUnknown");
		public static StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// Value, DbType, Size, Scale, ParameterName and Direction are bare property names, with
		/// the qualified System.Data.IDbDataParameter interleaved. DbTypeName holds just "DbType",
		/// while the qualified "System.Data.DbType" lives in DbTypeTypeName, so the two are
		/// different texts despite sharing a word.
		/// </summary>
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom DbTypeName = new StringAtom("DbType");
		public static StringAtom SizeName = new StringAtom("Size");
		public static StringAtom IDbDataParameterTypeName = new StringAtom("System.Data.IDbDataParameter");
		public static StringAtom ScaleName = new StringAtom("Scale");
		public static StringAtom ParameterNameName = new StringAtom("ParameterName");
		public static StringAtom DirectionName = new StringAtom("Direction");
		/// <summary>
		/// CreateParameterName is a bare method name, and DbParameterTypeName the qualified
		/// System.Data.Common.DbParameter. That text is a prefix of the one in
		/// DbParameterCollectionTypeName, so a prefix comparison against it would also accept the
		/// collection type.
		/// </summary>
		public static StringAtom CreateParameterName = new StringAtom("CreateParameter");
		public static StringAtom DbParameterTypeName = new StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// The ConnectionState entries are five fully qualified member paths followed by their type
		/// name, the same members-then-type layout as the ParameterDirection group.
		/// </summary>
		public static StringAtom ConnectionStateOpenName = new StringAtom("System.Data.ConnectionState.Open");
		public static StringAtom ConnectionStateFetchingName = new StringAtom("System.Data.ConnectionState.Fetching");
		public static StringAtom ConnectionStateExecutingName = new StringAtom("System.Data.ConnectionState.Executing");
		public static StringAtom ConnectionStateConnectingName = new StringAtom("System.Data.ConnectionState.Connecting");
		public static StringAtom ConnectionStateClosedName = new StringAtom("System.Data.ConnectionState.Closed");
		public static StringAtom ConnectionStateTypeName = new StringAtom("System.Data.ConnectionState");
		/// <summary>
		/// Six IsolationLevel member paths come first, then three bare adXact names, then the type
		/// name in IsolationLevelTypeName. IsolationLevelName further down holds only
		/// "IsolationLevel", so the bare and qualified forms of the same word are separate atoms.
		/// </summary>
		public static StringAtom IsolationUnspecifiedName = new StringAtom("System.Data.IsolationLevel.Unspecified");
		public static StringAtom IsolationSerializableName = new StringAtom("System.Data.IsolationLevel.Serializable");
		public static StringAtom IsolationRepeatableReadName = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
		public static StringAtom IsolationReadUncommittedName = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
		public static StringAtom IsolationReadCommittedName = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
		public static StringAtom IsolationChaosName = new StringAtom("System.Data.IsolationLevel.Chaos");
		public static StringAtom AdXactIsolatedName = new StringAtom("adXactIsolated");
		public static StringAtom AdXactCursorStabilityName = new StringAtom("adXactCursorStability");
		public static StringAtom AdXactBrowseName = new StringAtom("adXactBrowse");
		public static StringAtom IsolationLevelTypeName = new StringAtom("System.Data.IsolationLevel");
		/// <summary>
		/// Refresh, RemoveAt, Count and Add are bare collection-style names. AddName ("Add") is
		/// distinct from AddMemberPath (".Add") and from FieldsMetadataAddName
		/// ("FieldsMetadata.Add"): three different texts that all end in Add.
		/// </summary>
		public static StringAtom RefreshName = new StringAtom("Refresh");
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom AddName = new StringAtom("Add");
		/// <summary>
		/// The field metadata group mixes plural and singular prefixes in its dotted texts.
		/// "FieldsMetadata.Add" starts with FieldsMetadata, while "FieldMetadata.DataType",
		/// "FieldMetadata.ColumnName" and "FieldMetadata.MaxLength" start with FieldMetadata, one
		/// letter shorter. A text match must keep each spelling as stored.
		/// </summary>
		public static StringAtom FieldsMetadataName = new StringAtom("FieldsMetadata");
		public static StringAtom FieldsMetadataAddName = new StringAtom("FieldsMetadata.Add");
		public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum");
		public static StringAtom AppendName = new StringAtom("Append");
		public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
		public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper");
		public static StringAtom UnderlyingValueName = new StringAtom("UnderlyingValue");
		/// <summary>
		/// GetTypeLookupName holds plain "GetType" with no qualification, even though its field
		/// name ends in LookupName. GetDbTypeName holds "GetDBType" and DbUtilsName holds
		/// "DBUtils", both with an upper-case DB unlike their field identifiers.
		/// </summary>
		public static StringAtom GetTypeLookupName = new StringAtom("GetType");
		public static StringAtom DbUtilsName = new StringAtom("DBUtils");
		public static StringAtom FieldMetadataDataTypeName = new StringAtom("FieldMetadata.DataType");
		public static StringAtom GetDbTypeName = new StringAtom("GetDBType");
		public static StringAtom PrecisionName = new StringAtom("Precision");
		public static StringAtom OriginalValueName = new StringAtom("OriginalValue");
		public static StringAtom NumericScaleName = new StringAtom("NumericScale");
		public static StringAtom FieldMetadataColumnNameName = new StringAtom("FieldMetadata.ColumnName");
		public static StringAtom GetChunkName = new StringAtom("GetChunk");
		public static StringAtom FieldMetadataMaxLengthName = new StringAtom("FieldMetadata.MaxLength");
		public static StringAtom DataFormatName = new StringAtom("DataFormat");
		public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
		public static StringAtom ActualSizeName = new StringAtom("ActualSize");
		/// <summary>
		/// FieldHelperName ("FieldHelper") and FieldsHelperName ("FieldsHelper") differ by a single
		/// letter, so exact text decides which one a comparison accepts.
		/// </summary>
		public static StringAtom FieldHelperName = new StringAtom("FieldHelper");
		/// <summary>
		/// Nineteen System.Data.DbType member paths come before the type name in DbTypeTypeName.
		/// They are not in alphabetical order (Byte, then UInt16, UInt32 and UInt64, then SByte),
		/// so locate an entry by its text rather than by an assumed position.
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
		/// From Version to System.Data.Common.DbConnection come connection, command and transaction
		/// names, mostly bare. ModeName holds just "Mode", and every adMode entry above starts with
		/// lower-case "adMode", so a case-sensitive equality test never equates "Mode" with any of
		/// them.
		/// </summary>
		public static StringAtom VersionName = new StringAtom("Version");
		public static StringAtom RollbackName = new StringAtom("Rollback");
		public static StringAtom ProviderName = new StringAtom("Provider");
		public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
		public static StringAtom ModeName = new StringAtom("Mode");
		public static StringAtom IsolationLevelName = new StringAtom("IsolationLevel");
		public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
		public static StringAtom DbCommandTypeName = new StringAtom("System.Data.Common.DbCommand");
		/// <summary>
		/// ResetCommandTimeOutName spells "TimeOut" with a capital O, as do the two lookup texts
		/// below. ConnectionTimeoutName holds "ConnectionTimeout" with a lower-case o, so match the
		/// stored casing.
		/// </summary>
		public static StringAtom ResetCommandTimeOutName = new StringAtom("ResetCommandTimeOut");
		public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
		public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
		public static StringAtom CommandTextName = new StringAtom("CommandText");
		public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum");
		/// <summary>
		/// Three related texts live in separate fields: CommandTypeEnumName holds
		/// "CommandTypeEnum", CommandTypeName holds "CommandType", and, further down,
		/// CommandTypeTypeName holds "System.Data.CommandType".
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
		/// Both lookup texts have five dot-separated segments, more than any other text here. They
		/// differ only in the last segment, SetCommandTimeOut against GetCommandTimeOut. Their
		/// fourth segment equals the text held alone in DbConnectionHelperName.
		/// </summary>
		public static StringAtom SetCommandTimeOutLookupName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static StringAtom GetCommandTimeOutLookupName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		/// <summary>
		/// EnlistName and DeEnlistName differ by the "De" prefix, so a comparison that only checks
		/// for an ending of "Enlist" would accept both.
		/// </summary>
		public static StringAtom DeEnlistName = new StringAtom("DeEnlist");
		public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
		public static StringAtom EnlistName = new StringAtom("Enlist");
		public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");
		public static StringAtom AttributesName = new StringAtom("Attributes");
		public static StringAtom CreateConnectionName = new StringAtom("CreateConnection");
		public static StringAtom GetFactoryName = new StringAtom("GetFactory");
		public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
		/// <summary>
		/// SpecialConstructorName holds the all-capitals "SPECIALCONSTRUCTOR". TYPEMAPS,
		/// INHERITANCE and ACTIVEXTOINTRINSIC at the end of the class use the same casing, unlike
		/// the mixed-case names elsewhere.
		/// </summary>
		public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom DbConnectionTypeName = new StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// The CommandType entries place the three qualified System.Data.CommandType members (Text,
		/// TableDirect, StoredProcedure) after one bare adCmd name and before two more. The type
		/// name comes last in CommandTypeTypeName.
		/// </summary>
		public static StringAtom AdCmdUnknownName = new StringAtom("adCmdUnknown");
		public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
		public static StringAtom CommandTypeTableDirectName = new StringAtom("System.Data.CommandType.TableDirect");
		public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom AdCmdFileName = new StringAtom("adCmdFile");
		public static StringAtom AdCmdUnspecifiedName = new StringAtom("adCmdUnspecified");
		public static StringAtom CommandTypeTypeName = new StringAtom("System.Data.CommandType");
		/// <summary>
		/// Nine pairs of handler and argument names follow, each Handler text directly followed by
		/// the Args text sharing its stem: "MoveEventHandler" and "MoveEventArgs" both start with
		/// "MoveEvent". The stems spell RecordSet with a capital S but EndOfRecordset with a
		/// lower-case s.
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
		/// <summary>
		/// StringParameterTypeName stands alone between the event names and the recordset method
		/// names. Despite its suffix, its text "StringParameterType" is not a qualified type path.
		/// </summary>
		public static StringAtom StringParameterTypeName = new StringAtom("StringParameterType");
		/// <summary>
		/// Open through Save are bare recordset method names. "Update" pairs with "UpdateBatch",
		/// and "CancelUpdate" with "CancelBatch". CancelName further down holds plain "Cancel", a
		/// prefix of both Cancel entries here.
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
		/// PersistFormatXmlName carries the ADODB library prefix,
		/// "ADODB.PersistFormatEnum.adPersistXML"; only it and GetRowsOptionEnumName use that
		/// prefix. AdodbName holds "ADODB" on its own.
		/// </summary>
		public static StringAtom PersistFormatXmlName = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		/// <summary>
		/// DOMDocument and IXMLDOMDocument are both bare names and differ only by the leading
		/// "IXML".
		/// </summary>
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
		public static StringAtom IxmlDomDocumentName = new StringAtom("IXMLDOMDocument");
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
		/// GetRowsOptionEnumName is the only enum name here with a library prefix,
		/// "ADODB.GetRowsOptionEnum"; LockTypeEnumName, CursorLocationEnumName and PositionEnumName
		/// hold bare names.
		/// </summary>
		public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
		/// <summary>
		/// MinusOneValue, like MinusTwoValue and ZeroValue, wraps a long literal. The three integer
		/// atoms are scattered among the string atoms, and no initializer links them.
		/// </summary>
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
		public static StringAtom FindName = new StringAtom("Find");
		public static StringAtom PageSizeName = new StringAtom("PageSize");
		public static StringAtom PageCountName = new StringAtom("PageCount");
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom FilterName = new StringAtom("Filter");
		/// <summary>
		/// ZeroValue wraps 0L in its own IntegerAtom instance. Since it is not readonly, assigning
		/// a new atom here changes only what readers of this field see, not the other two integer
		/// atoms.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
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
		/// MatchCaseLookupName's text "match-case!" is lower case, with a hyphen and a trailing
		/// exclamation mark, unlike the identifier-style names around it. It is stored exactly as
		/// written.
		/// </summary>
		public static StringAtom MatchCaseLookupName = new StringAtom("match-case!");
		/// <summary>
		/// DataRowTypeName's "System.Data.DataRow" is a prefix of every DataRowState text near the
		/// top, so a prefix comparison against it would also accept those entries.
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
		/// AbsolutePositionName and AbsolutePageName, on either side of AdodbName, are bare names
		/// sharing the "Absolute" stem, and PositionEnumName between them holds the bare enum name.
		/// </summary>
		public static StringAtom AdodbName = new StringAtom("ADODB");
		public static StringAtom AbsolutePageName = new StringAtom("AbsolutePage");
		/// <summary>
		/// AdoRecordSetHelperName holds "ADORecordSetHelper", with upper-case ADO and a capital S
		/// in RecordSet, unlike its field identifier.
		/// </summary>
		public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
		/// <summary>
		/// adFlatBevel and ad3DBevel are bare names; ad3DBevel is the only text in the class with a
		/// digit right after the "ad" prefix.
		/// </summary>
		public static StringAtom AdFlatBevelName = new StringAtom("adFlatBevel");
		public static StringAtom Ad3DBevelName = new StringAtom("ad3DBevel");
		/// <summary>
		/// The closing entries mix casings. TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all
		/// capitals, "nomap" is all lower case, and "_VbControlExtender_Intrinsic" starts with an
		/// underscore; each text is stored exactly as written.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom NoMapName = new StringAtom("nomap");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// EmptyStringValue is the last initializer to run during type initialization. Like every
		/// field here it is a public, writable static, so assigning a new atom to it replaces the
		/// value for all later readers.
		/// </summary>
		public static StringAtom EmptyStringValue = new StringAtom("");
	}
}
