/*
 * Fetches a SymbolAtom once for each of many fixed name strings through the runtime parser's
 * SymbolTable.getSymbol, and keeps each result in a public static field. Code that needs one of
 * these atoms can then read the field instead of calling getSymbol with the string again. The
 * class has no methods and no instance state; its only state is the set of static fields, one copy
 * shared by every caller. Because there is no static constructor, the runtime runs the field
 * initializers in the order they are written, at some point no later than the first read of any of
 * these fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
/// <summary>
/// The attribute lets instances pass through serializers that require it. Static fields are not
/// serialized, so an instance carries no data, and deserializing one leaves the cached atoms
/// untouched.
/// </summary>
[Serializable()]
public class SymbolRegistry
{
 /// <summary>
 /// Empty, and not needed to use the class. The fields are static, so callers read them through the
 /// type name. Creating an instance neither repeats any lookup nor gives the instance its own
 /// copies of the atoms.
 /// </summary>
 public SymbolRegistry()
{}
/// <summary>
/// The string literal, not the field name, decides which atom getSymbol is asked for. Renaming a
/// field leaves the lookup unchanged, while editing a literal changes the atom that every reader of
/// that field gets. If this or any later getSymbol call throws, the first read of any field raises
/// a TypeInitializationException, and every later read of any field in the class throws again,
/// because a failed type initializer is not retried.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectCaseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%select-case");
/// <summary>
/// None of these fields is readonly, so assigning a new atom to one replaces it for every reader
/// from then on. Each initializer passes only a string literal and reads no other field, so moving
/// a line changes when its lookup runs, but no field depends on another being set first. Related
/// 'segment' strings are spread through the list ('segment-flatten', 'segment-includes?',
/// 'segment-first', 'segment', 'map-segment'), so search by the literal when looking for one.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
/// <summary>
/// 'current-counter', plain 'counter' (CounterSymbol) and '*break-counter*' (BreakCounterSymbol)
/// are three distinct strings and three separate lookups. The field name of the last does not show
/// its asterisks.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCounterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-counter");
/// <summary>
/// Strings that start with '%' keep that character in the literal, while the field name drops it,
/// as here. '%goto' and 'goto' would be different arguments to getSymbol. A field name gives no
/// sure hint of the prefix: IfSymbol holds '%if', but ElseSymbol holds plain 'else'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%goto");
/// <summary>
/// 'puthash', 'gethash' (GetHashSymbol) and 'makehash' (MakeHashSymbol) are written without the
/// hyphen that most multi-word strings here use. A new entry for a related name must copy that
/// spelling exactly.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
/// <summary>
/// NextLoopSymbol and GetNextLoopSymbol differ only by the 'get-' prefix, in both the field name
/// and the string. GetNextNameSymbol follows the same form with 'name'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NextLoopSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next-loop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedStatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-stat");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-each");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%do");
/// <summary>
/// 'number', 'number?' (NumberQuerySymbol), 'num' (NumSymbol) and 'number-&gt;string'
/// (NumberToStringSymbol) are four different literals. The field suffix 'Query' marks a trailing
/// '?', as in StringQuerySymbol, ArgsQuerySymbol, NullQuerySymbol and ByrefQuerySymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNextLoopSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-next-loop");
/// <summary>
/// The field name does not spell the string here: ReturnSymbol fetches 'ret', while
/// ReturnKeywordSymbol further down fetches ':return'. Code wanting either atom must pick the field
/// by its literal, not by its name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");
/// <summary>
/// '%exit-do' and '%exit-for' carry the '%' prefix, but ExitPropSymbol holds 'exit-prop' without
/// it. The property and function forms also appear as ':exit-property' and ':exit-function', and
/// the function form appears once more as plain 'exit-function'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-do");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-for");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeExitLabelNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-exit-label-name");
/// <summary>
/// Operator-like strings are single characters or short punctuation: '+' here, '^' in CaretSymbol,
/// and ':-' and '%-' in MinusKeywordSymbol and MinusMarkerSymbol. In each case the literal is the
/// whole symbol name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CounterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("counter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNextNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-next-name");
/// <summary>
/// FixBreaksSymbol ('fix-breaks') and FixBreakSymbol ('%fix-break') differ by one letter in the
/// field name, but their strings differ in both the '%' prefix and the plural. A slip between the
/// two fields still compiles and silently yields the other atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixBreaksSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-breaks");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixBreakSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fix-break");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%blank-line");
/// <summary>
/// Several fields hold one-letter strings: 'i' here, then 'y', 'c', 'm', 't', 'n', 's' and 'x'. In
/// each case, the letter before 'Symbol' in the field name is the string in upper case.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ISymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceBreakSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-break");
/// <summary>
/// Strings wrapped in asterisks, such as '*break-stack*', keep both asterisks in the literal, while
/// the field name drops them. '*break-label-hash*', '*break-hash*', '*break-counter*',
/// '*break-labels*' and '*project-name*' below follow the same form.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakStackSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*break-stack*");
/// <summary>
/// BreakLabelHashSymbol and BreakHashSymbol differ only by 'label-', in both the field name and the
/// string. BreakLabelsSymbol ('*break-labels*') holds a third, plural name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakLabelHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*break-label-hash*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*break-hash*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakCounterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*break-counter*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakLabelsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*break-labels*");
/// <summary>
/// '%label' is distinct from 'label-name' (LabelNameSymbol) and from '*break-labels*'; only this
/// one has the '%' prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%label");
/// <summary>
/// '%nop' and ':nop' (NopKeywordSymbol) share a word but not a prefix, so they are separate
/// lookups. The '%' and ':' are part of each name passed to getSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractLabelsFromCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-labels-from-code");
/// <summary>
/// This string ends in '-code'. FixBreaksInNestedStructuresSymbol near the end of the list holds
/// the same words without that suffix, so the two field names differ only by 'Code'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixBreaksInNestedStructuresCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-breaks-in-nested-structures-code");
/// <summary>
/// '%interface-prop' and ':vb-interface-prop-&gt;' (VbInterfacePropSymbol) are separate strings.
/// Every field named Vb...ArrowSymbol holds a ':vb-...-&gt;' string, but the reverse does not hold:
/// VbInterfacePropSymbol also ends in '-&gt;' without 'Arrow' in its name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacePropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%interface-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
/// <summary>
/// C# names are case-sensitive, so ByRefSymbol ('by-ref') and ByrefSymbol ('%byref') are two fields
/// that differ only in the case of one letter. Mixing them up compiles and returns the other atom.
/// ByrefQuerySymbol ('byref?'), SetByrefSymbol ('set-byref?') and HasByrefSymbol ('has-byref') hold
/// further distinct strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-ref");
/// <summary>
/// IntegerKeywordSymbol has 'Keyword' in its name for the ':' prefix. The other type strings,
/// ':single', ':decimal' and ':double', sit in SingleSymbol, DecimalSymbol and DoubleSymbol, so the
/// suffix is not a reliable guide to the colon.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>all");
/// <summary>
/// This field is named GetSymbol, close to the getSymbol method that initializes it. The two are
/// told apart by case and by the SymbolTable qualifier; an unqualified GetSymbol inside this class
/// means the field. Its string shares the '&gt;&gt;' form with '&gt;&gt;all' and '&gt;&gt;empty'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>get");
/// <summary>
/// 'access-mod' and 'access-modifier' (AccessModifierSymbol) are different strings, even though one
/// is a prefix of the other.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessModSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-mod");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInterfacePropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-interface-prop->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetPrefixSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-prefix");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReflectionHelperRenamingsTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*reflectionhelper-renamings-table*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGetSetPropertyMappingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-get-set-property-mapping");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlattenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
/// <summary>
/// Strings ending in '?' often sit in fields starting with 'Is', but the field name often shortens
/// the string. IsClassWithInterfaceSymbol holds 'is-a-class-with-interface?', and
/// IsConvertingComVisibleSymbol holds a much longer literal, so the string cannot be rebuilt from
/// the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIndexerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-indexer?");
/// <summary>
/// '%property' and plain 'property' (PropertyWordSymbol) are separate atoms. '%set-property' and
/// '%get-property' sit in the ...PropertyMarkerSymbol fields further down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-code");
/// <summary>
/// 'string?' and 'string' (StringSymbol) differ only by the '?'. The same holds for 'args?' and
/// 'args', and for 'default-value?' and 'default-value'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCompleteNameFromActivexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-complete-name-from-activex?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasByrefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-byref");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IgnoredArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ignored-args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastArgNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-arg-name");
/// <summary>
/// 'pre-stats-set' and 'pre-stats' (PreStatsSymbol) are separate strings. The shorter one is looked
/// up later, in textual order.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreStatsSetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats-set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-rest");
/// <summary>
/// 'set-prop' (SetPropSymbol), 'initial-set-prop', 'set-prop-code' and 'modify-set-prop' are four
/// literals that contain 'set-prop'. Each is fetched by its own getSymbol call; none is built from
/// another.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitialSetPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initial-set-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-prop-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreStatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats");
/// <summary>
/// '%write-only' and '%read-only' keep the '%' prefix and the hyphen that their field names drop.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteOnlySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%write-only");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadOnlySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%read-only");
/// <summary>
/// This field is named 'Arrow', but its literal starts with '&gt;&gt;' instead of ending in
/// '-&gt;'. ':empty' (EmptyKeywordSymbol) and 'empty-segment?' (EmptySegmentSymbol) are separate
/// strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>empty");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-modifier");
/// <summary>
/// Plain 'else'. The '%'-prefixed form is in ElseMarkerSymbol, and AnyOtherCaseSymbol holds yet
/// another string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
/// <summary>
/// 'ewis-prop' here and 'prop-ewis' in PropEwisSymbol use the same two words in opposite order, and
/// they are distinct strings. EwisSymbol, EwisSetSymbol and EwisLetSymbol hold further 'ewis'
/// forms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwisPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewis-prop");
/// <summary>
/// 'decl', 'decl1', 'decl2' and 'decls' sit in four fields. Decl2Symbol is declared, and so looked
/// up, before Decl1Symbol, just as Modifiers2Symbol and Att2Symbol come before their '1' partners.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeaderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewHeaderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-header");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropEwisSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-ewis");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringDowncaseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-downcase");
/// <summary>
/// 'get-prefix', 'let-prefix' (LetPrefixSymbol) and 'prefix' (PrefixSymbol) are three separate
/// lookups, and their field names mirror the strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPrefixSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-prefix");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropertyArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property->");
/// <summary>
/// This string has both the asterisk wrapping and a '?' just before the closing asterisk, as does
/// '*is-migrating-usercontrol?*' in IsMigratingUserControlSymbol. Dropping either character gives a
/// different name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSetAndLetHaveImplementationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-set-and-let-have-implementation?*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-prop");
/// <summary>
/// 'class' stands alone, but 'method' on the next line has the siblings '%method'
/// (MethodMarkerSymbol), 'method-elements1' and 'method-elements2', each fetched separately.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixPropNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-prop-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixInterfacePropArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-interface-prop-args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddExitPropTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-exit-prop-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropertyKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-property");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetReturnTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-return-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit-function");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceExitPropWithExitFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-exit-prop-with-exit-func");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakePropNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-prop-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrefixSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyWordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPrefixToPropertyNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-prefix-to-property-name");
/// <summary>
/// 'last-arg' and 'last-arg-name' (LastArgNameSymbol) are distinct strings; the longer one is
/// fetched earlier in the list.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnythingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveByrefLastParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-byref-last-param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetByrefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-byref?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
/// <summary>
/// The strings that start with '&amp;' are '&amp;optional', '&amp;byval', '&amp;arg' and
/// '&amp;object'. Their fields carry 'Amp' in the name, and each is distinct from the '%' form of
/// the same word, such as '%byval' in ByvalSymbol or '%object' in ObjectSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
/// <summary>
/// ByValAmpSymbol and ByvalSymbol differ in the case of their field names as well as in the prefix
/// of their strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
/// <summary>
/// 'opt' and 'type-opt' (TypeOptSymbol) are different literals from each other and from every
/// 'optional' string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
/// <summary>
/// 'arg' occurs in several literals: 'arg', '&amp;arg', 'arg-name', 'arg-rest', 'arg-type', 'args',
/// 'args?' and '%args'. Each field fetches exactly one of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveByrefFromArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-byref-from-arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub");
/// <summary>
/// ':vb-sub-decl' and ':vb-sub-decl-&gt;' (VbSubDeclArrowSymbol) differ only by the trailing
/// '-&gt;'. The same holds for ':vb-arg' and ':vb-arg-&gt;', and for ':vb-default-prop' and
/// ':vb-default-prop-&gt;'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
/// <summary>
/// 'a1' and 'a2' are two-character strings. As with the one-letter fields, each field name is its
/// string in upper case plus 'Symbol'; S1Symbol and S2Symbol do the same with 's1' and 's2'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MoreSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("more");
/// <summary>
/// 'let-prop', 'set-prop' and 'get-prop' share the '-prop' ending. 'let-args'/'set-args' and
/// 'let-stmt'/'set-stmt' pair up the same way in other fields.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-prop");
/// <summary>
/// This query string ends in '?', but its field name has neither 'Is' nor 'Query', like
/// UseDefaultValueSymbol and UseEventHandlerSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropWithSeveralArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-with-several-args?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DelegateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delegate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Att2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Att1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetStmtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-stmt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%else");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetStmtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-stmt");
/// <summary>
/// '%if' here and 'if-code' in IfCodeSymbol are distinct atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
/// <summary>
/// '%typeof-is', '%not' and '%and' use the same '%' form as '%if' and '%goto'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeofIsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%typeof-is");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%not");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCaseSensitiveValueStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-casesensitive-value-string");
/// <summary>
/// '%call' and 'callxoperator' (CallXOperatorSymbol) are unrelated literals; the latter has neither
/// a prefix nor hyphens.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%and");
/// <summary>
/// '%object' here and '&amp;object' in ObjectAmpSymbol are separate atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwisSetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewis-set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwisLetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewis-let");
/// <summary>
/// '%set-property' is separate from 'set-prop' and from 'modify-set-prop' on the next line.
/// GetPropertyMarkerSymbol and ModifyGetPropSymbol form the same pair for 'get'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropertyMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%set-property");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifySetPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modify-set-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwisSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewis");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImpsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imp");
/// <summary>
/// 'att' and 'attributes' are different strings, as are '%attribute', '%attribute-list' and
/// ':attribute-list'. The last two differ only in their leading character.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StmtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");
/// <summary>
/// '%seq' and ':seq' (SeqKeywordSymbol) differ only in their first character.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyOtherCaseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("any-other-case");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifyGetPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modify-get-prop");
/// <summary>
/// Three strings are built around 'optional': 'optional' here, '%optional' in OptionalMarkerSymbol
/// and '&amp;optional' in OptionalAmpSymbol. 'optional-arg-info' and 'optional-arg-attributes' are
/// further separate lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("optional");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-name");
/// <summary>
/// The field name leaves out a word that the literal contains ('transformation'), so searching for
/// the field name will not find the string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb7ToCsharpEnvironmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*vb7-to-csharp-transformation-environment*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-str");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifyPropHeaderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modify-prop-header");
/// <summary>
/// '%default-prop', ':vb-default-prop-&gt;' and ':vb-default-prop' are three spellings in three
/// fields. DefaultNameSymbol holds the unrelated 'default-name'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%default-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDefaultPropArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-default-prop->");
/// <summary>
/// '%param', '%param-array' (ParamArraySymbol) and ':vb-arg-paramarray-&gt;' spell the second word
/// differently: the marker uses a hyphen, while the ':vb-' string does not.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-ref");
/// <summary>
/// '%raiseevent' is written as one word, while ':raise-event-&gt;' on the next line is hyphenated.
/// Each literal must stay exactly as written.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseEventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%raiseevent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RaiseEventArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":raise-event->");
/// <summary>
/// '%delegate-decl', 'delegate' (DelegateSymbol) and ':vb-delegate-decl-&gt;' are three separate
/// lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DelegateDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%delegate-decl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPublicModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-public-modifier");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDelegateDeclArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-delegate-decl->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOptSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-opt");
/// <summary>
/// '%event', 'event-ref' and ':vb-event-decl-&gt;' are three separate lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%event");
/// <summary>
/// The '*current-...*' strings here, in CurrentSubNameSymbol and in the three CurrentDeclare fields
/// all keep both asterisks in the literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassWithInterfaceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-interface?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUserControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseEventHandlerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-event-handler?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModifiersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-modifiers");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handler");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEventDeclArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-event-decl->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
/// <summary>
/// Field names that start with 'R' followed by a capital mirror a leading 'r-' in the string, as
/// here and in RCommentStatementSymbol and RStringSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RBlockEndingWithFunctionReturnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-block-ending-with-function-return");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommentStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
/// <summary>
/// ':void@' and ':void' on the next line differ only by the trailing '@'; both keep the leading
/// ':'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidAtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void@");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodElements2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-elements2");
/// <summary>
/// 'get-default-value', 'default-value', 'default-value?', 'default-value-from-vb6?' and
/// 'use-default-value?' are separate strings spread over the list.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalCommentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-comments");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-statement");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodElements1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-elements1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInheritClassImplementationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-this-a-inherit-class-implementation?");
/// <summary>
/// ':generic-constraint-where' uses the singular 'constraint', while GenericConstraintsSymbol holds
/// the plural 'generic-constraints' with no colon.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericConstraintWhereSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-constraint-where");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstraintsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constraints");
/// <summary>
/// ':handles', 'handles-name' and 'handles' (HandlesSymbol) are three lookups; only the first has
/// the colon.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertToExpressionBodiedMemberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-to-expression-bodied-member");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DiscardVariablesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("discard-variables");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixBreaksInNestedStructuresSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-breaks-in-nested-structures");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDefaultPropKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-default-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericConstraintsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generic-constraints");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodyQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");
/// <summary>
/// 'var-const-code' and 'var-const-correction' share their first two words. '%var' and '%variable'
/// are further separate strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarConstCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-const-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%implements");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarConstCorrectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-const-correction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":native-modifier");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%optional");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentIsContainedAsDefaultArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument-is-contained-as-default-arg?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgOptionalArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-optional->");
/// <summary>
/// 'is-out-arg?' and '%out' are separate strings; OutSymbol drops the '%' from its field name, like
/// the other '%' fields.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOutArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-out-arg?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%out");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByrefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byref");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConvertingComVisibleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-converting-current-class-with-com-visible-feature?");
/// <summary>
/// 'null?' and '%nothing' (NothingSymbol) are different strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueFromVb6Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value-from-vb6?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalArgAttributesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("optional-arg-attributes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param-array");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgParamArrayArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-paramarray->");
/// <summary>
/// Each numeric type string has a value string that uses a short form of the type word: ':single'
/// with '%sng-value', ':decimal' with '%dec-value', and ':double' with '%dbl-value'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sng-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dec-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DblValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dbl-value");
/// <summary>
/// ':id' and '%id' (IdMarkerSymbol) differ only in their first character.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
/// <summary>
/// 'res-&gt;' ends in an arrow without the ':vb-' form, and 'result' (ResultSymbol) is a separate
/// string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingInterfaceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translating-interface?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseDefaultValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-default-value?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalArgInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("optional-arg-info");
/// <summary>
/// 'type', 'get-type', 'get-type-str', 'original-type', 'arg-type' and 'index-type' are each looked
/// up on their own.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixDefaultValueForOptionalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-default-value-for-optional");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateDefaultValueForOptionalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-default-value-for-optional");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectAmpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateMarshallingAttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-marshalling-attribute");
/// <summary>
/// '*generate-csharp*' keeps the asterisk wrapping, unlike the 'generate-...' strings near it,
/// which have none.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentDeclareAliasSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-declare-alias*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentDeclareNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-declare-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentDeclareLibSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-declare-lib*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbStringTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-string-type?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NeedsStringMarshallingForApiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("needs-string-marshalling-for-api?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extension");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib-name");
/// <summary>
/// 'is-native-string-arg-exception?' is singular. NativeStringArgExceptionsSymbol holds the plural,
/// asterisk-wrapped '*native-string-arg-exceptions*'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNativeStringArgExceptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-native-string-arg-exception?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeStringArgExceptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*native-string-arg-exceptions*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingNativeDeclareSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-native-declare*");
/// <summary>
/// '*converting-com-exposable-class*' is a different string from the long query held by
/// IsConvertingComVisibleSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertingComExposableClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*converting-com-exposable-class*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByrefQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref?");
/// <summary>
/// 'name' is a separate atom from the '...-name' strings such as 'arg-name', 'sub-name' and
/// 'label-name'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
/// <summary>
/// ':array' and ':dimensions' keep the leading ':' that the 'Keyword' in their field names marks.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CorrectArrayArgsForEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("correct-array-args-for-events");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
/// <summary>
/// 'rest', 'new-rest', 'arg-rest' and 'segment-rest' are four separate lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
/// <summary>
/// 'eval' and 'eval-depth-first' (EvalDepthFirstSymbol) are separate strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// This is the last initializer in the class. Its field name copies the literal's spelling word for
/// word, so a search for 'deff' finds both. Once this lookup returns, every field above it has been
/// assigned.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
}
