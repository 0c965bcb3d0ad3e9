/*
 * Holds the symbols that MapSegmentClosure uses as variable names and marker values, plus one
 * shared empty string atom. The static constructor fills every field in this class body from
 * SymbolTable.getSymbol. Closures therefore read these fields without any setup call of their own.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbdspt_mtq
{
#pragma warning disable 1591

    using System;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public partial class SymbolNames
    {
        public static SymbolAtom SegmentSymbol;
        /// <summary>
        /// MapSegmentClosure.apply compares this against its exp argument by reference. The caller
        /// must pass the same instance that getSymbol returned here for the callxoperator branches
        /// to be taken.
        /// </summary>
        public static SymbolAtom CallXOperatorSymbol;
        public static SymbolAtom OriginalStructureSymbol;
        public static SymbolAtom FunctorSymbol;
        public static SymbolAtom RestSymbol;
        public static SymbolAtom MapSegmentSymbol;
        public static SymbolAtom NewRestSymbol;
        public static SymbolAtom XSymbol;
        public static SymbolAtom EvalSymbol;
        public static SymbolAtom ResultSymbol;
        public static SymbolAtom EvalDepthFirstSymbol;
        public static SymbolAtom DefIndentationSymbol;

        #region static constructor
        /// <summary>
        /// Runs once, before any static field of SymbolNames is first read, so every field is set
        /// before MapSegmentClosure uses it.
        /// </summary>
        static SymbolNames()
        {
            SegmentSymbol = SymbolTable.getSymbol("segment");
            CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
            OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
            FunctorSymbol = SymbolTable.getSymbol("functor");
            RestSymbol = SymbolTable.getSymbol("rest");
            MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
            NewRestSymbol = SymbolTable.getSymbol("new-rest");
            XSymbol = SymbolTable.getSymbol("x");
            EvalSymbol = SymbolTable.getSymbol("eval");
            ResultSymbol = SymbolTable.getSymbol("result");
            EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
            DefIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
        }
        #endregion
    }

    [Serializable]
    public class EmptyStrings
    {
        /// <summary>
        /// A single static instance, so every use gets the same atom rather than a new StringAtom.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
    }
}
