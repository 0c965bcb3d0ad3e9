/*
 * Looks up a fixed set of symbol names through SymbolTable.getSymbol and keeps the results in
 * public static fields, so callers reuse them instead of looking a name up each time. Every lookup
 * runs during type initialization, in declaration order, the first time the class is accessed. If
 * one lookup throws, the runtime wraps the error in a TypeInitializationException, and every later
 * access to the class fails the same way. The fields are not readonly, so a reassignment is seen
 * by every user.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_uzqft_mtq {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// As in StringAtoms, only static fields exist, so serializing an instance carries none of
    /// these symbols.
    /// </summary>
    [global::System.Serializable()]
    public class SymbolAtoms
    {
        /// <summary>
        /// These lower-case x1, y1 and x2 texts differ in case from the X1, Y1 and X2 labels in
        /// StringAtoms. Each text is passed to getSymbol exactly as written.
        /// </summary>
        public static SymbolAtom SymbolX2 = SymbolTable.getSymbol("x2");
        
        public static SymbolAtom SymbolMinus = SymbolTable.getSymbol("-");
        
        public static SymbolAtom SymbolY1 = SymbolTable.getSymbol("y1");
        
        public static SymbolAtom SymbolX1 = SymbolTable.getSymbol("x1");
        
        public static SymbolAtom SymbolTrans = SymbolTable.getSymbol("trans");
        
        /// <summary>
        /// The two texts :properties and properties differ only by the leading colon, so they are
        /// two separate strings given to getSymbol.
        /// </summary>
        public static SymbolAtom PropertiesKeyword = SymbolTable.getSymbol(":properties");
        
        public static SymbolAtom SymbolProperties = SymbolTable.getSymbol("properties");
        
        public static SymbolAtom SymbolFormProp = SymbolTable.getSymbol(":form+prop");
        
        public static SymbolAtom SymbolFalse = SymbolTable.getSymbol("%false");
        
        public static SymbolAtom SymbolHeight = SymbolTable.getSymbol("height");
        
        /// <summary>
        /// Each plain dimension symbol is followed by a scale- form. They are different texts, and
        /// neither field is derived from the other.
        /// </summary>
        public static SymbolAtom SymbolScaleHeight = SymbolTable.getSymbol("scale-height");
        
        public static SymbolAtom SymbolWidth = SymbolTable.getSymbol("width");
        
        public static SymbolAtom SymbolScaleWidth = SymbolTable.getSymbol("scale-width");
        
        public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
        
        public static SymbolAtom SymbolScaleTop = SymbolTable.getSymbol("scale-top");
        
        public static SymbolAtom SymbolScaleLeft = SymbolTable.getSymbol("scale-left");
        
        public static SymbolAtom SymbolId = SymbolTable.getSymbol("%id");
        
        public static SymbolAtom SymbolDot = SymbolTable.getSymbol("%dot");
        
        public static SymbolAtom SymbolCall = SymbolTable.getSymbol("%call");
        
        public static SymbolAtom SymbolP2 = SymbolTable.getSymbol("p2");
        
        public static SymbolAtom SymbolP1 = SymbolTable.getSymbol("p1");
        
        public static SymbolAtom SymbolResArrow = SymbolTable.getSymbol("res->");
        
        public static SymbolAtom SymbolParam = SymbolTable.getSymbol("%param");
        
        public static SymbolAtom SymbolNew = SymbolTable.getSymbol("%new");
        
        public static SymbolAtom SymbolInitValue = SymbolTable.getSymbol("%init-value");
        
        /// <summary>
        /// The texts %var, %variable and var (the last held in SymbolVarKeyword) are three distinct
        /// strings. The field names do not show the prefixes, so go by the text in each call.
        /// </summary>
        public static SymbolAtom SymbolVar = SymbolTable.getSymbol("%var");
        
        public static SymbolAtom SymbolVariable = SymbolTable.getSymbol("%variable");
        
        public static SymbolAtom SymbolNewType = SymbolTable.getSymbol("newtype");
        
        public static SymbolAtom SymbolTransShape = SymbolTable.getSymbol("trans-shape");
        
        public static SymbolAtom SymbolDefaultTranslateType = SymbolTable.getSymbol("default-translate-type");
        
        public static SymbolAtom SymbolName = SymbolTable.getSymbol("name");
        
        public static SymbolAtom SymbolS2 = SymbolTable.getSymbol("s2");
        
        public static SymbolAtom SymbolVarKeyword = SymbolTable.getSymbol("var");
        
        public static SymbolAtom SymbolEpair = SymbolTable.getSymbol("epair");
        
        public static SymbolAtom SymbolElimAddControl = SymbolTable.getSymbol("elim-addcontrol");
        
        public static SymbolAtom SymbolTranslateType = SymbolTable.getSymbol("translate-type");
        
        /// <summary>
        /// SymbolSize has the same text as StringAtoms.SizeName, but it is a SymbolAtom returned by
        /// getSymbol, not a StringAtom.
        /// </summary>
        public static SymbolAtom SymbolSize = SymbolTable.getSymbol("size");
        
        public static SymbolAtom SymbolString = SymbolTable.getSymbol("%string");
        
        /// <summary>
        /// The type symbols here mix percent-prefixed names with colon-prefixed names ending in
        /// -&gt;. Some share a base, such as %date and :date-&gt;, and others do not, such as
        /// %string and :fix-string-&gt;.
        /// </summary>
        public static SymbolAtom SymbolFixStringArrow = SymbolTable.getSymbol(":fix-string->");
        
        public static SymbolAtom SymbolArray = SymbolTable.getSymbol("%array");
        
        public static SymbolAtom SymbolParamArrayArrow = SymbolTable.getSymbol(":param-array->");
        
        public static SymbolAtom SymbolInt = SymbolTable.getSymbol("%int");
        
        public static SymbolAtom SymbolAnyArrow = SymbolTable.getSymbol(":any->");
        
        public static SymbolAtom SymbolVariantArrow = SymbolTable.getSymbol(":variant->");
        
        public static SymbolAtom SymbolDate = SymbolTable.getSymbol("%date");
        
        public static SymbolAtom SymbolDateArrow = SymbolTable.getSymbol(":date->");
        
        public static SymbolAtom SymbolSingle = SymbolTable.getSymbol("%single");
        
        public static SymbolAtom SymbolSingleArrow = SymbolTable.getSymbol(":single->");
        
        /// <summary>
        /// The texts :obj-&gt; and :object-&gt; are looked up separately, with %object declared
        /// between them.
        /// </summary>
        public static SymbolAtom SymbolObjArrow = SymbolTable.getSymbol(":obj->");
        
        public static SymbolAtom SymbolObject = SymbolTable.getSymbol("%object");
        
        public static SymbolAtom SymbolObjectArrow = SymbolTable.getSymbol(":object->");
        
        public static SymbolAtom SymbolCurrencyArrow = SymbolTable.getSymbol(":currency->");
        
        public static SymbolAtom SymbolDecimal = SymbolTable.getSymbol("%decimal");
        
        public static SymbolAtom SymbolDecimalArrow = SymbolTable.getSymbol(":decimal->");
        
        public static SymbolAtom SymbolShort = SymbolTable.getSymbol("%short");
        
        public static SymbolAtom SymbolShortArrow = SymbolTable.getSymbol(":short->");
        
        /// <summary>
        /// The name is passed to getSymbol with its asterisks, so the text must stay exactly as
        /// written for the lookup to use the same name.
        /// </summary>
        public static SymbolAtom GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
        
        public static SymbolAtom SymbolUserType = SymbolTable.getSymbol("%user-type");
        
        public static SymbolAtom SymbolByte = SymbolTable.getSymbol("%byte");
        
        public static SymbolAtom SymbolByteArrow = SymbolTable.getSymbol(":byte->");
        
        /// <summary>
        /// From here up to the starred last field, each text is a plain single word or hyphenated
        /// name with no prefix. The field order sets the order in which getSymbol is called.
        /// </summary>
        public static SymbolAtom SymbolSegment = SymbolTable.getSymbol("segment");
        
        public static SymbolAtom SymbolCallXOperator = SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom SymbolOriginalStructure = SymbolTable.getSymbol("original-structure");
        
        public static SymbolAtom SymbolFunctor = SymbolTable.getSymbol("functor");
        
        public static SymbolAtom SymbolRest = SymbolTable.getSymbol("rest");
        
        public static SymbolAtom SymbolMapSegment = SymbolTable.getSymbol("map-segment");
        
        public static SymbolAtom SymbolNewRest = SymbolTable.getSymbol("new-rest");
        
        public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
        
        public static SymbolAtom SymbolEval = SymbolTable.getSymbol("eval");
        
        public static SymbolAtom SymbolResult = SymbolTable.getSymbol("result");
        
        public static SymbolAtom SymbolEvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The text is spelled *deff-identation*. Changing the spelling would pass a different
        /// string to getSymbol and so name a different symbol. This initializer runs last of all.
        /// </summary>
        public static SymbolAtom DeffIndentationFlag = SymbolTable.getSymbol("*deff-identation*");
    }
}
