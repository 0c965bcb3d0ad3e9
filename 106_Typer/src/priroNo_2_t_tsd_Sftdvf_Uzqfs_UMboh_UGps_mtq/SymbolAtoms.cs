/*
 * Holds two sets of shared, ready-made atoms for the S-expression runtime. SymbolAtoms fills each
 * of its fields by looking up a name through SymbolTable.getSymbol. StringAtoms builds fixed text
 * pieces as new StringAtom objects. Every member is a public static field set by a field
 * initializer, so callers never need an instance, and the constructors do nothing. Initializers
 * run once per class, in the order written, no later than the first read of one of its static
 * fields; neither class has a static constructor, so the runtime may run them earlier. None of the
 * fields is readonly, so an assignment anywhere replaces the value for every later reader in the
 * process.
 */
using System;
namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UGps_mtq
{
/// <summary>
/// Declares only static fields, and static fields are not part of a serialized object. The
/// Serializable attribute therefore lets an instance pass through .NET serialization, but the
/// instance carries no data and no symbol is written out with it.
/// </summary>
[System.Serializable()]
public class SymbolAtoms
{
    /// <summary>
    /// Calls only the object constructor; creating an instance neither creates nor touches any
    /// symbol, because the fields belong to the type and not to instances.
    /// </summary>
    public SymbolAtoms() : base()
    {
    }
    /// <summary>
    /// Each field keeps whatever getSymbol returns for the quoted name, written in lower case.
    /// Whether two lookups of one name yield the same object is up to SymbolTable. The whole list
    /// is looked up in one pass when the type initializes. If getSymbol throws for any name, the
    /// type initializer fails, and every later access to any field of this class throws
    /// TypeInitializationException.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    /// <summary>
    /// The ampersand is part of the string passed to getSymbol, so "&amp;stop" and "stop" are
    /// different names. The ampersand names run through ExitPropertyMarker and ForMarker, and recur
    /// further down in DotMarker, the four arithmetic markers, SeqMarker, ForEachMarker, TypeMarker
    /// and IdMarker.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StopMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&stop");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-sub");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-function");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-do");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-for");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-property");
    /// <summary>
    /// ForMarker uses "&amp;for", while ForEachMarker further down uses "&amp;for-each". The two
    /// are distinct names, so a change to one leaves the other as it is.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&for");
    /// <summary>
    /// Names beginning with a colon are passed with the colon included. These are :null here and,
    /// further down, :integer, :rest, :!, :array, :instance, :class and :--&gt;. Because of this,
    /// NullKeyword (":null") and NullPredicate ("null?") are separate names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null");
    /// <summary>
    /// StatementType, StepType, EndType, StartType and CounterType each pair with a plain field
    /// further down: Statement, Step, End, Start and Counter. Every pair passes two different
    /// names, for example "steptype" and "step". Renaming one field's string therefore leaves its
    /// partner unchanged.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statementtype");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StepType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("steptype");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("endtype");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("starttype");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CounterType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("countertype");
    /// <summary>
    /// The asterisks belong to the name. Other names wrapped the same way are ToTypeMarker,
    /// ExtSymbolTableEnv, EnableDefPropExtraction, ToStringSymbol and NewlineSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CounterVarInFor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*countervarinfor*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtype");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
    /// <summary>
    /// Bound ("bound"), BoundTo ("bound-to") and ElementBound ("elementbound") are three separate
    /// names. They share no lookup even though the words overlap.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bound");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    /// <summary>
    /// Each of the four arithmetic names is an ampersand followed by one operator character:
    /// "&amp;/", "&amp;*", "&amp;+" and "&amp;-". The field names describe those characters, and
    /// the strings carry nothing else.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&/");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&-");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BindType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bindtype");
    /// <summary>
    /// StepPredicate ("step?") differs from Step ("step") and StepType ("steptype") only by its
    /// suffix. The question mark is part of the looked-up name, as it is for every name here ending
    /// in "?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StepPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("step?");
    /// <summary>
    /// Rest looks up "rest" without a colon. RestKeyword further down looks up ":rest", so the two
    /// fields hold different symbols' results.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
    /// <summary>
    /// SymbolP holds the lookup for the one-letter name "p". The fields SymbolS, SymbolZ, SymbolY,
    /// SymbolA, SymbolB and SymbolX follow the same pattern: the field name is "Symbol" plus the
    /// letter in capitals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Step = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("step");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TLang = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tlang");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Counter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter");
    /// <summary>
    /// The hyphen is part of the name, so "&amp;for-each" and "&amp;for" are looked up separately.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&for-each");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Scope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scope");
    /// <summary>
    /// ToTypeMarker ("*totype*") and ToType ("totype") differ only by the asterisks. They are
    /// separate lookups.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*totype*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-element");
    /// <summary>
    /// The name "&lt;-*" is passed exactly as written, with its three characters. The field name
    /// describes the characters.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<-*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-class");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolZ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-array-element");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Joint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("joint");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetDynamic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setdynamic");
    /// <summary>
    /// RestKeyword passes ":rest" with the colon, unlike Rest, which passes "rest".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BangKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":!");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoundTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bound-to");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elementbound");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elementtype");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Deref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("deref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupTypeDeref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grouptypederef");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":instance");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-->");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grouptype");
    /// <summary>
    /// Sco and Asp look up "sco" and "asp"; the field names are the looked-up names with a capital
    /// letter.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sco = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sco");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupTypeNoDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grouptypenodef");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    /// <summary>
    /// ExtSymbolTableEnv looks up a name wrapped in asterisks, "*ext-symboltable-env*". A search
    /// for the field name alone will not match the symbol text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtSymbolTableEnv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ext-symboltable-env*");
    /// <summary>
    /// The looked-up name is longer than the field name: "typer-get-dot-complete-name".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-get-dot-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupCompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-comp-name");
    /// <summary>
    /// EnableDefPropExtraction passes "*enable-def-prop-extraction*". TmpEnableDefPropExtraction
    /// passes "tmp-enable-def-prop-extraction", which has a prefix and no asterisks, so the two
    /// never share a lookup.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnableDefPropExtraction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*enable-def-prop-extraction*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpEnableDefPropExtraction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-enable-def-prop-extraction");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("totype");
    /// <summary>
    /// ToStringSymbol ("*tostring*") and ToStringName ("tostring") differ only by the asterisks.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*tostring*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    /// <summary>
    /// NewlineSymbol holds the lookup for the name "*nl*". It is a symbol atom, not a newline
    /// character.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewlineSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*nl*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToStringName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tostring");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Clone = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone");
    /// <summary>
    /// MyType, Me, Myself and Self pass four different names ("mytype", "me", "myself", "self").
    /// None of them stands in for another.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mytype");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Me = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("me");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Myself = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("myself");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fail = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Next = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Group = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tliteral");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrLang = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trlang");
    /// <summary>
    /// NumberPredicate, StringPredicate and BooleanPredicate, like NullPredicate, StepPredicate and
    /// EqualPredicate above, carry the question mark in the string itself.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    /// <summary>
    /// Segment ("segment") is separate from IterSegment ("iter-segment") and MapSegment
    /// ("map-segment"); each prefix makes a different name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
}
}
namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UGps_mtq
{
/// <summary>
/// Unlike SymbolAtoms, each field here is built with new StringAtom instead of a table lookup. Each
/// field therefore refers to its own object, made once when the type initializes. As with
/// SymbolAtoms, every member is static, so a serialized instance carries none of these values.
/// </summary>
[System.Serializable()]
public class StringAtoms
{
    /// <summary>
    /// Calls only the object constructor; no atom is created per instance, since all fields belong
    /// to the type.
    /// </summary>
    public StringAtoms() : base()
    {
    }
    /// <summary>
    /// Most statement pieces begin with a space so they can be appended straight after earlier
    /// output. Removing or adding a space changes the layout of every written statement.
    /// ExitPropertyText has a leading space, like the other exit pieces.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Stop");
    /// <summary>
    /// Each exit piece is a space, "Exit", a space and the keyword. Appended after "If x Then",
    /// ExitSubText gives "If x Then Exit Sub" with exactly one space between the two parts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitSubText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Exit Sub");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitFunctionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Exit Function");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitDoText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Exit Do");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitForText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Exit For");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitPropertyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Exit Property");
    /// <summary>
    /// NextText has spaces on both sides. NextKeywordText further down is "Next " with no leading
    /// space, so choosing the wrong one adds or drops a space in the joined text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Next ");
    /// <summary>
    /// StepText has a space on each side so the step value can follow directly. With a step of 2,
    /// it yields " Step 2".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StepText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Step ");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    /// <summary>
    /// Joining ForText, a counter name, EqualsText, a start, ToText, an end, StepText and a step,
    /// in that order, with i, 1, 10 and 2 gives "For i = 1 To 10 Step 2". Every space comes from
    /// these pieces, not from the values.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" To ");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" = ");
    /// <summary>
    /// ForText has no leading space, unlike EqualsText, ToText and StepText. With "For " first in a
    /// join, the result starts with "For" and not with a space.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("For ");
    /// <summary>
    /// VbControlTypeName and VbFormTypeName are dotted type names matched by exact text.
    /// ControlsName is a single word with no dot.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Control");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Form");
    /// <summary>
    /// ControlTypeTag and ControlArrayTag include the "@" character. ControlArrayTag also starts
    /// with "~virtual.", so text compared against it must carry that whole prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlTypeTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@control_type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ControlArray");
    /// <summary>
    /// MatchCaseText looks like the symbol names above, but it is a StringAtom holding the text
    /// "match-case!". It is not a symbol from SymbolTable.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
    /// <summary>
    /// ResponseCookiesTypeName and RequestCookiesTypeName differ only in their middle segment,
    /// "Response" versus "Request". Both keep the same leading and trailing segments.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResponseCookiesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASPTypeLibrary.Response.Cookies");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequestCookiesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ASPTypeLibrary.Request.Cookies");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextKeywordText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Next ");
    /// <summary>
    /// InText and ForEachText are lower case: " in " and "for each ". ForText and NextKeywordText
    /// are capitalized, so the two sets produce text with different casing.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" in ");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForEachText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("for each ");

    /// <summary>
    /// Starts as null, and nothing in this class assigns it. Any reader must handle null until some
    /// other code stores a Compound here. Being static, one value is shared by every caller and
    /// thread.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound = null;

    /// <summary>
    /// Like CachedCompound, starts as null and is shared process-wide. The two slots are
    /// independent, so setting one leaves the other null.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundAlt = null;

}
}
