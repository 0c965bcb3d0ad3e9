/*
 * Declares one type-level table of s-expression values: 386 Compound slots that all start as null,
 * followed by StringAtom and IntegerAtom fields, each built once from a fixed literal. The class
 * has no methods and computes nothing. Its constructor is empty and every field is static, so all
 * data belongs to the type and every reader sees the same objects. The atoms come in runs shaped
 * like ADO and System.Data names: bare member names, dot-prefixed suffixes, fully qualified .NET
 * enum members and ad-prefixed constants. There is no static constructor, so the runtime may run
 * the field initializers at any point before the first static field is read, and it runs them in
 * the order the fields are written.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_BEPS_DvstpsMpdbujpoFovn_drarovel
{
	/// <summary>
	/// The attribute only affects instance state, and the class declares no instance fields.
	/// Formatters that honour it therefore write nothing from the fields below. A deserialized
	/// instance reads whatever the static fields hold in the receiving process at that moment.
	/// </summary>
	[Serializable]
	public class AdoMappingTable 
	{
		/// <summary>
		/// The body is empty and there are no instance fields, so constructing an object sets up
		/// nothing. An instance gives no extra access to the data either, because every field is
		/// reached through the type name.
		/// </summary>
		public AdoMappingTable()
		{
		}
		/// <summary>
		/// First of 386 Compound slots, CompoundMapping001 through CompoundMapping386, one per line
		/// in unbroken numeric order. Each is public, static and writable, and is set to null.
		/// Until some code assigns a slot, reading it yields null, and any member access on it
		/// throws NullReferenceException. The explicit null equals the default for a reference-type
		/// field, so it only makes the starting state visible.
		/// </summary>
		public static Compound CompoundMapping001 = null;
		/// <summary>
		/// Each slot is independent. Assigning one leaves its neighbours untouched, and nothing in
		/// the class ties slot numbers to the atoms declared further down.
		/// </summary>
		public static Compound CompoundMapping002 = null;
		public static Compound CompoundMapping003 = null;
		public static Compound CompoundMapping004 = null;
		public static Compound CompoundMapping005 = null;
		public static Compound CompoundMapping006 = null;
		public static Compound CompoundMapping007 = null;
		public static Compound CompoundMapping008 = null;
		public static Compound CompoundMapping009 = null;
		public static Compound CompoundMapping010 = null;
		public static Compound CompoundMapping011 = null;
		public static Compound CompoundMapping012 = null;
		public static Compound CompoundMapping013 = null;
		public static Compound CompoundMapping014 = null;
		public static Compound CompoundMapping015 = null;
		public static Compound CompoundMapping016 = null;
		public static Compound CompoundMapping017 = null;
		public static Compound CompoundMapping018 = null;
		public static Compound CompoundMapping019 = null;
		public static Compound CompoundMapping020 = null;
		public static Compound CompoundMapping021 = null;
		public static Compound CompoundMapping022 = null;
		public static Compound CompoundMapping023 = null;
		public static Compound CompoundMapping024 = null;
		public static Compound CompoundMapping025 = null;
		public static Compound CompoundMapping026 = null;
		public static Compound CompoundMapping027 = null;
		public static Compound CompoundMapping028 = null;
		public static Compound CompoundMapping029 = null;
		public static Compound CompoundMapping030 = null;
		public static Compound CompoundMapping031 = null;
		public static Compound CompoundMapping032 = null;
		public static Compound CompoundMapping033 = null;
		public static Compound CompoundMapping034 = null;
		public static Compound CompoundMapping035 = null;
		public static Compound CompoundMapping036 = null;
		public static Compound CompoundMapping037 = null;
		public static Compound CompoundMapping038 = null;
		public static Compound CompoundMapping039 = null;
		public static Compound CompoundMapping040 = null;
		public static Compound CompoundMapping041 = null;
		public static Compound CompoundMapping042 = null;
		public static Compound CompoundMapping043 = null;
		public static Compound CompoundMapping044 = null;
		public static Compound CompoundMapping045 = null;
		public static Compound CompoundMapping046 = null;
		public static Compound CompoundMapping047 = null;
		public static Compound CompoundMapping048 = null;
		public static Compound CompoundMapping049 = null;
		public static Compound CompoundMapping050 = null;
		public static Compound CompoundMapping051 = null;
		public static Compound CompoundMapping052 = null;
		public static Compound CompoundMapping053 = null;
		public static Compound CompoundMapping054 = null;
		public static Compound CompoundMapping055 = null;
		public static Compound CompoundMapping056 = null;
		public static Compound CompoundMapping057 = null;
		public static Compound CompoundMapping058 = null;
		public static Compound CompoundMapping059 = null;
		public static Compound CompoundMapping060 = null;
		public static Compound CompoundMapping061 = null;
		public static Compound CompoundMapping062 = null;
		public static Compound CompoundMapping063 = null;
		public static Compound CompoundMapping064 = null;
		public static Compound CompoundMapping065 = null;
		public static Compound CompoundMapping066 = null;
		public static Compound CompoundMapping067 = null;
		public static Compound CompoundMapping068 = null;
		public static Compound CompoundMapping069 = null;
		public static Compound CompoundMapping070 = null;
		public static Compound CompoundMapping071 = null;
		public static Compound CompoundMapping072 = null;
		public static Compound CompoundMapping073 = null;
		public static Compound CompoundMapping074 = null;
		public static Compound CompoundMapping075 = null;
		public static Compound CompoundMapping076 = null;
		public static Compound CompoundMapping077 = null;
		public static Compound CompoundMapping078 = null;
		public static Compound CompoundMapping079 = null;
		public static Compound CompoundMapping080 = null;
		public static Compound CompoundMapping081 = null;
		public static Compound CompoundMapping082 = null;
		public static Compound CompoundMapping083 = null;
		public static Compound CompoundMapping084 = null;
		public static Compound CompoundMapping085 = null;
		public static Compound CompoundMapping086 = null;
		public static Compound CompoundMapping087 = null;
		public static Compound CompoundMapping088 = null;
		public static Compound CompoundMapping089 = null;
		public static Compound CompoundMapping090 = null;
		public static Compound CompoundMapping091 = null;
		public static Compound CompoundMapping092 = null;
		public static Compound CompoundMapping093 = null;
		public static Compound CompoundMapping094 = null;
		public static Compound CompoundMapping095 = null;
		public static Compound CompoundMapping096 = null;
		public static Compound CompoundMapping097 = null;
		public static Compound CompoundMapping098 = null;
		public static Compound CompoundMapping099 = null;
		/// <summary>
		/// The zero-padded three-digit numbering keeps every name the same length, so an ordinal
		/// sort lists CompoundMapping099 before CompoundMapping100, because '0' sorts before '1'.
		/// Without padding, Mapping10 would sort ahead of Mapping9, since '1' comes before '9'.
		/// </summary>
		public static Compound CompoundMapping100 = null;
		public static Compound CompoundMapping101 = null;
		public static Compound CompoundMapping102 = null;
		public static Compound CompoundMapping103 = null;
		public static Compound CompoundMapping104 = null;
		public static Compound CompoundMapping105 = null;
		public static Compound CompoundMapping106 = null;
		public static Compound CompoundMapping107 = null;
		public static Compound CompoundMapping108 = null;
		public static Compound CompoundMapping109 = null;
		public static Compound CompoundMapping110 = null;
		public static Compound CompoundMapping111 = null;
		public static Compound CompoundMapping112 = null;
		public static Compound CompoundMapping113 = null;
		public static Compound CompoundMapping114 = null;
		public static Compound CompoundMapping115 = null;
		public static Compound CompoundMapping116 = null;
		public static Compound CompoundMapping117 = null;
		public static Compound CompoundMapping118 = null;
		public static Compound CompoundMapping119 = null;
		public static Compound CompoundMapping120 = null;
		public static Compound CompoundMapping121 = null;
		public static Compound CompoundMapping122 = null;
		public static Compound CompoundMapping123 = null;
		public static Compound CompoundMapping124 = null;
		public static Compound CompoundMapping125 = null;
		public static Compound CompoundMapping126 = null;
		public static Compound CompoundMapping127 = null;
		public static Compound CompoundMapping128 = null;
		public static Compound CompoundMapping129 = null;
		public static Compound CompoundMapping130 = null;
		public static Compound CompoundMapping131 = null;
		public static Compound CompoundMapping132 = null;
		public static Compound CompoundMapping133 = null;
		public static Compound CompoundMapping134 = null;
		public static Compound CompoundMapping135 = null;
		public static Compound CompoundMapping136 = null;
		public static Compound CompoundMapping137 = null;
		public static Compound CompoundMapping138 = null;
		public static Compound CompoundMapping139 = null;
		public static Compound CompoundMapping140 = null;
		public static Compound CompoundMapping141 = null;
		public static Compound CompoundMapping142 = null;
		public static Compound CompoundMapping143 = null;
		public static Compound CompoundMapping144 = null;
		public static Compound CompoundMapping145 = null;
		public static Compound CompoundMapping146 = null;
		public static Compound CompoundMapping147 = null;
		public static Compound CompoundMapping148 = null;
		public static Compound CompoundMapping149 = null;
		public static Compound CompoundMapping150 = null;
		public static Compound CompoundMapping151 = null;
		public static Compound CompoundMapping152 = null;
		public static Compound CompoundMapping153 = null;
		public static Compound CompoundMapping154 = null;
		public static Compound CompoundMapping155 = null;
		public static Compound CompoundMapping156 = null;
		public static Compound CompoundMapping157 = null;
		public static Compound CompoundMapping158 = null;
		public static Compound CompoundMapping159 = null;
		public static Compound CompoundMapping160 = null;
		public static Compound CompoundMapping161 = null;
		public static Compound CompoundMapping162 = null;
		public static Compound CompoundMapping163 = null;
		public static Compound CompoundMapping164 = null;
		public static Compound CompoundMapping165 = null;
		public static Compound CompoundMapping166 = null;
		public static Compound CompoundMapping167 = null;
		public static Compound CompoundMapping168 = null;
		public static Compound CompoundMapping169 = null;
		public static Compound CompoundMapping170 = null;
		public static Compound CompoundMapping171 = null;
		public static Compound CompoundMapping172 = null;
		public static Compound CompoundMapping173 = null;
		public static Compound CompoundMapping174 = null;
		public static Compound CompoundMapping175 = null;
		public static Compound CompoundMapping176 = null;
		public static Compound CompoundMapping177 = null;
		public static Compound CompoundMapping178 = null;
		public static Compound CompoundMapping179 = null;
		public static Compound CompoundMapping180 = null;
		public static Compound CompoundMapping181 = null;
		public static Compound CompoundMapping182 = null;
		public static Compound CompoundMapping183 = null;
		public static Compound CompoundMapping184 = null;
		public static Compound CompoundMapping185 = null;
		public static Compound CompoundMapping186 = null;
		public static Compound CompoundMapping187 = null;
		public static Compound CompoundMapping188 = null;
		public static Compound CompoundMapping189 = null;
		public static Compound CompoundMapping190 = null;
		public static Compound CompoundMapping191 = null;
		public static Compound CompoundMapping192 = null;
		public static Compound CompoundMapping193 = null;
		public static Compound CompoundMapping194 = null;
		public static Compound CompoundMapping195 = null;
		public static Compound CompoundMapping196 = null;
		public static Compound CompoundMapping197 = null;
		public static Compound CompoundMapping198 = null;
		/// <summary>
		/// These are plain static fields with no lock and no volatile marking. If one thread
		/// assigns slots while another reads them, the threads must arrange their own ordering.
		/// This class gives no guarantee about when a write becomes visible to a reader.
		/// </summary>
		public static Compound CompoundMapping199 = null;
		public static Compound CompoundMapping200 = null;
		public static Compound CompoundMapping201 = null;
		public static Compound CompoundMapping202 = null;
		public static Compound CompoundMapping203 = null;
		public static Compound CompoundMapping204 = null;
		public static Compound CompoundMapping205 = null;
		public static Compound CompoundMapping206 = null;
		public static Compound CompoundMapping207 = null;
		public static Compound CompoundMapping208 = null;
		public static Compound CompoundMapping209 = null;
		public static Compound CompoundMapping210 = null;
		public static Compound CompoundMapping211 = null;
		public static Compound CompoundMapping212 = null;
		public static Compound CompoundMapping213 = null;
		public static Compound CompoundMapping214 = null;
		public static Compound CompoundMapping215 = null;
		public static Compound CompoundMapping216 = null;
		public static Compound CompoundMapping217 = null;
		public static Compound CompoundMapping218 = null;
		public static Compound CompoundMapping219 = null;
		public static Compound CompoundMapping220 = null;
		public static Compound CompoundMapping221 = null;
		public static Compound CompoundMapping222 = null;
		public static Compound CompoundMapping223 = null;
		public static Compound CompoundMapping224 = null;
		public static Compound CompoundMapping225 = null;
		public static Compound CompoundMapping226 = null;
		public static Compound CompoundMapping227 = null;
		public static Compound CompoundMapping228 = null;
		public static Compound CompoundMapping229 = null;
		public static Compound CompoundMapping230 = null;
		public static Compound CompoundMapping231 = null;
		public static Compound CompoundMapping232 = null;
		public static Compound CompoundMapping233 = null;
		public static Compound CompoundMapping234 = null;
		public static Compound CompoundMapping235 = null;
		public static Compound CompoundMapping236 = null;
		public static Compound CompoundMapping237 = null;
		public static Compound CompoundMapping238 = null;
		public static Compound CompoundMapping239 = null;
		public static Compound CompoundMapping240 = null;
		public static Compound CompoundMapping241 = null;
		public static Compound CompoundMapping242 = null;
		public static Compound CompoundMapping243 = null;
		public static Compound CompoundMapping244 = null;
		public static Compound CompoundMapping245 = null;
		public static Compound CompoundMapping246 = null;
		public static Compound CompoundMapping247 = null;
		public static Compound CompoundMapping248 = null;
		public static Compound CompoundMapping249 = null;
		public static Compound CompoundMapping250 = null;
		public static Compound CompoundMapping251 = null;
		public static Compound CompoundMapping252 = null;
		public static Compound CompoundMapping253 = null;
		public static Compound CompoundMapping254 = null;
		public static Compound CompoundMapping255 = null;
		public static Compound CompoundMapping256 = null;
		public static Compound CompoundMapping257 = null;
		public static Compound CompoundMapping258 = null;
		public static Compound CompoundMapping259 = null;
		public static Compound CompoundMapping260 = null;
		public static Compound CompoundMapping261 = null;
		public static Compound CompoundMapping262 = null;
		public static Compound CompoundMapping263 = null;
		public static Compound CompoundMapping264 = null;
		public static Compound CompoundMapping265 = null;
		public static Compound CompoundMapping266 = null;
		public static Compound CompoundMapping267 = null;
		public static Compound CompoundMapping268 = null;
		public static Compound CompoundMapping269 = null;
		public static Compound CompoundMapping270 = null;
		public static Compound CompoundMapping271 = null;
		public static Compound CompoundMapping272 = null;
		public static Compound CompoundMapping273 = null;
		public static Compound CompoundMapping274 = null;
		public static Compound CompoundMapping275 = null;
		public static Compound CompoundMapping276 = null;
		public static Compound CompoundMapping277 = null;
		public static Compound CompoundMapping278 = null;
		public static Compound CompoundMapping279 = null;
		public static Compound CompoundMapping280 = null;
		public static Compound CompoundMapping281 = null;
		public static Compound CompoundMapping282 = null;
		public static Compound CompoundMapping283 = null;
		public static Compound CompoundMapping284 = null;
		public static Compound CompoundMapping285 = null;
		public static Compound CompoundMapping286 = null;
		public static Compound CompoundMapping287 = null;
		public static Compound CompoundMapping288 = null;
		public static Compound CompoundMapping289 = null;
		public static Compound CompoundMapping290 = null;
		public static Compound CompoundMapping291 = null;
		public static Compound CompoundMapping292 = null;
		public static Compound CompoundMapping293 = null;
		public static Compound CompoundMapping294 = null;
		public static Compound CompoundMapping295 = null;
		public static Compound CompoundMapping296 = null;
		public static Compound CompoundMapping297 = null;
		public static Compound CompoundMapping298 = null;
		public static Compound CompoundMapping299 = null;
		public static Compound CompoundMapping300 = null;
		public static Compound CompoundMapping301 = null;
		public static Compound CompoundMapping302 = null;
		public static Compound CompoundMapping303 = null;
		public static Compound CompoundMapping304 = null;
		public static Compound CompoundMapping305 = null;
		public static Compound CompoundMapping306 = null;
		public static Compound CompoundMapping307 = null;
		public static Compound CompoundMapping308 = null;
		public static Compound CompoundMapping309 = null;
		public static Compound CompoundMapping310 = null;
		public static Compound CompoundMapping311 = null;
		public static Compound CompoundMapping312 = null;
		public static Compound CompoundMapping313 = null;
		public static Compound CompoundMapping314 = null;
		public static Compound CompoundMapping315 = null;
		public static Compound CompoundMapping316 = null;
		public static Compound CompoundMapping317 = null;
		public static Compound CompoundMapping318 = null;
		public static Compound CompoundMapping319 = null;
		public static Compound CompoundMapping320 = null;
		public static Compound CompoundMapping321 = null;
		public static Compound CompoundMapping322 = null;
		public static Compound CompoundMapping323 = null;
		public static Compound CompoundMapping324 = null;
		public static Compound CompoundMapping325 = null;
		public static Compound CompoundMapping326 = null;
		public static Compound CompoundMapping327 = null;
		public static Compound CompoundMapping328 = null;
		public static Compound CompoundMapping329 = null;
		public static Compound CompoundMapping330 = null;
		public static Compound CompoundMapping331 = null;
		public static Compound CompoundMapping332 = null;
		public static Compound CompoundMapping333 = null;
		public static Compound CompoundMapping334 = null;
		public static Compound CompoundMapping335 = null;
		public static Compound CompoundMapping336 = null;
		public static Compound CompoundMapping337 = null;
		public static Compound CompoundMapping338 = null;
		public static Compound CompoundMapping339 = null;
		public static Compound CompoundMapping340 = null;
		public static Compound CompoundMapping341 = null;
		public static Compound CompoundMapping342 = null;
		public static Compound CompoundMapping343 = null;
		public static Compound CompoundMapping344 = null;
		public static Compound CompoundMapping345 = null;
		public static Compound CompoundMapping346 = null;
		public static Compound CompoundMapping347 = null;
		public static Compound CompoundMapping348 = null;
		public static Compound CompoundMapping349 = null;
		public static Compound CompoundMapping350 = null;
		public static Compound CompoundMapping351 = null;
		public static Compound CompoundMapping352 = null;
		public static Compound CompoundMapping353 = null;
		public static Compound CompoundMapping354 = null;
		public static Compound CompoundMapping355 = null;
		public static Compound CompoundMapping356 = null;
		public static Compound CompoundMapping357 = null;
		public static Compound CompoundMapping358 = null;
		public static Compound CompoundMapping359 = null;
		public static Compound CompoundMapping360 = null;
		public static Compound CompoundMapping361 = null;
		public static Compound CompoundMapping362 = null;
		public static Compound CompoundMapping363 = null;
		public static Compound CompoundMapping364 = null;
		public static Compound CompoundMapping365 = null;
		public static Compound CompoundMapping366 = null;
		public static Compound CompoundMapping367 = null;
		public static Compound CompoundMapping368 = null;
		public static Compound CompoundMapping369 = null;
		public static Compound CompoundMapping370 = null;
		public static Compound CompoundMapping371 = null;
		public static Compound CompoundMapping372 = null;
		public static Compound CompoundMapping373 = null;
		public static Compound CompoundMapping374 = null;
		public static Compound CompoundMapping375 = null;
		public static Compound CompoundMapping376 = null;
		public static Compound CompoundMapping377 = null;
		public static Compound CompoundMapping378 = null;
		public static Compound CompoundMapping379 = null;
		public static Compound CompoundMapping380 = null;
		public static Compound CompoundMapping381 = null;
		public static Compound CompoundMapping382 = null;
		public static Compound CompoundMapping383 = null;
		public static Compound CompoundMapping384 = null;
		public static Compound CompoundMapping385 = null;
		/// <summary>
		/// Last Compound slot; the count of 386 follows from the gap-free numbering. A lookup by
		/// field name, for example through reflection, needs the padded form: index 42 must be
		/// written as "CompoundMapping042", not "CompoundMapping42", or no field is found.
		/// </summary>
		public static Compound CompoundMapping386 = null;
		/// <summary>
		/// First of the StringAtom fields. Each initializer calls the constructor once, so the
		/// field holds one object created at type initialization and shared by every reader. The
		/// field is not readonly, so an assignment anywhere replaces that object for all later
		/// readers. This text begins with a dot, like every field named with Suffix. It differs
		/// from NextRecordSetName below in two ways: the leading dot and the capital S.
		/// </summary>
		public static StringAtom NextRecordsetSuffix = new StringAtom(".NextRecordset");
		/// <summary>
		/// Its text equals SaveName's text plus a leading dot. The two are separate objects, so a
		/// reference comparison never treats them as the same, and an exact text match on one
		/// misses the other.
		/// </summary>
		public static StringAtom SaveSuffix = new StringAtom(".Save");
		/// <summary>
		/// Holds the same member text as AdodbPersistXmlFormat, but under the ADOR prefix instead
		/// of ADODB. Both prefixes also exist on their own as AdorPrefix and AdodbName, so the full
		/// names and their first segment are stored side by side.
		/// </summary>
		public static StringAtom AdorPersistXmlFormat = new StringAtom("ADOR.PersistFormatEnum.adPersistXML");
		public static StringAtom StateSuffix = new StringAtom(".State");
		/// <summary>
		/// Written in camel case with a lowercase g, unlike the Pascal-case names around it. A
		/// case-sensitive comparison against "GetSource" does not match it.
		/// </summary>
		public static StringAtom GetSourceName = new StringAtom("getSource");
		public static StringAtom AdorPrefix = new StringAtom("ADOR");
		/// <summary>
		/// The three Bookmark suffixes come first and BookmarkEnumName follows them, the same
		/// members-then-enum order used by the EditMode, Affect, EventReason and EventStatus runs.
		/// The enum name has no library prefix, so joining the two texts gives
		/// "BookmarkEnum.adBookmarkLast", with no ADODB or ADOR qualifier in front.
		/// </summary>
		public static StringAtom BookmarkLastSuffix = new StringAtom(".adBookmarkLast");
		public static StringAtom BookmarkFirstSuffix = new StringAtom(".adBookmarkFirst");
		public static StringAtom BookmarkCurrentSuffix = new StringAtom(".adBookmarkCurrent");
		public static StringAtom BookmarkEnumName = new StringAtom("BookmarkEnum");
		/// <summary>
		/// These four EditMode suffixes have no "ad" after the dot, unlike the Bookmark, Pos and
		/// Rsn suffixes. A rule that expects the ".ad" form will not match them. EditModeEnumName
		/// closes the run in the same way BookmarkEnumName closes the one above.
		/// </summary>
		public static StringAtom EditDeleteSuffix = new StringAtom(".EditDelete");
		public static StringAtom EditAddSuffix = new StringAtom(".EditAdd");
		public static StringAtom EditInProgressSuffix = new StringAtom(".EditInProgress");
		public static StringAtom EditNoneSuffix = new StringAtom(".EditNone");
		public static StringAtom EditModeEnumName = new StringAtom("EditModeEnum");
		/// <summary>
		/// Four fully qualified DataRowState members, with DataRowStateName as the bare enum path
		/// after them. Two ad-prefixed names, adRecConcurrencyViolation and adRecCantRelease, sit
		/// between Deleted and Unchanged. They carry no dot and no namespace, so they are single
		/// identifiers rather than qualified paths like their neighbours.
		/// </summary>
		public static StringAtom DataRowStateDetached = new StringAtom("System.Data.DataRowState.Detached");
		public static StringAtom DataRowStateModified = new StringAtom("System.Data.DataRowState.Modified");
		public static StringAtom DataRowStateDeleted = new StringAtom("System.Data.DataRowState.Deleted");
		public static StringAtom RecConcurrencyViolation = new StringAtom("adRecConcurrencyViolation");
		public static StringAtom RecCantRelease = new StringAtom("adRecCantRelease");
		public static StringAtom DataRowStateUnchanged = new StringAtom("System.Data.DataRowState.Unchanged");
		public static StringAtom DataRowStateName = new StringAtom("System.Data.DataRowState");
		/// <summary>
		/// These five suffixes each have a bare twin below whose text lacks only the dot: EofName,
		/// MoveLastName, AddMethodName, BofName and MoveFirstName. EOF and BOF keep all capitals in
		/// both forms, so the twins differ only in that first character.
		/// </summary>
		public static StringAtom EofSuffix = new StringAtom(".EOF");
		public static StringAtom MoveLastSuffix = new StringAtom(".MoveLast");
		public static StringAtom AddSuffix = new StringAtom(".Add");
		public static StringAtom BofSuffix = new StringAtom(".BOF");
		public static StringAtom MoveFirstSuffix = new StringAtom(".MoveFirst");
		/// <summary>
		/// Bare property names with no owning type or dot. The atom text alone does not record
		/// which type the property belongs to, so the same atom can be matched against a property
		/// of that name on any type.
		/// </summary>
		public static StringAtom UserNameProperty = new StringAtom("UserName");
		public static StringAtom RecordSourceProperty = new StringAtom("RecordSource");
		public static StringAtom PasswordProperty = new StringAtom("Password");
		public static StringAtom FactoryNameProperty = new StringAtom("FactoryName");
		public static StringAtom OrientationProperty = new StringAtom("Orientation");
		public static StringAtom QueryTypeProperty = new StringAtom("QueryType");
		public static StringAtom QueryTimeoutProperty = new StringAtom("QueryTimeout");
		/// <summary>
		/// Two enum/property pairs, EOFActionEnum with EOFAction and BOFActionEnum with BOFAction,
		/// are interleaved with MSAdodcLib, and ADODataControlHelper follows. Declaration order has
		/// no effect on access by field name, but it is the order in which these initializers run.
		/// </summary>
		public static StringAtom EofActionEnumName = new StringAtom("EOFActionEnum");
		public static StringAtom EofActionName = new StringAtom("EOFAction");
		public static StringAtom BofActionEnumName = new StringAtom("BOFActionEnum");
		public static StringAtom MsAdodcLibName = new StringAtom("MSAdodcLib");
		public static StringAtom BofActionName = new StringAtom("BOFAction");
		public static StringAtom AdoDataControlHelperName = new StringAtom("ADODataControlHelper");
		/// <summary>
		/// Three position suffixes with the ".adPos" form. Their enum name atom, PositionEnumName,
		/// is declared far below. Each field is its own initializer, so that distance changes
		/// nothing about the values.
		/// </summary>
		public static StringAtom PosUnknownSuffix = new StringAtom(".adPosUnknown");
		public static StringAtom PosEofSuffix = new StringAtom(".adPosEOF");
		public static StringAtom PosBofSuffix = new StringAtom(".adPosBOF");
		/// <summary>
		/// Fifteen ".adRsn" suffixes, from MoveLast down to AddNew, with EventReasonEnumName after
		/// them. ".adRsnMove" is a prefix of the text of the four Move variants above it. A
		/// starts-with check against ".adRsnMove" would also accept ".adRsnMoveFirst", so only
		/// exact comparison tells these apart.
		/// </summary>
		public static StringAtom RsnMoveLastSuffix = new StringAtom(".adRsnMoveLast");
		public static StringAtom RsnMovePreviousSuffix = new StringAtom(".adRsnMovePrevious");
		public static StringAtom RsnMoveNextSuffix = new StringAtom(".adRsnMoveNext");
		public static StringAtom RsnMoveFirstSuffix = new StringAtom(".adRsnMoveFirst");
		public static StringAtom RsnFirstChangeSuffix = new StringAtom(".adRsnFirstChange");
		public static StringAtom RsnMoveSuffix = new StringAtom(".adRsnMove");
		public static StringAtom RsnCloseSuffix = new StringAtom(".adRsnClose");
		public static StringAtom RsnResynchSuffix = new StringAtom(".adRsnResynch");
		public static StringAtom RsnRequerySuffix = new StringAtom(".adRsnRequery");
		public static StringAtom RsnUndoDeleteSuffix = new StringAtom(".adRsnUndoDelete");
		public static StringAtom RsnUndoAddNewSuffix = new StringAtom(".adRsnUndoAddNew");
		public static StringAtom RsnUndoUpdateSuffix = new StringAtom(".adRsnUndoUpdate");
		public static StringAtom RsnUpdateSuffix = new StringAtom(".adRsnUpdate");
		public static StringAtom RsnDeleteSuffix = new StringAtom(".adRsnDelete");
		public static StringAtom RsnAddNewSuffix = new StringAtom(".adRsnAddNew");
		public static StringAtom EventReasonEnumName = new StringAtom("EventReasonEnum");
		/// <summary>
		/// Five ".adStatus" suffixes, then EventStatusEnumName. The last suffix is spelled
		/// adStatusOK with both final letters in capitals, so a case-sensitive comparison against
		/// "adStatusOk" fails.
		/// </summary>
		public static StringAtom StatusUnwantedEventSuffix = new StringAtom(".adStatusUnwantedEvent");
		public static StringAtom StatusCancelSuffix = new StringAtom(".adStatusCancel");
		public static StringAtom StatusCantDenySuffix = new StringAtom(".adStatusCantDeny");
		public static StringAtom StatusErrorsOccurredSuffix = new StringAtom(".adStatusErrorsOccurred");
		public static StringAtom StatusOkSuffix = new StringAtom(".adStatusOK");
		public static StringAtom EventStatusEnumName = new StringAtom("EventStatusEnum");
		/// <summary>
		/// Eight ad-prefixed mode names with no leading dot, unlike the dot-prefixed enum members
		/// above. adModeShareDenyWrite, adModeShareDenyRead, adModeShareDenyNone and
		/// adModeShareExclusive share the "adModeShare" start, so only a full-text comparison
		/// separates them. ModeProperty below holds the property name Mode on its own.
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
		/// Three ".adAffect" suffixes followed by AffectEnumName, the same members-then-enum layout
		/// as the Bookmark run.
		/// </summary>
		public static StringAtom AffectAllSuffix = new StringAtom(".adAffectAll");
		public static StringAtom AffectGroupSuffix = new StringAtom(".adAffectGroup");
		public static StringAtom AffectCurrentSuffix = new StringAtom(".adAffectCurrent");
		public static StringAtom AffectEnumName = new StringAtom("AffectEnum");
		/// <summary>
		/// Three ".adUse" suffixes with no enum name beside them. CursorLocationEnumName and
		/// CursorLocationProperty are declared much further down.
		/// </summary>
		public static StringAtom UseNoneSuffix = new StringAtom(".adUseNone");
		public static StringAtom UseServerSuffix = new StringAtom(".adUseServer");
		public static StringAtom UseClientSuffix = new StringAtom(".adUseClient");
		/// <summary>
		/// Five lock suffixes without "ad" after the dot, like the EditMode suffixes and unlike the
		/// Use suffixes just above. LockTypeEnumName and LockTypeProperty appear much further down.
		/// </summary>
		public static StringAtom LockUnspecifiedSuffix = new StringAtom(".LockUnspecified");
		public static StringAtom LockBatchOptimisticSuffix = new StringAtom(".LockBatchOptimistic");
		public static StringAtom LockOptimisticSuffix = new StringAtom(".LockOptimistic");
		public static StringAtom LockPessimisticSuffix = new StringAtom(".LockPessimistic");
		public static StringAtom LockReadOnlySuffix = new StringAtom(".LockReadOnly");
		/// <summary>
		/// WriteLineName and AdWriteLineName differ in two ways: the "ad" prefix and the case of
		/// the first W. The two cannot be matched to each other by a plain prefix strip unless case
		/// is also ignored.
		/// </summary>
		public static StringAtom WriteLineName = new StringAtom("WriteLine");
		public static StringAtom AdWriteLineName = new StringAtom("adWriteLine");
		public static StringAtom WriteName = new StringAtom("Write");
		public static StringAtom TypeProperty = new StringAtom("Type");
		public static StringAtom SkipLineName = new StringAtom("SkipLine");
		/// <summary>
		/// BaseStreamLengthName and, below, BaseStreamPositionName are two-step dotted paths rather
		/// than single names. On System.IO.StreamWriter, BaseStream is a Stream, and Length and
		/// Position are properties of Stream, so these texts spell member chains in that shape.
		/// </summary>
		public static StringAtom BaseStreamLengthName = new StringAtom("BaseStream.Length");
		/// <summary>
		/// SetEOS and EOS (EosName, below) both keep EOS in capitals. SetEosName's text is "Set"
		/// followed by EosName's text, so the two are related in text only; the objects stay
		/// separate.
		/// </summary>
		public static StringAtom SetEosName = new StringAtom("SetEOS");
		public static StringAtom SaveToFileName = new StringAtom("SaveToFile");
		/// <summary>
		/// A plain identifier text, held like the others as one shared StringAtom.
		/// </summary>
		public static StringAtom TempBufName = new StringAtom("TempBuf");
		public static StringAtom ReadLineName = new StringAtom("ReadLine");
		/// <summary>
		/// One of exactly three IntegerAtom fields in the class, holding -2; the others are
		/// MinusOneInteger and ZeroInteger. They are scattered among the string atoms instead of
		/// being grouped. Each is its own object built once, so a reference comparison succeeds
		/// only against the instance stored in that field.
		/// </summary>
		public static IntegerAtom MinusTwoInteger = new IntegerAtom(-2);
		public static StringAtom ReadToEndName = new StringAtom("ReadToEnd");
		public static StringAtom ReadName = new StringAtom("Read");
		public static StringAtom BaseStreamPositionName = new StringAtom("BaseStream.Position");
		public static StringAtom NewLineProperty = new StringAtom("NewLine");
		/// <summary>
		/// LoadFromFile here and SaveToFile above are separate atoms. Their texts share "File" but
		/// no other structure, so neither can be derived from the other.
		/// </summary>
		public static StringAtom LoadFromFileName = new StringAtom("LoadFromFile");
		public static StringAtom FlushName = new StringAtom("Flush");
		public static StringAtom EosName = new StringAtom("EOS");
		/// <summary>
		/// Four encoding pairs follow. Each pairs a fully qualified System.Text.Encoding property
		/// with a short name: UTF7 with "UTF-7", ASCII with "ASCII", UTF8 with "UTF-8", and Unicode
		/// with "Unicode". The UTF-7 and UTF-8 short names contain a hyphen that the property names
		/// lack, so dropping the "System.Text.Encoding." qualifier alone does not turn one form
		/// into the other.
		/// </summary>
		public static StringAtom Utf7EncodingFullName = new StringAtom("System.Text.Encoding.UTF7");
		public static StringAtom Utf7Name = new StringAtom("UTF-7");
		public static StringAtom AsciiEncodingFullName = new StringAtom("System.Text.Encoding.ASCII");
		public static StringAtom AsciiName = new StringAtom("ASCII");
		public static StringAtom Utf8EncodingFullName = new StringAtom("System.Text.Encoding.UTF8");
		public static StringAtom Utf8Name = new StringAtom("UTF-8");
		public static StringAtom UnicodeEncodingFullName = new StringAtom("System.Text.Encoding.Unicode");
		public static StringAtom UnicodeName = new StringAtom("Unicode");
		/// <summary>
		/// EncodingProperty is a bare property name. StreamWriterTypeName is a full type path, and
		/// is one of several atoms here that name a .NET type in full rather than a member.
		/// </summary>
		public static StringAtom EncodingProperty = new StringAtom("Encoding");
		public static StringAtom StreamWriterTypeName = new StringAtom("System.IO.StreamWriter");
		/// <summary>
		/// DeriveParametersName, ParametersHelperName and ParametersProperty all contain
		/// "Parameters". Only DbParameterCollectionName is qualified, with the System.Data.Common
		/// namespace; the other three are bare.
		/// </summary>
		public static StringAtom DeriveParametersName = new StringAtom("DeriveParameters");
		public static StringAtom ParametersHelperName = new StringAtom("ParametersHelper");
		public static StringAtom ParametersProperty = new StringAtom("Parameters");
		public static StringAtom ItemProperty = new StringAtom("Item");
		public static StringAtom DbParameterCollectionName = new StringAtom("System.Data.Common.DbParameterCollection");
		/// <summary>
		/// System.Data.ParameterDirection has exactly four members: Input, InputOutput, Output and
		/// ReturnValue. All four appear below in full, followed by the enum path itself.
		/// adParamUnknown sits before them as a bare ad-prefixed name with no namespace.
		/// </summary>
		public static StringAtom AdParamUnknownName = new StringAtom("adParamUnknown");
		public static StringAtom ReturnValueDirectionName = new StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static StringAtom OutputDirectionName = new StringAtom("System.Data.ParameterDirection.Output");
		public static StringAtom InputOutputDirectionName = new StringAtom("System.Data.ParameterDirection.InputOutput");
		public static StringAtom InputDirectionName = new StringAtom("System.Data.ParameterDirection.Input");
		public static StringAtom ParameterDirectionEnumName = new StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// The bare property names Value, DbType, Size, Scale, ParameterName and Direction are
		/// mixed with two full type paths, System.Data.IDbDataParameter and
		/// System.Data.Common.DbParameter. CreateParameterMethodName is a bare method name; like
		/// the property names, it carries no owning type.
		/// </summary>
		public static StringAtom ValueProperty = new StringAtom("Value");
		public static StringAtom DbTypeProperty = new StringAtom("DbType");
		public static StringAtom SizeProperty = new StringAtom("Size");
		public static StringAtom IDbDataParameterName = new StringAtom("System.Data.IDbDataParameter");
		public static StringAtom ScaleProperty = new StringAtom("Scale");
		public static StringAtom ParameterNameProperty = new StringAtom("ParameterName");
		public static StringAtom DirectionProperty = new StringAtom("Direction");
		public static StringAtom CreateParameterMethodName = new StringAtom("CreateParameter");
		public static StringAtom DbParameterName = new StringAtom("System.Data.Common.DbParameter");
		/// <summary>
		/// Five System.Data.ConnectionState member paths, then the enum path. Each member text is
		/// the enum path plus "." plus the member, for example "System.Data.ConnectionState" +
		/// ".Open".
		/// </summary>
		public static StringAtom ConnectionOpenName = new StringAtom("System.Data.ConnectionState.Open");
		public static StringAtom ConnectionFetchingName = new StringAtom("System.Data.ConnectionState.Fetching");
		public static StringAtom ConnectionExecutingName = new StringAtom("System.Data.ConnectionState.Executing");
		public static StringAtom ConnectionConnectingName = new StringAtom("System.Data.ConnectionState.Connecting");
		public static StringAtom ConnectionClosedName = new StringAtom("System.Data.ConnectionState.Closed");
		public static StringAtom ConnectionStateEnumName = new StringAtom("System.Data.ConnectionState");
		/// <summary>
		/// Six System.Data.IsolationLevel member paths, then three bare adXact names, then the enum
		/// path. The adXact names carry no namespace and no dot, so they cannot be confused with
		/// the qualified members by a prefix test on "System.Data.".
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
		public static StringAtom IsolationLevelEnumName = new StringAtom("System.Data.IsolationLevel");
		/// <summary>
		/// AddMethodName holds the bare "Add". AddSuffix above holds ".Add". They are separate
		/// objects with different text, so each matches only its own form.
		/// </summary>
		public static StringAtom RefreshName = new StringAtom("Refresh");
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static StringAtom CountProperty = new StringAtom("Count");
		public static StringAtom AddMethodName = new StringAtom("Add");
		/// <summary>
		/// FieldsMetadataAddName's text equals FieldsMetadataName's text joined with AddSuffix's
		/// text: "FieldsMetadata" + ".Add" gives "FieldsMetadata.Add". The three atoms are still
		/// separate objects.
		/// </summary>
		public static StringAtom FieldsMetadataName = new StringAtom("FieldsMetadata");
		public static StringAtom FieldsMetadataAddName = new StringAtom("FieldsMetadata.Add");
		public static StringAtom FieldAttributeEnumName = new StringAtom("FieldAttributeEnum");
		public static StringAtom AppendName = new StringAtom("Append");
		public static StringAtom DataTypeEnumName = new StringAtom("DataTypeEnum");
		/// <summary>
		/// FieldsHelperName ("FieldsHelper") and FieldHelperName below ("FieldHelper") differ by a
		/// single s. FieldsMetadata and the FieldMetadata paths differ in the same way, so a
		/// comparison must use the full text to keep them apart.
		/// </summary>
		public static StringAtom FieldsHelperName = new StringAtom("FieldsHelper");
		public static StringAtom UnderlyingValueProperty = new StringAtom("UnderlyingValue");
		public static StringAtom GetTypeName = new StringAtom("GetType");
		/// <summary>
		/// DBUtils and GetDBType write DB in capitals, while DbTypeProperty holds "DbType". A
		/// case-sensitive comparison therefore treats "GetDBType" and "GetDbType" as different
		/// texts.
		/// </summary>
		public static StringAtom DbUtilsName = new StringAtom("DBUtils");
		/// <summary>
		/// The three FieldMetadata atoms, DataType, ColumnName and MaxLength, are dotted two-part
		/// paths that all share the "FieldMetadata." prefix. They are spread among bare names
		/// instead of being grouped.
		/// </summary>
		public static StringAtom FieldMetadataDataTypeName = new StringAtom("FieldMetadata.DataType");
		public static StringAtom GetDbTypeName = new StringAtom("GetDBType");
		public static StringAtom PrecisionProperty = new StringAtom("Precision");
		public static StringAtom OriginalValueProperty = new StringAtom("OriginalValue");
		public static StringAtom NumericScaleProperty = new StringAtom("NumericScale");
		public static StringAtom FieldMetadataColumnNameName = new StringAtom("FieldMetadata.ColumnName");
		/// <summary>
		/// GetChunkName and AppendChunkName share the "Chunk" ending. AppendChunk also begins with
		/// the text of AppendName, "Append", so a starts-with test on "Append" accepts both.
		/// </summary>
		public static StringAtom GetChunkName = new StringAtom("GetChunk");
		public static StringAtom FieldMetadataMaxLengthName = new StringAtom("FieldMetadata.MaxLength");
		public static StringAtom DataFormatProperty = new StringAtom("DataFormat");
		public static StringAtom AppendChunkName = new StringAtom("AppendChunk");
		public static StringAtom ActualSizeProperty = new StringAtom("ActualSize");
		public static StringAtom FieldHelperName = new StringAtom("FieldHelper");
		/// <summary>
		/// Nineteen System.Data.DbType member paths, then the enum path on its own. The order is
		/// neither alphabetical nor grouped by kind: Byte comes first and Object last. Each member
		/// text is the enum path plus "." plus the member name.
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
		public static StringAtom DbTypeEnumName = new StringAtom("System.Data.DbType");
		/// <summary>
		/// Mostly bare connection and command names. DbCommandName is the only full type path in
		/// this stretch, naming System.Data.Common.DbCommand.
		/// </summary>
		public static StringAtom VersionProperty = new StringAtom("Version");
		public static StringAtom RollbackName = new StringAtom("Rollback");
		public static StringAtom ProviderProperty = new StringAtom("Provider");
		public static StringAtom OpenSchemaName = new StringAtom("OpenSchema");
		public static StringAtom ModeProperty = new StringAtom("Mode");
		/// <summary>
		/// Holds the bare "IsolationLevel", which is the last segment of IsolationLevelEnumName's
		/// "System.Data.IsolationLevel". The two texts share that word, but only the latter is
		/// qualified.
		/// </summary>
		public static StringAtom IsolationLevelProperty = new StringAtom("IsolationLevel");
		public static StringAtom ExecuteNonQueryName = new StringAtom("ExecuteNonQuery");
		public static StringAtom DbCommandName = new StringAtom("System.Data.Common.DbCommand");
		public static StringAtom ResetCommandTimeOutName = new StringAtom("ResetCommandTimeOut");
		public static StringAtom DbConnectionHelperName = new StringAtom("DbConnectionHelper");
		public static StringAtom CreateCommandName = new StringAtom("CreateCommand");
		public static StringAtom CommandTextProperty = new StringAtom("CommandText");
		/// <summary>
		/// CommandTypeEnumName ("CommandTypeEnum") and CommandTypeEnumFullName below
		/// ("System.Data.CommandType") are different texts, not short and long forms of one name.
		/// Dropping the namespace from the second gives "CommandType", which equals
		/// CommandTypeProperty's text, not this one.
		/// </summary>
		public static StringAtom CommandTypeEnumName = new StringAtom("CommandTypeEnum");
		public static StringAtom CommandTypeProperty = new StringAtom("CommandType");
		public static StringAtom SetCommandTransactionName = new StringAtom("SetCommandTransaction");
		public static StringAtom TempCommandName = new StringAtom("TempCommand");
		public static StringAtom ErrorsProperty = new StringAtom("Errors");
		public static StringAtom ChangeDatabaseName = new StringAtom("ChangeDatabase");
		public static StringAtom DatabaseProperty = new StringAtom("Database");
		public static StringAtom ConnectionTimeoutProperty = new StringAtom("ConnectionTimeout");
		public static StringAtom CommitName = new StringAtom("Commit");
		/// <summary>
		/// These two are the only atoms carrying the UpgradeHelpers.DB namespace. Their
		/// second-to-last segment repeats DbConnectionHelperName's text. Both spell
		/// "CommandTimeOut" with a capital O, as ResetCommandTimeOutName does above.
		/// </summary>
		public static StringAtom SetCommandTimeOutFullName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
		public static StringAtom GetCommandTimeOutFullName = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
		/// <summary>
		/// DeEnlistName and EnlistName share "Enlist", and DeEnlist capitalizes the E after "De". A
		/// case-insensitive ends-with test on "enlist" accepts both, so only exact comparison tells
		/// them apart.
		/// </summary>
		public static StringAtom DeEnlistName = new StringAtom("DeEnlist");
		public static StringAtom BeginTransactionName = new StringAtom("BeginTransaction");
		public static StringAtom EnlistName = new StringAtom("Enlist");
		public static StringAtom TransactionManagerName = new StringAtom("TransactionManager");
		public static StringAtom AttributesProperty = new StringAtom("Attributes");
		public static StringAtom CreateConnectionName = new StringAtom("CreateConnection");
		public static StringAtom GetFactoryName = new StringAtom("GetFactory");
		public static StringAtom AdoFactoryManagerName = new StringAtom("AdoFactoryManager");
		/// <summary>
		/// Written in capitals with no separators, like TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC at the end of the class, and unlike the Pascal-case names around it.
		/// Its meaning is not shown here.
		/// </summary>
		public static StringAtom SpecialConstructorName = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom DbConnectionName = new StringAtom("System.Data.Common.DbConnection");
		/// <summary>
		/// System.Data.CommandType has exactly three members, Text, TableDirect and
		/// StoredProcedure, and all three appear here in full. Three bare adCmd names are
		/// interleaved with them, and the enum path closes the run.
		/// </summary>
		public static StringAtom AdCmdUnknownName = new StringAtom("adCmdUnknown");
		public static StringAtom CommandTypeTextName = new StringAtom("System.Data.CommandType.Text");
		public static StringAtom CommandTypeTableDirectName = new StringAtom("System.Data.CommandType.TableDirect");
		public static StringAtom CommandTypeStoredProcedureName = new StringAtom("System.Data.CommandType.StoredProcedure");
		public static StringAtom AdCmdFileName = new StringAtom("adCmdFile");
		public static StringAtom AdCmdUnspecifiedName = new StringAtom("adCmdUnspecified");
		public static StringAtom CommandTypeEnumFullName = new StringAtom("System.Data.CommandType");
		/// <summary>
		/// Nine handler/args name pairs, each EventHandler name directly followed by its matching
		/// EventArgs name. The RecordSet pairs write a capital S, while EndOfRecordset uses a
		/// lowercase s, so the spelling is not uniform across the pairs.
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
		/// A bare type-like name with no namespace, standing alone between the event names and the
		/// recordset method names.
		/// </summary>
		public static StringAtom StringParameterTypeName = new StringAtom("StringParameterType");
		/// <summary>
		/// Bare recordset method names. Several share prefixes (Update/UpdateBatch,
		/// Cancel/CancelUpdate/CancelBatch, Move/MoveNext), so a prefix test cannot tell them
		/// apart; only exact text comparison can.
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
		/// <summary>
		/// AdodbPersistXmlFormat below is the ADODB-prefixed counterpart of AdorPersistXmlFormat
		/// above, and SaveName here is the bare twin of SaveSuffix. DOMDocument and IXMLDOMDocument
		/// differ only by the leading "IXML" versus "" plus a capital-M spelling, so exact
		/// comparison is needed.
		/// </summary>
		public static StringAtom StayInSyncProperty = new StringAtom("StayInSync");
		public static StringAtom StatusProperty = new StringAtom("Status");
		public static StringAtom SeekName = new StringAtom("Seek");
		public static StringAtom SaveName = new StringAtom("Save");
		public static StringAtom AdodbPersistXmlFormat = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
		public static StringAtom DomDocumentName = new StringAtom("DOMDocument");
		public static StringAtom IXmlDomDocumentName = new StringAtom("IXMLDOMDocument");
		public static StringAtom SortProperty = new StringAtom("Sort");
		public static StringAtom PropertiesProperty = new StringAtom("Properties");
		/// <summary>
		/// StateName holds "State", the bare twin of StateSuffix's ".State". The two are separate
		/// objects.
		/// </summary>
		public static StringAtom StateName = new StringAtom("State");
		public static StringAtom SourceProperty = new StringAtom("Source");
		public static StringAtom RecordCountProperty = new StringAtom("RecordCount");
		public static StringAtom MaxRecordsProperty = new StringAtom("MaxRecords");
		public static StringAtom MarshalOptionsProperty = new StringAtom("MarshalOptions");
		public static StringAtom LockTypeEnumName = new StringAtom("LockTypeEnum");
		public static StringAtom LockTypeProperty = new StringAtom("LockType");
		public static StringAtom GetStringName = new StringAtom("GetString");
		public static StringAtom GetRowsName = new StringAtom("GetRows");
		/// <summary>
		/// The only enum name atom here written with a library prefix, "ADODB.". The other enum
		/// names, such as LockTypeEnumName and BookmarkEnumName, are bare.
		/// </summary>
		public static StringAtom GetRowsOptionEnumName = new StringAtom("ADODB.GetRowsOptionEnum");
		/// <summary>
		/// Second IntegerAtom, holding -1. It sits between GetRowsOptionEnumName and FindName
		/// instead of next to the other two integer atoms.
		/// </summary>
		public static IntegerAtom MinusOneInteger = new IntegerAtom(-1);
		public static StringAtom FindName = new StringAtom("Find");
		public static StringAtom PageSizeProperty = new StringAtom("PageSize");
		public static StringAtom PageCountProperty = new StringAtom("PageCount");
		public static StringAtom IndexProperty = new StringAtom("Index");
		public static StringAtom FilterProperty = new StringAtom("Filter");
		/// <summary>
		/// Third and last IntegerAtom, holding 0.
		/// </summary>
		public static IntegerAtom ZeroInteger = new IntegerAtom(0);
		public static StringAtom FieldsProperty = new StringAtom("Fields");
		/// <summary>
		/// EofName here and BofName below are the bare twins of EofSuffix and BofSuffix, with the
		/// same capitals and no dot.
		/// </summary>
		public static StringAtom EofName = new StringAtom("EOF");
		public static StringAtom EditModeProperty = new StringAtom("EditMode");
		public static StringAtom DataMemberProperty = new StringAtom("DataMember");
		public static StringAtom DataSourceProperty = new StringAtom("DataSource");
		public static StringAtom CursorTypeProperty = new StringAtom("CursorType");
		public static StringAtom CursorLocationEnumName = new StringAtom("CursorLocationEnum");
		public static StringAtom CursorLocationProperty = new StringAtom("CursorLocation");
		public static StringAtom ResyncName = new StringAtom("Resync");
		public static StringAtom DeleteName = new StringAtom("Delete");
		public static StringAtom CloseName = new StringAtom("Close");
		public static StringAtom CompareBookmarksName = new StringAtom("CompareBookmarks");
		public static StringAtom CacheSizeProperty = new StringAtom("CacheSize");
		public static StringAtom RecordsetProperty = new StringAtom("Recordset");
		public static StringAtom CloneName = new StringAtom("Clone");
		/// <summary>
		/// Its text contains a hyphen and an exclamation mark, so unlike its neighbours it is not a
		/// valid C# or Visual Basic identifier. It cannot match any of the member names held by the
		/// other atoms.
		/// </summary>
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		/// <summary>
		/// One of the few full .NET type paths among the recordset names, alongside the System.Data
		/// enum paths above.
		/// </summary>
		public static StringAtom SystemDataRowName = new StringAtom("System.Data.DataRow");
		public static StringAtom BookmarkName = new StringAtom("Bookmark");
		public static StringAtom BofName = new StringAtom("BOF");
		public static StringAtom ConnectionStringProperty = new StringAtom("ConnectionString");
		public static StringAtom ActiveConnectionProperty = new StringAtom("ActiveConnection");
		public static StringAtom MoveName = new StringAtom("Move");
		public static StringAtom CancelName = new StringAtom("Cancel");
		public static StringAtom ActiveCommandProperty = new StringAtom("ActiveCommand");
		public static StringAtom AbsolutePositionProperty = new StringAtom("AbsolutePosition");
		/// <summary>
		/// The enum name for the three ".adPos" suffixes declared far above. Like BookmarkEnumName,
		/// it has no library prefix.
		/// </summary>
		public static StringAtom PositionEnumName = new StringAtom("PositionEnum");
		public static StringAtom AdodbName = new StringAtom("ADODB");
		public static StringAtom AbsolutePageProperty = new StringAtom("AbsolutePage");
		/// <summary>
		/// Spells ADO in capitals, as AdoDataControlHelperName's "ADODataControlHelper" does,
		/// although the field names write Ado.
		/// </summary>
		public static StringAtom AdoRecordSetHelperName = new StringAtom("ADORecordSetHelper");
		public static StringAtom AdFlatBevelName = new StringAtom("adFlatBevel");
		/// <summary>
		/// A digit follows the "ad" prefix directly. The text is still a valid identifier, because
		/// its first character is a letter.
		/// </summary>
		public static StringAtom Ad3DBevelName = new StringAtom("ad3DBevel");
		/// <summary>
		/// TYPEMAPS, INHERITANCE, nomap and ACTIVEXTOINTRINSIC, together with the
		/// underscore-wrapped _VbControlExtender_Intrinsic, break the naming patterns used above.
		/// Three are all capitals, nomap is all lowercase, and the fifth starts with an underscore.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom NoMapName = new StringAtom("nomap");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Last initializer in the order the fields are written, so it is the final field set when
		/// the type's static fields are initialized.
		/// </summary>
		public static StringAtom BlankStringAtom = new StringAtom("");
	}
}
