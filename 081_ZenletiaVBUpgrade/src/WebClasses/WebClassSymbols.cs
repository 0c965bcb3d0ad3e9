/*
 * Holds the symbol atoms shared by the web class closures and the type constructor. They serve
 * both as variable names in frames and environments and as call markers. Each field is set from
 * SymbolTable.getSymbol in its static initializer.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.WebClasses
{
    
    
    [Serializable()]
    public class WebClassSymbols
    {
        
        public static SymbolAtom RModuleDeclaration = SymbolTable.getSymbol("r-module-declaration");
        
        public static SymbolAtom WebClass = SymbolTable.getSymbol(":web-class");
        
        public static SymbolAtom ResArrow = SymbolTable.getSymbol("res->");
        
        public static SymbolAtom ObjectType = SymbolTable.getSymbol("object-type");
        
        public static SymbolAtom GenWfcImports = SymbolTable.getSymbol("gen-wfc-imports");
        
        public static SymbolAtom WebClassArrow = SymbolTable.getSymbol(":web-class->");
        
        public static SymbolAtom ResTo = SymbolTable.getSymbol("res-to");
        
        public static SymbolAtom WebName = SymbolTable.getSymbol("web-name");
        
        public static SymbolAtom Elems = SymbolTable.getSymbol("elems");
        
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        
        /// <summary>
        /// apply compares the call's exp to this with ==, so it counts only when it is this same
        /// atom instance. It selects the all-solutions path and the empty-stream fallback.
        /// </summary>
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        
        /// <summary>
        /// Bound to a structure argument as received, before wfeCheckExpression.
        /// </summary>
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        
        /// <summary>
        /// Holds the single argument in the frames of the id 0 and id 2 closures.
        /// </summary>
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
