/*
 * Holds symbol atoms as public static fields, each fetched from SymbolTable.getSymbol by its text,
 * so map code can refer to a symbol through a field instead of repeating the string. Static
 * initializers set the fields the first time the class is touched, in the order they are declared.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;     

namespace Zenletia.VBUpgrade.Maps
{
  /// <summary>
  /// Serializable only affects instances, and the class declares no instance fields, so a
  /// serialized instance carries none of these symbols.
  /// </summary>
  [System.Serializable()]
  public class MapSymbols
  {   
    /// <summary>
    /// None of these fields is readonly, so an assignment anywhere replaces the atom that every
    /// later reader sees.
    /// </summary>
    public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
    public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");
    /// <summary>
    /// The leading colon in :funcall, :dot, := , :id and :constructor is part of the text passed to
    /// getSymbol, not a separate marker.
    /// </summary>
    public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
    public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
    public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
    /// <summary>
    /// The asterisks around this name, and around the one in DeffIdentation, are part of the
    /// looked-up text.
    /// </summary>
    public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
    public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
    public static SymbolAtom IsNullPredicate = SymbolTable.getSymbol("null?");
    public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
    public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
    public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
    /// <summary>
    /// The looked-up text is mapmapifieldtype, which is spelled differently from the field name, so
    /// a search by symbol text must use that spelling.
    /// </summary>
    public static SymbolAtom MapMapIfFieldType = SymbolTable.getSymbol("mapmapifieldtype");
    public static SymbolAtom Type = SymbolTable.getSymbol("type");
    public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
    public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
    public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
    public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
    /// <summary>
    /// The ampersand in &amp;call, &amp;param-list and &amp;dot stays in the symbol text.
    /// </summary>
    public static SymbolAtom AmpersandCall = SymbolTable.getSymbol("&call");
    public static SymbolAtom FunctionFlag = SymbolTable.getSymbol("f");
    public static SymbolAtom ParamList = SymbolTable.getSymbol("&param-list");
    public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
    public static SymbolAtom ClassKeyword = SymbolTable.getSymbol("class");
    public static SymbolAtom Params = SymbolTable.getSymbol("params");
    public static SymbolAtom AmpersandDot = SymbolTable.getSymbol("&dot");
    public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
    public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
    public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
    public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
    public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
    public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
    public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
    public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
    public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
    public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
    public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
    public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
    public static SymbolAtom Result = SymbolTable.getSymbol("result");
    public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
    public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
  }
}
