/*
 * Holds a set of symbol atoms, each fetched once by its exact text from the Kablok runtime symbol
 * table and kept in a public static field so that other code can read the atom directly instead of
 * looking it up by name each time. No methods are involved. Every field is assigned by a static
 * initializer, and C# runs these in the order they are written when the type is initialized. If
 * any getSymbol call throws, type initialization fails, and every later access to any field of
 * this class raises a TypeInitializationException instead of returning an atom.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings2 {
    using System;
    
    
    /// <summary>
    /// The attribute affects only instances, and standard .NET serialization does not write static
    /// fields. Because every field here is static, a serialized instance carries no symbol data.
    /// </summary>
    [System.Serializable()]
    public class SymbolCatalog {
        /// <summary>
        /// The field name and the lookup text are spelled differently. The atom is fetched by the
        /// quoted text, so renaming the field leaves the symbol it holds unchanged, and editing the
        /// text changes which symbol is fetched while the field name stays the same.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PhaseHf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pahse-hf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MagnitudeHf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mag-hf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Response = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("response");
        /// <summary>
        /// The lookup text includes its leading ampersand, and the string is passed to getSymbol
        /// exactly as written. The same holds for the other ampersand-prefixed entries such as the
        /// double, array, call, param-list, dot and type ones.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        /// <summary>
        /// Hyphenated lookup texts map to PascalCase field names in this list. To add an entry,
        /// write another static field initialized the same way; its place in the list only sets
        /// when its getSymbol call runs during initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertedSpectrum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-spectrum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisplayUnit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("display-unit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScalingMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scaling-mode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpectrumType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spectrum-type");
        /// <summary>
        /// Here too the field name and the lookup text differ in spelling, as with PhaseHf above.
        /// Any comparison against this atom uses whatever getSymbol returns for the exact quoted
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PhaseSxy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pahse-sxy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MagnitudeSxy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mag-sxy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamDf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-df");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AutoSpectrum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("auto-spectrum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamDt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-dt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoherentGain = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coherent-gain");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Enbw = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enbw");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WindowType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("window-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DcEstimate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dc-estimate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AcEstimate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ac-estimate");
        /// <summary>
        /// DoubleTypeKeyword, IntegerTypeKeyword and ArrayTypeKeyword each hold a separate
        /// getSymbol result. Whether any two of them are the same object depends only on what
        /// getSymbol returns for their different texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeParamByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-param-byref");
        /// <summary>
        /// The lookup text keeps its leading colon verbatim. The same holds for the dot, funcall
        /// and constructor entries, whose field names end in Keyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        /// <summary>
        /// The lookup text contains a hyphen and a greater-than sign. It is passed unchanged, so
        /// the field holds whatever atom the symbol table gives for that exact character sequence.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondDeriv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-deriv");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Amplitudes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("amplitudes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Locations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("locations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndOfData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end-of-data");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Init = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Peaks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("peaks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Width = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThresholdHold = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("thr-hold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InputArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("input-array");
        /// <summary>
        /// This entry and DotKeyword use different prefixes, an ampersand here and a colon there.
        /// They are two separate lookups with two separate fields, even though the words after the
        /// prefix match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        /// <summary>
        /// This field holds the getSymbol result for the one-character text y, and X further down
        /// does the same for x. Both are plain lookups like the rest of the list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        /// <summary>
        /// The field name is shorter than the lookup text, which ends in and-using. Searching the
        /// code for the field name will not find the text, so keep both in mind when tracing where
        /// this symbol is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNationalInstrumentsReferences = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-national-instruments-references-and-using");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The lookup text keeps its surrounding asterisks, and the field name follows that text's
        /// spelling. As the last initializer, this call runs after all the others when the type is
        /// initialized.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
