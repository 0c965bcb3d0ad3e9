/*
 * Keeps a fixed set of symbol atoms, each fetched from SymbolTable by its exact text and held in a
 * public static field, so other code can use the field instead of looking the string up again.
 * Static initializers fill every field in declaration order the first time the class is touched,
 * before any field is read. A field name and its text can differ: ElementSymbol holds "e" and
 * ResultSet holds "rs". Only the text reaches the lookup.
 */
namespace Zenletia.VBUpgrade.Maps.AdoCompatibilityMaps {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    
    
    /// <summary>
    /// The attribute does not carry these values, because every field is static and static fields
    /// are not part of a serialized instance.
    /// </summary>
    [Serializable()]
    public class SymbolAtoms {
        
        /// <summary>
        /// Renaming a field changes only the C# name. Editing the string passed to getSymbol
        /// changes which symbol the field holds.
        /// </summary>
        public static SymbolAtom ConvertFieldsItem = SymbolTable.getSymbol("convert-fields-item");
        
        public static SymbolAtom Flag = SymbolTable.getSymbol("flag");
        
        public static SymbolAtom ItemRef = SymbolTable.getSymbol("item-ref");
        
        /// <summary>
        /// Texts starting with "&amp;" form one group here. Besides "&amp;integer", the group holds
        /// "&amp;dot-with", "&amp;id", "&amp;type-dot", "&amp;call", "&amp;param-list", "&amp;dot"
        /// and "&amp;type".
        /// </summary>
        public static SymbolAtom IntegerMarker = SymbolTable.getSymbol("&integer");
        
        public static SymbolAtom Index = SymbolTable.getSymbol("index");
        
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        
        public static SymbolAtom ElementSymbol = SymbolTable.getSymbol("e");
        
        public static SymbolAtom DotWithMarker = SymbolTable.getSymbol("&dot-with");
        
        /// <summary>
        /// ":dot-with" is a different string from "&amp;dot-with", so DotWithKeyword and
        /// DotWithMarker come from separate lookups, just as DotKeyword and DotMarker do.
        /// </summary>
        public static SymbolAtom DotWithKeyword = SymbolTable.getSymbol(":dot-with");
        
        public static SymbolAtom ResultSet = SymbolTable.getSymbol("rs");
        
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        
        public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");
        
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        
        /// <summary>
        /// Param1 and Param2 differ only in their final digit, so a slip in either string would
        /// make them hold other symbols than their field names suggest.
        /// </summary>
        public static SymbolAtom Param1 = SymbolTable.getSymbol("param1");
        
        public static SymbolAtom Param2 = SymbolTable.getSymbol("param2");
        
        public static SymbolAtom OthersRest = SymbolTable.getSymbol("others-rest");
        
        public static SymbolAtom GetRecordsetRefFromFields = SymbolTable.getSymbol("get-recordset-ref-from-fields");
        
        /// <summary>
        /// The "sc+" prefix is part of the looked-up text, here and for ConstructorSymbol and
        /// ClassRefStr.
        /// </summary>
        public static SymbolAtom MethodCallSymbol = SymbolTable.getSymbol("sc+method-call");
        
        public static SymbolAtom HelperResType = SymbolTable.getSymbol("helper-res-type");
        
        public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
        
        public static SymbolAtom TypeDotMarker = SymbolTable.getSymbol("&type-dot");
        
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        
        public static SymbolAtom ResType = SymbolTable.getSymbol("res-type");
        
        public static SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
        
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        
        public static SymbolAtom ParamListMarker = SymbolTable.getSymbol("&param-list");
        
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        
        public static SymbolAtom OthersSymbol = SymbolTable.getSymbol("others");
        
        public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        
        public static SymbolAtom FieldsRef = SymbolTable.getSymbol("fields-ref");
        
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        
        public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol("sc+constructor");
        
        public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
        
        /// <summary>
        /// The asterisks belong to the text passed to getSymbol, here and in DeffIdentation.
        /// </summary>
        public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
        
        public static SymbolAtom ClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
        
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The field name copies the spelling "identation" from its text, so a search by either
        /// spelling finds the other.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
