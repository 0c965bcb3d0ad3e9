/*
 * Holds the symbols the map closures use as variable names when they bind or look up values in an
 * environment. Each one is obtained from SymbolTable.getSymbol by its spelling when the class is
 * first used. The spellings fall into groups by prefix: a colon, an ampersand, an arrow, double
 * dashes, asterisks, or none. The fields are public, static and writable, so reassigning one
 * changes which symbol every map uses.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade
{
using Zenletia.VBUpgrade.Maps;
namespace Maps.Symbols
{
[System.Serializable()]
public class SymbolAtoms {
public  SymbolAtoms () {}

    /// <summary>
    /// The menu map looks up these three and calls extend on two epair results, one of which wraps
    /// a :constructor call.
    /// </summary>
    public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol (":constructor");
    public static SymbolAtom EpairSymbol = SymbolTable.getSymbol ("epair");
    public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol ("extend");
    /// <summary>
    /// The ComboBox map looks this up and calls it, with the --expr value crossCons'd onto
    /// Compound.nil as its argument list.
    /// </summary>
    public static SymbolAtom StandardNoMapSymbol = SymbolTable.getSymbol ("standard-no-map");
    public static SymbolAtom IdFlagSymbol = SymbolTable.getSymbol ("&id");
    public static SymbolAtom TypeDotFlagSymbol = SymbolTable.getSymbol ("&type-dot");
    public static SymbolAtom StandardFieldOptionsSymbol = SymbolTable.getSymbol ("standard-field-options");
    public static SymbolAtom MapColorPropSymbol = SymbolTable.getSymbol ("map-color-prop");
    public static SymbolAtom ESymbol = SymbolTable.getSymbol ("e");
    public static SymbolAtom StringFlagSymbol = SymbolTable.getSymbol ("&string");
    public static SymbolAtom BooleanFlagSymbol = SymbolTable.getSymbol ("&boolean");
    public static SymbolAtom StandardMapSymbol = SymbolTable.getSymbol ("standard-map");
    /// <summary>
    /// BindSingleArgument binds the sole argument under this name, and the ComboBox map reads it
    /// back from the frame it has just adjoined, so both must use this same atom.
    /// </summary>
    public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol ("--expr");
    public static SymbolAtom IdKeyword = SymbolTable.getSymbol (":id");
    public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol ("->res");
    public static SymbolAtom ThisKeyword = SymbolTable.getSymbol (":this");
    public static SymbolAtom DotKeyword = SymbolTable.getSymbol (":dot");
    public static SymbolAtom AssignKeyword = SymbolTable.getSymbol (":=");
    public static SymbolAtom SeqKeyword = SymbolTable.getSymbol (":seq");
    public static SymbolAtom ItemSymbol = SymbolTable.getSymbol ("item");
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol ("segment");
    public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol ("callxoperator");
    public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol ("original-structure");
    public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol ("functor");
    public static SymbolAtom RestSymbol = SymbolTable.getSymbol ("rest");
    public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol ("map-segment");
    public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol ("new-rest");
    public static SymbolAtom XSymbol = SymbolTable.getSymbol ("x");
    public static SymbolAtom EvalSymbol = SymbolTable.getSymbol ("eval");
    public static SymbolAtom ResultSymbol = SymbolTable.getSymbol ("result");
    public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol ("eval-depth-first");
    public static SymbolAtom DefIdentationSymbol = SymbolTable.getSymbol ("*deff-identation*");
}
}
}
