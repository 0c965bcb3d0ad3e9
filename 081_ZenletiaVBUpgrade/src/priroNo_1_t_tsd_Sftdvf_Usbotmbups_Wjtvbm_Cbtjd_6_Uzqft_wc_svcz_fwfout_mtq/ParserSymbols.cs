/*
 * Holds a fixed set of SymbolAtom values for the Kablok s-expression parser. Each value comes from
 * passing a literal name to SymbolTable.getSymbol and is kept in a public static field, so other
 * code can write ParserSymbols.Body instead of repeating the string "body" at every use. The class
 * has no methods and no instance state; all work is done by the static field initializers. The
 * runtime runs these once, in declaration order, no later than the first access to any field. The
 * field names are PascalCase forms of the strings, but where the two differ in spelling,
 * punctuation or word order, the string passed to getSymbol decides the symbol.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
	/// <summary>
	/// Runtime serialization covers instance fields only, and every member here is static.
	/// Serializing an instance of this class therefore writes no symbol values; the fields are
	/// filled by the initializers in whatever process loads the type.
	/// </summary>
	[Serializable]
	public class ParserSymbols
	{
		/// <summary>
		/// Every field below follows this pattern: a public static SymbolAtom, not marked readonly,
		/// assigned from SymbolTable.getSymbol with a literal name. Because none is readonly, any
		/// code can assign a different atom to a field, and every later reader of that field sees
		/// the replacement. If any getSymbol call in these initializers throws, the type fails to
		/// initialize, and each later access to any field of this class throws
		/// TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SearchCallEventFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("search-call-event-fun");

		/// <summary>
		/// The trailing question mark is part of the string "isaneventrenamed?", while the C# name
		/// drops it and starts with Is. The same holds for the other Is and Has fields whose
		/// strings end in "?", such as IsDefinedInMappingEvents and HasMap.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAnEventRenamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isaneventrenamed?");

		/// <summary>
		/// Modifiers ("modifiers"), Modif ("modif") and PublicModifier (":public-modifier") are
		/// built from three distinct strings. Code that matches on one of them will not see the
		/// others, so take care not to swap them when editing callers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefinedInMappingEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isdefinedinmappingevents?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefinedInAxHost = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isdefinedinaxhost?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-map?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExternalEventDeclMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getexternaleventdeclmap");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCtrlArrayHandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-ctrl-array-handlers");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameEventCallIfNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renameeventcallifneeded");

		/// <summary>
		/// A C# identifier cannot contain "^", so this field is named for its role. GreaterThan
		/// ("&gt;"), Minus ("-") and PlusEquals ("%+=") follow the same rule, and the string is the
		/// only place the actual operator spelling appears.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Srch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("srch");

		/// <summary>
		/// The leading colon is part of the string ":vb-sub-decl". VbArg, VbEventDecl, Handles,
		/// Single, Integer, PublicModifier and SeqTag likewise pass names that begin with a colon,
		/// which their C# names do not show.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modif");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rtype");

		/// <summary>
		/// S and R hold the atoms for the one-letter names "s" and "r" exactly as written. R is a
		/// separate atom from Res ("res") and ResArrow ("res-&gt;").
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");

		/// <summary>
		/// Handles is built from ":handles" with a colon, and H below from the bare letter "h".
		/// They are separate names passed to getSymbol, not two spellings of one entry.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom H = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");

		/// <summary>
		/// ResetInfoForLog ("reset-info-for-log") and SetInfoForLog further down
		/// ("set-info-for-log") differ only by the "re" prefix in their strings. Check which one a
		/// caller expects before substituting one for the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetInfoForLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-info-for-log");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLogLevelError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMigrationFunNotDefined = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-not-defined");

		/// <summary>
		/// The ampersand is part of the string "&amp;dot", and the Amp prefix in the C# name stands
		/// for it. AmpId, AmpArg, AmpType, AmpTypeDot, AmpVoid, AmpVoidArg, AmpVariant, AmpFunType,
		/// AmpDouble, AmpLong, AmpInteger, AmpSingle and VbClass ("&amp;vb-class") follow the same
		/// rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");

		/// <summary>
		/// The surrounding asterisks belong to the string, and the C# name drops them. MappingTable
		/// ("*mapping-table*"), VbEventsMappingTable ("*vbevents-mapping-table*") and Mapping
		/// ("mapping") are three different names, so each getSymbol call receives a different
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfoForLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info-for-log");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefinedInThisSpecificClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-defined-in-this-specific-class?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventDeclMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geteventdeclmap");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-exp");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateUserDefinedEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-userdefinedevent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");

		/// <summary>
		/// CompTypeCompleteName ("comp-type-complete-name"), CompleteTypeName
		/// ("complete-type-name"), TypeCompleteName ("type-complete-name"), OldTypeCompleteName and
		/// CompleteNameComponentType use the same words in different orders. Their strings differ,
		/// and each C# name follows its own string's word order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-type-complete-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlOnForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control-on-form?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameThisEventIfNecessary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-thisevent-ifisnecessary");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RealComponentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("real-component-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-chars");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-chars");

		/// <summary>
		/// CurrentEventArgs ("*current-event-args*"), TheEventArgs ("the-event-args"), EventArgs
		/// ("event-args") and GetEventArgsForEvent are four separate names. Only the first is
		/// wrapped in asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-event-args*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-event-args");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-event");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUserDefEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isauserdefevent?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SearchEventInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("search-event-info");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUserControlUserDefEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol-userdef-event?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-args");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");

		/// <summary>
		/// Single is built from ":single" with a colon, while AmpSingle is built from "&amp;single"
		/// with an ampersand. Integer and AmpInteger split the same way, so the C# names keep the
		/// leading character visible only through the Amp prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Single = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserControlKeyOrMouseEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-usercontrol-key-or-mouse-event?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user-library?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratedToIntrinsicControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-migrated-to-intrinsic-control?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIntrinsicLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-intrinsic-lib?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompTypeModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-type-module");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserControlControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-usercontrol-controlarray?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAxOrUserControlControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ax-or-usercontrol-controlarray?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-controlarray?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-member");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-activex*");

		/// <summary>
		/// The asterisks in this string sit in the middle, around "current-form-activex", and the
		/// C# name drops them. CurrentFormActiveX above passes "*current-form-activex*" as a whole
		/// name of its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddCurrentFormActiveXNotAddCtrlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-*current-form-activex*-not-add-ctrlarray");

		/// <summary>
		/// IsString passes "string?" and StringType passes "string". The two differ only by the
		/// trailing question mark, so they are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameComponentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name-component-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComponentAxToIntrinsicControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iscomponentaxtointrinsiccontrolarray?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex-controlarray?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifiedObjectTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplified-object-type-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Component = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifiedObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplified-object-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckForAxToIntrinsicControlArrayEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkforaxtointrinsiccontrolarrayevent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxHostEventsTypeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axhosteventstypetype");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventDefinedInAxHost = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-defined-in-axhost?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-type?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-type-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-user-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");

		/// <summary>
		/// The string reads "getactivextoinstrinsicallsources" with "instrinsic", while the field
		/// name reads "Intrinsic". Code that builds or compares this name as text must use the
		/// string exactly as written here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActiveXToIntrinsicAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getactivextoinstrinsicallsources");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex-exception?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjectTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-object-type-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-migration-fun");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-parent-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");

		/// <summary>
		/// Fun2 is declared, and so initialized, before Fun1. The initializers run in this textual
		/// order, so moving lines changes the order of getSymbol calls, though nothing in this
		/// class reads one field from another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fun2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fun1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Evt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evt");

		/// <summary>
		/// EventKeyword passes the bare word "event". It is distinct from Evt ("evt"), EventName
		/// ("event-name") and EventDecl ("event-decl").
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEventsMappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*vbevents-mapping-table*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SearchEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("search-event-migration-fun");

		/// <summary>
		/// The percent sign is part of "%+=". Seq also passes a percent-prefixed name ("%seq"),
		/// while SeqTag passes ":seq", so the two sequence fields name different symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-decl");

		/// <summary>
		/// S2, S12, S11 and S1 are declared out of numeric order. Each holds the atom for its own
		/// literal string, and their order here only fixes the order of their getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s12");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S11 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s11");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoEventCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("no-event-code");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MoveEventDeclToEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("move-event-decl-to-end");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-bindings");

		/// <summary>
		/// WfcInitformAddonsTmp ("*wfc-initform-addons-tmp*"), WfcInitformAddons
		/// ("*wfc-initform-addons*") and WfcInitformCode ("*wfc-initform-code*") share a prefix but
		/// pass three different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformAddonsTmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-addons-tmp*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type-complete-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateAddons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("createaddons");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformAddons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-addons*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SupportClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*support-classes*");

		/// <summary>
		/// The string reads "*upgraded-support-clases*" with a single "s" in "clases", unlike the
		/// field name and unlike SupportClasses ("*support-classes*"). Any text that has to match
		/// this symbol must use that spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradedSupportClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgraded-support-clases*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");

		/// <summary>
		/// The arrow "-&gt;" inside "hashtable-&gt;segment" appears as "To" in the field name.
		/// ResArrow renders the trailing "-&gt;" of "res-&gt;" as "Arrow" instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");

		/// <summary>
		/// Car passes the plain name "car"; as with the other fields, the atom is whatever
		/// SymbolTable.getSymbol returns for that string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Car = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("car");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-event-decl");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsFromComponents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*declarations-from-components*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsDefinitions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-definitions*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSettingsStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertiessettingsstatements");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-code*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyChangedCalls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*propertychanged-calls*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AutoEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("auto-events");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateAndSort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-and-sort");

		/// <summary>
		/// IsEventCall passes "event-call?" and IsEventDeclaration passes "event-declaration?",
		/// with no "is-" in either string. IsAnEventDeclaration passes "is-an-event-declaration?",
		/// which does carry it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEventCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-call?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-class");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFileAst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-file-ast*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAnEventDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-an-event-declaration?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserControlEventCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isusercontroleventcall?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAnExtendedEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-an-extended-event?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsThisAnUcArraySupportedEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-this-an-ucarray-supported-event?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUserControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEventDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-declaration?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsWithEventsField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-with-events-field?");

		/// <summary>
		/// This string has both surrounding asterisks and a trailing question mark
		/// ("*is-migrating-usercontrol?*"). The C# name drops all three characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUserControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Unit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-list");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");

		/// <summary>
		/// GetDotType2 ("get-dot-type2"), GetTypeDot ("gettypedot") and AmpTypeDot
		/// ("&amp;type-dot") use similar words with different hyphens, order and prefixes, so each
		/// maps to a separate string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-type2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasThisEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-this-event?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeOrHisAncestorHaveEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("he-or-his-ancestor-haveevent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RetArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret-args");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventArgsForEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-args-for-event");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeinfo");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-args");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventDeclArgsInType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-eventdecl-args-in-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Garbage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("garbage");

		/// <summary>
		/// GetEventDeclArgsInTypeInterface differs from GetEventDeclArgsInType above only by the
		/// "-interface" suffix in its string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventDeclArgsInTypeInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-eventdecl-args-in-type-interface");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");

		/// <summary>
		/// ByValFlag2 and SecondName ("name-2") are declared before ByValFlag1 and FirstName
		/// ("name-1"). FirstName ("name-1") and Name1 ("name1") differ by the hyphen, and
		/// NameSymbol passes the bare "name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValFlag2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval-flag-2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValFlag1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval-flag-1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-1");

		/// <summary>
		/// GetCompleteNameSafe ("get-complete-name-safe") and GetCompleteName ("get-complete-name")
		/// are separate strings, so callers pick one by name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAncestor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ancestor?");

		/// <summary>
		/// T2, T1 and T hold the atoms for "t2", "t1" and "t" as written. They are distinct from
		/// Type1 ("type1"), Type2 ("type2") and TypeKeyword ("type").
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypedot");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoidArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void-arg");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");

		/// <summary>
		/// RestPart2 is declared before RestPart1. Rest ("rest"), NewRest ("new-rest"), RestArgs
		/// ("rest-args") and SegmentRest ("segment-rest") are further separate names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestPart2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restpart2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestPart1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restpart1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolveAliases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solve-aliases");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("match-args?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FatherName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("father-name");

		/// <summary>
		/// IsNull passes "null?" and IsEqual passes "equal?". Their strings lack the "is-" that the
		/// field names suggest.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsCount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-count");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hashtable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOfEventsInterfaceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeofeventsinterfacetype");

		/// <summary>
		/// The Symbol suffix keeps this static field from sharing its name with object's inherited
		/// GetType method. The string is "get-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventInterfaceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-interface-type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventsInterfaceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventsinterfacetype");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");

		/// <summary>
		/// This field is a SymbolAtom for the name "*symbol-table*". It is not the SymbolTable
		/// class whose getSymbol method every initializer here calls by its fully qualified name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoYouHaveThisEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-you-have-this-event?");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

		/// <summary>
		/// CallXOperator passes "callxoperator" in lower case with no hyphens, the form the C# name
		/// capitalizes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");

		/// <summary>
		/// X holds the atom for the single letter "x", and E above holds the one for "e".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

		/// <summary>
		/// Eval ("eval") and EvalDepthFirst ("eval-depth-first") are separate names, so using one
		/// in place of the other yields a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");

		/// <summary>
		/// The string is "*deff-identation*", spelled as shown. This is the last initializer, so it
		/// runs after all the others once the type initializes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
