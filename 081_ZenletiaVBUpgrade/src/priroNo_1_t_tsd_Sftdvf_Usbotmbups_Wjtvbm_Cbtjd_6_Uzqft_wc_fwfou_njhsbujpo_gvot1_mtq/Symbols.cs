/*
 * Holds, as public static fields, the SymbolAtom values that the Kablok runtime's
 * SymbolTable.getSymbol returns for a fixed set of names. Other C# code can then name a symbol
 * through a field such as Symbols.ExitSub instead of passing a string to getSymbol. Each field is
 * filled by its own initializer, and the runtime runs all of them, in the order they are written,
 * as the class's static initialization before any static field is first read. The string literal
 * handed to getSymbol, not the C# field name, decides which symbol a field holds.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using KablokSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
    /// <summary>
    /// Serialization copies instance fields only, and every field here is static, so a serialized
    /// Symbols instance carries none of the atoms. A deserialized copy sees whatever the static
    /// fields hold in the receiving process.
    /// </summary>
    [System.Serializable]
    public class Symbols {
        /// <summary>
        /// The constructor does nothing, and the class has no instance fields, so an instance holds
        /// no state. All access goes through the class name, for example Symbols.ExitSub.
        /// </summary>
        public Symbols() {}
/// <summary>
/// Each field below calls getSymbol once with a literal name. If any of those calls throws, the
/// runtime raises TypeInitializationException on the first use of the class, and every field
/// becomes unreachable together, not only the failing one. The fields are public and not readonly,
/// so an assignment anywhere replaces the atom for every later reader; these initializers only set
/// starting values.
/// </summary>
public static SymbolAtom ExitSub = KablokSymbolTable.getSymbol(":exit-sub");
/// <summary>
/// The asterisks and the trailing question mark are part of the string passed to getSymbol. A
/// lookup of is-migrating-a-form without them passes a different string.
/// </summary>
public static SymbolAtom IsMigratingAForm = KablokSymbolTable.getSymbol("*is-migrating-a-form?*");
/// <summary>
/// The leading colon is part of the name too. Boolean, Integer, Single and Long all pass
/// colon-prefixed strings (:boolean, :integer, :single, :long), while other fields pass bare words.
/// </summary>
public static SymbolAtom Boolean = KablokSymbolTable.getSymbol(":boolean");
/// <summary>
/// Several names share the prefix rubyeventcorrection- and differ only after the hyphen:
/// withisinitializingvar, addcode, noargs, changebyrefargs, dontchangeargs, updateeventargs,
/// leavethesameargs and two justchangetodefault variants. The field name repeats that suffix, so it
/// is the quickest way to find the right one.
/// </summary>
public static SymbolAtom RubyEventCorrectionWithIsInitializingVar = KablokSymbolTable.getSymbol("rubyeventcorrection-withisinitializingvar");
/// <summary>
/// Hyphen use is not uniform. ObjectName passes object-name with a hyphen, but ObjectType passes
/// objecttype with none, so the field names alone do not show which form a string takes.
/// </summary>
public static SymbolAtom ObjectName = KablokSymbolTable.getSymbol("object-name");
/// <summary>
/// AddCode passes addcode, and RubyEventCorrectionAddCode passes rubyeventcorrection-addcode. These
/// are two separate strings and two separate lookups, even though one ends with the other.
/// </summary>
public static SymbolAtom AddCode = KablokSymbolTable.getSymbol("addcode");
public static SymbolAtom RubyEventCorrectionAddCode = KablokSymbolTable.getSymbol("rubyeventcorrection-addcode");
/// <summary>
/// RsSetPmeType passes rs-setpmetype and RsSetPme passes rs-setpme. The shorter string is a prefix
/// of the longer, but getSymbol receives each whole string, so they stay distinct.
/// </summary>
public static SymbolAtom RsSetPmeType = KablokSymbolTable.getSymbol("rs-setpmetype");
public static SymbolAtom RsSetPme = KablokSymbolTable.getSymbol("rs-setpme");
public static SymbolAtom RsSetObjectName = KablokSymbolTable.getSymbol("rs-setobjectname");
public static SymbolAtom ObjectType = KablokSymbolTable.getSymbol("objecttype");
public static SymbolAtom RsSetObjectType = KablokSymbolTable.getSymbol("rs-setobjecttype");
/// <summary>
/// Ewi passes the bare ewi, and LogEwi passes log-ewi. RubyEventMigrationFunLogEwi and
/// LogDifferentBehaviorEwi further down pass still longer strings that contain ewi, each its own
/// lookup.
/// </summary>
public static SymbolAtom Ewi = KablokSymbolTable.getSymbol("ewi");
public static SymbolAtom LogEwi = KablokSymbolTable.getSymbol("log-ewi");
/// <summary>
/// CodeCorrection passes codecorrection. CodeCorrectionFunction (codecorrectionfunction),
/// CodeCorrectionFunctions (codecorrectionfunctions) and EventCorrection (eventcorrection) are
/// separate strings, differing by a trailing word or letter.
/// </summary>
public static SymbolAtom CodeCorrection = KablokSymbolTable.getSymbol("codecorrection");
public static SymbolAtom EventMigrated = KablokSymbolTable.getSymbol("event-migrated");
public static SymbolAtom RubyEventMigrationFunLogEwi = KablokSymbolTable.getSymbol("rubyeventmigrationfun-logewi");
public static SymbolAtom RubyEventCorrectionNoArgs = KablokSymbolTable.getSymbol("rubyeventcorrection-noargs");
public static SymbolAtom RubyEventCorrectionChangeByRefArgs = KablokSymbolTable.getSymbol("rubyeventcorrection-changebyrefargs");
public static SymbolAtom RubyEventCorrectionDontChangeArgs = KablokSymbolTable.getSymbol("rubyeventcorrection-dontchangeargs");
/// <summary>
/// Three nearby names differ only in hyphens and suffix. EventArgsName passes event-args-name,
/// EventArgsIdentifier passes eventargs-name, and EventArgs passes eventargs, so choose the field
/// by the exact string needed.
/// </summary>
public static SymbolAtom EventArgsName = KablokSymbolTable.getSymbol("event-args-name");
public static SymbolAtom RubyEventCorrectionUpdateEventArgs = KablokSymbolTable.getSymbol("rubyeventcorrection-updateeventargs");
/// <summary>
/// The two justchangetodefault strings differ only by cancel before twfc versus no cancel before
/// wfc. That is the whole difference between this field and the next.
/// </summary>
public static SymbolAtom RubyEventCorrectionJustChangeToDefaultCancelTwfcArguments = KablokSymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultcanceltwfcarguments");
public static SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArguments = KablokSymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
/// <summary>
/// The tlistevent names come in two forms, such as tlisteventitemquerydata-correction and the same
/// text followed by -correction-parametercorrection. Itemquerydata, hscroll, gridcellclick,
/// dragover and dragdrop have both forms here, while vscroll and gridcelldblclick have only the
/// -correction form.
/// </summary>
public static SymbolAtom TListEventItemQueryDataCorrection = KablokSymbolTable.getSymbol("tlisteventitemquerydata-correction");
/// <summary>
/// Many names come in pairs, a word and the same word with type appended:
/// siblingindex/siblingindextype, itemindex/itemindextype, pos/postype, scrollcode/scrollcodetype,
/// canceldefault/canceldefaulttype, button/buttontype, gridcell/gridcelltype, state/statetype,
/// y/ytype and control/controltype. Each half is its own field.
/// </summary>
public static SymbolAtom SiblingIndex = KablokSymbolTable.getSymbol("siblingindex");
public static SymbolAtom SiblingIndexType = KablokSymbolTable.getSymbol("siblingindextype");
public static SymbolAtom ItemIndex = KablokSymbolTable.getSymbol("itemindex");
public static SymbolAtom ItemIndexType = KablokSymbolTable.getSymbol("itemindextype");
public static SymbolAtom TListEventItemQueryDataParameterCorrection = KablokSymbolTable.getSymbol("tlisteventitemquerydata-correction-parametercorrection");
public static SymbolAtom TListEventVScrollCorrection = KablokSymbolTable.getSymbol("tlisteventvscroll-correction");
public static SymbolAtom TListEventHScrollCorrection = KablokSymbolTable.getSymbol("tlisteventhscroll-correction");
/// <summary>
/// Pos passes pos and PosType passes postype. The field names capitalise the split, but the strings
/// carry no separator.
/// </summary>
public static SymbolAtom Pos = KablokSymbolTable.getSymbol("pos");
public static SymbolAtom PosType = KablokSymbolTable.getSymbol("postype");
public static SymbolAtom ScrollCode = KablokSymbolTable.getSymbol("scrollcode");
public static SymbolAtom ScrollCodeType = KablokSymbolTable.getSymbol("scrollcodetype");
/// <summary>
/// CancelDefault passes canceldefault, and Cancel further down passes cancel. The shorter string is
/// not derived from the longer; both are looked up on their own.
/// </summary>
public static SymbolAtom CancelDefault = KablokSymbolTable.getSymbol("canceldefault");
public static SymbolAtom CancelDefaultType = KablokSymbolTable.getSymbol("canceldefaulttype");
public static SymbolAtom TListEventHScrollParameterCorrection = KablokSymbolTable.getSymbol("tlisteventhscroll-correction-parametercorrection");
public static SymbolAtom TListEventGridCellDblClickCorrection = KablokSymbolTable.getSymbol("tlisteventgridcelldblclick-correction");
public static SymbolAtom TListEventGridCellClickCorrection = KablokSymbolTable.getSymbol("tlisteventgridcellclick-correction");
public static SymbolAtom Button = KablokSymbolTable.getSymbol("button");
public static SymbolAtom ButtonType = KablokSymbolTable.getSymbol("buttontype");
public static SymbolAtom GridCell = KablokSymbolTable.getSymbol("gridcell");
public static SymbolAtom GridCellType = KablokSymbolTable.getSymbol("gridcelltype");
public static SymbolAtom TListEventGridCellClickParameterCorrection = KablokSymbolTable.getSymbol("tlisteventgridcellclick-correction-parametercorrection");
public static SymbolAtom TListEventDragOverCorrection = KablokSymbolTable.getSymbol("tlisteventdragover-correction");
/// <summary>
/// Integer passes :integer with a colon, while State and StateType on the next lines pass bare
/// words. The colon decides which string getSymbol receives.
/// </summary>
public static SymbolAtom Integer = KablokSymbolTable.getSymbol(":integer");
public static SymbolAtom State = KablokSymbolTable.getSymbol("state");
public static SymbolAtom StateType = KablokSymbolTable.getSymbol("statetype");
/// <summary>
/// F4 passes f4. F3, F2 and F1 pass f3, f2 and f1 and are declared in that descending order at
/// scattered places. Declaration order only affects when each initializer runs during static
/// initialization.
/// </summary>
public static SymbolAtom F4 = KablokSymbolTable.getSymbol("f4");
public static SymbolAtom TListEventDragOverParameterCorrection = KablokSymbolTable.getSymbol("tlisteventdragover-correction-parametercorrection");
public static SymbolAtom GeneralEventCorrection = KablokSymbolTable.getSymbol("generalevent-correction");
public static SymbolAtom TListEventDragDropCorrection = KablokSymbolTable.getSymbol("tlisteventdragdrop-correction");
public static SymbolAtom Single = KablokSymbolTable.getSymbol(":single");
/// <summary>
/// Y passes y and YType passes ytype.
/// </summary>
public static SymbolAtom Y = KablokSymbolTable.getSymbol("y");
public static SymbolAtom YType = KablokSymbolTable.getSymbol("ytype");
public static SymbolAtom F3 = KablokSymbolTable.getSymbol("f3");
/// <summary>
/// XType passes xtype. No field here is named X; the symbol for the bare string x is held by the
/// field Operand near the end of the class.
/// </summary>
public static SymbolAtom XType = KablokSymbolTable.getSymbol("xtype");
public static SymbolAtom F2 = KablokSymbolTable.getSymbol("f2");
/// <summary>
/// Control passes control and ControlType passes controltype. The later fields Component and
/// ComponentType follow the same word-plus-type shape with component.
/// </summary>
public static SymbolAtom Control = KablokSymbolTable.getSymbol("control");
public static SymbolAtom ControlType = KablokSymbolTable.getSymbol("controltype");
public static SymbolAtom TListEventDragDropParameterCorrection = KablokSymbolTable.getSymbol("tlisteventdragdrop-correction-parametercorrection");
/// <summary>
/// DefaultCancelChangeRubyEventParamsToWfcEvent passes
/// defaultcancelchangerubyeventparamstowfcevent. It is a different string from
/// ChangeRubyEventParamsToCancelWfcEvents and ChangeRubyEventParamsToWfcEvents further down, which
/// drop default and end in events.
/// </summary>
public static SymbolAtom DefaultCancelChangeRubyEventParamsToWfcEvent = KablokSymbolTable.getSymbol("defaultcancelchangerubyeventparamstowfcevent");
public static SymbolAtom DefaultChangeRubyEventParamsToWfcEvent = KablokSymbolTable.getSymbol("defaultchangerubyeventparamstowfcevent");
public static SymbolAtom Props = KablokSymbolTable.getSymbol("props");
/// <summary>
/// StringQuery passes string? with the question mark, and StringKeyword further down passes plain
/// string. The two are different strings and different lookups.
/// </summary>
public static SymbolAtom StringQuery = KablokSymbolTable.getSymbol("string?");
public static SymbolAtom BlankLine = KablokSymbolTable.getSymbol(":blank-line");
public static SymbolAtom IsType = KablokSymbolTable.getSymbol(":is-type");
/// <summary>
/// Diamond passes the three characters :&lt;&gt;, the colon included.
/// </summary>
public static SymbolAtom Diamond = KablokSymbolTable.getSymbol(":<>");
public static SymbolAtom Nothing = KablokSymbolTable.getSymbol(":nothing");
public static SymbolAtom VbIs = KablokSymbolTable.getSymbol(":vb+is");
public static SymbolAtom Not = KablokSymbolTable.getSymbol(":not");
/// <summary>
/// If passes :if with a colon, while Else further down passes else with none. The two strings
/// differ in form as well as in word.
/// </summary>
public static SymbolAtom If = KablokSymbolTable.getSymbol(":if");
public static SymbolAtom Long = KablokSymbolTable.getSymbol(":long");
public static SymbolAtom Cancel = KablokSymbolTable.getSymbol("cancel");
/// <summary>
/// DefList passes :def-list, while Def further down passes :def. Both carry the colon.
/// </summary>
public static SymbolAtom DefList = KablokSymbolTable.getSymbol(":def-list");
public static SymbolAtom LogDifferentBehaviorEwi = KablokSymbolTable.getSymbol("log-different-behavior-ewi");
public static SymbolAtom AddScrollHandler = KablokSymbolTable.getSymbol("add-scroll-handler");
/// <summary>
/// ChangeRubyEventParamsToCancelWfcEvents and ChangeRubyEventByRefParamsToByVal further down pass
/// names with no hyphens at all. Only the field names are split into words.
/// </summary>
public static SymbolAtom ChangeRubyEventParamsToCancelWfcEvents = KablokSymbolTable.getSymbol("changerubyeventparamstocancelwfcevents");
public static SymbolAtom NewArgList = KablokSymbolTable.getSymbol("new-arg-list");
/// <summary>
/// ByRef passes byref? with a trailing question mark that the field name drops. The same happens
/// for HasBody (body?), Eq (eq?), IsEqual (equal?) and IsNull (null?).
/// </summary>
public static SymbolAtom ByRef = KablokSymbolTable.getSymbol("byref?");
/// <summary>
/// NewArgs passes new-args, and NewArgsCompact further down passes newargs. NewArgList passes
/// new-arg-list, singular arg. All three are separate lookups.
/// </summary>
public static SymbolAtom NewArgs = KablokSymbolTable.getSymbol("new-args");
public static SymbolAtom ChangeRubyEventByRefParamsToByVal = KablokSymbolTable.getSymbol("changerubyeventbyrefparamstobyval");
public static SymbolAtom FixEventName = KablokSymbolTable.getSymbol("fixeventname");
public static SymbolAtom FullEventName = KablokSymbolTable.getSymbol("full-event-name");
/// <summary>
/// GenerateCSharp passes *generate-csharp*, asterisks included. Other asterisk-wrapped names
/// include *is-migrating-usercontrol?*, *renaming-table*, *maps-table* and *symbol-table*.
/// </summary>
public static SymbolAtom GenerateCSharp = KablokSymbolTable.getSymbol("*generate-csharp*");
public static SymbolAtom IsForm = KablokSymbolTable.getSymbol("is-form?");
public static SymbolAtom IsUserControl = KablokSymbolTable.getSymbol("is-user-control?");
public static SymbolAtom IsAnEventRenamed = KablokSymbolTable.getSymbol("isaneventrenamed?");
public static SymbolAtom IsMigratingUserControl = KablokSymbolTable.getSymbol("*is-migrating-usercontrol?*");
public static SymbolAtom IsControlOnForm = KablokSymbolTable.getSymbol("is-control-on-form?");
public static SymbolAtom EventDefined = KablokSymbolTable.getSymbol("event-defined?");
public static SymbolAtom ArgTypes = KablokSymbolTable.getSymbol("arg-types");
public static SymbolAtom ReturnType = KablokSymbolTable.getSymbol("return-type");
public static SymbolAtom PmeName = KablokSymbolTable.getSymbol("pme-name");
public static SymbolAtom AccessType = KablokSymbolTable.getSymbol("access-type");
public static SymbolAtom PmeClass = KablokSymbolTable.getSymbol("pme-class");
public static SymbolAtom GetAccessLevel = KablokSymbolTable.getSymbol("get-access-level");
/// <summary>
/// The ampersand is part of &amp;pme-signature. ArgRef (&amp;arg), OptionalRef (&amp;optional),
/// DotRef (&amp;dot), FunTypeRef (&amp;fun-type), VoidRef (&amp;void), TypeRef (&amp;type) and
/// IdRef (&amp;id) follow the same pattern. A Ref suffix in a field name does not by itself mean an
/// ampersand: NewParamRef, EventRef and SegmentRef pass plain hyphenated strings.
/// </summary>
public static SymbolAtom PmeSignature = KablokSymbolTable.getSymbol("&pme-signature");
public static SymbolAtom GetConflictResolutionScheme = KablokSymbolTable.getSymbol("get-conflict-resolution-scheme");
public static SymbolAtom GetObjectTypeName = KablokSymbolTable.getSymbol("get-object-type-name");
/// <summary>
/// NewEventName passes neweventname with no hyphens, while NewEventNameText further down passes
/// new-event-name, and NewEvent passes new-event. Read the literal before choosing among them.
/// </summary>
public static SymbolAtom NewEventName = KablokSymbolTable.getSymbol("neweventname");
public static SymbolAtom EventTemp = KablokSymbolTable.getSymbol("event-temp");
/// <summary>
/// Several handles names sit in this class. HandlesEventName passes handles-event-name, Handles
/// passes handles, HandlesKeyword passes :handles, HandlesName passes handles-name and HandlesNames
/// passes handles-names.
/// </summary>
public static SymbolAtom HandlesEventName = KablokSymbolTable.getSymbol("handles-event-name");
public static SymbolAtom NewControlName = KablokSymbolTable.getSymbol("new-control-name");
public static SymbolAtom OriginalEventName = KablokSymbolTable.getSymbol("original-event-name");
public static SymbolAtom OriginalControlName = KablokSymbolTable.getSymbol("original-control-name");
public static SymbolAtom ItemTypeCompleteName = KablokSymbolTable.getSymbol("item-type-complete-name");
public static SymbolAtom IsFromUser = KablokSymbolTable.getSymbol("is-from-user?");
public static SymbolAtom MappingExternalMap = KablokSymbolTable.getSymbol("*mapping-external-map?*");
public static SymbolAtom EventDecl = KablokSymbolTable.getSymbol("event-decl");
/// <summary>
/// FunCall passes :funcall and Call passes :call. Both carry the colon, like the other
/// colon-prefixed names.
/// </summary>
public static SymbolAtom FunCall = KablokSymbolTable.getSymbol(":funcall");
public static SymbolAtom Call = KablokSymbolTable.getSymbol(":call");
public static SymbolAtom GetMapAllSources = KablokSymbolTable.getSymbol("getmapallsources");
public static SymbolAtom NewEvent = KablokSymbolTable.getSymbol("new-event");
public static SymbolAtom GetAncestorAllSources = KablokSymbolTable.getSymbol("getancestorallsources");
public static SymbolAtom ComType = KablokSymbolTable.getSymbol("com-type");
public static SymbolAtom EventCompleteName = KablokSymbolTable.getSymbol("event-complete-name");
/// <summary>
/// ProtectedModifier passes :protected-modifier, and PrivateModifier a few lines on passes
/// :private-modifier. ChangeEventModifier passes change-eventmodifier, with no colon and a
/// different hyphen layout.
/// </summary>
public static SymbolAtom ProtectedModifier = KablokSymbolTable.getSymbol(":protected-modifier");
public static SymbolAtom Before = KablokSymbolTable.getSymbol("before");
public static SymbolAtom After = KablokSymbolTable.getSymbol("after");
public static SymbolAtom PrivateModifier = KablokSymbolTable.getSymbol(":private-modifier");
public static SymbolAtom ChangeEventModifier = KablokSymbolTable.getSymbol("change-eventmodifier");
public static SymbolAtom VbUserType = KablokSymbolTable.getSymbol("vb-user-type");
public static SymbolAtom ParentType = KablokSymbolTable.getSymbol("parent-type");
public static SymbolAtom EventNameExistsInParent = KablokSymbolTable.getSymbol("eventnameexistsinparent");
public static SymbolAtom GetParentType = KablokSymbolTable.getSymbol("get-parent-type");
public static SymbolAtom CompTypeName = KablokSymbolTable.getSymbol("comp-type-name");
/// <summary>
/// Else passes the bare word else, with no colon.
/// </summary>
public static SymbolAtom Else = KablokSymbolTable.getSymbol("else");
public static SymbolAtom CompType = KablokSymbolTable.getSymbol("comp-type");
public static SymbolAtom ObjectElements = KablokSymbolTable.getSymbol("object-elements");
public static SymbolAtom EventNameExists = KablokSymbolTable.getSymbol("eventnameexists");
public static SymbolAtom CurrentModuleEventHandlers = KablokSymbolTable.getSymbol("*current-module-event-handlers*");
public static SymbolAtom Anything = KablokSymbolTable.getSymbol("anything");
public static SymbolAtom IsActiveX = KablokSymbolTable.getSymbol("is-activex?");
public static SymbolAtom EventTypeName = KablokSymbolTable.getSymbol("event-type-name");
/// <summary>
/// EventSender passes eventsender and EventArgs passes eventargs, both without hyphens. EventType,
/// however, passes event-type with one.
/// </summary>
public static SymbolAtom EventSender = KablokSymbolTable.getSymbol("eventsender");
public static SymbolAtom EventArgs = KablokSymbolTable.getSymbol("eventargs");
public static SymbolAtom EventType = KablokSymbolTable.getSymbol("event-type");
public static SymbolAtom CompNameItem = KablokSymbolTable.getSymbol("comp-name-item");
public static SymbolAtom EventNameItem = KablokSymbolTable.getSymbol("event-name-item");
public static SymbolAtom EventHandlersElementsToAnalyze = KablokSymbolTable.getSymbol("event-handlers-elements-to-analyze");
/// <summary>
/// The segment names vary in form: segment-flatten, segment-ref, segment-iterate, segment-rest,
/// segment-first, segment-length, segment-&gt;hashtable-equal, map-segment, empty-segment? and the
/// plain segment. Each has its own field and its own lookup.
/// </summary>
public static SymbolAtom SegmentFlatten = KablokSymbolTable.getSymbol("segment-flatten");
public static SymbolAtom TheItems = KablokSymbolTable.getSymbol("the-items");
public static SymbolAtom TheHandlesItems = KablokSymbolTable.getSymbol("the-handles-items");
public static SymbolAtom Attributes = KablokSymbolTable.getSymbol("attributes");
public static SymbolAtom Implements = KablokSymbolTable.getSymbol("implements");
/// <summary>
/// HasBody passes body?, and Body further down passes body.
/// </summary>
public static SymbolAtom HasBody = KablokSymbolTable.getSymbol("body?");
public static SymbolAtom Handles = KablokSymbolTable.getSymbol("handles");
public static SymbolAtom AttributeList = KablokSymbolTable.getSymbol(":attribute-list");
public static SymbolAtom AvoidCutNamespaces = KablokSymbolTable.getSymbol("*avoid-cut-namespaces*");
public static SymbolAtom TmpAvoidCutNamespaces = KablokSymbolTable.getSymbol("tmp-avoid-cut-namespaces");
public static SymbolAtom NewItem = KablokSymbolTable.getSymbol("new-item");
/// <summary>
/// StringCiEquals passes string-ci=?, and every character, including = and ?, is part of the
/// lookup.
/// </summary>
public static SymbolAtom StringCiEquals = KablokSymbolTable.getSymbol("string-ci=?");
/// <summary>
/// The + inside sw-feature+msdatagridlib is part of the string, as in the other sw-feature+ names.
/// SwFeatureFpSpread and SwFeatureFpSpreadDirect differ only by the trailing -direct.
/// </summary>
public static SymbolAtom SwFeatureMsDataGridLib = KablokSymbolTable.getSymbol("sw-feature+msdatagridlib");
public static SymbolAtom SwFeatureFpSpread = KablokSymbolTable.getSymbol("sw-feature+fpspread");
public static SymbolAtom SwFeatureFpSpreadDirect = KablokSymbolTable.getSymbol("sw-feature+fpspread-direct");
public static SymbolAtom CompCompleteName = KablokSymbolTable.getSymbol("comp-complete-name");
public static SymbolAtom SwFeatureTrueDbGridLibDb = KablokSymbolTable.getSymbol("sw-feature+truedbgridlibdb");
public static SymbolAtom SwitchableFeatureManager = KablokSymbolTable.getSymbol("*switchable-feature-manager*");
public static SymbolAtom IsFeatureOn = KablokSymbolTable.getSymbol("is-feature-on?");
public static SymbolAtom IsSpecialLibrary = KablokSymbolTable.getSymbol("is-special-library?");
public static SymbolAtom EventHandler = KablokSymbolTable.getSymbol("event-handler");
public static SymbolAtom GetEventHandlersFromString = KablokSymbolTable.getSymbol("get-event-handlers-from-string");
/// <summary>
/// Param, New, AddAssign, Base and This pass :param, :new, :+=, :base and :this. Assign further
/// down passes :=.
/// </summary>
public static SymbolAtom Param = KablokSymbolTable.getSymbol(":param");
public static SymbolAtom New = KablokSymbolTable.getSymbol(":new");
public static SymbolAtom AddAssign = KablokSymbolTable.getSymbol(":+=");
public static SymbolAtom Base = KablokSymbolTable.getSymbol(":base");
public static SymbolAtom This = KablokSymbolTable.getSymbol(":this");
public static SymbolAtom Field = KablokSymbolTable.getSymbol("field");
public static SymbolAtom RenamingTable = KablokSymbolTable.getSymbol("*renaming-table*");
public static SymbolAtom GetRenamedName = KablokSymbolTable.getSymbol("get-renamed-name");
public static SymbolAtom GetEventAssignment = KablokSymbolTable.getSymbol("get-event-assignment");
/// <summary>
/// Param2 passes param2 and is declared before Param1, which passes param1. The order only sets
/// which initializer runs first.
/// </summary>
public static SymbolAtom Param2 = KablokSymbolTable.getSymbol("param2");
public static SymbolAtom Param1 = KablokSymbolTable.getSymbol("param1");
public static SymbolAtom NewSubName = KablokSymbolTable.getSymbol("new-sub-name");
public static SymbolAtom ReportErrorToConsole = KablokSymbolTable.getSymbol("report-error-to-console");
/// <summary>
/// CodeCorrectionFunction passes the singular codecorrectionfunction. CodeCorrectionFunctions and
/// MyCodeCorrectionFunctions a few lines on pass codecorrectionfunctions and
/// my-code-correction-functions.
/// </summary>
public static SymbolAtom CodeCorrectionFunction = KablokSymbolTable.getSymbol("codecorrectionfunction");
public static SymbolAtom RegisterEventWithNewName = KablokSymbolTable.getSymbol("registereventwithnewname");
public static SymbolAtom MigratedMethod = KablokSymbolTable.getSymbol("migrated-method");
public static SymbolAtom ValInArray = KablokSymbolTable.getSymbol(":valinarray");
public static SymbolAtom NewArgsCompact = KablokSymbolTable.getSymbol("newargs");
/// <summary>
/// IndexName passes index-name, while IndexNameValue further down passes indexname. Only the hyphen
/// separates the two strings.
/// </summary>
public static SymbolAtom IndexName = KablokSymbolTable.getSymbol("index-name");
public static SymbolAtom RemoveIndexArgument = KablokSymbolTable.getSymbol("removeindexargument");
public static SymbolAtom CodeCorrectionFunctions = KablokSymbolTable.getSymbol("codecorrectionfunctions");
public static SymbolAtom MyCodeCorrectionFunctions = KablokSymbolTable.getSymbol("my-code-correction-functions");
/// <summary>
/// The four *new-event-…* names differ only in the word before the closing asterisk: object-ref,
/// object-name, args and sender-arg.
/// </summary>
public static SymbolAtom NewEventObjectRef = KablokSymbolTable.getSymbol("*new-event-object-ref*");
public static SymbolAtom NewEventObjectName = KablokSymbolTable.getSymbol("*new-event-object-name*");
public static SymbolAtom NewEventArgs = KablokSymbolTable.getSymbol("*new-event-args*");
public static SymbolAtom NewEventSenderArg = KablokSymbolTable.getSymbol("*new-event-sender-arg*");
public static SymbolAtom EventCorrection = KablokSymbolTable.getSymbol("eventcorrection");
public static SymbolAtom NewEventParamName = KablokSymbolTable.getSymbol("neweventparamname");
public static SymbolAtom NewSenderName = KablokSymbolTable.getSymbol("newsendername");
/// <summary>
/// RubyEventCorrectionLeaveTheSameArgs passes rubyeventcorrection-leavethesameargs, one more of the
/// rubyeventcorrection- family declared apart from the others.
/// </summary>
public static SymbolAtom RubyEventCorrectionLeaveTheSameArgs = KablokSymbolTable.getSymbol("rubyeventcorrection-leavethesameargs");
public static SymbolAtom NewEventHandlerType = KablokSymbolTable.getSymbol("neweventhandlertype");
public static SymbolAtom NewEventParamType = KablokSymbolTable.getSymbol("neweventparamtype");
public static SymbolAtom NewSenderType = KablokSymbolTable.getSymbol("newsendertype");
public static SymbolAtom NewMethodName = KablokSymbolTable.getSymbol("newmethodname");
/// <summary>
/// DefaultRubyEventMigrationFunNew and DefaultRubyEventMigrationFunMapGrammar pass
/// default-rubyeventmigrationfun- followed by new or mapgrammar. DefaultRubyEventMigrationFun
/// further down passes the same prefix with nothing after it.
/// </summary>
public static SymbolAtom DefaultRubyEventMigrationFunNew = KablokSymbolTable.getSymbol("default-rubyeventmigrationfun-new");
public static SymbolAtom DefaultRubyEventMigrationFunMapGrammar = KablokSymbolTable.getSymbol("default-rubyeventmigrationfun-mapgrammar");
public static SymbolAtom IsNotSupportedType = KablokSymbolTable.getSymbol("is-not-supported-type?");
public static SymbolAtom IsTypeCompleteNameToActiveX = KablokSymbolTable.getSymbol("is-type-complete-name-to-activex?");
public static SymbolAtom GetEventInterfaceType = KablokSymbolTable.getSymbol("get-event-interface-type");
public static SymbolAtom InterfaceType = KablokSymbolTable.getSymbol("interfacetype");
/// <summary>
/// The field name is shorter than its string: RemoveControlArrayFromType passes
/// remove-control-array-from-type-if-required, including the -if-required ending.
/// </summary>
public static SymbolAtom RemoveControlArrayFromType = KablokSymbolTable.getSymbol("remove-control-array-from-type-if-required");
/// <summary>
/// TypeCompleteName passes type-complete-name, while TypeCompleteNameLower further down passes
/// typecompletename without hyphens. IsTypeCompleteNameToActiveX passes
/// is-type-complete-name-to-activex?.
/// </summary>
public static SymbolAtom TypeCompleteName = KablokSymbolTable.getSymbol("type-complete-name");
public static SymbolAtom IsDefinedInMappingEvents = KablokSymbolTable.getSymbol("isdefinedinmappingevents?");
public static SymbolAtom IsControlArray = KablokSymbolTable.getSymbol("is-controlarray?");
public static SymbolAtom NewCompName = KablokSymbolTable.getSymbol("new-comp-name");
public static SymbolAtom ChangeArrayIndex = KablokSymbolTable.getSymbol("changearrayindex");
/// <summary>
/// Finally, Catches and Try pass :finally, :catches and :try with colons. TryCatch further down
/// passes try-catch without one.
/// </summary>
public static SymbolAtom Finally = KablokSymbolTable.getSymbol(":finally");
public static SymbolAtom Catches = KablokSymbolTable.getSymbol(":catches");
public static SymbolAtom Try = KablokSymbolTable.getSymbol(":try");
public static SymbolAtom FixedRest = KablokSymbolTable.getSymbol("fixed-rest");
public static SymbolAtom CompNameRen = KablokSymbolTable.getSymbol("comp-name-ren");
public static SymbolAtom NewCode = KablokSymbolTable.getSymbol("new-code");
public static SymbolAtom ByRefAssignments = KablokSymbolTable.getSymbol("byref-assignments");
public static SymbolAtom GetTypeBeforeTyping = KablokSymbolTable.getSymbol("get-type-before-typing");
public static SymbolAtom EqualType = KablokSymbolTable.getSymbol("equal-type?");
public static SymbolAtom IsVbPrimitiveType = KablokSymbolTable.getSymbol("is-vb-primitive-type?");
public static SymbolAtom ResPHandlerType = KablokSymbolTable.getSymbol("res-p-handler-type");
public static SymbolAtom PEventValueAssigned = KablokSymbolTable.getSymbol("p-event-value-assigned");
public static SymbolAtom MapsTable = KablokSymbolTable.getSymbol("*maps-table*");
public static SymbolAtom PEventId = KablokSymbolTable.getSymbol("p-event-id");
public static SymbolAtom PEventName = KablokSymbolTable.getSymbol("p-event-name");
public static SymbolAtom PHandlerType = KablokSymbolTable.getSymbol("p-handler-type");
public static SymbolAtom PHandlerName = KablokSymbolTable.getSymbol("p-handler-name");
public static SymbolAtom PEvent = KablokSymbolTable.getSymbol("p-event");
public static SymbolAtom I = KablokSymbolTable.getSymbol("i");
public static SymbolAtom Dash = KablokSymbolTable.getSymbol("-");
public static SymbolAtom SegmentRef = KablokSymbolTable.getSymbol("segment-ref");
public static SymbolAtom PHandler = KablokSymbolTable.getSymbol("p-handler");
public static SymbolAtom SegmentIterate = KablokSymbolTable.getSymbol("segment-iterate");
public static SymbolAtom NewDecls = KablokSymbolTable.getSymbol("new-decls");
public static SymbolAtom TypeId = KablokSymbolTable.getSymbol("type-id");
public static SymbolAtom EArgumentType = KablokSymbolTable.getSymbol("e-argument-type");
public static SymbolAtom NewEventNameText = KablokSymbolTable.getSymbol("new-event-name");
public static SymbolAtom IsUserControlControlArray = KablokSymbolTable.getSymbol("is-usercontrol-controlarray?");
/// <summary>
/// GreaterThan passes &gt;, Caret passes ^ and Mod passes mod; each is a single short string.
/// </summary>
public static SymbolAtom GreaterThan = KablokSymbolTable.getSymbol(">");
public static SymbolAtom SegmentRest = KablokSymbolTable.getSymbol("segment-rest");
public static SymbolAtom IdName = KablokSymbolTable.getSymbol("id-name");
/// <summary>
/// ToResult passes -&gt;res. ToResultNoSecondaryEffects further down passes
/// -&gt;res-no-secondary-effects, which begins with the same characters but is a separate lookup.
/// </summary>
public static SymbolAtom ToResult = KablokSymbolTable.getSymbol("->res");
public static SymbolAtom ArgRef = KablokSymbolTable.getSymbol("&arg");
public static SymbolAtom Mod = KablokSymbolTable.getSymbol("mod");
public static SymbolAtom OptionalRef = KablokSymbolTable.getSymbol("&optional");
/// <summary>
/// IndexNameValue passes indexname, the unhyphenated counterpart of the index-name string held by
/// IndexName.
/// </summary>
public static SymbolAtom IndexNameValue = KablokSymbolTable.getSymbol("indexname");
public static SymbolAtom IncludeIndexReferenceForControlArray = KablokSymbolTable.getSymbol("include-index-reference-for-control-array");
public static SymbolAtom Params = KablokSymbolTable.getSymbol("params");
public static SymbolAtom HandlerParamList = KablokSymbolTable.getSymbol("handler-param-list");
public static SymbolAtom GetUdEventUserControlParams = KablokSymbolTable.getSymbol("get-udevent-usercontrolparams");
public static SymbolAtom EventParamList = KablokSymbolTable.getSymbol("event-param-list");
public static SymbolAtom IsAUserControl = KablokSymbolTable.getSymbol("is-a-usercontrol?");
public static SymbolAtom IsAUserDefEvent = KablokSymbolTable.getSymbol("isauserdefevent?");
public static SymbolAtom NeedToAddDims = KablokSymbolTable.getSymbol("need-to-add-dims");
public static SymbolAtom CurrentEventArgs = KablokSymbolTable.getSymbol("*current-event-args*");
public static SymbolAtom TheArgs = KablokSymbolTable.getSymbol("the-args");
public static SymbolAtom TheComponentType = KablokSymbolTable.getSymbol("the-component-type");
public static SymbolAtom TheComponentId = KablokSymbolTable.getSymbol("the-component-id");
public static SymbolAtom TheEventName = KablokSymbolTable.getSymbol("the-event-name");
public static SymbolAtom TheComponentName = KablokSymbolTable.getSymbol("the-component-name");
public static SymbolAtom MigrateUserDefinedEvent = KablokSymbolTable.getSymbol("migrate-userdefinedevent");
/// <summary>
/// Cast passes :cast and CastType passes cast-type; only the first carries a colon.
/// </summary>
public static SymbolAtom Cast = KablokSymbolTable.getSymbol(":cast");
public static SymbolAtom CastType = KablokSymbolTable.getSymbol("cast-type");
/// <summary>
/// S passes s, and T passes t.
/// </summary>
public static SymbolAtom S = KablokSymbolTable.getSymbol("s");
public static SymbolAtom T = KablokSymbolTable.getSymbol("t");
public static SymbolAtom EventPropName = KablokSymbolTable.getSymbol("event-prop-name");
/// <summary>
/// EventArgsIdentifier passes eventargs-name, with the hyphen placed differently from
/// event-args-name in EventArgsName.
/// </summary>
public static SymbolAtom EventArgsIdentifier = KablokSymbolTable.getSymbol("eventargs-name");
public static SymbolAtom Assign = KablokSymbolTable.getSymbol(":=");
public static SymbolAtom Decls = KablokSymbolTable.getSymbol("decls");
public static SymbolAtom ExtractByRefAssignments = KablokSymbolTable.getSymbol("extract-byref-assignments");
public static SymbolAtom Code = KablokSymbolTable.getSymbol("code");
public static SymbolAtom SubDecl = KablokSymbolTable.getSymbol("sub-decl");
public static SymbolAtom DefaultRubyEventMigrationFun = KablokSymbolTable.getSymbol("default-rubyeventmigrationfun");
public static SymbolAtom NewExp = KablokSymbolTable.getSymbol("new-exp");
public static SymbolAtom DefaultActiveXMigrationFun = KablokSymbolTable.getSymbol("default-activex-migrationfun");
public static SymbolAtom FromDefaultActiveXMigrationFun = KablokSymbolTable.getSymbol("*from-default-activex-migrationfun*");
public static SymbolAtom HandlesName = KablokSymbolTable.getSymbol("handles-name");
public static SymbolAtom MethodName = KablokSymbolTable.getSymbol("method-name");
public static SymbolAtom ChangeRubyEventParamsToWfcEvents = KablokSymbolTable.getSymbol("changerubyeventparamstowfcevents");
/// <summary>
/// Seq passes :seq.
/// </summary>
public static SymbolAtom Seq = KablokSymbolTable.getSymbol(":seq");
public static SymbolAtom OriginalArg = KablokSymbolTable.getSymbol("original-arg");
public static SymbolAtom CurrentArg = KablokSymbolTable.getSymbol("current-arg");
public static SymbolAtom GetEventArgs = KablokSymbolTable.getSymbol("get-event-args");
public static SymbolAtom OriginalArgs = KablokSymbolTable.getSymbol("original-args");
public static SymbolAtom Constructor = KablokSymbolTable.getSymbol(":constructor");
public static SymbolAtom OldId = KablokSymbolTable.getSymbol("oldid");
public static SymbolAtom CloneInfo = KablokSymbolTable.getSymbol("clone-info");
public static SymbolAtom CaseSensitiveException = KablokSymbolTable.getSymbol("case-sensitive-exception");
public static SymbolAtom CorrectedId = KablokSymbolTable.getSymbol("corrected-id");
public static SymbolAtom TheArg = KablokSymbolTable.getSymbol("the-arg");
public static SymbolAtom NewParamRef = KablokSymbolTable.getSymbol("new-param-ref");
public static SymbolAtom DowncaseFirstLetter = KablokSymbolTable.getSymbol("downcase-first-letter");
public static SymbolAtom ArgName = KablokSymbolTable.getSymbol("arg-name");
public static SymbolAtom Arg = KablokSymbolTable.getSymbol("arg");
public static SymbolAtom OriginalArgName = KablokSymbolTable.getSymbol("original-arg-name");
public static SymbolAtom CorrectParameter = KablokSymbolTable.getSymbol("correct-parameter");
/// <summary>
/// IdMarked passes :id-marked and IdMarkedDot passes :id-marked-dot. Id and Dot a little further
/// down pass :id and :dot.
/// </summary>
public static SymbolAtom IdMarked = KablokSymbolTable.getSymbol(":id-marked");
public static SymbolAtom IdMarkedDot = KablokSymbolTable.getSymbol(":id-marked-dot");
/// <summary>
/// Sch passes sch.
/// </summary>
public static SymbolAtom Sch = KablokSymbolTable.getSymbol("sch");
public static SymbolAtom Caret = KablokSymbolTable.getSymbol("^");
public static SymbolAtom Exp = KablokSymbolTable.getSymbol("exp");
public static SymbolAtom RestoreParameter = KablokSymbolTable.getSymbol("restore-parameter");
public static SymbolAtom CompleteEventName = KablokSymbolTable.getSymbol("complete-event-name");
public static SymbolAtom CompleteClassName = KablokSymbolTable.getSymbol("complete-class-name");
public static SymbolAtom NewParams = KablokSymbolTable.getSymbol("new-params");
public static SymbolAtom DefaultActiveXCorrection = KablokSymbolTable.getSymbol("default-activex-correction");
public static SymbolAtom VbArg = KablokSymbolTable.getSymbol(":vb-arg");
public static SymbolAtom F1 = KablokSymbolTable.getSymbol("f1");
public static SymbolAtom EventParamName = KablokSymbolTable.getSymbol("eventparamname");
public static SymbolAtom Id = KablokSymbolTable.getSymbol(":id");
public static SymbolAtom Dot = KablokSymbolTable.getSymbol(":dot");
public static SymbolAtom Def = KablokSymbolTable.getSymbol(":def");
public static SymbolAtom DefaultActiveXCorrectionParameter = KablokSymbolTable.getSymbol("default-activex-correction-parameter");
/// <summary>
/// ListStar passes list*, with the asterisk only at the end, unlike the names wrapped in asterisks
/// on both sides.
/// </summary>
public static SymbolAtom ListStar = KablokSymbolTable.getSymbol("list*");
public static SymbolAtom SegmentToHashtableEqual = KablokSymbolTable.getSymbol("segment->hashtable-equal");
public static SymbolAtom ArgsNameExceptions = KablokSymbolTable.getSymbol("args-name-exceptions");
public static SymbolAtom SubName = KablokSymbolTable.getSymbol("sub-name");
public static SymbolAtom NewEventHandlerName = KablokSymbolTable.getSymbol("neweventhandlername");
public static SymbolAtom CollectEventHandlerInformationForCSharp = KablokSymbolTable.getSymbol("collect-event-handler-information-for-csharp");
public static SymbolAtom Body = KablokSymbolTable.getSymbol("body");
public static SymbolAtom Imps = KablokSymbolTable.getSymbol("imps");
public static SymbolAtom Type = KablokSymbolTable.getSymbol("type");
public static SymbolAtom Modifiers = KablokSymbolTable.getSymbol("modifiers");
public static SymbolAtom VbSubDecl = KablokSymbolTable.getSymbol(":vb-sub-decl");
public static SymbolAtom ResolveCompleteName = KablokSymbolTable.getSymbol("resolve-complete-name");
public static SymbolAtom IsShadowableProp = KablokSymbolTable.getSymbol("is-shadowable-prop?");
public static SymbolAtom IsOverridableProp = KablokSymbolTable.getSymbol("is-overridable-prop?");
public static SymbolAtom IsAReservedName = KablokSymbolTable.getSymbol("is-a-reserved-name?");
/// <summary>
/// PossibleEventName passes posible-event-name exactly as spelled here. A lookup written as
/// possible-event-name would pass a different string.
/// </summary>
public static SymbolAtom PossibleEventName = KablokSymbolTable.getSymbol("posible-event-name");
public static SymbolAtom EventRef = KablokSymbolTable.getSymbol("event-ref");
/// <summary>
/// EventNameText passes eventname, while EventName further down passes event-name. EName and CName
/// nearby pass e-name and c-name.
/// </summary>
public static SymbolAtom EventNameText = KablokSymbolTable.getSymbol("eventname");
public static SymbolAtom EName = KablokSymbolTable.getSymbol("e-name");
/// <summary>
/// ComponentName passes componentname, ComponentDisplayName further down passes component-name, and
/// Component passes component. Three separate strings.
/// </summary>
public static SymbolAtom ComponentName = KablokSymbolTable.getSymbol("componentname");
public static SymbolAtom CName = KablokSymbolTable.getSymbol("c-name");
public static SymbolAtom HandlesKeyword = KablokSymbolTable.getSymbol(":handles");
public static SymbolAtom HandlesNames = KablokSymbolTable.getSymbol("handles-names");
public static SymbolAtom RenameThisComponentIfNecessary = KablokSymbolTable.getSymbol("rename-thiscomponent-ifisnecessary");
public static SymbolAtom RenameThisEventIfNecessary = KablokSymbolTable.getSymbol("rename-thisevent-ifisnecessary");
public static SymbolAtom CompName = KablokSymbolTable.getSymbol("comp-name");
public static SymbolAtom Component = KablokSymbolTable.getSymbol("component");
public static SymbolAtom RenameAxComponentIfNecessary = KablokSymbolTable.getSymbol("rename-axcomponent-ifisnecessary");
/// <summary>
/// ControlArrayIndexes passes *controlarrayindexes*, and Ind on the next line passes ind.
/// </summary>
public static SymbolAtom ControlArrayIndexes = KablokSymbolTable.getSymbol("*controlarrayindexes*");
public static SymbolAtom Ind = KablokSymbolTable.getSymbol("ind");
/// <summary>
/// MappControlArrayName passes mapp-controlarrayname, with the double p kept as written.
/// </summary>
public static SymbolAtom MappControlArrayName = KablokSymbolTable.getSymbol("mapp-controlarrayname");
public static SymbolAtom RemoveSubstr = KablokSymbolTable.getSymbol("remove-substr");
public static SymbolAtom IsEmptySegment = KablokSymbolTable.getSymbol("empty-segment?");
public static SymbolAtom OriginalArrayName = KablokSymbolTable.getSymbol("original-array-name");
public static SymbolAtom SegmentFirst = KablokSymbolTable.getSymbol("segment-first");
public static SymbolAtom ArrayName = KablokSymbolTable.getSymbol("array-name");
public static SymbolAtom TheArrayName = KablokSymbolTable.getSymbol("the-array-name");
public static SymbolAtom GenerateCtrlArrayHandlers = KablokSymbolTable.getSymbol("generate-ctrl-array-handlers");
public static SymbolAtom Name = KablokSymbolTable.getSymbol("name");
public static SymbolAtom ExtractCharacters = KablokSymbolTable.getSymbol("extract-characters");
public static SymbolAtom ArgsLength = KablokSymbolTable.getSymbol("args-length");
/// <summary>
/// Eq passes eq? and IsEqual passes equal?. EqualType passes equal-type? and IsNull passes null?.
/// </summary>
public static SymbolAtom Eq = KablokSymbolTable.getSymbol("eq?");
public static SymbolAtom GetEventArgsClassName = KablokSymbolTable.getSymbol("get-eventargs-class-name");
/// <summary>
/// ToResultNoSecondaryEffects passes -&gt;res-no-secondary-effects, the longer relative of the
/// -&gt;res string held by ToResult.
/// </summary>
public static SymbolAtom ToResultNoSecondaryEffects = KablokSymbolTable.getSymbol("->res-no-secondary-effects");
public static SymbolAtom FormatExpression = KablokSymbolTable.getSymbol("*format-expression*");
public static SymbolAtom GetExprRes = KablokSymbolTable.getSymbol("get-expr-res");
public static SymbolAtom ExternLibraryNameTransStr = KablokSymbolTable.getSymbol("extern-library-name-trans-str");
public static SymbolAtom GetRightSide = KablokSymbolTable.getSymbol("get-right-side");
public static SymbolAtom InterfaceOriginalName = KablokSymbolTable.getSymbol("interface-original-name");
public static SymbolAtom InterfaceName = KablokSymbolTable.getSymbol("interface-name");
public static SymbolAtom ExternLibraryName = KablokSymbolTable.getSymbol("extern-library-name");
public static SymbolAtom ActiveXEventInterface = KablokSymbolTable.getSymbol("*activex-event-interface*");
public static SymbolAtom CurrentEventName = KablokSymbolTable.getSymbol("*current-event-name*");
public static SymbolAtom IsEqual = KablokSymbolTable.getSymbol("equal?");
/// <summary>
/// TypeCompleteNameLower passes typecompletename, the unhyphenated form of the string held by
/// TypeCompleteName.
/// </summary>
public static SymbolAtom TypeCompleteNameLower = KablokSymbolTable.getSymbol("typecompletename");
public static SymbolAtom AxType = KablokSymbolTable.getSymbol("ax-type");
public static SymbolAtom DoYouHaveThisEvent = KablokSymbolTable.getSymbol("do-you-have-this-event?");
public static SymbolAtom ActualEventName = KablokSymbolTable.getSymbol("actual-event-name");
public static SymbolAtom StackTrace = KablokSymbolTable.getSymbol("stack-trace");
public static SymbolAtom ExceptionMessage = KablokSymbolTable.getSymbol("exception-message");
public static SymbolAtom VbLogLevelError = KablokSymbolTable.getSymbol("vb-log-level-error");
public static SymbolAtom LogMessage = KablokSymbolTable.getSymbol("logmessage");
public static SymbolAtom TryCatch = KablokSymbolTable.getSymbol("try-catch");
/// <summary>
/// EventTypeText passes eventtype, while EventType passes event-type and EventTypeName passes
/// event-type-name.
/// </summary>
public static SymbolAtom EventTypeText = KablokSymbolTable.getSymbol("eventtype");
public static SymbolAtom TypeType = KablokSymbolTable.getSymbol("typetype");
public static SymbolAtom IsNull = KablokSymbolTable.getSymbol("null?");
public static SymbolAtom CurrentModuleName = KablokSymbolTable.getSymbol("*current-module-name*");
/// <summary>
/// GetDotType2 passes get-dot-type2, digit included.
/// </summary>
public static SymbolAtom GetDotType2 = KablokSymbolTable.getSymbol("get-dot-type2");
public static SymbolAtom DotRef = KablokSymbolTable.getSymbol("&dot");
public static SymbolAtom ComponentType = KablokSymbolTable.getSymbol("componenttype");
public static SymbolAtom Item = KablokSymbolTable.getSymbol("item");
/// <summary>
/// ComponentDisplayName passes component-name, the hyphenated counterpart of componentname in
/// ComponentName.
/// </summary>
public static SymbolAtom ComponentDisplayName = KablokSymbolTable.getSymbol("component-name");
public static SymbolAtom GuessActiveXEventArgsName = KablokSymbolTable.getSymbol("guessactivexeventargsname");
public static SymbolAtom Rename = KablokSymbolTable.getSymbol("rename");
public static SymbolAtom Event = KablokSymbolTable.getSymbol("event");
/// <summary>
/// StringKeyword passes the plain string string, unlike StringQuery's string?.
/// </summary>
public static SymbolAtom StringKeyword = KablokSymbolTable.getSymbol("string");
public static SymbolAtom GetEventWithoutRenamed = KablokSymbolTable.getSymbol("get-event-withoutrenamed");
public static SymbolAtom SegmentLength = KablokSymbolTable.getSymbol("segment-length");
public static SymbolAtom FunTypeRef = KablokSymbolTable.getSymbol("&fun-type");
public static SymbolAtom Args = KablokSymbolTable.getSymbol("args");
public static SymbolAtom VoidRef = KablokSymbolTable.getSymbol("&void");
public static SymbolAtom ActiveXEventName = KablokSymbolTable.getSymbol("activex-event-name");
/// <summary>
/// Get passes get, and GetHash further down passes gethash.
/// </summary>
public static SymbolAtom Get = KablokSymbolTable.getSymbol("get");
public static SymbolAtom MultipleHashtable = KablokSymbolTable.getSymbol("multiple-hashtable");
public static SymbolAtom TypeOfEventsInterfaceType = KablokSymbolTable.getSymbol("typeofeventsinterfacetype");
public static SymbolAtom ActiveXEventInterfaceName = KablokSymbolTable.getSymbol("activex-event-interface-name");
public static SymbolAtom TypeRef = KablokSymbolTable.getSymbol("&type");
public static SymbolAtom ActiveXNumberOfEventArgs = KablokSymbolTable.getSymbol("activex-number-of-event-args?");
public static SymbolAtom IsToActiveX = KablokSymbolTable.getSymbol("is-to-activex?");
public static SymbolAtom IsActiveXException = KablokSymbolTable.getSymbol("is-activex-exception?");
public static SymbolAtom IsActiveXControlArray = KablokSymbolTable.getSymbol("is-activex-controlarray?");
public static SymbolAtom Bag = KablokSymbolTable.getSymbol("bag");
/// <summary>
/// S1, S2, N and S11 pass s1, s2, n and s11, in that declaration order.
/// </summary>
public static SymbolAtom S1 = KablokSymbolTable.getSymbol("s1");
public static SymbolAtom S2 = KablokSymbolTable.getSymbol("s2");
public static SymbolAtom N = KablokSymbolTable.getSymbol("n");
public static SymbolAtom S11 = KablokSymbolTable.getSymbol("s11");
public static SymbolAtom VbEventsMappingTable = KablokSymbolTable.getSymbol("*vbevents-mapping-table*");
public static SymbolAtom GetHash = KablokSymbolTable.getSymbol("gethash");
/// <summary>
/// EPair passes epair.
/// </summary>
public static SymbolAtom EPair = KablokSymbolTable.getSymbol("epair");
public static SymbolAtom IsFromUserLibrary = KablokSymbolTable.getSymbol("is-from-user-library?");
public static SymbolAtom ForCall = KablokSymbolTable.getSymbol("for-call?");
public static SymbolAtom StringAppend = KablokSymbolTable.getSymbol("string-append");
public static SymbolAtom EventName = KablokSymbolTable.getSymbol("event-name");
public static SymbolAtom GetCompleteName = KablokSymbolTable.getSymbol("get-complete-name");
public static SymbolAtom CompleteTypeName = KablokSymbolTable.getSymbol("complete-type-name");
public static SymbolAtom CtlName = KablokSymbolTable.getSymbol("ctl-name");
public static SymbolAtom IdRef = KablokSymbolTable.getSymbol("&id");
/// <summary>
/// This is the field whose name would shadow the runtime's SymbolTable type inside the class; it
/// holds the symbol for *symbol-table*.
/// </summary>
public static SymbolAtom SymbolTable = KablokSymbolTable.getSymbol("*symbol-table*");
/// <summary>
/// GetTypeName passes get-type; the Name in the field name is not part of the string.
/// </summary>
public static SymbolAtom GetTypeName = KablokSymbolTable.getSymbol("get-type");
public static SymbolAtom CtlType = KablokSymbolTable.getSymbol("ctl-type");
public static SymbolAtom IsDefinedInAxHost = KablokSymbolTable.getSymbol("isdefinedinaxhost?");
public static SymbolAtom Segment = KablokSymbolTable.getSymbol("segment");
public static SymbolAtom CallXOperator = KablokSymbolTable.getSymbol("callxoperator");
public static SymbolAtom OriginalStructure = KablokSymbolTable.getSymbol("original-structure");
public static SymbolAtom Functor = KablokSymbolTable.getSymbol("functor");
public static SymbolAtom Rest = KablokSymbolTable.getSymbol("rest");
public static SymbolAtom MapSegment = KablokSymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRest = KablokSymbolTable.getSymbol("new-rest");
/// <summary>
/// Operand passes the single letter x, the only field here holding that string, and the partner of
/// XType's xtype.
/// </summary>
public static SymbolAtom Operand = KablokSymbolTable.getSymbol("x");
/// <summary>
/// Eval passes eval and EvalDepthFirst passes eval-depth-first; Result between them passes result.
/// </summary>
public static SymbolAtom Eval = KablokSymbolTable.getSymbol("eval");
public static SymbolAtom Result = KablokSymbolTable.getSymbol("result");
public static SymbolAtom EvalDepthFirst = KablokSymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// DeffIdentation passes *deff-identation*, spelled as written. It is the last initializer, so it
/// runs after every other field's getSymbol call during static initialization.
/// </summary>
public static SymbolAtom DeffIdentation = KablokSymbolTable.getSymbol("*deff-identation*");
    }
}
