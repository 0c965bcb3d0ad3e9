/*
 * Holds SymbolAtom values obtained once from SymbolTable.getSymbol when the class's static fields
 * are initialised, so callers share the same atom instead of fetching it on every call.
 */
namespace Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    // Symbol store for the datum
    [Serializable]
    public class CoreSymbols {
        /// <summary>
        /// Empty constructor; every symbol is a static field, so instances hold no state.
        /// </summary>
        public CoreSymbols() {
        }
        /// <summary>
        /// The closure classes look this name up in their adjoined environment and cast the bound
        /// value to Flowable before applying it, so a value bound here that is not a Flowable fails
        /// that cast.
        /// </summary>
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
}
