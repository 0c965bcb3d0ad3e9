[System.Serializable]
public partial class SymbolCatalog {
/// <summary>
/// Each field gets its value by passing the string literal to SymbolTable.getSymbol while the
/// class's static initialization runs. Within this file, C# runs these initializers from top to
/// bottom. The language does not fix their order relative to static fields declared in other parts
/// of this partial class, so no initializer here should read such a field. If any getSymbol call
/// throws, the runtime reports it as a TypeInitializationException and the class stays unusable
/// afterwards. Serializable covers only instance fields, so serializing an instance carries none of
/// these atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCiLess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-ci<?");
/// <summary>
/// getSymbol receives the literal, not the field name. Renaming a field changes nothing the symbol
/// table sees, but editing a literal asks for a different symbol. The numbered fields such as
/// EventName1 and EventName2 pass distinct literals, "event-name1" and "event-name2", so each one
/// yields its own lookup.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvHandler2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ev-handler2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvHandler1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ev-handler1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvHandler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ev-handler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Events = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventsForThisControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-events-for-this-control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringUpcase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-upcase");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string<?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Counter2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Counter1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-sort");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanedProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cleaned-properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentOpen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean-properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-prop-string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropString2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-prop-string2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
/// <summary>
/// The literals here are "sch2" and, on the next line, "sch1".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertiesForThisControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-properties-for-this-control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrderEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("order-events");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrderProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("order-properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrderEventsForThisControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("order-events-for-this-control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventsOrdered = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events-ordered");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallsOrdered = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("calls-ordered");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrderPropertiesForThisControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("order-properties-for-this-control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropsOrdered = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props-ordered");
/// <summary>
/// Type and Me pass the lowercase literals "type" and "me".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Me = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("me");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-new");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllPropertiesOrdered = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("all-properties-ordered");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventsRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallsRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("calls-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveStatementCounter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-statement-counter");
/// <summary>
/// Stats passes "stats" and Stat passes "stat", one letter apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Counter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddStatementCounter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-statement-counter");
/// <summary>
/// False holds the atom for "%false". It is a SymbolAtom reference, not a C# bool.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom False = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
/// <summary>
/// The asterisks in "*ruby-containers-resume-layout*" and the two neighbouring literals are part of
/// each string. Removing them asks getSymbol for a different name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyContainersResumeLayout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-containers-resume-layout*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyContainersSuspendLayout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-containers-suspend-layout*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-activex*");
/// <summary>
/// "&amp;id" and "%id" below are separate symbols that differ only in their first character. Keep
/// both strings exactly as they are.
/// </summary>
/// <summary>
/// "-&gt;res" and "res-&gt;" below are two symbols with mirrored arrows, and neither may be swapped
/// for the other.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
/// <summary>
/// ResArrow keeps the arrow after "res" in its literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormHasResources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*currentformhasresources*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%init-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom New = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom This = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Private = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSuspendEndLayout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-suspend-end-layout");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddActivexEndInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-activex-end-init");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeAfterPropsSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-after-props-set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventHandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-handlers");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrderPropertiesForEachControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("order-properties-for-each-control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeBeforePropsSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-before-props-set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSuspendLayout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-suspend-layout");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddActivexBeginInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-activex-begin-init");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlsNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controls-new");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializeComponentFirstLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initialize-component-first-lines");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Void = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Method = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallsSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("calls-set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-process-properties");
/// <summary>
/// The literal "build-the-initializecomponent-method" contains "the" and joins
/// "initializecomponent" into one word. Searching for the field name's words will not find this
/// string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildInitializeComponentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-the-initializecomponent-method");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanCallProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean-call-properties");
/// <summary>
/// DoNotExtractAsMethod passes "%do-not-extract-as-method", with the leading percent sign.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoNotExtractAsMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%do-not-extract-as-method");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSet1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties-set1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSet2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties-set2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ACall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties-set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractCallsFromProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-calls-from-properties");
/// <summary>
/// The literal "callxoperator" is all lowercase with no hyphens, even though the field name is
/// CallXOperator.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
}
