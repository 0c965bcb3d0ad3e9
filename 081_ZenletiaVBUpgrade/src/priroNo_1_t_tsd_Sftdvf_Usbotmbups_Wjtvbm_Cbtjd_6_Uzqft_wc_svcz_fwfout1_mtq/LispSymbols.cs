/*
 * Builds a fixed set of Lisp symbol atoms, looking each one up once in the Kablok parser's symbol
 * table by its literal name and keeping the returned SymbolAtom in a public static field. Other
 * code reads these fields instead of repeating the getSymbol call and the string. Every member is
 * static and there is no instance state, so the class acts only as a shared catalog of symbols.
 * The alias for the parser's SymbolTable exists because this class also declares a field named
 * SymbolTable, which would otherwise hide the type inside the class body.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using KablokSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
	/// <summary>
	/// The attribute has no effect on any of these members, because .NET serialization covers
	/// instance fields and every field here is static; a serialized instance of this class carries
	/// no data.
	/// </summary>
	[System.Serializable]
	public class LispSymbols
	{
		/// <summary>
		/// The initializers run once, in the order written, during type initialization and before
		/// any field is first read. Because there is no static constructor, the runtime may run
		/// them earlier than that first read. If any getSymbol call throws, the type fails to
		/// initialize, and every later access to any field of this class throws
		/// TypeInitializationException.
		/// </summary>
		public static SymbolAtom ResParams = KablokSymbolTable.getSymbol("res-params");
		public static SymbolAtom ResEventName = KablokSymbolTable.getSymbol("res-event-name");
		public static SymbolAtom ResCompName = KablokSymbolTable.getSymbol("res-comp-name");
		/// <summary>
		/// The res- symbols for params, event name, component name and instance match the vb6-
		/// symbols for event name, component name and instance that follow. Together with the two
		/// functor symbols, they form res/vb6 pairs under one naming scheme.
		/// </summary>
		public static SymbolAtom ResInstance = KablokSymbolTable.getSymbol("res-instance");
		public static SymbolAtom Vb6EventName = KablokSymbolTable.getSymbol("vb6-event-name");
		public static SymbolAtom Vb6CompName = KablokSymbolTable.getSymbol("vb6-comp-name");
		public static SymbolAtom Vb6Instance = KablokSymbolTable.getSymbol("vb6-instance");
		/// <summary>
		/// ResFunctor and Vb6Functor complete the res/vb6 pairing begun by the fields above; the
		/// prefix is part of the looked-up text, so "res-functor" and "vb6-functor" are two
		/// separate symbols.
		/// </summary>
		public static SymbolAtom ResFunctor = KablokSymbolTable.getSymbol("res-functor");
		public static SymbolAtom Vb6Functor = KablokSymbolTable.getSymbol("vb6-functor");
		public static SymbolAtom EPair = KablokSymbolTable.getSymbol("epair");
		public static SymbolAtom IsUserType = KablokSymbolTable.getSymbol("is-user-type");
		public static SymbolAtom EventId = KablokSymbolTable.getSymbol("event-id");
		public static SymbolAtom ItemId = KablokSymbolTable.getSymbol("item-id");
		public static SymbolAtom ValInArray = KablokSymbolTable.getSymbol(":valinarray");
		public static SymbolAtom Sender = KablokSymbolTable.getSymbol("sender");
		public static SymbolAtom S1 = KablokSymbolTable.getSymbol("s1");
		public static SymbolAtom FunctionId = KablokSymbolTable.getSymbol("function-id");
		public static SymbolAtom UpgradeTodo = KablokSymbolTable.getSymbol(":upgrade-todo");
		public static SymbolAtom RestEwi = KablokSymbolTable.getSymbol("rest-ewi");
		/// <summary>
		/// The trailing question mark belongs to the symbol text; "event-is-from-user?" is the
		/// exact name looked up. Other predicate-style fields such as IsDefinedInAxHost and HasMap
		/// likewise keep their "?" in the string.
		/// </summary>
		public static SymbolAtom EventIsFromUser = KablokSymbolTable.getSymbol("event-is-from-user?");
		public static SymbolAtom StackTrace = KablokSymbolTable.getSymbol("stack-trace");
		public static SymbolAtom ExceptionMessage = KablokSymbolTable.getSymbol("exception-message");
		public static SymbolAtom VbLogLevelError = KablokSymbolTable.getSymbol("vb-log-level-error");
		public static SymbolAtom LogMessage = KablokSymbolTable.getSymbol("logmessage");
		public static SymbolAtom TryCatch = KablokSymbolTable.getSymbol("try-catch");
		public static SymbolAtom SearchCallEventFun = KablokSymbolTable.getSymbol("search-call-event-fun");
		public static SymbolAtom SearchEventInfo = KablokSymbolTable.getSymbol("search-event-info");
		public static SymbolAtom Fun = KablokSymbolTable.getSymbol("fun");
		public static SymbolAtom IsDefinedInAxHost = KablokSymbolTable.getSymbol("isdefinedinaxhost?");
		public static SymbolAtom HasMap = KablokSymbolTable.getSymbol("has-map?");
		/// <summary>
		/// The asterisks are part of the name, so "*vbevents-mapping-table*" and the later
		/// "*mapping-table*" are two distinct symbols even though both field names mention a
		/// mapping table.
		/// </summary>
		public static SymbolAtom VbEventsMappingTable = KablokSymbolTable.getSymbol("*vbevents-mapping-table*");
		public static SymbolAtom GetHash = KablokSymbolTable.getSymbol("gethash");
		public static SymbolAtom IsFromUserLibrary = KablokSymbolTable.getSymbol("is-from-user-library?");
		public static SymbolAtom GetModule = KablokSymbolTable.getSymbol("get-module");
		public static SymbolAtom IsActivexException = KablokSymbolTable.getSymbol("is-activex-exception?");
		public static SymbolAtom IsActivexControlArray = KablokSymbolTable.getSymbol("is-activex-controlarray?");
		public static SymbolAtom IsActivex = KablokSymbolTable.getSymbol("is-activex?");
		public static SymbolAtom EventDefinedInAxHost = KablokSymbolTable.getSymbol("event-defined-in-axhost?");
		public static SymbolAtom GetEventCallMap = KablokSymbolTable.getSymbol("geteventcallmap");
		/// <summary>
		/// IdFunction holds "id-function", which differs from the plain "id", ":id" and "&amp;id"
		/// symbols declared further down.
		/// </summary>
		public static SymbolAtom IdFunction = KablokSymbolTable.getSymbol("id-function");
		public static SymbolAtom Index = KablokSymbolTable.getSymbol("index");
		public static SymbolAtom RestArgs = KablokSymbolTable.getSymbol("rest-args");
		public static SymbolAtom ResExp = KablokSymbolTable.getSymbol("res-exp");
		public static SymbolAtom InnerType = KablokSymbolTable.getSymbol("inner-type");
		/// <summary>
		/// Like the other names wrapped in asterisks, "*current-control-array-index*" is looked up
		/// with the asterisks included.
		/// </summary>
		public static SymbolAtom CurrentControlArrayIndex = KablokSymbolTable.getSymbol("*current-control-array-index*");
		public static SymbolAtom MappingTable = KablokSymbolTable.getSymbol("*mapping-table*");
		public static SymbolAtom SetInfoForLog = KablokSymbolTable.getSymbol("set-info-for-log");
		public static SymbolAtom GetObjectTypeName = KablokSymbolTable.getSymbol("get-object-type-name");
		public static SymbolAtom RenameThisEventIfNecessary = KablokSymbolTable.getSymbol("rename-thisevent-ifisnecessary");
		public static SymbolAtom OriginalType = KablokSymbolTable.getSymbol("original-type");
		public static SymbolAtom ObjectType = KablokSymbolTable.getSymbol("object-type");
		public static SymbolAtom CompType = KablokSymbolTable.getSymbol("comp-type");
		public static SymbolAtom ResFullInvocation = KablokSymbolTable.getSymbol("res-full-invocation");
		public static SymbolAtom ReportErrorToConsole = KablokSymbolTable.getSymbol("report-error-to-console");
		public static SymbolAtom MapCallEvent = KablokSymbolTable.getSymbol("map-call-event");
		public static SymbolAtom DotWith = KablokSymbolTable.getSymbol(":dot-with");
		public static SymbolAtom RescueRef = KablokSymbolTable.getSymbol("rescue->&");
		public static SymbolAtom Expr = KablokSymbolTable.getSymbol("expr");
		public static SymbolAtom Anything = KablokSymbolTable.getSymbol("anything");
		/// <summary>
		/// DecomposeEventReference and the later DecomposeEventReference2 are looked up by
		/// different strings, the second ending in "-2", so they never refer to the same atom.
		/// </summary>
		public static SymbolAtom DecomposeEventReference = KablokSymbolTable.getSymbol("decompose-event-reference");
		public static SymbolAtom Bag = KablokSymbolTable.getSymbol("bag");
		/// <summary>
		/// Id holds the bare "id". IdKeyword holds ":id" and AmpId holds "&amp;id", and these are
		/// three separate lookups, so code that compares symbols must pick the field whose text
		/// matches the s-expression it inspects.
		/// </summary>
		public static SymbolAtom Id = KablokSymbolTable.getSymbol("id");
		public static SymbolAtom Instance = KablokSymbolTable.getSymbol("instance");
		public static SymbolAtom Wc = KablokSymbolTable.getSymbol("wc");
		public static SymbolAtom DecomposeEventReference2 = KablokSymbolTable.getSymbol("decompose-event-reference-2");
		public static SymbolAtom IsAUserControl = KablokSymbolTable.getSymbol("is-a-usercontrol?");
		/// <summary>
		/// Nothing holds ":nothing", with the colon. It is unrelated to the Null check symbol
		/// "null?" declared later.
		/// </summary>
		public static SymbolAtom Nothing = KablokSymbolTable.getSymbol(":nothing");
		public static SymbolAtom Param = KablokSymbolTable.getSymbol(":param");
		public static SymbolAtom TypeToIdRes = KablokSymbolTable.getSymbol("type->id-res");
		/// <summary>
		/// ConstructorDot (":constructor-dot") and New (":new") are separate keyword symbols;
		/// neither is derived from the other.
		/// </summary>
		public static SymbolAtom ConstructorDot = KablokSymbolTable.getSymbol(":constructor-dot");
		public static SymbolAtom New = KablokSymbolTable.getSymbol(":new");
		public static SymbolAtom EventArgs = KablokSymbolTable.getSymbol("event-args");
		public static SymbolAtom CompRef = KablokSymbolTable.getSymbol("comp-ref");
		public static SymbolAtom StandardTransformationForUserEvents = KablokSymbolTable.getSymbol("standard-transformation-for-user-events");
		public static SymbolAtom Call = KablokSymbolTable.getSymbol(":call");
		public static SymbolAtom Params = KablokSymbolTable.getSymbol("params");
		public static SymbolAtom RenameCallEvent = KablokSymbolTable.getSymbol("rename-call-event");
		public static SymbolAtom GetInfo = KablokSymbolTable.getSymbol("get-info");
		public static SymbolAtom RenName = KablokSymbolTable.getSymbol("ren-name");
		/// <summary>
		/// ToRes holds the text "-&gt;res". The field name does not show the arrow, so search for
		/// this symbol by its string rather than by the field name.
		/// </summary>
		public static SymbolAtom ToRes = KablokSymbolTable.getSymbol("->res");
		public static SymbolAtom GetRenamedName = KablokSymbolTable.getSymbol("get-renamed-name");
		public static SymbolAtom Sch = KablokSymbolTable.getSymbol("sch");
		public static SymbolAtom IsInDot = KablokSymbolTable.getSymbol("is-in-dot?");
		public static SymbolAtom Name = KablokSymbolTable.getSymbol("name");
		public static SymbolAtom IndexRef = KablokSymbolTable.getSymbol("index-ref");
		/// <summary>
		/// Eq holds "eq?" and Equal, declared later, holds "equal?". These are two different
		/// symbols, so a match against one never succeeds on the other.
		/// </summary>
		public static SymbolAtom Eq = KablokSymbolTable.getSymbol("eq?");
		public static SymbolAtom Changed = KablokSymbolTable.getSymbol("changed?");
		public static SymbolAtom SchReplaceTempFunction = KablokSymbolTable.getSymbol("sch-replace-temp-function");
		public static SymbolAtom OldStruct = KablokSymbolTable.getSymbol("old-struct");
		public static SymbolAtom ReplaceRecCloneRef = KablokSymbolTable.getSymbol("replace-rec-clone-ref");
		public static SymbolAtom NewElements = KablokSymbolTable.getSymbol("new-elements");
		public static SymbolAtom NewStruct = KablokSymbolTable.getSymbol("new-struct");
		public static SymbolAtom EvalNewStruct = KablokSymbolTable.getSymbol("eval-new-struct");
		/// <summary>
		/// This block of colon-prefixed keywords (":this", ":dot", ":id", ":funcall", ":integer",
		/// ":def") sits alongside the ampersand-prefixed forms declared later. For example, ":dot"
		/// here and "&amp;dot" further down are distinct atoms.
		/// </summary>
		public static SymbolAtom This = KablokSymbolTable.getSymbol(":this");
		public static SymbolAtom Dot = KablokSymbolTable.getSymbol(":dot");
		public static SymbolAtom IdKeyword = KablokSymbolTable.getSymbol(":id");
		public static SymbolAtom FunCall = KablokSymbolTable.getSymbol(":funcall");
		public static SymbolAtom IntegerKeyword = KablokSymbolTable.getSymbol(":integer");
		public static SymbolAtom Def = KablokSymbolTable.getSymbol(":def");
		public static SymbolAtom ExtensibilityLocalRenaming = KablokSymbolTable.getSymbol("extensibility-local-renaming");
		/// <summary>
		/// IsNull holds "null?"; the field name puts the predicate first, while the symbol text
		/// puts the question mark last.
		/// </summary>
		public static SymbolAtom IsNull = KablokSymbolTable.getSymbol("null?");
		public static SymbolAtom NewIndexName = KablokSymbolTable.getSymbol("new-index-name");
		public static SymbolAtom SenderName = KablokSymbolTable.getSymbol("sender-name");
		public static SymbolAtom ArrayName = KablokSymbolTable.getSymbol("array-name");
		public static SymbolAtom IndexName = KablokSymbolTable.getSymbol("index-name");
		public static SymbolAtom Code = KablokSymbolTable.getSymbol("code");
		public static SymbolAtom ChangeArrayIndex = KablokSymbolTable.getSymbol("changearrayindex");
		public static SymbolAtom IsUserControlEventCall = KablokSymbolTable.getSymbol("isusercontroleventcall?");
		public static SymbolAtom MigrateUserDefinedEvent = KablokSymbolTable.getSymbol("migrate-userdefinedevent");
		/// <summary>
		/// IsEmptySegment holds "empty-segment?". SegmentFirst, Segment and MapSegment use their
		/// own texts, so each segment-related name is a separate lookup.
		/// </summary>
		public static SymbolAtom IsEmptySegment = KablokSymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom SegmentFirst = KablokSymbolTable.getSymbol("segment-first");
		public static SymbolAtom LogmUcEventNotSupported = KablokSymbolTable.getSymbol("logm-ucevent-not-supported");
		public static SymbolAtom Res = KablokSymbolTable.getSymbol("res");
		/// <summary>
		/// RsSetPme and RsGetPme hold "rs-setpme" and "rs-getpme", written without a hyphen between
		/// the verb and "pme". The later RsGetPmeType ("rs-getpmetype") is again a separate symbol.
		/// </summary>
		public static SymbolAtom RsSetPme = KablokSymbolTable.getSymbol("rs-setpme");
		public static SymbolAtom RsGetPme = KablokSymbolTable.getSymbol("rs-getpme");
		public static SymbolAtom OriginalPme = KablokSymbolTable.getSymbol("original-pme");
		public static SymbolAtom AdjustedExp = KablokSymbolTable.getSymbol("adjusted-exp");
		public static SymbolAtom RenamedCompName = KablokSymbolTable.getSymbol("renamed-comp-name");
		public static SymbolAtom Component = KablokSymbolTable.getSymbol("component");
		public static SymbolAtom RsSetObjectType = KablokSymbolTable.getSymbol("rs-setobjecttype");
		public static SymbolAtom RsSetObjectName = KablokSymbolTable.getSymbol("rs-setobjectname");
		/// <summary>
		/// The asterisks and the question mark are both part of "*is-migrating-usercontrol?*", so
		/// the lookup needs all of them exactly as written.
		/// </summary>
		public static SymbolAtom IsMigratingUserControl = KablokSymbolTable.getSymbol("*is-migrating-usercontrol?*");
		public static SymbolAtom TypeCompleteName = KablokSymbolTable.getSymbol("type-complete-name");
		/// <summary>
		/// The four rubyeventmigrationfun-no-migrate-towfc names share one prefix but differ in
		/// their suffixes ("", "-frame", "-dirlistscroll", "-comboboxdblclick"). The custom-message
		/// and default-message variants declared later extend the same prefix.
		/// </summary>
		public static SymbolAtom RubyMigrationFunNoMigrate = KablokSymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
		public static SymbolAtom RubyMigrationFunNoMigrateFrame = KablokSymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-frame");
		public static SymbolAtom RubyMigrationFunNoMigrateDirListScroll = KablokSymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-dirlistscroll");
		public static SymbolAtom RubyMigrationFunNoMigrateComboBoxDblClick = KablokSymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-comboboxdblclick");
		public static SymbolAtom Mapm = KablokSymbolTable.getSymbol("mapm");
		public static SymbolAtom RsGetPmeType = KablokSymbolTable.getSymbol("rs-getpmetype");
		public static SymbolAtom ExtractVbType = KablokSymbolTable.getSymbol("extract-vb-type");
		/// <summary>
		/// Arguments1 ("arguments1") and Arguments ("arguments") are distinct symbols, as is the
		/// shorter Args ("args") declared later.
		/// </summary>
		public static SymbolAtom Arguments1 = KablokSymbolTable.getSymbol("arguments1");
		public static SymbolAtom ObjectName = KablokSymbolTable.getSymbol("object-name");
		public static SymbolAtom TypeName = KablokSymbolTable.getSymbol("type-name");
		public static SymbolAtom Arguments = KablokSymbolTable.getSymbol("arguments");
		public static SymbolAtom RubyMigrationFunNoMigrateCustomMessage = KablokSymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-custommessage");
		public static SymbolAtom ComponentName = KablokSymbolTable.getSymbol("component-name");
		public static SymbolAtom LogEwi = KablokSymbolTable.getSymbol("log-ewi");
		public static SymbolAtom RubyMigrationFunNoMigrateDefaultMessage = KablokSymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-defaultmessage");
		public static SymbolAtom OriginalExp = KablokSymbolTable.getSymbol("original-exp");
		public static SymbolAtom SubName = KablokSymbolTable.getSymbol("sub-name");
		public static SymbolAtom LogmWinFormsEventNotSupported = KablokSymbolTable.getSymbol("logm-winforms-event-not-supported");
		public static SymbolAtom LogAndGetEwi = KablokSymbolTable.getSymbol("log-&-get-ewi");
		/// <summary>
		/// Seq holds ":seq" with the colon, matching the other keyword-style fields above.
		/// </summary>
		public static SymbolAtom Seq = KablokSymbolTable.getSymbol(":seq");
		public static SymbolAtom SetLogInfoState = KablokSymbolTable.getSymbol("setloginfostate");
		public static SymbolAtom Body = KablokSymbolTable.getSymbol("body");
		public static SymbolAtom Implements = KablokSymbolTable.getSymbol("implements");
		public static SymbolAtom Args = KablokSymbolTable.getSymbol("args");
		public static SymbolAtom StringAppend = KablokSymbolTable.getSymbol("string-append");
		public static SymbolAtom Modifiers = KablokSymbolTable.getSymbol("modifiers");
		/// <summary>
		/// VbSubDecl holds ":vb-sub-decl". The name is looked up exactly as written, colon and
		/// hyphens included.
		/// </summary>
		public static SymbolAtom VbSubDecl = KablokSymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom AdjustedNameExp = KablokSymbolTable.getSymbol("adjustednameexp");
		public static SymbolAtom RenameThisComponentIfNecessary = KablokSymbolTable.getSymbol("rename-thiscomponent-ifisnecessary");
		public static SymbolAtom RenamedComponent = KablokSymbolTable.getSymbol("renamedcomponent");
		public static SymbolAtom GetLogInfoState = KablokSymbolTable.getSymbol("getloginfostate");
		public static SymbolAtom LogInfo = KablokSymbolTable.getSymbol("loginfo");
		/// <summary>
		/// RubyMigrationFunNotDefined holds "rubyeventmigrationfun-not-defined" and
		/// RubyMigrationFunUndefined, two lines later, holds "rubyeventmigrationfun-notdefined".
		/// The strings differ only by one hyphen, so they are two different atoms; use whichever
		/// field has the exact text the consuming code expects.
		/// </summary>
		public static SymbolAtom RubyMigrationFunNotDefined = KablokSymbolTable.getSymbol("rubyeventmigrationfun-not-defined");
		public static SymbolAtom Error = KablokSymbolTable.getSymbol("error");
		public static SymbolAtom RubyMigrationFunUndefined = KablokSymbolTable.getSymbol("rubyeventmigrationfun-notdefined");
		/// <summary>
		/// AmpDotWith ("&amp;dot-with") is distinct from DotWith (":dot-with"), and AmpDot
		/// ("&amp;dot") is distinct from Dot (":dot"). The prefix character is part of each name.
		/// </summary>
		public static SymbolAtom AmpDotWith = KablokSymbolTable.getSymbol("&dot-with");
		public static SymbolAtom GetFirstElementFromWithStack = KablokSymbolTable.getSymbol("get-first-element-from-with-expression-stack");
		public static SymbolAtom FunctionRef = KablokSymbolTable.getSymbol("function-ref");
		public static SymbolAtom CurrentModuleName = KablokSymbolTable.getSymbol("*current-module-name*");
		public static SymbolAtom IsWithEventsField = KablokSymbolTable.getSymbol("is-with-events-field?");
		public static SymbolAtom Else = KablokSymbolTable.getSymbol("else");
		/// <summary>
		/// UnresolvedType, FunType and AmpType all carry a leading ampersand
		/// ("&amp;unresolved-type", "&amp;fun-type", "&amp;type"). The plain TypeKey field holds
		/// "type" without it.
		/// </summary>
		public static SymbolAtom UnresolvedType = KablokSymbolTable.getSymbol("&unresolved-type");
		public static SymbolAtom GetCompleteName = KablokSymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom TypeExtends = KablokSymbolTable.getSymbol("type-extends?");
		public static SymbolAtom VbUserType = KablokSymbolTable.getSymbol("vb-user-type");
		public static SymbolAtom Equal = KablokSymbolTable.getSymbol("equal?");
		public static SymbolAtom AmpDot = KablokSymbolTable.getSymbol("&dot");
		public static SymbolAtom TypeComponent = KablokSymbolTable.getSymbol("type-component");
		public static SymbolAtom FunType = KablokSymbolTable.getSymbol("&fun-type");
		public static SymbolAtom AmpType = KablokSymbolTable.getSymbol("&type");
		public static SymbolAtom Item = KablokSymbolTable.getSymbol("item");
		public static SymbolAtom ModuleName = KablokSymbolTable.getSymbol("module-name");
		public static SymbolAtom TypeItem = KablokSymbolTable.getSymbol("type-item");
		public static SymbolAtom CompName = KablokSymbolTable.getSymbol("comp-name");
		public static SymbolAtom AmpId = KablokSymbolTable.getSymbol("&id");
		/// <summary>
		/// The field named SymbolTable holds the atom for "*symbol-table*". Because this member
		/// shares its simple name with the parser's SymbolTable class, every initializer in this
		/// class refers to the class through the KablokSymbolTable alias.
		/// </summary>
		public static SymbolAtom SymbolTable = KablokSymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// FetchType holds "get-type". Here the field name and the symbol text differ, so a search
		/// by string will not find this field under "FetchType".
		/// </summary>
		public static SymbolAtom FetchType = KablokSymbolTable.getSymbol("get-type");
		/// <summary>
		/// StringName holds the plain "string" and TypeKey, below, holds the plain "type". These
		/// field names also differ from the symbol text they look up.
		/// </summary>
		public static SymbolAtom StringName = KablokSymbolTable.getSymbol("string");
		public static SymbolAtom EventName = KablokSymbolTable.getSymbol("event-name");
		public static SymbolAtom TypeKey = KablokSymbolTable.getSymbol("type");
		public static SymbolAtom DoYouHaveThisEvent = KablokSymbolTable.getSymbol("do-you-have-this-event?");
		public static SymbolAtom ArgsCount = KablokSymbolTable.getSymbol("args-count");
		public static SymbolAtom CheckIfThisIsAnEvent = KablokSymbolTable.getSymbol("checkifthisisanevent?");
		public static SymbolAtom Segment = KablokSymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = KablokSymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = KablokSymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = KablokSymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = KablokSymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = KablokSymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = KablokSymbolTable.getSymbol("new-rest");
		/// <summary>
		/// XVariable holds the one-letter symbol "x".
		/// </summary>
		public static SymbolAtom XVariable = KablokSymbolTable.getSymbol("x");
		public static SymbolAtom Eval = KablokSymbolTable.getSymbol("eval");
		public static SymbolAtom Result = KablokSymbolTable.getSymbol("result");
		/// <summary>
		/// EvalDepthFirst ("eval-depth-first") and Eval ("eval") are separate symbols, despite the
		/// shared prefix.
		/// </summary>
		public static SymbolAtom EvalDepthFirst = KablokSymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// DeffIdentation holds "*deff-identation*", spelled exactly as it appears here. This is
		/// the last initializer, so it runs after every other lookup in the class has completed.
		/// </summary>
		public static SymbolAtom DeffIdentation = KablokSymbolTable.getSymbol("*deff-identation*");
	}
}
