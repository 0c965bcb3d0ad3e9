/*
 * Holds the symbol atoms that the rule code binds and looks up, each one fetched from
 * SymbolTable.getSymbol by its text. C# runs these static initializers in the order written, so
 * every field is set before any member of the class is read. The field names are only C# handles:
 * the runtime works with the text passed to getSymbol, as with Expression for exp or
 * DeffIndentation for *deff-identation*. ExtensibilityModule uses six of them to define or look up
 * environment variables.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.Literals
{
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    /// <summary>
    /// The fields are public static and not readonly, so an assignment to one anywhere changes the
    /// symbol that every later user of that field gets.
    /// </summary>
    [Serializable()]
    public class LispSymbols
    {
        
        /// <summary>
        /// Leading characters such as &amp;, % or : are part of the string handed to getSymbol, not
        /// decoration added elsewhere.
        /// </summary>
        public static SymbolAtom VbPropMarker = SymbolTable.getSymbol("&vb-prop");
        
        public static SymbolAtom PropRest = SymbolTable.getSymbol("prop-rest");
        
        public static SymbolAtom ActivebarLibraryName = SymbolTable.getSymbol("activebar-library-name");
        
        /// <summary>
        /// ToolPropsSecond (tool-props-2) is declared before ToolPropsFirst (tool-props-1), so
        /// getSymbol is asked for tool-props-2 first.
        /// </summary>
        public static SymbolAtom ToolPropsSecond = SymbolTable.getSymbol("tool-props-2");
        
        public static SymbolAtom ToolPropsFirst = SymbolTable.getSymbol("tool-props-1");
        
        public static SymbolAtom NullPredicate = SymbolTable.getSymbol("null?");
        
        /// <summary>
        /// Names wrapped in asterisks, like *current-module-name* and *current-class-definition*,
        /// keep the asterisks in the text given to getSymbol.
        /// </summary>
        public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
        
        public static SymbolAtom ToolName = SymbolTable.getSymbol("tool-name");
        
        public static SymbolAtom CurrentClassDefinition = SymbolTable.getSymbol("*current-class-definition*");
        
        public static SymbolAtom PutSymbol = SymbolTable.getSymbol("put");
        
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        
        public static SymbolAtom UpdatedType = SymbolTable.getSymbol("updated-type");
        
        public static SymbolAtom LibraryName = SymbolTable.getSymbol("library-name");
        
        public static SymbolAtom AmpersandId = SymbolTable.getSymbol("&id");
        
        public static SymbolAtom TypeDotMarker = SymbolTable.getSymbol("&type-dot");
        
        public static SymbolAtom ToolTypeValue = SymbolTable.getSymbol("tool-type-value");
        
        public static SymbolAtom GetIntLiteralValue = SymbolTable.getSymbol("get-int-literal-value");
        
        public static SymbolAtom NewType = SymbolTable.getSymbol("new-type");
        
        /// <summary>
        /// initialize binds &amp;vb-object to OffsetFlowable 2, after the main stream has been
        /// forced.
        /// </summary>
        public static SymbolAtom VbObjectMarker = SymbolTable.getSymbol("&vb-object");
        
        public static SymbolAtom ActivebarComboboxTypeName = SymbolTable.getSymbol("activebar-tool-combobox-type-complete-name");
        
        public static SymbolAtom OldType = SymbolTable.getSymbol("old-type");
        
        public static SymbolAtom SegmentMinus = SymbolTable.getSymbol("segment-minus");
        
        public static SymbolAtom Objects = SymbolTable.getSymbol("objects");
        
        public static SymbolAtom ObjectName = SymbolTable.getSymbol("object-name");
        
        public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
        
        public static SymbolAtom PercentThis = SymbolTable.getSymbol("%this");
        
        public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
        
        public static SymbolAtom PercentAssign = SymbolTable.getSymbol("%=");
        
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        
        public static SymbolAtom ActivebarComboListTypeName = SymbolTable.getSymbol("activebar-combolist-type-complete-name");
        
        /// <summary>
        /// The symbol text is exp, not the field name Expression.
        /// </summary>
        public static SymbolAtom Expression = SymbolTable.getSymbol("exp");
        
        /// <summary>
        /// initialize binds createaddons to OffsetFlowable 0, after the main stream has been
        /// forced.
        /// </summary>
        public static SymbolAtom CreateAddons = SymbolTable.getSymbol("createaddons");
        
        public static SymbolAtom WfcObject = SymbolTable.getSymbol(":wfc-object");
        
        /// <summary>
        /// FirstSymbol and SecondSymbol hold the short symbols s1 and s2.
        /// </summary>
        public static SymbolAtom FirstSymbol = SymbolTable.getSymbol("s1");
        
        public static SymbolAtom SecondSymbol = SymbolTable.getSymbol("s2");
        
        public static SymbolAtom ConstructorMarker = SymbolTable.getSymbol(":constructor");
        
        public static SymbolAtom PercentNop = SymbolTable.getSymbol("%nop");
        
        /// <summary>
        /// initialize binds res-&gt; to IndexedFlowable 3, after the main stream has been forced.
        /// </summary>
        public static SymbolAtom ResultArrow = SymbolTable.getSymbol("res->");
        
        /// <summary>
        /// No code in this document defines segment; BuildMainStream only looks it up and applies
        /// it, so the environment must bind it beforehand.
        /// </summary>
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
        
        /// <summary>
        /// BuildMainStream defines eval-depth-first twice, over IndexedFlowable 0 and then 1.
        /// </summary>
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The symbol text is *deff-identation*; any lookup of this variable must use that exact
        /// spelling, which differs from the field name.
        /// </summary>
        public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
