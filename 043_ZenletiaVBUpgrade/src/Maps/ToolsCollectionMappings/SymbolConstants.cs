/*
 * Provides symbol atoms for the tools-collection mappings as public static fields, each fetched
 * from SymbolTable.getSymbol with a fixed name when the type is first initialized. Code that needs
 * one of these symbols reads the field instead of passing the name string to getSymbol again.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.ToolsCollectionMappings
{
    /// <summary>
    /// The Serializable attribute does not cover the static symbol fields, so an instance carries
    /// no state.
    /// </summary>
    [Serializable]
    public class SymbolConstants
    {
        public SymbolConstants() { }
        /// <summary>
        /// Field initializers run in declaration order during type initialization, so every symbol
        /// below has been fetched before any field of this class is read.
        /// </summary>
        public static SymbolAtom CollectionReferenceMappingSymbol = SymbolTable.getSymbol("generate-collection-reference-mapping-function");
        public static SymbolAtom ElementSymbol = SymbolTable.getSymbol("e");
        /// <summary>
        /// Names such as &amp;integer, :constructor, --expr and *deff-identation* keep their prefix
        /// and enclosing characters inside the name string passed to getSymbol.
        /// </summary>
        public static SymbolAtom IntegerTypeSymbol = SymbolTable.getSymbol("&integer");
        public static SymbolAtom StandardMapSymbol = SymbolTable.getSymbol("standard-map");
        public static SymbolAtom ExpressionMarkerSymbol = SymbolTable.getSymbol("--expr");
        public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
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
