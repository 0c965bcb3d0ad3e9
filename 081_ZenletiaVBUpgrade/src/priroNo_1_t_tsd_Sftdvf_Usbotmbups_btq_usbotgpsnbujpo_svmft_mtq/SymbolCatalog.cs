/*
 * Exposes a fixed set of symbol atoms as public static fields, each filled once by passing a
 * literal name to SymbolTable.getSymbol. Other code can read a field instead of repeating the
 * lookup and its string. The fields are set by static initializers, which C# runs in textual order
 * before any static member of the class is first used, so callers need no setup call. The class
 * has no instance state and no methods.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    #pragma warning disable
    /// <summary>
    /// Every member is static, so instances carry no fields, and static fields are not part of
    /// serialized state.
    /// </summary>
    [System.Serializable()]
    public class SymbolCatalog
    {
        /// <summary>
        /// The colon is part of the string passed in, so this names ":id" and not "id".
        /// </summary>
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        /// <summary>
        /// The field names below often reword their strings, so anyone searching for a symbol
        /// should search for the literal rather than the field name.
        /// </summary>
        public static SymbolAtom UndeclaredConstantLog = SymbolTable.getSymbol("logm-asp-constant-undeclared");
        public static SymbolAtom EwiLog = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom ListStarSymbol = SymbolTable.getSymbol("list*");
        /// <summary>
        /// The asterisks are part of the name, so "*maps-table*" and "maps-table" are different
        /// strings passed to getSymbol.
        /// </summary>
        public static SymbolAtom MapsTable = SymbolTable.getSymbol("*maps-table*");
        public static SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");
        /// <summary>
        /// The leading "&amp;" here and on the later marker fields is part of each string passed
        /// in.
        /// </summary>
        public static SymbolAtom DotWithMarker = SymbolTable.getSymbol("&dot-with");
        public static SymbolAtom LeftSymbol = SymbolTable.getSymbol("left");
        public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        /// <summary>
        /// The undo variant on the next line is a separate literal and is not derived from this
        /// one.
        /// </summary>
        public static SymbolAtom ChangeDotReferencesRule = SymbolTable.getSymbol("asp-rules+change-dot-references");
        public static SymbolAtom UndoChangeDotReferencesRule = SymbolTable.getSymbol("asp-rules+undo-change-dot-references");
        public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
        public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
        public static SymbolAtom CaretOperator = SymbolTable.getSymbol("^");
        public static SymbolAtom ChangeReferencesRule = SymbolTable.getSymbol("asp-rules+change-references");
        public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
        public static SymbolAtom ChangeReferences2Rule = SymbolTable.getSymbol("asp-rules+change-references2");
        public static SymbolAtom Comment2Symbol = SymbolTable.getSymbol("comment2");
        public static SymbolAtom RemMarker = SymbolTable.getSymbol("&rem");
        public static SymbolAtom FilePathSymbol = SymbolTable.getSymbol("file-path");
        public static SymbolAtom Comment1Symbol = SymbolTable.getSymbol("comment1");
        /// <summary>
        /// The trailing question mark belongs to the name, as it does with "string?" on the next
        /// line.
        /// </summary>
        public static SymbolAtom BetweenIncludesRule = SymbolTable.getSymbol("asp-rules+between-includes?");
        public static SymbolAtom StringPredicate = SymbolTable.getSymbol("string?");
        public static SymbolAtom AspSymbol = SymbolTable.getSymbol("asp");
        /// <summary>
        /// The literal is spelled "last-statment", so any code that builds this name from text must
        /// use that exact spelling to pass the same string.
        /// </summary>
        public static SymbolAtom LastStatementSymbol = SymbolTable.getSymbol("last-statment");
        /// <summary>
        /// The short names from here through "c1" are passed exactly as written, case included.
        /// </summary>
        public static SymbolAtom C3Symbol = SymbolTable.getSymbol("c3");
        public static SymbolAtom S22Symbol = SymbolTable.getSymbol("s22");
        public static SymbolAtom Args2Symbol = SymbolTable.getSymbol("args2");
        public static SymbolAtom S21Symbol = SymbolTable.getSymbol("s21");
        public static SymbolAtom C2Symbol = SymbolTable.getSymbol("c2");
        public static SymbolAtom S12Symbol = SymbolTable.getSymbol("s12");
        public static SymbolAtom Args1Symbol = SymbolTable.getSymbol("args1");
        public static SymbolAtom ArgListMarker = SymbolTable.getSymbol("&arg-list");
        public static SymbolAtom SubNameSymbol = SymbolTable.getSymbol("sub-name");
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom S11Symbol = SymbolTable.getSymbol("s11");
        public static SymbolAtom SubDeclMarker = SymbolTable.getSymbol("&sub-decl");
        public static SymbolAtom C1Symbol = SymbolTable.getSymbol("c1");
        public static SymbolAtom ClassNameSymbol = SymbolTable.getSymbol("class-name");
        public static SymbolAtom VbClassMarker = SymbolTable.getSymbol("&vb-class");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        /// <summary>
        /// The literal is one lowercase word, although the field name splits it.
        /// </summary>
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
        /// <summary>
        /// The last initializer keeps its literal exactly as written, including the asterisks and
        /// the spelling "identation".
        /// </summary>
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
}
