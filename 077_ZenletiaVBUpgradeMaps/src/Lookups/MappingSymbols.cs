/*
 * Creates shared SymbolAtom values once, at type initialization, by passing fixed names to
 * SymbolTable.getSymbol, so other code can compare against or emit these symbols through fields
 * instead of repeating the strings. Every field is public, static and writable, so reassigning one
 * changes the symbol for every later reader. By their text, the names fall into colon-prefixed,
 * ampersand-prefixed, asterisk-wrapped and plain groups.
 */
namespace Zenletia.VBUpgrade.Maps.Lookups
{
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    /// <summary>
    /// Serializable does not affect these values, because static fields are not serialized with an
    /// instance.
    /// </summary>
    [Serializable]
    public class MappingSymbols
    {
        /// <summary>
        /// A field name does not always echo its symbol text. FuncallKeyword holds ":funcall",
        /// ToResult holds "-&gt;res" and Expr holds "--expr", so search for the string rather than
        /// the field name when tracing where a symbol is used.
        /// </summary>
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom IdPattern = SymbolTable.getSymbol("&id");
        public static SymbolAtom TypeDotPattern = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom IntegerPattern = SymbolTable.getSymbol("&integer");
        public static SymbolAtom HelpersVariable = SymbolTable.getSymbol("*helpers*");
        public static SymbolAtom ScFunCall = SymbolTable.getSymbol("sc+fun-call");
        public static SymbolAtom StringPattern = SymbolTable.getSymbol("&string");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom AssignPattern = SymbolTable.getSymbol("&=");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        public static SymbolAtom ToResult = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        public static SymbolAtom DotPattern = SymbolTable.getSymbol("&dot");
        public static SymbolAtom MemberName = SymbolTable.getSymbol("membername");
        public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
        public static SymbolAtom StandardNoMap = SymbolTable.getSymbol("standard-no-map");
        public static SymbolAtom Expr = SymbolTable.getSymbol("--expr");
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
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The symbol text keeps this exact spelling between asterisks, and any lookup by name has
        /// to match it character for character.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
