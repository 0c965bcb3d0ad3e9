/*
 * Sets up, in a runtime Environment, the values and callable objects used by a typing assessment,
 * drawing on symbol and string atoms kept in static fields. initialize first runs
 * BuildTypingFlowable and forces its result. That call binds an empty-string indentation variable
 * and two closures under the eval-depth-first symbol, then applies whatever is bound to the
 * segment symbol. initialize then binds a nil flag, a special form, four description labels, a new
 * hash table and four TypingServiceFlowable objects. All of this state lives in the Environment
 * and Globals passed in; a TypingAssessmentFile instance keeps none.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_uzqjoh_bttfttnfou_mtq {
    using System;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Symbols values holder
    /// </summary>
    [Serializable]
    public class TypingSymbols
    {
        #region Symbols
        /// <summary>
        /// Each symbol is fetched from SymbolTable once, when the class is first used, and kept in
        /// a public static field. The binding code below names its variables through these fields
        /// rather than by text. The fields are not readonly, so assigning one changes which symbol
        /// later defineVariable and lookupVariable calls use.
        /// </summary>
        public static SymbolAtom SegmentUniqueSymbol = SymbolTable.getSymbol("segment-unique");
        public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom IsObjectSymbol = SymbolTable.getSymbol("is-object?");
        public static SymbolAtom SegmentIncludesSymbol = SymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom IsScalarSymbol = SymbolTable.getSymbol("is-iscalar?");
        public static SymbolAtom TypesClassifsSymbol = SymbolTable.getSymbol("the-types-classifs");
        public static SymbolAtom TypesSymbol = SymbolTable.getSymbol("types");
        /// <summary>
        /// The entries from &amp;array to &amp;variant are symbols named after type words;
        /// TypingAssessmentFile binds none of them itself.
        /// </summary>
        public static SymbolAtom ArrayTypeSymbol = SymbolTable.getSymbol("&array");
        public static SymbolAtom TrueSymbol = SymbolTable.getSymbol("t");
        public static SymbolAtom TypeDotSymbol = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");
        public static SymbolAtom ObjectTypeSymbol = SymbolTable.getSymbol("&object");
        public static SymbolAtom CurrencyTypeSymbol = SymbolTable.getSymbol("&currency");
        public static SymbolAtom DateTypeSymbol = SymbolTable.getSymbol("&date");
        public static SymbolAtom BooleanTypeSymbol = SymbolTable.getSymbol("&boolean");
        public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("&string");
        public static SymbolAtom CharTypeSymbol = SymbolTable.getSymbol("&char");
        public static SymbolAtom ByteTypeSymbol = SymbolTable.getSymbol("&byte");
        public static SymbolAtom IntegerTypeSymbol = SymbolTable.getSymbol("&integer");
        public static SymbolAtom LongTypeSymbol = SymbolTable.getSymbol("&long");
        public static SymbolAtom SingleTypeSymbol = SymbolTable.getSymbol("&single");
        public static SymbolAtom DecimalTypeSymbol = SymbolTable.getSymbol("&decimal");
        public static SymbolAtom DoubleTypeSymbol = SymbolTable.getSymbol("&double");
        public static SymbolAtom VariantTypeSymbol = SymbolTable.getSymbol("&variant");
        public static SymbolAtom TypeKeywordSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom GetTypeClassificationSymbol = SymbolTable.getSymbol("get-type-classification");
        public static SymbolAtom FileNameSymbol = SymbolTable.getSymbol("file-name");
        public static SymbolAtom SaveFileSymbol = SymbolTable.getSymbol("save-file");
        public static SymbolAtom SaveResultsSymbol = SymbolTable.getSymbol("save-typing-assessment-results");
        public static SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
        public static SymbolAtom GetSymbolInformationSymbol = SymbolTable.getSymbol("get-typing-symbol-information");
        public static SymbolAtom SymbolClassificationSymbol = SymbolTable.getSymbol("the-symbol-classification");
        public static SymbolAtom SolvedTypeSymbol = SymbolTable.getSymbol("the-solved-type");
        public static SymbolAtom DetectedTypeSymbol = SymbolTable.getSymbol("the-detected-type");
        public static SymbolAtom DeclaredTypeSymbol = SymbolTable.getSymbol("the-declared-type");
        public static SymbolAtom TypingInfoSymbol = SymbolTable.getSymbol(">>typing-info");
        public static SymbolAtom CompleteNameSymbol = SymbolTable.getSymbol("the-complete-name");
        public static SymbolAtom StringDowncaseSymbol = SymbolTable.getSymbol("string-downcase");
        public static SymbolAtom PutHashSymbol = SymbolTable.getSymbol("puthash");
        public static SymbolAtom RegisterSymbolInformationSymbol = SymbolTable.getSymbol("register-typing-symbol-information");
        /// <summary>
        /// initialize looks this up and applies it to an empty argument list, and binds the
        /// returned table to *typing-symbol-info* below, so each initialize call creates its own
        /// table.
        /// </summary>
        public static SymbolAtom MakeHashSymbol = SymbolTable.getSymbol("makehash");
        public static SymbolAtom TypingSymbolInfoSymbol = SymbolTable.getSymbol("*typing-symbol-info*");
        /// <summary>
        /// This label symbol and the three after it are bound by initialize to the Variant, Both,
        /// Class and Primitive string atoms in TypingLiterals, one label each.
        /// </summary>
        public static SymbolAtom VariantTypeDescLabelSymbol = SymbolTable.getSymbol("*variant_type_desc_label*");
        public static SymbolAtom BothTypesDescLabelSymbol = SymbolTable.getSymbol("*both_types_desc_label*");
        public static SymbolAtom ClassTypeDescLabelSymbol = SymbolTable.getSymbol("*class_type_desc_label*");
        public static SymbolAtom PrimitiveTypeDescLabelSymbol = SymbolTable.getSymbol("*primitive_type_desc_label*");
        public static SymbolAtom LocalTypingModeSymbol = SymbolTable.getSymbol("*local-typing-mode*");
        public static SymbolAtom GenerateAspSymbol = SymbolTable.getSymbol("*generate-asp*");
        public static SymbolAtom IsNullSymbol = SymbolTable.getSymbol("null?");
        public static SymbolAtom GetProjectSymbol = SymbolTable.getSymbol("getproject");
        public static SymbolAtom ProjectInfoGetOptionSymbol = SymbolTable.getSymbol("crsprojectinfo-getoption");
        public static SymbolAtom IsEqualSymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom SourceProjectDirectorySymbol = SymbolTable.getSymbol("*source-project-directory*");
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom ProbeFileSymbol = SymbolTable.getSymbol("probe-file");
        /// <summary>
        /// These are two separate symbols: initialize binds the one wrapped in asterisks to nil and
        /// this one to a SpecialFormClosure built with index 3.
        /// </summary>
        public static SymbolAtom SupportTypingAssessmentSymbol = SymbolTable.getSymbol("support-typing-assessment?");
        public static SymbolAtom SupportTypingAssessmentFlagSymbol = SymbolTable.getSymbol("*support-typing-assessment?*");
        /// <summary>
        /// BuildTypingFlowable looks up and applies whatever is bound to this symbol, so it relies
        /// on that binding already existing in the Environment.
        /// </summary>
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
        /// <summary>
        /// BuildTypingFlowable defines this symbol twice in a row, first with SpecialFormClosure
        /// index 0 and then with index 1.
        /// </summary>
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// Bound to the empty string by BuildTypingFlowable.
        /// </summary>
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");


        #endregion Symbols
    }

    /// <summary>
    /// Strings values holder
    /// </summary>
    [Serializable]
    public class TypingLiterals
    {
        #region Strings
        /// <summary>
        /// Each literal is created once, when the class is first used, and the same field value is
        /// handed to defineVariable on every initialize call.
        /// </summary>
        public static StringAtom MatchCaseText = new StringAtom("match-case!");
        /// <summary>
        /// Holds the value 1, stored as a long because of the 1L literal.
        /// </summary>
        public static IntegerAtom OneInteger = new IntegerAtom(1L);
        public static StringAtom VariantLabel = new StringAtom("Variant");
        public static StringAtom BothLabel = new StringAtom("Both");
        public static StringAtom ClassLabel = new StringAtom("Class");
        public static StringAtom PrimitiveLabel = new StringAtom("Primitive");
        public static StringAtom TrueText = new StringAtom("TRUE");
        public static StringAtom AnalyzeVbaText = new StringAtom("AnalyzeVBA");
        /// <summary>
        /// In C# the "\\" escape is one backslash, so this text starts with a single backslash
        /// followed by the file name.
        /// </summary>
        public static StringAtom AssessmentFileNameText = new StringAtom("\\VBCOMPANION_ASSESS.txt");
        /// <summary>
        /// A zero-length string; BuildTypingFlowable binds *deff-identation* to it.
        /// </summary>
        public static StringAtom EmptyText = new StringAtom("");

        #endregion Strings

    }


    /// <summary>
    /// Builds the typing-assessment bindings in a caller's Environment. The class is Serializable,
    /// derives from FileBase and declares no fields of its own.
    /// </summary>
    [Serializable]
    public class TypingAssessmentFile : FileBase
    {
        /// <summary>
        /// The result is the constant 1 whatever env and globals hold; the useful effect is the
        /// bindings left in env.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // Runs BuildTypingFlowable and forces all of its solutions first, so its definitions
            // and the segment call are complete before any binding below is made. Each later
            // defineVariable result is cast to Sexp and forced the same way. The
            // *typing-symbol-info* table comes from looking up makehash in env and applying it to
            // an empty list with a null second argument, so makehash has to be bound beforehand.
            // The four TypingServiceFlowable objects share env and globals and differ only in
            // their index: 0 register, 1 get, 2 save results, 3 get type classification.
            this.BuildTypingFlowable(env, globals).forceAllSolutions();

            ((Sexp)env.defineVariable(TypingSymbols.SupportTypingAssessmentFlagSymbol, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.SupportTypingAssessmentSymbol, new SpecialFormClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.PrimitiveTypeDescLabelSymbol, TypingLiterals.PrimitiveLabel)).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.ClassTypeDescLabelSymbol, TypingLiterals.ClassLabel)).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.BothTypesDescLabelSymbol, TypingLiterals.BothLabel)).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.VariantTypeDescLabelSymbol, TypingLiterals.VariantLabel)).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.TypingSymbolInfoSymbol, env.lookupVariable(TypingSymbols.MakeHashSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.RegisterSymbolInformationSymbol, new TypingServiceFlowable(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.GetSymbolInformationSymbol, new TypingServiceFlowable(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.SaveResultsSymbol, new TypingServiceFlowable(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.GetTypeClassificationSymbol, new TypingServiceFlowable(3, env, globals))).forceAllSolutions();
            // Constant success value; no path through the method returns anything else.
            return 1;
        }

        /// <summary>
        /// Returns whatever applying the segment binding to an empty argument list yields;
        /// initialize forces that value. The lines that force Compound.nil bind nothing. The only
        /// bindings made here are *deff-identation* and the two eval-depth-first closures.
        /// </summary>
        public Flowable BuildTypingFlowable(Environment env, Globals globals)
        {

            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.DeffIdentationSymbol, TypingLiterals.EmptyText)).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.EvalDepthFirstSymbol, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TypingSymbols.EvalDepthFirstSymbol, new SpecialFormClosure(1, env, globals))).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            // The segment lookup runs after the indentation variable and both eval-depth-first
            // definitions are in env. The null second argument matches the makehash call in
            // initialize.
            return env.lookupVariable(TypingSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
        }
        #region Predicates
        #endregion Predicates

        #region Constructors
        /// <summary>
        /// There is nothing to set up here, because all the state lives in the Environment and
        /// Globals passed to initialize.
        /// </summary>
        public TypingAssessmentFile()
        {
        }

        #endregion

    }
}
