/*
 * Holds a fixed set of grammar symbols as public static fields, each obtained once by passing a
 * literal name to SymbolTable.getSymbol. C# runs these field initializers in textual order as part
 * of the class's type initializer, so the first access to any one field performs every lookup. If
 * any lookup throws, the runtime raises a TypeInitializationException, and every later access to
 * any field of the class fails the same way. Callers read the fields rather than repeating the
 * string literals.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.GrammarSymbols
{
  /// <summary>
  /// The class declares no instance fields, and static fields are never part of serialized instance
  /// state, so serializing an instance carries no data.
  /// </summary>
  [Serializable()]
	public class SymbolCatalog
	{
  /// <summary>
  /// The field name only labels the lookup. The string argument, such as "standard-no-map" here or
  /// "standard-map" further down, decides which symbol is fetched.
  /// </summary>
  public static SymbolAtom StandardNoMap=SymbolTable.getSymbol("standard-no-map");
  public static SymbolAtom DefaultRubyCallEventFunMapGrammar=SymbolTable.getSymbol("default-rubycalleventfun-mapgrammar");
  /// <summary>
  /// This name and the one for ApplyEventDecl both start with "&gt;&gt;". The prefix is part of the
  /// looked-up string and must be kept exactly.
  /// </summary>
  public static SymbolAtom ApplyEventCall=SymbolTable.getSymbol(">>apply-event-call");
  public static SymbolAtom DefaultRubyEventMigrationFunMapGrammar=SymbolTable.getSymbol("default-rubyeventmigrationfun-mapgrammar");
  public static SymbolAtom List=SymbolTable.getSymbol("list");
  public static SymbolAtom ApplyEventDecl=SymbolTable.getSymbol(">>apply-event-decl");
  public static SymbolAtom Kind=SymbolTable.getSymbol("kind");
  public static SymbolAtom StartDoc=SymbolTable.getSymbol("startdoc");
  public static SymbolAtom ToPage=SymbolTable.getSymbol("topage");
  public static SymbolAtom FromPage=SymbolTable.getSymbol("frompage");
  public static SymbolAtom Choose=SymbolTable.getSymbol("choose");
  public static SymbolAtom PrintDoc=SymbolTable.getSymbol("printdoc");
  public static SymbolAtom NewPage=SymbolTable.getSymbol("newpage");
  public static SymbolAtom EndDoc=SymbolTable.getSymbol("enddoc");
  /// <summary>
  /// The four rectangle coordinate names and the four line coordinate names, LineX1 through LineY2,
  /// each come as matching x1, y1, x2 and y2 sets.
  /// </summary>
  public static SymbolAtom RectangleY2=SymbolTable.getSymbol("rectangley2");
  public static SymbolAtom RectangleX2=SymbolTable.getSymbol("rectanglex2");
  public static SymbolAtom RectangleY1=SymbolTable.getSymbol("rectangley1");
  public static SymbolAtom RectangleX1=SymbolTable.getSymbol("rectanglex1");
  public static SymbolAtom DrawRectangle=SymbolTable.getSymbol("drawrectangle");
  public static SymbolAtom ForceType=SymbolTable.getSymbol("force-type");
  public static SymbolAtom Height=SymbolTable.getSymbol("height");
  public static SymbolAtom Width=SymbolTable.getSymbol("width");
  public static SymbolAtom Top=SymbolTable.getSymbol("top");
  public static SymbolAtom Left=SymbolTable.getSymbol("left");
  public static SymbolAtom Picture=SymbolTable.getSymbol("picture");
  public static SymbolAtom DrawPicture=SymbolTable.getSymbol("drawpicture");
  /// <summary>
  /// The names for Id, Dot and FunCall begin with a colon, and ResArrow's name is "-&gt;res". Each
  /// of these characters belongs to the string passed to getSymbol.
  /// </summary>
  public static SymbolAtom Id=SymbolTable.getSymbol(":id");
  public static SymbolAtom ResArrow=SymbolTable.getSymbol("->res");
  public static SymbolAtom Dot=SymbolTable.getSymbol(":dot");
  public static SymbolAtom FunCall=SymbolTable.getSymbol(":funcall");
  /// <summary>
  /// Every field whose name starts with Amp looks up a name that starts with "&amp;", such as
  /// "&amp;call" or "&amp;param-list".
  /// </summary>
  public static SymbolAtom AmpCall=SymbolTable.getSymbol("&call");
  public static SymbolAtom F=SymbolTable.getSymbol("f");
  public static SymbolAtom AmpParamList=SymbolTable.getSymbol("&param-list");
  public static SymbolAtom LineY2=SymbolTable.getSymbol("liney2");
  public static SymbolAtom LineX2=SymbolTable.getSymbol("linex2");
  public static SymbolAtom LineY1=SymbolTable.getSymbol("liney1");
  public static SymbolAtom LineX1=SymbolTable.getSymbol("linex1");
  public static SymbolAtom AmpDot=SymbolTable.getSymbol("&dot");
  public static SymbolAtom DrawLine=SymbolTable.getSymbol("drawline");
  public static SymbolAtom Instance=SymbolTable.getSymbol("instance");
  public static SymbolAtom AmpLong=SymbolTable.getSymbol("&long");
  public static SymbolAtom AmpDouble=SymbolTable.getSymbol("&double");
  public static SymbolAtom AmpBoolean=SymbolTable.getSymbol("&boolean");
  public static SymbolAtom AmpString=SymbolTable.getSymbol("&string");
  public static SymbolAtom AmpInteger=SymbolTable.getSymbol("&integer");
  public static SymbolAtom AmpShort=SymbolTable.getSymbol("&short");
  public static SymbolAtom AmpId=SymbolTable.getSymbol("&id");
  public static SymbolAtom AmpTypeDot=SymbolTable.getSymbol("&type-dot");
  public static SymbolAtom StandardMap=SymbolTable.getSymbol("standard-map");
  /// <summary>
  /// The field name drops the punctuation: DashExpr looks up "--expr", and ScConstructor and
  /// ScClassRefStr look up names containing "sc+".
  /// </summary>
  public static SymbolAtom DashExpr=SymbolTable.getSymbol("--expr");
  public static SymbolAtom ScConstructor=SymbolTable.getSymbol("sc+constructor");
  public static SymbolAtom AmpType=SymbolTable.getSymbol("&type");
  /// <summary>
  /// Helpers and DeffIdentation look up names wrapped in asterisks. The asterisks belong to the
  /// string and must be kept when a name is changed.
  /// </summary>
  public static SymbolAtom Helpers=SymbolTable.getSymbol("*helpers*");
  public static SymbolAtom ScClassRefStr=SymbolTable.getSymbol("sc+class-ref-str");
  public static SymbolAtom EPair=SymbolTable.getSymbol("epair");
  public static SymbolAtom Extend=SymbolTable.getSymbol("extend");
  public static SymbolAtom AddProjectReference=SymbolTable.getSymbol("add-project-reference");
  public static SymbolAtom Segment=SymbolTable.getSymbol("segment");
  public static SymbolAtom CallXOperator=SymbolTable.getSymbol("callxoperator");
  public static SymbolAtom OriginalStructure=SymbolTable.getSymbol("original-structure");
  public static SymbolAtom Functor=SymbolTable.getSymbol("functor");
  public static SymbolAtom Rest=SymbolTable.getSymbol("rest");
  public static SymbolAtom MapSegment=SymbolTable.getSymbol("map-segment");
  public static SymbolAtom NewRest=SymbolTable.getSymbol("new-rest");
  /// <summary>
  /// F and X each look up a single-letter name: "f" and "x" respectively.
  /// </summary>
  public static SymbolAtom X=SymbolTable.getSymbol("x");
  public static SymbolAtom Eval=SymbolTable.getSymbol("eval");
  public static SymbolAtom Result=SymbolTable.getSymbol("result");
  public static SymbolAtom EvalDepthFirst=SymbolTable.getSymbol("eval-depth-first");
  public static SymbolAtom DeffIdentation=SymbolTable.getSymbol("*deff-identation*");

		}
}
