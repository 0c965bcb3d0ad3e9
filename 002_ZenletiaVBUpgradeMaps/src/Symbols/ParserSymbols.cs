/*
 * Collects SymbolAtom values that mapping code can share by field name, each fetched from
 * SymbolTable.getSymbol with a fixed string when the class's static fields are initialized. No
 * instance is needed, because every member is a public static field, so callers read
 * ParserSymbols.Name directly. The strings mix plain words, names starting with a colon, names
 * starting with an ampersand and a few other forms, all passed to the symbol table exactly as
 * written.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.Symbols
{
    [Serializable()]
    public class ParserSymbols
    {
        /// <summary>
        /// With no static constructor, these initializers run in textual order at some point before
        /// the first access to any field. None of the fields is declared readonly, so each can be
        /// reassigned, and a write changes the atom seen by every later reader.
        /// </summary>
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom Param1 = SymbolTable.getSymbol("param1");
        /// <summary>
        /// Field names do not always match the symbol text. FunCall holds the atom for ":funcall",
        /// while Call further down holds ":call", which is a different string.
        /// </summary>
        public static SymbolAtom FunCall = SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// Ampersand-prefixed names such as "&amp;call" are separate strings from their colon
        /// forms, so AmpersandCall and Call are looked up independently.
        /// </summary>
        public static SymbolAtom AmpersandCall = SymbolTable.getSymbol("&call");
        public static SymbolAtom StatementOpt = SymbolTable.getSymbol("statement-opt");
        public static SymbolAtom ParamListMarker = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        public static SymbolAtom MemberName = SymbolTable.getSymbol("member-name");
        public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom GenerateCollectionReferenceMappingFunction = SymbolTable.getSymbol("generate-collection-reference-mapping-function");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom StringMarker = SymbolTable.getSymbol("&string");
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
        /// <summary>
        /// Names made only of punctuation are passed unchanged, so Assign is looked up as ":=".
        /// </summary>
        public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
        public static SymbolAtom Param = SymbolTable.getSymbol(":param");
        public static SymbolAtom Curly = SymbolTable.getSymbol(":curly");
        public static SymbolAtom Dimensions = SymbolTable.getSymbol(":dimensions");
        public static SymbolAtom ArrayTag = SymbolTable.getSymbol(":array");
        public static SymbolAtom New = SymbolTable.getSymbol(":new");
        public static SymbolAtom Id = SymbolTable.getSymbol(":id");
        /// <summary>
        /// The text includes the arrow characters, so the lookup string is "-&gt;res" in full.
        /// </summary>
        public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
        public static SymbolAtom This = SymbolTable.getSymbol(":this");
        public static SymbolAtom Dot = SymbolTable.getSymbol(":dot");
        public static SymbolAtom Call = SymbolTable.getSymbol(":call");
        public static SymbolAtom Seq = SymbolTable.getSymbol(":seq");
        public static SymbolAtom AddInitializeComponentBeginInitStatements = SymbolTable.getSymbol("add-initializecomponent-begin-init-statements");
        public static SymbolAtom GetRescueInstanceName = SymbolTable.getSymbol("get-rescue-instance-name");
        public static SymbolAtom ControlName = SymbolTable.getSymbol("control-name");
        public static SymbolAtom Item = SymbolTable.getSymbol("item");
        public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The surrounding asterisks are part of the name, so the lookup is for "*deff-identation*"
        /// exactly as spelled. Any code that reads the same symbol by string must use that same
        /// spelling.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
