/*
 * Obtains symbol atoms from the runtime SymbolTable, so mapping closures can name environment
 * variables by SymbolAtom rather than by raw string. Each field is filled by SymbolTable.getSymbol
 * when the class is initialized. The closures in AcFormOpenDataMode.cs use ExprSymbol to bind and
 * read back their single argument, and StandardMapSymbol to find the mapping procedure.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.Symbols2{	[System.Serializable()]	public class SymbolNames
{
/// <summary>
/// Each closure binds its argument under --expr and then looks up that same atom, so changing the
/// text here changes both the binding and the lookup together.
/// </summary>
public static SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");
/// <summary>
/// standard-map has to be bound in the environment a closure was constructed with, because the
/// adjoined frame supplies only --expr.
/// </summary>
public static SymbolAtom StandardMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-map");
public static SymbolAtom ScConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+constructor");
public static SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
public static SymbolAtom ScClassRefStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
public static SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
public static SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}}
