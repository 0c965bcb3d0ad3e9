/*
 * Binds a long list of public static SymbolAtom fields, each to whatever SymbolTable.getSymbol
 * returns for one fixed string. C# code can then use SymbolCatalog.Name instead of repeating the
 * lookup. The runtime runs these initializers once, in the order written, before any of the fields
 * is first read. After that, a read just returns the stored atom. The C# field names often differ
 * from the Lisp-style strings in prefixes, hyphens and suffixes, so the string in each
 * initializer, not the field name, decides which symbol a field holds.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.VBUpgrade
{
	[Serializable]
	public partial class SymbolCatalog
	{
		/// <summary>
		/// The constructor is empty and every field shown is static, so a new SymbolCatalog carries
		/// none of these atoms; callers read them through the class name without an instance.
		/// Static fields are also never part of an instance's serialized state, whatever the
		/// Serializable attribute allows.
		/// </summary>
		public SymbolCatalog()
		{
		}
		/// <summary>
		/// Each initializer makes one getSymbol call. If any of these calls throws, the runtime
		/// raises a TypeInitializationException and every later use of SymbolCatalog fails the same
		/// way, so one failing lookup disables the whole catalog. The fields are not readonly, so
		/// an assignment anywhere replaces the atom for every later reader.
		/// </summary>
		public static SymbolAtom RsGetPmeNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getpmenumerictype");
		/// <summary>
		/// Fields whose names begin with QualaraMigrationLog hold strings that begin with
		/// "crsmigrationlog-". A text search for the symbol must use that prefix; here the text is
		/// "crsmigrationlog-getcurrentpmetype". The get fields for pme type, pme, object type and
		/// object name each have a matching set field right after them.
		/// </summary>
		public static SymbolAtom QualaraMigrationLogGetCurrentPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-getcurrentpmetype");
		public static SymbolAtom QualaraMigrationLogSetCurrentPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-setcurrentpmetype");
		/// <summary>
		/// The asterisks are part of the text: the lookup is for "*log-pmetype-value*", not
		/// "log-pmetype-value". The same holds for every other name written between asterisks
		/// below.
		/// </summary>
		public static SymbolAtom LogPmeTypeValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*log-pmetype-value*");
		public static SymbolAtom QualaraMigrationLogGetCurrentPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-getcurrentpme");
		public static SymbolAtom QualaraMigrationLogSetCurrentPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-setcurrentpme");
		public static SymbolAtom QualaraMigrationLogGetCurrentObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-getcurrentobjecttype");
		public static SymbolAtom QualaraMigrationLogSetCurrentObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-setcurrentobjecttype");
		/// <summary>
		/// Fields named Is...Predicate keep the trailing question mark in their string, here
		/// "zero?". Dropping it would look up a different string.
		/// </summary>
		public static SymbolAtom IsZeroPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("zero?");
		public static SymbolAtom QualaraMigrationLogGetCurrentObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-getcurrentobjectname");
		public static SymbolAtom QualaraMigrationLogSetCurrentObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-setcurrentobjectname");
		/// <summary>
		/// TypeMacro holds "&amp;type" with the ampersand, so it is looked up by a different string
		/// from TypeKeyword, which holds plain "type".
		/// </summary>
		public static SymbolAtom TypeMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static SymbolAtom IsAncestorPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ancestor?");
		/// <summary>
		/// ObjType holds "obj-type", ObjectType holds "object-type" and ObjectTypeKeyword holds
		/// "objecttype". These are three separate strings even though the field names are close.
		/// </summary>
		public static SymbolAtom ObjType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-type");
		public static SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
		/// <summary>
		/// PmeTypeName holds "pme-type" with a hyphen, while PmeTypeKeyword holds "pmetype" without
		/// one. For pme names the pattern flips: PmeName holds "pmename" and PmeNameKeyword holds
		/// "pme-name". Picking the field by name alone can pick the wrong string.
		/// </summary>
		public static SymbolAtom PmeTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-type");
		public static SymbolAtom Pme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme");
		public static SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// SpecialLogEwiEvents holds "special-log-ewi-events"; the field name and the string match
		/// word for word apart from case and hyphens.
		/// </summary>
		public static SymbolAtom SpecialLogEwiEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-log-ewi-events");
		public static SymbolAtom DisplayLogUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("display-log-unique");
		/// <summary>
		/// ExecutableCall and Execute hold strings that start with a colon. A Keyword suffix on a
		/// field name does not mean a colon: TypeKeyword holds plain "type", while IdKeyword holds
		/// ":id".
		/// </summary>
		public static SymbolAtom ExecutableCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":executable-call");
		public static SymbolAtom Execute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":execute");
		/// <summary>
		/// FirstCases through Exceptions hold lower-case words run together with no hyphen, such as
		/// "firstcases" and "affectedcontrolexp". The lookup text must match them exactly as
		/// written.
		/// </summary>
		public static SymbolAtom FirstCases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstcases");
		public static SymbolAtom AffectedControlExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("affectedcontrolexp");
		public static SymbolAtom CondName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condname");
		public static SymbolAtom EwiNum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewinum");
		public static SymbolAtom ExceptCases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptcases");
		public static SymbolAtom Exceptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptions");
		/// <summary>
		/// LogConditionalEwi holds "log-conditional-ewi"; it is a different string from LogEwi's
		/// "log-ewi" and LogDifferentBehaviorEwi's "log-different-behavior-ewi".
		/// </summary>
		public static SymbolAtom LogConditionalEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-conditional-ewi");
		public static SymbolAtom IsStringPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		/// <summary>
		/// Call holds ":call", while CallMacro holds "&amp;call", CallMarker holds "%call" and
		/// Funcall holds ":funcall". These four fields are filled from four different strings.
		/// </summary>
		public static SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static SymbolAtom IsFlagPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag?");
		/// <summary>
		/// GetTypeKeyword holds "get-type" and ForceType holds "force-type"; neither string has a
		/// prefix character.
		/// </summary>
		public static SymbolAtom GetTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static SymbolAtom NewFieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-field-name");
		public static SymbolAtom ValueKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		/// <summary>
		/// Although these field names start with Is, their strings have no question mark:
		/// "is-a-prop-with-set", "is-a-prop-with-get" and "is-a-prop-with-let". The
		/// DefinedInActiveXSkeleton fields that follow do end in "?".
		/// </summary>
		public static SymbolAtom IsPropWithSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-set");
		public static SymbolAtom IsPropWithGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-get");
		public static SymbolAtom IsPropWithLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
		/// <summary>
		/// The set, get and let variants each add their word before the question mark, for example
		/// "defined-in-activex-skeleton-set?". DefinedInActiveXSkeleton holds the plain
		/// "defined-in-activex-skeleton?".
		/// </summary>
		public static SymbolAtom DefinedInActiveXSkeletonSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defined-in-activex-skeleton-set?");
		public static SymbolAtom DefinedInActiveXSkeletonGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defined-in-activex-skeleton-get?");
		public static SymbolAtom DefinedInActiveXSkeletonLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defined-in-activex-skeleton-let?");
		/// <summary>
		/// The string is shorter than the field name: it ends in "excep*", not "exception*". A
		/// search by the full word will not find it.
		/// </summary>
		public static SymbolAtom VbPropNotSupOnActiveXException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*vb-prop-not-sup-on-activex-excep*");
		/// <summary>
		/// SegmentIncludes has no Is prefix, but its string "segment-includes?" ends in a question
		/// mark. So a field name is no guide to whether the string carries one.
		/// </summary>
		public static SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom BelongActiveXSkeleton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("belong-activex-skeleton?");
		/// <summary>
		/// Obj0 holds "obj0" and Obj holds "obj". They are two separate strings, so the trailing
		/// digit matters.
		/// </summary>
		public static SymbolAtom Obj0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj0");
		/// <summary>
		/// WithJokerMacro holds "&amp;with-joker", following the same ampersand-prefix pattern as
		/// the other Macro fields.
		/// </summary>
		public static SymbolAtom WithJokerMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
		public static SymbolAtom Pmev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmev");
		public static SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
		public static SymbolAtom DefinedInActiveXSkeleton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defined-in-activex-skeleton?");
		public static SymbolAtom ResFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-func");
		/// <summary>
		/// LogWasNotUpgradedOnActiveX and its Stub variant differ only in the "-stub" ending of
		/// "log-was-not-upgraded-on-activex-stub".
		/// </summary>
		public static SymbolAtom LogWasNotUpgradedOnActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-on-activex");
		public static SymbolAtom LogWasNotUpgradedOnActiveXStub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-on-activex-stub");
		public static SymbolAtom MapExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-expr");
		public static SymbolAtom MapResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-result");
		/// <summary>
		/// The string contains a plus sign, "stub+add-class"; StubAddMethod has the same form with
		/// "stub+add-method".
		/// </summary>
		public static SymbolAtom StubAddClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-class");
		/// <summary>
		/// CurrentCompleteName holds "current-complete-name" without asterisks, unlike
		/// MappingTable's "*mapping-table*". TmpCurrentCompleteName and SetCurrentCompleteName add
		/// their own word before it.
		/// </summary>
		public static SymbolAtom SetCurrentCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-current-complete-name");
		public static SymbolAtom MappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
		public static SymbolAtom CurrentCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-complete-name");
		public static SymbolAtom TmpCurrentCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-current-complete-name");
		public static SymbolAtom LogClassNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-class-not-supported");
		public static SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
		/// <summary>
		/// MeMacro holds "&amp;me"; like every Macro field here, its string starts with an
		/// ampersand.
		/// </summary>
		public static SymbolAtom MeMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		public static SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		public static SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		/// <summary>
		/// F, P, Y, Z, W, X, A and B each hold the lookup for their own name in lower case, such as
		/// "f" here. S0 to S3 do the same with "s0" to "s3".
		/// </summary>
		public static SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static SymbolAtom NameKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static SymbolAtom ObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
		public static SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");
		/// <summary>
		/// Stubless fields pair with a plain one by adding "-stubless" to the string, as in
		/// "log-scalemode-not-supported-stubless" next to "log-scalemode-not-supported".
		/// </summary>
		public static SymbolAtom LogScaleModeNotSupportedStubless = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-scalemode-not-supported-stubless");
		public static SymbolAtom LogScaleModeNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-scalemode-not-supported");
		public static SymbolAtom LogConstNotUpgradedStubless = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-const-not-upgraded-stubless");
		public static SymbolAtom IsSegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
		public static SymbolAtom ConstName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-name");
		/// <summary>
		/// LogConstNotUpgradedFunc holds "log-const-not-upgraded-func". The Func ending in these
		/// log field names matches a "-func" ending in the string.
		/// </summary>
		public static SymbolAtom LogConstNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-const-not-upgraded-func");
		public static SymbolAtom ElseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static SymbolAtom Func = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func");
		public static SymbolAtom Funcall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
		/// <summary>
		/// Fields starting Logm hold strings starting "logm-", which are distinct from the "log-"
		/// strings. For example, "logm-function-not-supported" is not the string held by
		/// LogFunNotSupportedInWfcStubless.
		/// </summary>
		public static SymbolAtom LogmFunctionNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-not-supported");
		public static SymbolAtom LogFunNotSupportedInWfcStubless = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-fun-not-supported-in-wfc-stubless");
		public static SymbolAtom FunctionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functionname");
		public static SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		/// <summary>
		/// ParamListMacro holds "&amp;param-list", while ParamKeyword holds "param", Params holds
		/// "params" and ParamMarker holds "%param".
		/// </summary>
		public static SymbolAtom ParamListMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static SymbolAtom VbIdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-id-reference");
		public static SymbolAtom RefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		public static SymbolAtom NewExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-exp");
		public static SymbolAtom LogFunNotSupportedInWfcFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
		/// <summary>
		/// The field is named SymbolTableVar and holds "*symbol-table*". It is a different thing
		/// from the Zenletia.Kablok.Runtime.parser.SymbolTable class that every initializer calls.
		/// </summary>
		public static SymbolAtom SymbolTableVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// IdMacro holds "&amp;id", IdKeyword holds ":id" and IdMarker holds "%id". The Dot fields
		/// follow the same pattern with "&amp;dot", ":dot" and "%dot".
		/// </summary>
		public static SymbolAtom IdMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		/// <summary>
		/// Assign holds ":=", AssignMacro holds "&amp;=" and EqualsKeyword holds "=". These are
		/// three strings that differ only in their leading characters.
		/// </summary>
		public static SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		/// <summary>
		/// The string is longer than the field name: "get-first-element-from-with-expression-stack"
		/// includes "expression", which the field name leaves out.
		/// </summary>
		public static SymbolAtom GetFirstElementFromWithStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
		/// <summary>
		/// DotWithMacro holds "&amp;dot-with", a separate string from DotMacro's "&amp;dot".
		/// </summary>
		public static SymbolAtom DotWithMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		public static SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		/// <summary>
		/// GetLeftSide holds "get-left-side" and GetRightSide holds "get-right-side".
		/// </summary>
		public static SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		public static SymbolAtom LibName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib-name");
		public static SymbolAtom FullName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-name");
		public static SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
		public static SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-name");
		public static SymbolAtom LogFieldNotSupportedInWfcFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-field-not-supported-in-wfc-func");
		/// <summary>
		/// LoggedNotSupportedWarn holds "*logged-not-supported-warn*" with asterisks, unlike the
		/// plain "log-..." strings around it.
		/// </summary>
		public static SymbolAtom LoggedNotSupportedWarn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*logged-not-supported-warn*");
		public static SymbolAtom VbStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-statement");
		public static SymbolAtom CommentCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-current-statement");
		public static SymbolAtom SpecialLogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-log-was-not-upgraded");
		/// <summary>
		/// AssignMacro holds "&amp;=", and CallMacro on the next line holds "&amp;call".
		/// </summary>
		public static SymbolAtom AssignMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static SymbolAtom CallMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static SymbolAtom DotMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static SymbolAtom W = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
		/// <summary>
		/// This string starts with "-&gt;", as ResArrow's "-&gt;res" does. WithoutMapArrow's string
		/// starts with "&gt;&gt;" instead: "&gt;&gt;without-map".
		/// </summary>
		public static SymbolAtom ResNoSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-no-secondary-effects");
		public static SymbolAtom PmeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmename");
		/// <summary>
		/// The Rs set fields hold "rs-set" strings run together, such as "rs-setpme" and
		/// "rs-setobjectname". The Rs get fields hold "rs-getpme", "rs-getpmetype" and so on.
		/// </summary>
		public static SymbolAtom RsSetPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpme");
		public static SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objectname");
		public static SymbolAtom RsSetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjectname");
		public static SymbolAtom PmeTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmetype");
		public static SymbolAtom RsSetPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpmetype");
		public static SymbolAtom ObjectTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objecttype");
		public static SymbolAtom PmeNameKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-name");
		/// <summary>
		/// ResultStubless holds "result-stubless", and ResultKeyword holds plain "result".
		/// </summary>
		public static SymbolAtom ResultStubless = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-stubless");
		public static SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static SymbolAtom LogWasNotUpgradedFuncStubless = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func-stubless");
		public static SymbolAtom WithoutMapArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
		public static SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static SymbolAtom IsNullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static SymbolAtom ReturnValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-value");
		/// <summary>
		/// Marker fields hold strings that start with a percent sign: "%return", "%param", "%id",
		/// "%dot", "%call" and "%seq".
		/// </summary>
		public static SymbolAtom ReturnMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
		public static SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		public static SymbolAtom EwiDescriptor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-descriptor");
		/// <summary>
		/// This string splits the word with a hyphen, "log-not-needed-stub-less". Adding
		/// "-stubless" to LogNotNeeded's "log-not-needed" gives "log-not-needed-stubless", which is
		/// not the same text.
		/// </summary>
		public static SymbolAtom LogNotNeededStubless = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-not-needed-stub-less");
		/// <summary>
		/// StubAddMethod holds "stub+add-method", with the same plus sign as StubAddClass.
		/// </summary>
		public static SymbolAtom StubAddMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stub+add-method");
		public static SymbolAtom LogNotNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-not-needed");
		public static SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
		public static SymbolAtom RsSetObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjecttype");
		/// <summary>
		/// LogWasNotUpgraded and LogWasNotUpgradedFunc differ by the "-func" ending. The stubless
		/// form adds "-stubless" after that, as in "log-was-not-upgraded-func-stubless".
		/// </summary>
		public static SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
		public static SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		public static SymbolAtom PropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertyname");
		public static SymbolAtom LogWorksDiffInWfcFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-works-diff-in-wfc-func");
		public static SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		/// <summary>
		/// The string is much longer than the field name:
		/// "logm-function-upgraded-but-different-behavior-one-param". LogmFunctionDiffTwoParams
		/// ends in "two-params" instead.
		/// </summary>
		public static SymbolAtom LogmFunctionDiffOneParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-upgraded-but-different-behavior-one-param");
		/// <summary>
		/// TargetMap holds "target-map" and SourceMap holds "source-map".
		/// </summary>
		public static SymbolAtom TargetMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-map");
		public static SymbolAtom SourceMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-map");
		public static SymbolAtom LogmFunctionDiffTwoParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-upgraded-but-different-behavior-two-params");
		public static SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		/// <summary>
		/// EnableLogEwis holds "*enable-log-ewis*" with asterisks.
		/// </summary>
		public static SymbolAtom EnableLogEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*enable-log-ewis*");
		/// <summary>
		/// The text is "logm-was-notupgrated" exactly as written, which does not follow the field
		/// name word for word. A search for "logm-was-not-upgraded" will not find it.
		/// </summary>
		public static SymbolAtom LogmWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-was-notupgrated");
		public static SymbolAtom LogmEventCallParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-eventcall-params");
		public static SymbolAtom LogmWinformsEventNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-winforms-event-not-supported");
		public static SymbolAtom LogmConstantNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-constant-not-upgraded");
		public static SymbolAtom LogmErrorBehaviorDifferent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
		public static SymbolAtom RsGetPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getpmetype");
		public static SymbolAtom LogmPropCantUseRuntime = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-prop-cant-use-runtime");
		public static SymbolAtom LogmNameAtControlCollections = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-name-at-control-collections");
		public static SymbolAtom LogmScaleModeNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-scalemode-not-supported");
		public static SymbolAtom RsGetPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getpme");
		public static SymbolAtom LogmErrorControlMouseIcon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-control-mouseicon");
		public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// DiamondKeyword holds "&lt;&gt;", made only of the two angle characters.
		/// </summary>
		public static SymbolAtom DiamondKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<>");
		public static SymbolAtom RsGetObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjecttype");
		public static SymbolAtom LogmControlsNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-controls-not-supported");
		public static SymbolAtom FuncToApply = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-to-apply");
		/// <summary>
		/// SupportTypingAssessment has no Is prefix, but its string "support-typing-assessment?"
		/// ends in a question mark.
		/// </summary>
		public static SymbolAtom SupportTypingAssessment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("support-typing-assessment?");
		public static SymbolAtom LogmCollectionIndexLowerBChanged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-collection-index-lowerb-changed");
		public static SymbolAtom AddItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("additem");
		/// <summary>
		/// CurrentModuleName, CurrentSubName and CurrentFileName all hold strings wrapped in
		/// asterisks, such as "*current-module-name*".
		/// </summary>
		public static SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static SymbolAtom RsGetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjectname");
		/// <summary>
		/// CodeStatsWriter holds "*code-stats-writer*" and CodeStats holds "*code-stats*".
		/// </summary>
		public static SymbolAtom CodeStatsWriter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*code-stats-writer*");
		public static SymbolAtom SetItemInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setiteminfo");
		public static SymbolAtom NonZeroBaseArrayDeclarationType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nonzerobasearraydeclarationtype");
		public static SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static SymbolAtom CodeStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*code-stats*");
		public static SymbolAtom AddElementDeclarationStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addelementdeclarationstats");
		public static SymbolAtom DoMakeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-maketodo");
		public static SymbolAtom Msg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msg");
		/// <summary>
		/// InvalidError holds "invaliderror" and LogmInvalidError holds "logm-invalid-error". The
		/// first is run together, the second hyphenated.
		/// </summary>
		public static SymbolAtom InvalidError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invaliderror");
		public static SymbolAtom LogmInvalidError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-invalid-error");
		public static SymbolAtom GetStringRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
		public static SymbolAtom DoDisplayLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-display-log");
		/// <summary>
		/// QualaraMigrationLogLog holds "crsmigrationlog-log" and QualaraMigrationLogRemLog holds
		/// "crsmigrationlog-remlog". Both use the crsmigrationlog- prefix.
		/// </summary>
		public static SymbolAtom QualaraMigrationLogLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-log");
		public static SymbolAtom WriteToLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-to-log");
		/// <summary>
		/// The error message fields hold lower-case words run together with no hyphen:
		/// "beginerrormsg", "adderrormsgarg", "enderrormsg" and "geterrormsg".
		/// </summary>
		public static SymbolAtom EndErrorMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enderrormsg");
		public static SymbolAtom GetErrorMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geterrormsg");
		public static SymbolAtom FormatKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
		public static SymbolAtom AddErrorMsgArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adderrormsgarg");
		public static SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
		public static SymbolAtom BeginErrorMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("beginerrormsg");
		public static SymbolAtom RemoveCharFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-char-from-string");
		/// <summary>
		/// IsEqPredicate holds "eq?" and IsEqualPredicate holds "equal?". These are two separate
		/// strings.
		/// </summary>
		public static SymbolAtom IsEqPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
		public static SymbolAtom FormatToWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-to-window");
		public static SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		public static SymbolAtom CurrentFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-file-name*");
		public static SymbolAtom QualaraMigrationLogRemLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-remlog");
		public static SymbolAtom RemoveFromLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-from-log");
		/// <summary>
		/// CondMig holds ":cond-mig", with a colon prefix.
		/// </summary>
		public static SymbolAtom CondMig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cond-mig");
		/// <summary>
		/// The S fields are declared in the order S0, S3, S1, S2. Because initializers run in
		/// declaration order, getSymbol is called for "s3" before "s1".
		/// </summary>
		public static SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		public static SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static SymbolAtom UpgradeTodos = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-todos");
		public static SymbolAtom UpgradeTodoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");
		public static SymbolAtom RInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-integer");
		public static SymbolAtom GetStringFromNum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-from-num");
		public static SymbolAtom DoRemoveLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-remove-log");
		public static SymbolAtom PrepareSpecialEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prepare-special-ewi");
		public static SymbolAtom UpgradeTodoKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
		public static SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
		public static SymbolAtom RemoveLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-log");
		/// <summary>
		/// The question mark sits inside the asterisks: "*ruby-default-property?*". IsDesignMode's
		/// "*is-design-mode*" has none.
		/// </summary>
		public static SymbolAtom RubyDefaultProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-default-property?*");
		public static SymbolAtom MessageKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("message");
		public static SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		/// <summary>
		/// QualaraMigrationLogIsErrGlobal holds "crsmigrationlog-iserrglobal", with no question
		/// mark despite the Is in the field name.
		/// </summary>
		public static SymbolAtom QualaraMigrationLogIsErrGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsmigrationlog-iserrglobal");
		public static SymbolAtom EqualsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
		public static SymbolAtom DisplayLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("display-log");
		/// <summary>
		/// IsThisEwiAlreadyLogged holds "is-this-ewi-already-logged?", and EwiAlreadyLogged holds
		/// "ewi-already-logged" without a question mark.
		/// </summary>
		public static SymbolAtom IsThisEwiAlreadyLogged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-this-ewi-already-logged?");
		public static SymbolAtom EwiAlreadyLogged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-already-logged");
		/// <summary>
		/// InhibitSecondaryEffects holds "*inhibit-secondary-effects*". ResNoSecondaryEffects uses
		/// the same words with a different prefix and form.
		/// </summary>
		public static SymbolAtom InhibitSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inhibit-secondary-effects*");
		public static SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		public static SymbolAtom MigratingArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-args*");
		public static SymbolAtom CurrentArgsEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-args-ewis*");
		public static SymbolAtom IsEqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		/// <summary>
		/// Nop holds ":nop" with a colon prefix.
		/// </summary>
		public static SymbolAtom Nop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		public static SymbolAtom Num = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
		/// <summary>
		/// The ampersand here is in the middle of the string, "log-&amp;-get-ewi", not a leading
		/// character as in the Macro fields.
		/// </summary>
		public static SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
		public static SymbolAtom Ewi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi");
		public static SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static SymbolAtom MakeTodoMacro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&make-todo");
		public static SymbolAtom MakeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maketodo");
		public static SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
		public static SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		public static SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static SymbolAtom A = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static SymbolAtom LogmGetNum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-get-num");
		public static SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
		/// <summary>
		/// This field uses a second prefix: its string starts with "crsprojectinfo-" rather than
		/// "crsmigrationlog-".
		/// </summary>
		public static SymbolAtom QualaraProjectInfoGetMigrationLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getmigrationlog");
		public static SymbolAtom InitErrorManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-error-manager");
		/// <summary>
		/// RsMigrationLog holds "*rs-migration-log*" with asterisks, unlike the plain "rs-get" and
		/// "rs-set" strings.
		/// </summary>
		public static SymbolAtom RsMigrationLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*rs-migration-log*");
		public static SymbolAtom SegmentKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// CallXOperator holds "callxoperator", all lower case and run together.
		/// </summary>
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// EvalDepthFirst holds "eval-depth-first", a separate string from Eval's "eval".
		/// </summary>
		public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// DeffIdentation is the last initializer, so its lookup runs last; it holds
		/// "*deff-identation*" exactly as written.
		/// </summary>
		public static SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
