/*
 * Holds a fixed set of symbol atoms, each fetched once from SymbolTable.getSymbol by a literal
 * string, so other code can compare or build s-expressions against shared field values instead of
 * repeating the strings. The class has no methods and no instance state, and every member is a
 * public static field set by its own initializer. With no static constructor, those initializers
 * run in the order written, at some point before the first access to any field. If any getSymbol
 * call throws, the runtime wraps the exception in a TypeInitializationException, and every later
 * access to the class fails the same way.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq
{
    /// <summary>
    /// Runtime serialization covers only instance fields, so marking the class serializable carries
    /// none of the static atoms below, and an instance has no state of its own to save.
    /// </summary>
    [Serializable]
    public class PredefinedSymbols
    {
        

        /// <summary>
        /// The fields are not readonly, so assigning a new atom to any of them changes it for every
        /// reader in the process. The field names and their strings match only loosely, so look a
        /// symbol up by its string literal and not by its field name. For example, FirstRule is
        /// fetched with "r1" and IndexSymbol with "i".
        /// </summary>
        public static SymbolAtom PrivateKeyword = SymbolTable.getSymbol("%private");
        /// <summary>
        /// Most strings from here through FriendKeyword begin with a percent sign, and that sign is
        /// part of the argument. A lookup of the bare word passes a different string.
        /// </summary>
        public static SymbolAtom RaiseEventKeyword = SymbolTable.getSymbol("%raiseevent");
        public static SymbolAtom OverridesKeyword = SymbolTable.getSymbol("%overrides");
        public static SymbolAtom ProtectedKeyword = SymbolTable.getSymbol("%protected");
        public static SymbolAtom NewKeyword = SymbolTable.getSymbol("%new");
        public static SymbolAtom CallNoParenKeyword = SymbolTable.getSymbol("%call-noparen");
        public static SymbolAtom NothingKeyword = SymbolTable.getSymbol("%nothing");
        public static SymbolAtom IsKeyword = SymbolTable.getSymbol("%is");
        public static SymbolAtom NotKeyword = SymbolTable.getSymbol("%not");
        /// <summary>
        /// Not every name in this run has a percent prefix: "segment-flatten" sits among the
        /// keywords without one, as do "handler-description" and "empty-segment?" further down.
        /// </summary>
        public static SymbolAtom SegmentFlatten = SymbolTable.getSymbol("segment-flatten");
        public static SymbolAtom VariableListKeyword = SymbolTable.getSymbol("%variable-list");
        /// <summary>
        /// The argument here is the two characters percent and equals. The field name is the only
        /// label on it, and nothing in this class checks what it stands for.
        /// </summary>
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol("%=");
        public static SymbolAtom GetPropertyKeyword = SymbolTable.getSymbol("%get-property");
        public static SymbolAtom ReadOnlyKeyword = SymbolTable.getSymbol("%read-only");
        public static SymbolAtom DefaultPropKeyword = SymbolTable.getSymbol("%default-prop");
        public static SymbolAtom PropertyKeyword = SymbolTable.getSymbol("%property");
        public static SymbolAtom ShortKeyword = SymbolTable.getSymbol("%short");
        public static SymbolAtom ReturnKeyword = SymbolTable.getSymbol("%return");
        public static SymbolAtom TypeofIsKeyword = SymbolTable.getSymbol("%typeof-is");
        public static SymbolAtom IfKeyword = SymbolTable.getSymbol("%if");
        public static SymbolAtom ObjectKeyword = SymbolTable.getSymbol("%object");
        public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol("%boolean");
        public static SymbolAtom HandlerDescription = SymbolTable.getSymbol("handler-description");
        /// <summary>
        /// The trailing question mark is part of the string. The same holds for DoesItMap,
        /// IsUCArraySupportedEvent, IsUCEventArgsCollision and EqualQuery, whose strings also end
        /// that way.
        /// </summary>
        public static SymbolAtom EmptySegmentQuery = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom EventKeyword = SymbolTable.getSymbol("%event");
        public static SymbolAtom UserTypeKeyword = SymbolTable.getSymbol("%user-type");
        public static SymbolAtom VarKeyword = SymbolTable.getSymbol("%var");
        public static SymbolAtom ByValKeyword = SymbolTable.getSymbol("%byval");
        public static SymbolAtom VariableKeyword = SymbolTable.getSymbol("%variable");
        public static SymbolAtom PublicKeyword = SymbolTable.getSymbol("%public");
        public static SymbolAtom BaseKeyword = SymbolTable.getSymbol("%base");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol("%dot");
        public static SymbolAtom SeqKeyword = SymbolTable.getSymbol("%seq");
        public static SymbolAtom ArgsKeyword = SymbolTable.getSymbol("%args");
        public static SymbolAtom VoidKeyword = SymbolTable.getSymbol("%void");
        public static SymbolAtom MethodKeyword = SymbolTable.getSymbol("%method");
        public static SymbolAtom ImplementsKeyword = SymbolTable.getSymbol("%implements");
        public static SymbolAtom ExtendsKeyword = SymbolTable.getSymbol("%extends");
        public static SymbolAtom FriendKeyword = SymbolTable.getSymbol("%friend");
        /// <summary>
        /// The asterisks around this name belong to the string. DeffIdentation at the end of the
        /// class is the only other field fetched with asterisk-wrapped text.
        /// </summary>
        public static SymbolAtom GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
        public static SymbolAtom ParamKeyword = SymbolTable.getSymbol("%param");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol("%id");
        public static SymbolAtom CallKeyword = SymbolTable.getSymbol("%call");
        public static SymbolAtom AttributeKeyword = SymbolTable.getSymbol("%attribute");
        public static SymbolAtom AttributeListKeyword = SymbolTable.getSymbol("%attribute-list");
        public static SymbolAtom ClassKeyword = SymbolTable.getSymbol("%class");
        public static SymbolAtom BlankLineKeyword = SymbolTable.getSymbol("%blank-line");
        public static SymbolAtom ImportKeyword = SymbolTable.getSymbol("%import");
        /// <summary>
        /// ImportKeyword and ImportsKeyword pass "%import" and "%imports", which are two distinct
        /// strings and two separate lookups. Pick the field by its exact string, since the names
        /// differ by a single letter.
        /// </summary>
        public static SymbolAtom ImportsKeyword = SymbolTable.getSymbol("%imports");
        public static SymbolAtom TrueKeyword = SymbolTable.getSymbol("%true");
        public static SymbolAtom OptionExplicitKeyword = SymbolTable.getSymbol("%option-explicit");
        public static SymbolAtom FalseKeyword = SymbolTable.getSymbol("%false");
        public static SymbolAtom OptionStrictKeyword = SymbolTable.getSymbol("%option-strict");
        public static SymbolAtom UnitKeyword = SymbolTable.getSymbol("%unit");
        /// <summary>
        /// No string from here to the end has a percent prefix. These are plain words, hyphenated
        /// phrases or, in two cases, asterisk-wrapped names.
        /// </summary>
        public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom EventHandlerName = SymbolTable.getSymbol("event-handler");
        /// <summary>
        /// IndexSymbol and MinusSymbol are fetched with single-character strings, "i" and "-". They
        /// go through the same getSymbol call as the longer names.
        /// </summary>
        public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("i");
        public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("-");
        public static SymbolAtom SegmentRef = SymbolTable.getSymbol("segment-ref");
        public static SymbolAtom SegmentIterate = SymbolTable.getSymbol("segment-iterate");
        public static SymbolAtom TmpSegmentDiff = SymbolTable.getSymbol("tmp-segment-diff");
        public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
        public static SymbolAtom PrepareUCArrayWrapperInfo = SymbolTable.getSymbol("prepare-information-for-ucarraywrapper");
        public static SymbolAtom UserDefinedEvents = SymbolTable.getSymbol("userdefinedevents");
        public static SymbolAtom SegmentMinus = SymbolTable.getSymbol("segment-minus");
        public static SymbolAtom MyEventList = SymbolTable.getSymbol("myeventlist");
        public static SymbolAtom ArgsType = SymbolTable.getSymbol("args-type");
        public static SymbolAtom GetArgsType = SymbolTable.getSymbol("get-args-type");
        public static SymbolAtom HandlerType = SymbolTable.getSymbol("handler-type");
        public static SymbolAtom GetHandlerType = SymbolTable.getSymbol("get-handler-type");
        public static SymbolAtom GetMappedName = SymbolTable.getSymbol("get-mapped-name");
        public static SymbolAtom DoesItMap = SymbolTable.getSymbol("does-it-map?");
        public static SymbolAtom PrintUCArrayClassManagerBody = SymbolTable.getSymbol("print-body-for-usercontrolarray-class-manager");
        /// <summary>
        /// FirstRule, ZeroRule and SecondRule pass "r1", "r0" and "r2". Their order in the file
        /// differs from those numbers, which affects only the order in which the initializers run,
        /// not which string each field receives.
        /// </summary>
        public static SymbolAtom FirstRule = SymbolTable.getSymbol("r1");
        public static SymbolAtom IsUCArraySupportedEvent = SymbolTable.getSymbol("is-this-an-ucarray-supported-event?");
        /// <summary>
        /// UCArrayEvents passes "ucarrayevents" and UserControlEvents passes "usercontrolevents".
        /// Both are lowercase strings with no separators, unlike the hyphenated names around them.
        /// </summary>
        public static SymbolAtom UCArrayEvents = SymbolTable.getSymbol("ucarrayevents");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom GetEventArgsClassName = SymbolTable.getSymbol("get-eventargs-class-name");
        public static SymbolAtom NamespaceChars = SymbolTable.getSymbol("namespace-chars");
        public static SymbolAtom EventChars = SymbolTable.getSymbol("event-chars");
        public static SymbolAtom EName = SymbolTable.getSymbol("e-name");
        public static SymbolAtom PosfixChars = SymbolTable.getSymbol("posfix-chars");
        public static SymbolAtom ArgsClassNamePosfix = SymbolTable.getSymbol("args-class-name-posfix");
        public static SymbolAtom TripeSymbol = SymbolTable.getSymbol("tripe");
        public static SymbolAtom IsUCEventArgsCollision = SymbolTable.getSymbol("is-usercontrol-event-with-eventargs-collision?");
        public static SymbolAtom EqualQuery = SymbolTable.getSymbol("equal?");
        public static SymbolAtom ZeroRule = SymbolTable.getSymbol("r0");
        public static SymbolAtom SecondRule = SymbolTable.getSymbol("r2");
        /// <summary>
        /// MyEventName ("myeventname") and EventName ("event-name") are separate strings, so they
        /// lead to separate getSymbol calls. The same applies to MyEventList and UserDefinedEvents.
        /// </summary>
        public static SymbolAtom MyEventName = SymbolTable.getSymbol("myeventname");
        public static SymbolAtom MapName = SymbolTable.getSymbol("map-name");
        public static SymbolAtom HandlerSymbol = SymbolTable.getSymbol("handler");
        public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
        public static SymbolAtom EventName = SymbolTable.getSymbol("event-name");
        public static SymbolAtom GetEventArgs = SymbolTable.getSymbol("get-event-args");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom UserControlEvents = SymbolTable.getSymbol("usercontrolevents");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        /// <summary>
        /// RestSymbol passes "rest" while NewRest passes "new-rest". Likewise, EvalSymbol and
        /// EvalDepthFirst pass "eval" and "eval-depth-first", so each pair is two lookups, not one.
        /// </summary>
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// XSymbol, like IndexSymbol, is fetched with a one-letter lowercase string, here "x".
        /// </summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The string keeps the spelling "*deff-identation*", asterisks included. Any other
        /// spelling would be a different argument to getSymbol. As the last initializer, it runs
        /// after all the others.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
         
    }
}
