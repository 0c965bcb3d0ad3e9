/*
 * Holds the symbol atoms that the grid upgrade maps look up by name. Each one is fetched from
 * SymbolTable.getSymbol when the class is first initialized and then shared through a public
 * static field. The library closure uses these to find bindings in an evaluator environment, so it
 * does not have to ask the table on every use.
 */
using System ;
using System . Collections ;
using Zenletia.Kablok.Runtime.parser ;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime ;
namespace Zenletia.VBUpgrade.Maps.GridUpgradeMaps
{
    [Serializable]
    public class SymbolConstants
    {
        /// <summary>
        /// Every member is static, so an instance carries no state of its own.
        /// </summary>
        public SymbolConstants()
        {
        }
        /// <summary>
        /// SSDataWidgets_B___Library__.apply looks up the extend and epair procedures under these
        /// symbols, so changing either text changes which binding it finds.
        /// </summary>
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// BuildArgumentFrame binds a closure's single argument under this symbol.
        /// </summary>
        public static SymbolAtom XVariableSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// None of these fields is readonly, so assigning one changes it for every reader.
        /// </summary>
        public static SymbolAtom DefIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
}
