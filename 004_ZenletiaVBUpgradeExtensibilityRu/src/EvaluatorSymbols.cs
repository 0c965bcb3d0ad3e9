/*
 * Gives the Kablok evaluator a fixed set of SymbolAtom names obtained once through
 * SymbolTable.getSymbol when the class is first used. Several of them (original-structure,
 * functor, rest, map-segment, new-rest, x, eval, eval-depth-first, result, callxoperator) are the
 * variable names that MapSegmentClosure binds in frames and looks up in environments. Rule code
 * refers to these shared fields, so each name is looked up only once. The asterisk-wrapped names
 * follow the style of global settings, such as the command-line arguments.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
    [Serializable]

    public class EvaluatorSymbols
    { 
        public EvaluatorSymbols() {} 
        public static SymbolAtom CommandLineArgumentsSymbol = SymbolTable.getSymbol("*command-line-arguments*");
        public static SymbolAtom SpecialTypesToExcludeSymbol = SymbolTable.getSymbol("*special-types-to-exclude-resume-and-suspend-layout*");
        public static SymbolAtom ClassesWithoutNamepropSymbol = SymbolTable.getSymbol("*classes-without-nameprop*");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        /// <summary>
        /// MapSegmentClosure.apply compares its exp argument to this symbol by reference, which
        /// picks the flatmap path and makes an empty binding stream yield the empty stream rather
        /// than an error.
        /// </summary>
        public static SymbolAtom CallxOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DefIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
}
