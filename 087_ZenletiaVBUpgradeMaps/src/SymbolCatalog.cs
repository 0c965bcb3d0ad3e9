/*
 * Gathers a fixed set of Kablok symbol atoms into one class, fetching each one by name from
 * SymbolTable.getSymbol as the static fields are initialized. Other code reads these public static
 * fields instead of repeating the name strings, so each name string is written in one place. The
 * initializers run in the order written, when the runtime initializes the class. There is no
 * static constructor, so the runtime may run them at any point before the first field is read. The
 * class has no instance fields and no methods, and every field is one shared static reference.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// The attribute only affects instance fields, and the class declares none. The static fields below
/// are never written out when an instance is serialized, so a deserialized copy reads the same
/// atoms as the rest of the process.
/// </summary>
[Serializable()]
public class SymbolCatalog
{

/// <summary>
/// Every field follows one pattern: the field name is picked by hand, and only the string argument
/// reaches getSymbol. Renaming a field changes nothing at runtime, but editing a string changes
/// which symbol the field holds. Because the initializers run one after another, an exception from
/// any getSymbol call stops class initialization, and every later access to SymbolCatalog then
/// throws TypeInitializationException.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventDefaultCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyCallEventFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
/// <summary>
/// The string begins with two greater-than signs. It differs from the one in ApplyEventDeclMarker
/// only in its last word, call versus decl, so code that tells the two apart depends on that word
/// alone.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventCallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
/// <summary>
/// The string has the same words as the field name, lower-cased and joined as one token after the
/// hyphen. Keep it exactly as written, because case and hyphen placement are part of the name that
/// getSymbol receives.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KindSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for");
/// <summary>
/// Several strings end in a question mark: back?, null?, string? and equal?. The mark is part of
/// the text handed to getSymbol, and dropping it passes a different name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("back?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VStartDoc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vstartdoc");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HdcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hdc");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
/// <summary>
/// The field name adds the word Plain, but the string is just the letter s. Like the other
/// one-letter strings in this class, it is looked up exactly as written.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlainSSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("option");
/// <summary>
/// Every string that starts with an ampersand is held by a field whose name ends in Marker. The two
/// strings that start with &gt;&gt; also use that suffix, so the suffix alone does not say which
/// prefix a string carries.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
/// <summary>
/// This string starts with a colon, but its field ends in Operator rather than Keyword. The same is
/// true of CurlyOperator, and ValInArraySymbol also holds a colon string, so the Keyword suffix
/// does not mark every colon-prefixed name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&or");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-option");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-option");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RichTextBoxTextRtfMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("richtextbox-textrtf-mapping");
/// <summary>
/// The string is index2, not a second copy of index; IndexSymbol further down holds the plain
/// index.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondIndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index2");
/// <summary>
/// The string is spelled the-expresion, with a single s. TheExpressionSymbol further down passes
/// the-expression, so these two fields look up two different strings and cannot stand in for each
/// other.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheExpresionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-expresion");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
/// <summary>
/// The field name adds Symbol, but getSymbol receives only the single letter f. The one-letter
/// strings used in this class are s, f, v, w, y, z, e and x.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
/// <summary>
/// The string is wrapped in asterisks, as are *symbol-table*, *helpers*, *is-design-mode* and
/// *deff-identation*. The asterisks belong to the name passed to getSymbol. This field ends in
/// Flag, while the others in that group end in Variable.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharpFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
/// <summary>
/// This field holds the atom named *symbol-table*. It is a different thing from the SymbolTable
/// class whose getSymbol method fills every field here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
/// <summary>
/// The log-related strings do not share one prefix. log-different-behavior-ewi, log-ewi,
/// log-was-not-upgraded, log-was-not-upgraded-func and log-const-not-upgraded-func begin with log-,
/// while LogmNotSupportedNonTrueType passes logm-notsupported-nontruetype.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
/// <summary>
/// Four stems occur with both a colon and an ampersand prefix: integer, id and dot, plus the pair
/// := and &amp;=. The field names pair Keyword for the colon form with Marker for the ampersand
/// form, for example IntegerKeyword with IntegerMarker.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTrueTypeFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("istruetypefont");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuerySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmNotSupportedNonTrueType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-notsupported-nontruetype");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnColorValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-color-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
/// <summary>
/// force-type-dynamic and the force-type held by ForceType are separate strings. One being a prefix
/// of the other does not make the two fields interchangeable.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeDynamic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-dynamic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameterKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReferenceAndUsing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-reference-and-using");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRichTextBoxSelAlign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-richtextboxselalign");
/// <summary>
/// The strings in this group each join the words with hyphens in their own way. evaltwipstopixels
/// has no hyphens, while map-horizontal-twips, coord-pixel and coord-conv do, so copy each string
/// character for character when matching it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalTwipsToPixels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaltwipstopixels");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogConstNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-const-not-upgraded-func");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRichTextLibCursor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-richtextlibcursor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cur");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
/// <summary>
/// This is the correctly double-s spelling the-expression. It is held apart from TheExpresionSymbol
/// above and from ExpressionSymbol, whose string is plain expression.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StyleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetListViewCausesValidation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-listviewcausesvalidation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHorizontalTwips = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-twips");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
/// <summary>
/// The field name says Assign, but the string is the two characters := with no word after the
/// colon. AssignMarker on the next line passes &amp;=.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
/// <summary>
/// The string starts with an arrow of a hyphen and a greater-than sign before res. That arrow is
/// part of the name given to getSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
/// <summary>
/// This string ends in -func, which sets it apart from log-was-not-upgraded held by
/// LogWasNotUpgraded. Code choosing between the two depends on that suffix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
/// <summary>
/// The field ends in Operator, but unlike BitOrOperator and CurlyOperator its string callxoperator
/// has no leading colon and is one unbroken lower-case word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
/// <summary>
/// x is the last of the one-letter strings. The fields around it, such as eval and result, are
/// plain words with no prefix or suffix mark.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// This is the last initializer, so it runs only after every getSymbol call above has returned. The
/// string keeps the spelling *deff-identation* exactly, asterisks included.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}

}
