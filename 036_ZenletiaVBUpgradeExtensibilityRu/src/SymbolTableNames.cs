/*
 * Creates each Kablok symbol the program names as a public static field, fetched from the parser's
 * SymbolTable by its printed name. Static initializers run in textual order the first time the
 * class is touched, so the first use of any one field runs every lookup. mainclass reads these
 * fields to make bindings with addBinding and defineVariable, and to look up the segment procedure
 * it applies.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.ExtensibilityRules {
/// <summary>
/// Each initializer casts the getSymbol result to SymbolAtom, so a result of any other type would
/// throw during type initialization, and the first access to any field would then fail with
/// TypeInitializationException.
/// </summary>
[System.Serializable()]
  public class SymbolTableNames {
  /// <summary>
  /// mainmethod binds this to the argument segment built in Main, but only on the call that creates
  /// the environment; the asterisks belong to the name.
  /// </summary>
  public static SymbolAtom CommandLineArgumentsSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
  /// <summary>
  /// The quoted string alone decides which symbol a field holds; the field name is only a C#
  /// handle, so renaming a field changes nothing in Kablok, while editing the string points the
  /// field at another symbol.
  /// </summary>
  public static SymbolAtom ClassDeclsSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-decls");
  /// <summary>
  /// mainmethod defines this last, to the SymbolBinder with index 3, and returns what forcing that
  /// definition yields.
  /// </summary>
  public static SymbolAtom ChangeDimsToPropsWithEventsSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-dims-to-props-with-events");
  public static SymbolAtom DotnetSetPropSkeletonBodySymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-set-prop-skeleton-body");
  /// <summary>
  /// mainmethod defines this to the SymbolBinder with index 2; the leading percent sign is part of
  /// the name, so a lookup must include it.
  /// </summary>
  public static SymbolAtom SetPropertySymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%set-property");
  public static SymbolAtom DotnetGetPropSkeletonBodySymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-get-prop-skeleton-body");
  public static SymbolAtom DotnetTypeWithKnownDefaultValueSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-type-with-known-default-value");
  public static SymbolAtom RStringSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
  public static SymbolAtom Props3Symbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props3");
  public static SymbolAtom GetDefaultValueSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
  public static SymbolAtom GetPropertySymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");
  public static SymbolAtom Props2Symbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props2");
  public static SymbolAtom ArgsSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
  /// <summary>
  /// ArgsSymbol and ArgsPercentSymbol hold the different names args and %args, so the two fields
  /// must not be swapped.
  /// </summary>
  public static SymbolAtom ArgsPercentSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
  public static SymbolAtom TypeSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
  public static SymbolAtom NameSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
  public static SymbolAtom Props1Symbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props1");
  /// <summary>
  /// mainmethod defines this to the SymbolBinder with index 1, between the %method and
  /// %set-property definitions.
  /// </summary>
  public static SymbolAtom PropertySymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");
  public static SymbolAtom StatsSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
  /// <summary>
  /// Stats3Symbol, Stats2Symbol and Stats1Symbol hold the short names s3, s2 and s1, not stats,
  /// which has its own field; declaring s3 first does no harm because each initializer stands
  /// alone.
  /// </summary>
  public static SymbolAtom Stats3Symbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
  public static SymbolAtom Stats2Symbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
  public static SymbolAtom VoidSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
  public static SymbolAtom Stats1Symbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
  /// <summary>
  /// mainmethod defines this to the SymbolBinder with index 0, the first of its four SymbolBinder
  /// definitions.
  /// </summary>
  public static SymbolAtom MethodSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
  /// <summary>
  /// The name is the three characters %, / and *; inside the string literal they are plain text and
  /// do not start a C# comment.
  /// </summary>
  public static SymbolAtom CommentOpenSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
  public static SymbolAtom SeqSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
  public static SymbolAtom ReturnSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
  public static SymbolAtom DotnetCommentStatementSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-comment-statement");
  public static SymbolAtom ObjectSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
  /// <summary>
  /// This field and the percent-prefixed type names after it, down to %date, each hold one exact
  /// string, prefix included.
  /// </summary>
  public static SymbolAtom BooleanSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
  public static SymbolAtom CharSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
  public static SymbolAtom CurrencySymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%currency");
  public static SymbolAtom DecimalSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%decimal");
  public static SymbolAtom DoubleSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
  public static SymbolAtom SingleSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%single");
  public static SymbolAtom LongSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
  public static SymbolAtom IntSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%int");
  public static SymbolAtom ShortSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%short");
  public static SymbolAtom ByteSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
  public static SymbolAtom StringSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string");
  public static SymbolAtom DateSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%date");
  public static SymbolAtom RestStatSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-stat");
  /// <summary>
  /// Names wrapped in asterisks, such as this one, *command-line-arguments* and *deff-identation*,
  /// keep the asterisks as part of the name.
  /// </summary>
  public static SymbolAtom PreProcessingPhaseSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pre-processing-phase*");
  /// <summary>
  /// The question mark is part of the name equal?.
  /// </summary>
  public static SymbolAtom EqualPSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
  public static SymbolAtom AStatSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-stat");
  public static SymbolAtom Sub2Symbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub2");
  /// <summary>
  /// The ampersand-prefixed names &amp;rem, &amp;seq and &amp;sub-decl are separate from the
  /// unprefixed names beside them, such as sub and seq.
  /// </summary>
  public static SymbolAtom RemMarkerSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&rem");
  public static SymbolAtom SeqMarkerSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
  public static SymbolAtom SubSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub");
  /// <summary>
  /// mainmethod defines this to the FlagFlowable with index 3, right after RunSegmentPipeline
  /// returns.
  /// </summary>
  public static SymbolAtom SubDeclMarkerSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
  /// <summary>
  /// RunSegmentPipeline looks this symbol up in the environment and applies its value as its last
  /// step, so segment must already be bound there when that step runs.
  /// </summary>
  public static SymbolAtom SegmentSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
  /// <summary>
  /// The name is one lowercase run of letters, callxoperator, and a lookup must match it exactly.
  /// </summary>
  public static SymbolAtom CallXOperatorSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
  public static SymbolAtom OriginalStructureSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
  public static SymbolAtom FunctorSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
  public static SymbolAtom RestSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
  public static SymbolAtom MapSegmentSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
  public static SymbolAtom NewRestSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
  public static SymbolAtom XSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
  public static SymbolAtom EvalSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
  public static SymbolAtom ResultSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
  /// <summary>
  /// RunSegmentPipeline defines this twice in a row, first to FlagFlowable index 0 and then to
  /// index 1, and forces each definition in that order.
  /// </summary>
  public static SymbolAtom EvalDepthFirstSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
  /// <summary>
  /// RunSegmentPipeline defines this to ResourceStrings.EmptyString, so the spelling
  /// deff-identation must stay as it is to match that name.
  /// </summary>
  public static SymbolAtom DeffIdentationSymbol = (SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
/// <summary>
/// Instances hold no state, since every field is static.
/// </summary>
public   SymbolTableNames() {
  }
}
}
