/*
 * Fetches a fixed set of named symbols from the Kablok runtime parser's symbol table and keeps
 * each one in a public static SymbolAtom field, so other code can use a typed field instead of
 * repeating the symbol's name as a string. The static constructor is the only place in this part
 * of the class that assigns these fields. Each assignment passes one string literal to
 * RuntimeSymbols.getSymbol and stores the SymbolAtom it returns. No assignment reads another
 * field, so their order carries no meaning. The class is partial, so other parts of the same type
 * may declare further symbols alongside these.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Zenletia.VBUpgrade;
using RuntimeSymbols = Zenletia.Kablok.Runtime.parser.SymbolTable;





namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
/**
 * @file var-declarations.ss
 * @brief This file contains RSymbols used in multiple files and that can not
 * not be declared in an specific file without breaking the semantics.
 *
 **/

[Serializable] public partial class MigrationSymbols{
/// <summary>
/// Every field here stays null until the static constructor below runs. C# runs that constructor
/// before the first access to any static member of the class, so reading a field through
/// MigrationSymbols starts it first. The field name only labels the slot: the string literal passed
/// to getSymbol decides which symbol the field holds.
/// </summary>
public static SymbolAtom ListproClickeventCorrection;
/// <summary>
/// The field prefixes follow the symbol strings. Kw marks a leading colon, Amp a leading ampersand
/// and Pct a leading percent sign, and a Query suffix marks a trailing question mark. KwDotWith
/// (":dot-with") and AmpDotWith ("&amp;dot-with") therefore hold two different symbols that share a
/// base name.
/// </summary>
public static SymbolAtom KwDotWith;
public static SymbolAtom StringQuery;
/// <summary>
/// The Symbol prefix is used for fields whose string is only one or two characters long, here "n".
/// SymbolK, SymbolY, SymbolE, SymbolT, SymbolX, SymbolC1, SymbolS1 and SymbolCaret follow the same
/// pattern.
/// </summary>
public static SymbolAtom SymbolN;
public static SymbolAtom TheCompName;
public static SymbolAtom SymbolK;
public static SymbolAtom RenameEventCallIfNeeded;
public static SymbolAtom AmpDotWith;
public static SymbolAtom GetFirstElementFromWithExpressionStack;
/// <summary>
/// The asterisks around "*current-module-name*" are part of the symbol's name, but the field name
/// drops them. UserTypes, UserLibraries, StatementsControl, CurrentRubyObject, Helpers,
/// NewMethodStatements, DisposeMethodStatements, DisposeMethodVars, GenerateCsharp, SymbolTable and
/// DeffIdentation work the same way, so searching for the plain words will not find the strings.
/// </summary>
public static SymbolAtom CurrentModuleName;
public static SymbolAtom VbUserType;
public static SymbolAtom SymbolY;
public static SymbolAtom AmpDot;
/// <summary>
/// Compname holds "compname", and CompName further down holds "comp-name". The two C# names differ
/// only in letter case, but they fetch two distinct symbols, so choosing the wrong one silently
/// refers to the other name.
/// </summary>
public static SymbolAtom Compname;
public static SymbolAtom SymbolE;
public static SymbolAtom GetEventdeclArgsInTypeInterface;
/// <summary>
/// MultipleHashtableShift holds "&gt;&gt;multiple-hashtable", which is a different symbol from
/// MultipleHashtable ("multiple-hashtable") further down. The leading "&gt;&gt;" shows in the field
/// name only as the Shift suffix.
/// </summary>
public static SymbolAtom MultipleHashtableShift;
public static SymbolAtom EmptyQuery;
/// <summary>
/// Eventname holds "eventname", while EventName further down holds "event-name". Like the Compname
/// pair, these names differ only in case.
/// </summary>
public static SymbolAtom Eventname;
public static SymbolAtom UserTypes;
public static SymbolAtom GethashMultiple;
public static SymbolAtom Eventdefs;
public static SymbolAtom CompleteTypeName;
public static SymbolAtom Comptype;
/// <summary>
/// Typename holds "typename", while TypeName further down holds "type-name". These are two separate
/// symbols even though the C# names differ only in case.
/// </summary>
public static SymbolAtom Typename;
public static SymbolAtom TheArgs;
public static SymbolAtom IsAUserDefEventQuery;
public static SymbolAtom UserLibraries;
public static SymbolAtom GetLeftSide;
public static SymbolAtom SegmentIncludesQuery;
public static SymbolAtom IsUserTypeQuery;
public static SymbolAtom Reduce;
public static SymbolAtom TheTypeDot;
public static SymbolAtom AmpTypeDot;
public static SymbolAtom SymbolT;
public static SymbolAtom TheType;
public static SymbolAtom GetTypeNameFromTypeExpression;
public static SymbolAtom AddPostStats;
public static SymbolAtom KwBoolean;
public static SymbolAtom StatementsControl;
public static SymbolAtom AddPreStats;
public static SymbolAtom EventChecked;
public static SymbolAtom GetNewVarName;
public static SymbolAtom CheckStatusVar;
public static SymbolAtom KwQuestion;
public static SymbolAtom CreateThreedSsribbonControlSetOrganizedByGroupnumberProperty;
public static SymbolAtom CurrentRubyObject;
public static SymbolAtom RubyeventssribbonclickCorrection;
public static SymbolAtom OrganizedByGroupNumberProp;
/// <summary>
/// Despite its Kw prefix, this field fetches a bare "&gt;" with no leading colon, unlike every
/// other Kw field in this class.
/// </summary>
public static SymbolAtom KwGreater;
public static SymbolAtom TheElementsMoreThanOne;
public static SymbolAtom SegmentLength;
public static SymbolAtom TheElementsSegmentLength;
public static SymbolAtom Epair;
/// <summary>
/// Groupnumber holds "groupnumber", while GroupNumber a few fields down holds "group-number". Their
/// names differ only in case, and they are distinct symbols.
/// </summary>
public static SymbolAtom Groupnumber;
public static SymbolAtom Group;
public static SymbolAtom IsRadioButtonQuery;
public static SymbolAtom ThreedSsribbonControlIsRadioButtonQuery;
public static SymbolAtom AmpVbProp;
public static SymbolAtom GroupNumber;
public static SymbolAtom RubyName;
public static SymbolAtom Ssribbon;
public static SymbolAtom DefCompName;
public static SymbolAtom GetGroupNumberByCompName;
public static SymbolAtom Props2;
public static SymbolAtom SsribbonObject;
public static SymbolAtom AmpRubyObject;
public static SymbolAtom RubyObjectType;
public static SymbolAtom RubyObjectName;
public static SymbolAtom Props1;
public static SymbolAtom Elements;
public static SymbolAtom GetSsribbonElements;
public static SymbolAtom IdsEvent;
public static SymbolAtom GetStringRes;
public static SymbolAtom LogmPmeUpgradedDiffnameNewBehavior;
public static SymbolAtom OnlyTypeTem;
public static SymbolAtom TypeTem;
public static SymbolAtom RubyeventchangeeventtotextchangedCorrection;
public static SymbolAtom NullQuery;
public static SymbolAtom SegmentReverse;
public static SymbolAtom AmpFunType;
public static SymbolAtom AmpVoid;
/// <summary>
/// Get holds "get". Inside this class a bare Get, Type, Index, Action, Event or Name resolves to
/// these fields, because a member name found in the class wins over a type of the same name
/// imported through the using directives.
/// </summary>
public static SymbolAtom Get;
public static SymbolAtom MultipleHashtable;
public static SymbolAtom TypeofeventsinterfaceType;
/// <summary>
/// FetchType is the field for "get-type", so the field name does not follow the string. Inside the
/// class, a static member named GetType would hide the GetType method that every object inherits.
/// </summary>
public static SymbolAtom FetchType;
public static SymbolAtom GetEventInterfaceType;
public static SymbolAtom EventsInterfaceType;
public static SymbolAtom GetAdodcEventparams;
public static SymbolAtom AmpType;
public static SymbolAtom TypeName;
public static SymbolAtom ArrowRes;
public static SymbolAtom AmpArg;
public static SymbolAtom ByvalFlag;
public static SymbolAtom Name1;
public static SymbolAtom Type1;
public static SymbolAtom Rest2;
public static SymbolAtom Rest1;
public static SymbolAtom Name2;
public static SymbolAtom Type2;
public static SymbolAtom ConsSegment;
public static SymbolAtom NewArgs;
public static SymbolAtom ChangeEventparamstypes;
public static SymbolAtom CollectEventHandlerInformationForCsharp;
public static SymbolAtom GenerateCtrlArrayHandlers;
public static SymbolAtom KwHandles;
public static SymbolAtom RenameThiscomponentIfIsNecessary;
public static SymbolAtom RenameThiseventIfIsNecessary;
public static SymbolAtom IsControlArrayQuery;
public static SymbolAtom KwFuncall;
public static SymbolAtom KwParam;
public static SymbolAtom KwNew;
public static SymbolAtom KwStaticModifier;
public static SymbolAtom KwDefList;
public static SymbolAtom KwValinarray;
public static SymbolAtom Name;
/// <summary>
/// Index holds "index". Inside MigrationSymbols, a simple name such as Index refers to this field
/// rather than to any System type with that name.
/// </summary>
public static SymbolAtom Index;
public static SymbolAtom Flag1;
public static SymbolAtom KwNop;
public static SymbolAtom KwDef;
public static SymbolAtom AddPreInitializecomponentDeclaration;
public static SymbolAtom AddPostInitializecomponentCode;
public static SymbolAtom InitCode;
public static SymbolAtom Event;
public static SymbolAtom EndCode;
public static SymbolAtom Component;
public static SymbolAtom Previousfieldname;
public static SymbolAtom TheCode;
public static SymbolAtom FixVarReferencesInCode;
public static SymbolAtom SstabEventclickcorrection;
public static SymbolAtom RubyeventformdeactivateCorrection;
public static SymbolAtom KwAssign;
public static SymbolAtom MdiformQuery;
/// <summary>
/// KwCall (":call") and PctCall ("%call") further down are distinct symbols. KwParam/PctParam,
/// KwIf/PctIf, KwNot/PctNot and KwSeq/PctSeq likewise differ only in their prefix character.
/// </summary>
public static SymbolAtom KwCall;
public static SymbolAtom KwOr;
public static SymbolAtom KwNothing;
public static SymbolAtom KwAndAlso;
public static SymbolAtom KwEquals;
public static SymbolAtom KwVbIs;
public static SymbolAtom KwNot;
public static SymbolAtom Condition;
public static SymbolAtom ScFieldRef;
public static SymbolAtom ScResult;
public static SymbolAtom RubyeventformactivateCorrection;
public static SymbolAtom RubyeventformMdiformactivateCorrection;
/// <summary>
/// RubyeventmdiformactivateCorrection and RubyeventformMdiformactivateCorrection have similar names
/// but fetch different strings. The second one contains an underscore
/// ("rubyeventform_mdiformactivate-correction"), and getSymbol receives that underscore exactly as
/// written.
/// </summary>
public static SymbolAtom RubyeventmdiformactivateCorrection;
public static SymbolAtom Other;
public static SymbolAtom KwCast;
public static SymbolAtom KwParen;
public static SymbolAtom KwIf;
public static SymbolAtom SymbolC1;
public static SymbolAtom Method;
public static SymbolAtom OptionbuttonclickCorrection;
public static SymbolAtom SubName;
public static SymbolAtom KwPrivateModifier;
public static SymbolAtom LogmEventparamNotupgraded;
public static SymbolAtom LogAndGetEwi;
public static SymbolAtom TypeCompleteName;
public static SymbolAtom RubyeventformunloadCorrection;
public static SymbolAtom RemoveCancelargwarning1;
public static SymbolAtom KwUpgradeTodo;
public static SymbolAtom Number;
public static SymbolAtom RubyeventformunloadCorrectionHasCancelargQuery;
public static SymbolAtom RemoveLog;
public static SymbolAtom TheEwi;
public static SymbolAtom SymbolS1;
public static SymbolAtom NewCode;
public static SymbolAtom Cancel;
/// <summary>
/// RemoveCancelargwarning ("remove-cancelargwarning") and RemoveCancelargwarning1
/// ("remove-cancelargwarning1") are two separate symbols. The 1 in the name is part of the symbol
/// string.
/// </summary>
public static SymbolAtom RemoveCancelargwarning;
public static SymbolAtom Save;
/// <summary>
/// Action holds "action". Because the file imports System, a bare Action written inside this class
/// still means this SymbolAtom field and not the System delegate type.
/// </summary>
public static SymbolAtom Action;
public static SymbolAtom KwInteger;
public static SymbolAtom Code;
public static SymbolAtom Replaceargto;
public static SymbolAtom ScConstructor;
public static SymbolAtom KwVoid;
public static SymbolAtom VbdataValidateCorrection;
public static SymbolAtom Helpers;
public static SymbolAtom GetClassRef;
public static SymbolAtom DefaultRubyeventmigrationfun;
public static SymbolAtom MigrateDataValidateToWfc;
public static SymbolAtom LogDifferentBehaviorEwi;
public static SymbolAtom MigrateUserdefinedevent;
public static SymbolAtom IsusercontroleventcallQuery;
public static SymbolAtom NewMethodStatements;
public static SymbolAtom MigrateRubyFormInitializeToWfc;
public static SymbolAtom SubDecl;
public static SymbolAtom EmptySegmentQuery;
public static SymbolAtom IsMigratingUsercontrol;
public static SymbolAtom IsAUsercontrolQuery;
public static SymbolAtom PctParam;
public static SymbolAtom PctCall;
public static SymbolAtom PctTrue;
public static SymbolAtom PctEquals;
public static SymbolAtom PctId;
public static SymbolAtom PctNot;
public static SymbolAtom PctIf;
public static SymbolAtom PctSeq;
public static SymbolAtom DisposeMethodStatements;
public static SymbolAtom PctBoolean;
public static SymbolAtom PctVar;
public static SymbolAtom PctVariable;
public static SymbolAtom PctVariableList;
public static SymbolAtom DisposeMethodVars;
public static SymbolAtom EName;
public static SymbolAtom VarName;
public static SymbolAtom MigrateRubyFormTerminateToWfc;
public static SymbolAtom GenerateCsharp;
public static SymbolAtom RubyeventcorrectionJustchangetodefaultwfcarguments;
public static SymbolAtom Exp;
public static SymbolAtom RubyeventcorrectionWithisinitializingvar;
public static SymbolAtom RubyeventcheckboxCorrection;
public static SymbolAtom HandlesName;
public static SymbolAtom Imps;
public static SymbolAtom MethodName;
public static SymbolAtom Modifiers;
public static SymbolAtom KwVbSubDecl;
public static SymbolAtom KwConstructor;
public static SymbolAtom ChangerubyeventparamstowfcEvents;
public static SymbolAtom EventName;
public static SymbolAtom CompName;
/// <summary>
/// StringText holds "string", while StringQuery holds "string?" and StringAppend holds
/// "string-append". Searching for a field called String will not find this symbol.
/// </summary>
public static SymbolAtom StringText;
public static SymbolAtom AmpId;
public static SymbolAtom GetOnlyType;
/// <summary>
/// This field shares its name with the parser's SymbolTable class. Inside this class the simple
/// name SymbolTable therefore means this SymbolAtom field, which is why the constructor reaches the
/// parser class through the RuntimeSymbols alias.
/// </summary>
public static SymbolAtom SymbolTable;
public static SymbolAtom GetCompleteName;
public static SymbolAtom ExtractVbType;
public static SymbolAtom GetRightSide;
public static SymbolAtom LogmErrorBehaviorDifferent;
public static SymbolAtom SpecialLogEwiEvents;
public static SymbolAtom KwSeq;
public static SymbolAtom Args;
public static SymbolAtom RubyeventitemcheckCorrection;
public static SymbolAtom RestArgs;
public static SymbolAtom ArgParam;
public static SymbolAtom Body;
public static SymbolAtom ModifyItemcheckbody;
public static SymbolAtom TheId;
public static SymbolAtom EqualQuery;
public static SymbolAtom Undorename;
public static SymbolAtom Replace;
public static SymbolAtom KwVbArg;
/// <summary>
/// Type holds "type". In this class an unqualified Type refers to this field, not to System.Type,
/// so any reflection type used here would need a qualified name.
/// </summary>
public static SymbolAtom Type;
public static SymbolAtom Flag;
public static SymbolAtom Argname;
public static SymbolAtom StringAppend;
public static SymbolAtom KwId;
public static SymbolAtom Item;
public static SymbolAtom KwDot;
public static SymbolAtom Sch;
public static SymbolAtom SymbolCaret;
public static SymbolAtom Rename;
public static SymbolAtom Segment;
public static SymbolAtom Callxoperator;
public static SymbolAtom OriginalStructure;
public static SymbolAtom Functor;
public static SymbolAtom Rest;
public static SymbolAtom MapSegment;
public static SymbolAtom NewRest;
public static SymbolAtom SymbolX;
public static SymbolAtom Eval;
public static SymbolAtom Result;
public static SymbolAtom EvalDepthFirst;
/// <summary>
/// The field name repeats the spelling of its string, "*deff-identation*". Only the string literal
/// in the constructor decides which symbol is fetched, so renaming the field would not change the
/// symbol.
/// </summary>
public static SymbolAtom DeffIdentation;
/// <summary>
/// C# runs a static constructor at most once per application domain, before first use, and the
/// runtime serializes that first run across threads. If any getSymbol call throws, the exception
/// surfaces as TypeInitializationException, and later attempts to use the class fail as well. A
/// partial class may have only one static constructor across all of its parts.
/// </summary>
static MigrationSymbols()
{
// Each statement assigns one field from one literal, and none reads another field, so adding a
// symbol only takes a new field and a matching assignment here.
ListproClickeventCorrection = RuntimeSymbols.getSymbol("listpro-clickevent-correction");
KwDotWith = RuntimeSymbols.getSymbol(":dot-with");
StringQuery = RuntimeSymbols.getSymbol("string?");
SymbolN = RuntimeSymbols.getSymbol("n");
TheCompName = RuntimeSymbols.getSymbol("the-comp-name");
SymbolK = RuntimeSymbols.getSymbol("k");
RenameEventCallIfNeeded = RuntimeSymbols.getSymbol("renameeventcallifneeded");
AmpDotWith = RuntimeSymbols.getSymbol("&dot-with");
GetFirstElementFromWithExpressionStack = RuntimeSymbols.getSymbol("get-first-element-from-with-expression-stack");
CurrentModuleName = RuntimeSymbols.getSymbol("*current-module-name*");
VbUserType = RuntimeSymbols.getSymbol("vb-user-type");
SymbolY = RuntimeSymbols.getSymbol("y");
AmpDot = RuntimeSymbols.getSymbol("&dot");
Compname = RuntimeSymbols.getSymbol("compname");
SymbolE = RuntimeSymbols.getSymbol("e");
GetEventdeclArgsInTypeInterface = RuntimeSymbols.getSymbol("get-eventdecl-args-in-type-interface");
// The ">>" prefix belongs to the symbol name. It is passed as ordinary characters and is not a C#
// shift operator.
MultipleHashtableShift = RuntimeSymbols.getSymbol(">>multiple-hashtable");
EmptyQuery = RuntimeSymbols.getSymbol("empty?");
Eventname = RuntimeSymbols.getSymbol("eventname");
UserTypes = RuntimeSymbols.getSymbol("*user-types*");
GethashMultiple = RuntimeSymbols.getSymbol("gethash-multiple");
Eventdefs = RuntimeSymbols.getSymbol("eventdefs");
CompleteTypeName = RuntimeSymbols.getSymbol("complete-type-name");
Comptype = RuntimeSymbols.getSymbol("comptype");
Typename = RuntimeSymbols.getSymbol("typename");
TheArgs = RuntimeSymbols.getSymbol("the-args");
IsAUserDefEventQuery = RuntimeSymbols.getSymbol("isauserdefevent?");
UserLibraries = RuntimeSymbols.getSymbol("*user-libraries*");
GetLeftSide = RuntimeSymbols.getSymbol("get-left-side");
SegmentIncludesQuery = RuntimeSymbols.getSymbol("segment-includes?");
IsUserTypeQuery = RuntimeSymbols.getSymbol("is-user-type?");
Reduce = RuntimeSymbols.getSymbol("reduce");
TheTypeDot = RuntimeSymbols.getSymbol("the-type-dot");
AmpTypeDot = RuntimeSymbols.getSymbol("&type-dot");
SymbolT = RuntimeSymbols.getSymbol("t");
TheType = RuntimeSymbols.getSymbol("the-type");
GetTypeNameFromTypeExpression = RuntimeSymbols.getSymbol("get-type-name-from-type-expression");
AddPostStats = RuntimeSymbols.getSymbol("add-post-stats");
KwBoolean = RuntimeSymbols.getSymbol(":boolean");
StatementsControl = RuntimeSymbols.getSymbol("*statements-control*");
AddPreStats = RuntimeSymbols.getSymbol("add-pre-stats");
EventChecked = RuntimeSymbols.getSymbol("event-checked");
GetNewVarName = RuntimeSymbols.getSymbol("get-new-var-name");
CheckStatusVar = RuntimeSymbols.getSymbol("check-status-var");
KwQuestion = RuntimeSymbols.getSymbol(":?");
// This string mixes underscores and hyphens ("threed_ssribbon_control" inside a hyphenated name).
// Because the string is fetched exactly as written, changing either separator would fetch a
// different symbol.
CreateThreedSsribbonControlSetOrganizedByGroupnumberProperty = RuntimeSymbols.getSymbol("create-threed_ssribbon_control-set-organized-by-groupnumber-property");
CurrentRubyObject = RuntimeSymbols.getSymbol("*current-ruby-object*");
RubyeventssribbonclickCorrection = RuntimeSymbols.getSymbol("rubyeventssribbonclick-correction");
OrganizedByGroupNumberProp = RuntimeSymbols.getSymbol("organized-by-group-number-prop");
// This assignment fetches ">" with no colon. Keeping the Kw prefix on KwGreater makes it easy to
// mistake for the colon-prefixed symbols around it.
KwGreater = RuntimeSymbols.getSymbol(">");
TheElementsMoreThanOne = RuntimeSymbols.getSymbol("the-elements-more-than-one");
SegmentLength = RuntimeSymbols.getSymbol("segment-length");
TheElementsSegmentLength = RuntimeSymbols.getSymbol("the-elements-segment-length");
Epair = RuntimeSymbols.getSymbol("epair");
Groupnumber = RuntimeSymbols.getSymbol("groupnumber");
Group = RuntimeSymbols.getSymbol("group");
IsRadioButtonQuery = RuntimeSymbols.getSymbol("is-radio-button?");
ThreedSsribbonControlIsRadioButtonQuery = RuntimeSymbols.getSymbol("threed-ssribbon-control-is-radio-button?");
AmpVbProp = RuntimeSymbols.getSymbol("&vb-prop");
GroupNumber = RuntimeSymbols.getSymbol("group-number");
RubyName = RuntimeSymbols.getSymbol("ruby-name");
Ssribbon = RuntimeSymbols.getSymbol("ssribbon");
DefCompName = RuntimeSymbols.getSymbol("def-comp-name");
GetGroupNumberByCompName = RuntimeSymbols.getSymbol("get-group-number-by-comp-name");
Props2 = RuntimeSymbols.getSymbol("props2");
SsribbonObject = RuntimeSymbols.getSymbol("ssribbon-object");
AmpRubyObject = RuntimeSymbols.getSymbol("&ruby-object");
RubyObjectType = RuntimeSymbols.getSymbol("ruby-object-type");
RubyObjectName = RuntimeSymbols.getSymbol("ruby-object-name");
Props1 = RuntimeSymbols.getSymbol("props1");
Elements = RuntimeSymbols.getSymbol("elements");
GetSsribbonElements = RuntimeSymbols.getSymbol("get-ssribbon-elements");
IdsEvent = RuntimeSymbols.getSymbol("ids-event");
GetStringRes = RuntimeSymbols.getSymbol("get-string-res");
LogmPmeUpgradedDiffnameNewBehavior = RuntimeSymbols.getSymbol("logm-pme-upgraded-diffname-new-behavior");
OnlyTypeTem = RuntimeSymbols.getSymbol("only-type-tem");
TypeTem = RuntimeSymbols.getSymbol("type-tem");
RubyeventchangeeventtotextchangedCorrection = RuntimeSymbols.getSymbol("rubyeventchangeeventtotextchanged-correction");
NullQuery = RuntimeSymbols.getSymbol("null?");
SegmentReverse = RuntimeSymbols.getSymbol("segment-reverse");
AmpFunType = RuntimeSymbols.getSymbol("&fun-type");
AmpVoid = RuntimeSymbols.getSymbol("&void");
Get = RuntimeSymbols.getSymbol("get");
MultipleHashtable = RuntimeSymbols.getSymbol("multiple-hashtable");
TypeofeventsinterfaceType = RuntimeSymbols.getSymbol("typeofeventsinterfacetype");
// This is where FetchType receives "get-type". Any code that looks up this symbol by its string
// needs this field, not one named after GetType.
FetchType = RuntimeSymbols.getSymbol("get-type");
GetEventInterfaceType = RuntimeSymbols.getSymbol("get-event-interface-type");
EventsInterfaceType = RuntimeSymbols.getSymbol("eventsinterfacetype");
GetAdodcEventparams = RuntimeSymbols.getSymbol("get-adodc-eventparams");
AmpType = RuntimeSymbols.getSymbol("&type");
TypeName = RuntimeSymbols.getSymbol("type-name");
// The "->" in "->res" belongs to the symbol name. The field name turns it into the word Arrow.
ArrowRes = RuntimeSymbols.getSymbol("->res");
AmpArg = RuntimeSymbols.getSymbol("&arg");
ByvalFlag = RuntimeSymbols.getSymbol("byval-flag");
Name1 = RuntimeSymbols.getSymbol("name1");
Type1 = RuntimeSymbols.getSymbol("type1");
Rest2 = RuntimeSymbols.getSymbol("rest2");
Rest1 = RuntimeSymbols.getSymbol("rest1");
Name2 = RuntimeSymbols.getSymbol("name2");
Type2 = RuntimeSymbols.getSymbol("type2");
ConsSegment = RuntimeSymbols.getSymbol("cons-segment");
NewArgs = RuntimeSymbols.getSymbol("new-args");
ChangeEventparamstypes = RuntimeSymbols.getSymbol("change-eventparamstypes");
CollectEventHandlerInformationForCsharp = RuntimeSymbols.getSymbol("collect-event-handler-information-for-csharp");
GenerateCtrlArrayHandlers = RuntimeSymbols.getSymbol("generate-ctrl-array-handlers");
KwHandles = RuntimeSymbols.getSymbol(":handles");
RenameThiscomponentIfIsNecessary = RuntimeSymbols.getSymbol("rename-thiscomponent-ifisnecessary");
RenameThiseventIfIsNecessary = RuntimeSymbols.getSymbol("rename-thisevent-ifisnecessary");
IsControlArrayQuery = RuntimeSymbols.getSymbol("is-controlarray?");
KwFuncall = RuntimeSymbols.getSymbol(":funcall");
KwParam = RuntimeSymbols.getSymbol(":param");
KwNew = RuntimeSymbols.getSymbol(":new");
KwStaticModifier = RuntimeSymbols.getSymbol(":static-modifier");
KwDefList = RuntimeSymbols.getSymbol(":def-list");
KwValinarray = RuntimeSymbols.getSymbol(":valinarray");
Name = RuntimeSymbols.getSymbol("name");
Index = RuntimeSymbols.getSymbol("index");
Flag1 = RuntimeSymbols.getSymbol("flag1");
KwNop = RuntimeSymbols.getSymbol(":nop");
KwDef = RuntimeSymbols.getSymbol(":def");
AddPreInitializecomponentDeclaration = RuntimeSymbols.getSymbol("add-pre-initializecomponent-declaration");
AddPostInitializecomponentCode = RuntimeSymbols.getSymbol("add-post-initializecomponent-code");
InitCode = RuntimeSymbols.getSymbol("init-code");
Event = RuntimeSymbols.getSymbol("event");
EndCode = RuntimeSymbols.getSymbol("end-code");
Component = RuntimeSymbols.getSymbol("component");
Previousfieldname = RuntimeSymbols.getSymbol("previousfieldname");
TheCode = RuntimeSymbols.getSymbol("the-code");
FixVarReferencesInCode = RuntimeSymbols.getSymbol("fix-var-references-in-code");
SstabEventclickcorrection = RuntimeSymbols.getSymbol("sstab-eventclickcorrection");
RubyeventformdeactivateCorrection = RuntimeSymbols.getSymbol("rubyeventformdeactivate-correction");
// KwAssign holds ":=", KwEquals holds ":==" and PctEquals holds "%=". These are three distinct
// symbols even though all are built on the equals sign.
KwAssign = RuntimeSymbols.getSymbol(":=");
MdiformQuery = RuntimeSymbols.getSymbol("mdiform?");
KwCall = RuntimeSymbols.getSymbol(":call");
KwOr = RuntimeSymbols.getSymbol(":or");
KwNothing = RuntimeSymbols.getSymbol(":nothing");
KwAndAlso = RuntimeSymbols.getSymbol(":and-also");
KwEquals = RuntimeSymbols.getSymbol(":==");
KwVbIs = RuntimeSymbols.getSymbol(":vb+is");
KwNot = RuntimeSymbols.getSymbol(":not");
Condition = RuntimeSymbols.getSymbol("condition");
// A plus sign is part of this name ("sc+field-ref"), as in ScConstructor ("sc+constructor") and
// KwVbIs (":vb+is"). ScResult, by contrast, uses a hyphen ("sc-result"), so the shared Sc prefix
// does not imply the same separator.
ScFieldRef = RuntimeSymbols.getSymbol("sc+field-ref");
ScResult = RuntimeSymbols.getSymbol("sc-result");
RubyeventformactivateCorrection = RuntimeSymbols.getSymbol("rubyeventformactivate-correction");
RubyeventformMdiformactivateCorrection = RuntimeSymbols.getSymbol("rubyeventform_mdiformactivate-correction");
RubyeventmdiformactivateCorrection = RuntimeSymbols.getSymbol("rubyeventmdiformactivate-correction");
Other = RuntimeSymbols.getSymbol("other");
KwCast = RuntimeSymbols.getSymbol(":cast");
KwParen = RuntimeSymbols.getSymbol(":paren");
KwIf = RuntimeSymbols.getSymbol(":if");
SymbolC1 = RuntimeSymbols.getSymbol("c1");
Method = RuntimeSymbols.getSymbol("method");
OptionbuttonclickCorrection = RuntimeSymbols.getSymbol("optionbuttonclickcorrection");
SubName = RuntimeSymbols.getSymbol("sub-name");
KwPrivateModifier = RuntimeSymbols.getSymbol(":private-modifier");
LogmEventparamNotupgraded = RuntimeSymbols.getSymbol("logm-eventparam-notupgraded");
// The ampersand in "log-&-get-ewi" sits in the middle of the name, so this field has no Amp
// prefix. It is not one of the leading-ampersand symbols such as AmpId or AmpType.
LogAndGetEwi = RuntimeSymbols.getSymbol("log-&-get-ewi");
TypeCompleteName = RuntimeSymbols.getSymbol("type-complete-name");
RubyeventformunloadCorrection = RuntimeSymbols.getSymbol("rubyeventformunload-correction");
RemoveCancelargwarning1 = RuntimeSymbols.getSymbol("remove-cancelargwarning1");
KwUpgradeTodo = RuntimeSymbols.getSymbol(":upgrade-todo");
Number = RuntimeSymbols.getSymbol("number");
// The string ends in "?", which the field marks with its Query suffix. The middle part
// "hascancelarg" is kept as a single word in both the string and the field name.
RubyeventformunloadCorrectionHasCancelargQuery = RuntimeSymbols.getSymbol("rubyeventformunload-correction-hascancelarg?");
RemoveLog = RuntimeSymbols.getSymbol("remove-log");
TheEwi = RuntimeSymbols.getSymbol("the-ewi");
SymbolS1 = RuntimeSymbols.getSymbol("s1");
NewCode = RuntimeSymbols.getSymbol("new-code");
Cancel = RuntimeSymbols.getSymbol("cancel");
RemoveCancelargwarning = RuntimeSymbols.getSymbol("remove-cancelargwarning");
Save = RuntimeSymbols.getSymbol("save");
Action = RuntimeSymbols.getSymbol("action");
KwInteger = RuntimeSymbols.getSymbol(":integer");
Code = RuntimeSymbols.getSymbol("code");
Replaceargto = RuntimeSymbols.getSymbol("replaceargto");
ScConstructor = RuntimeSymbols.getSymbol("sc+constructor");
KwVoid = RuntimeSymbols.getSymbol(":void");
VbdataValidateCorrection = RuntimeSymbols.getSymbol("vbdata-validate-correction");
Helpers = RuntimeSymbols.getSymbol("*helpers*");
GetClassRef = RuntimeSymbols.getSymbol("get-class-ref");
DefaultRubyeventmigrationfun = RuntimeSymbols.getSymbol("default-rubyeventmigrationfun");
MigrateDataValidateToWfc = RuntimeSymbols.getSymbol("migrate-data-validate-to-wfc");
LogDifferentBehaviorEwi = RuntimeSymbols.getSymbol("log-different-behavior-ewi");
MigrateUserdefinedevent = RuntimeSymbols.getSymbol("migrate-userdefinedevent");
IsusercontroleventcallQuery = RuntimeSymbols.getSymbol("isusercontroleventcall?");
NewMethodStatements = RuntimeSymbols.getSymbol("*new-method-statements*");
MigrateRubyFormInitializeToWfc = RuntimeSymbols.getSymbol("migrate-ruby-forminitialize-to-wfc");
SubDecl = RuntimeSymbols.getSymbol("sub-decl");
EmptySegmentQuery = RuntimeSymbols.getSymbol("empty-segment?");
// This string has both the surrounding asterisks and a trailing question mark
// ("*is-migrating-usercontrol?*"), yet the field name carries no Query suffix. The question mark
// sits inside the asterisks rather than at the end of the string.
IsMigratingUsercontrol = RuntimeSymbols.getSymbol("*is-migrating-usercontrol?*");
IsAUsercontrolQuery = RuntimeSymbols.getSymbol("is-a-usercontrol?");
// The Pct fields from here to PctVariableList fetch names that begin with a percent sign. Each one
// is distinct from any Kw or plain symbol that shares its base word.
PctParam = RuntimeSymbols.getSymbol("%param");
PctCall = RuntimeSymbols.getSymbol("%call");
PctTrue = RuntimeSymbols.getSymbol("%true");
PctEquals = RuntimeSymbols.getSymbol("%=");
PctId = RuntimeSymbols.getSymbol("%id");
PctNot = RuntimeSymbols.getSymbol("%not");
PctIf = RuntimeSymbols.getSymbol("%if");
PctSeq = RuntimeSymbols.getSymbol("%seq");
DisposeMethodStatements = RuntimeSymbols.getSymbol("*dispose-method-statements*");
PctBoolean = RuntimeSymbols.getSymbol("%boolean");
PctVar = RuntimeSymbols.getSymbol("%var");
PctVariable = RuntimeSymbols.getSymbol("%variable");
PctVariableList = RuntimeSymbols.getSymbol("%variable-list");
DisposeMethodVars = RuntimeSymbols.getSymbol("*dispose-method-vars*");
EName = RuntimeSymbols.getSymbol("e-name");
VarName = RuntimeSymbols.getSymbol("var-name");
MigrateRubyFormTerminateToWfc = RuntimeSymbols.getSymbol("migrate-ruby-formterminate-to-wfc");
GenerateCsharp = RuntimeSymbols.getSymbol("*generate-csharp*");
RubyeventcorrectionJustchangetodefaultwfcarguments = RuntimeSymbols.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
Exp = RuntimeSymbols.getSymbol("exp");
RubyeventcorrectionWithisinitializingvar = RuntimeSymbols.getSymbol("rubyeventcorrection-withisinitializingvar");
RubyeventcheckboxCorrection = RuntimeSymbols.getSymbol("rubyeventcheckbox-correction");
HandlesName = RuntimeSymbols.getSymbol("handles-name");
Imps = RuntimeSymbols.getSymbol("imps");
MethodName = RuntimeSymbols.getSymbol("method-name");
Modifiers = RuntimeSymbols.getSymbol("modifiers");
KwVbSubDecl = RuntimeSymbols.getSymbol(":vb-sub-decl");
KwConstructor = RuntimeSymbols.getSymbol(":constructor");
ChangerubyeventparamstowfcEvents = RuntimeSymbols.getSymbol("changerubyeventparamstowfcevents");
EventName = RuntimeSymbols.getSymbol("event-name");
CompName = RuntimeSymbols.getSymbol("comp-name");
StringText = RuntimeSymbols.getSymbol("string");
AmpId = RuntimeSymbols.getSymbol("&id");
GetOnlyType = RuntimeSymbols.getSymbol("get-only-type");
// This assignment fills the SymbolTable field by calling the parser class through the
// RuntimeSymbols alias. A bare SymbolTable.getSymbol here would bind to the field and fail to
// compile.
SymbolTable = RuntimeSymbols.getSymbol("*symbol-table*");
GetCompleteName = RuntimeSymbols.getSymbol("get-complete-name");
ExtractVbType = RuntimeSymbols.getSymbol("extract-vb-type");
GetRightSide = RuntimeSymbols.getSymbol("get-right-side");
LogmErrorBehaviorDifferent = RuntimeSymbols.getSymbol("logm-error-behavior-different");
SpecialLogEwiEvents = RuntimeSymbols.getSymbol("special-log-ewi-events");
KwSeq = RuntimeSymbols.getSymbol(":seq");
Args = RuntimeSymbols.getSymbol("args");
RubyeventitemcheckCorrection = RuntimeSymbols.getSymbol("rubyeventitemcheck-correction");
RestArgs = RuntimeSymbols.getSymbol("rest-args");
ArgParam = RuntimeSymbols.getSymbol("arg-param");
Body = RuntimeSymbols.getSymbol("body");
ModifyItemcheckbody = RuntimeSymbols.getSymbol("modify-itemcheckbody");
TheId = RuntimeSymbols.getSymbol("the-id");
EqualQuery = RuntimeSymbols.getSymbol("equal?");
Undorename = RuntimeSymbols.getSymbol("undorename");
Replace = RuntimeSymbols.getSymbol("replace");
KwVbArg = RuntimeSymbols.getSymbol(":vb-arg");
Type = RuntimeSymbols.getSymbol("type");
Flag = RuntimeSymbols.getSymbol("flag");
Argname = RuntimeSymbols.getSymbol("argname");
StringAppend = RuntimeSymbols.getSymbol("string-append");
KwId = RuntimeSymbols.getSymbol(":id");
Item = RuntimeSymbols.getSymbol("item");
KwDot = RuntimeSymbols.getSymbol(":dot");
Sch = RuntimeSymbols.getSymbol("sch");
// A single caret is the entire symbol name here. The field name spells it out as Caret.
SymbolCaret = RuntimeSymbols.getSymbol("^");
Rename = RuntimeSymbols.getSymbol("rename");
Segment = RuntimeSymbols.getSymbol("segment");
Callxoperator = RuntimeSymbols.getSymbol("callxoperator");
OriginalStructure = RuntimeSymbols.getSymbol("original-structure");
Functor = RuntimeSymbols.getSymbol("functor");
Rest = RuntimeSymbols.getSymbol("rest");
MapSegment = RuntimeSymbols.getSymbol("map-segment");
NewRest = RuntimeSymbols.getSymbol("new-rest");
SymbolX = RuntimeSymbols.getSymbol("x");
Eval = RuntimeSymbols.getSymbol("eval");
Result = RuntimeSymbols.getSymbol("result");
// This is the last assignment. EvalDepthFirst ("eval-depth-first") and Eval ("eval") just above
// are separate symbols even though one name extends the other.
EvalDepthFirst = RuntimeSymbols.getSymbol("eval-depth-first");
DeffIdentation = RuntimeSymbols.getSymbol("*deff-identation*");
 }
}

} // end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
