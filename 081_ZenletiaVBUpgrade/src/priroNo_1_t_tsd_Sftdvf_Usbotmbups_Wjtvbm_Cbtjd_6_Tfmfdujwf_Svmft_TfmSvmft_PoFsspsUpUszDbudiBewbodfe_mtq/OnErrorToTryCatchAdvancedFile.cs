/*
 * Registers a set of rule closures in an evaluator Environment under OnErrorSymbols names, and
 * keeps shared atom constants for the rule code to use. initialize first runs
 * define_and_parse_functions, which binds DeffIdentation and EvalDepthFirst and then applies the
 * Segment variable to the empty list. Only after that result is forced does initialize bind the
 * remaining closures and build ConditionRule, ClauseMatcher and SequenceMatchProperty. Every step
 * is forced at once with forceAllSolutions, so each definition runs to completion before the next
 * one starts, and every closure receives the same env and globals passed to initialize. The alias
 * on this line makes the unqualified ConditionRule used in initialize mean the type from the
 * sibling namespace.
 */
using ConditionRule = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.ConditionRule;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq {
    [System.Serializable()]
    public partial class CachedConstants {
        /// <summary>
        /// Builds an instance that holds nothing, because every member below is static; binary
        /// serialization of an instance therefore carries none of these values.
        /// </summary>
        public CachedConstants() {
        }
        /// <summary>
        /// The atoms below are created once, in textual order, when the class's static fields are
        /// first initialized. They are public and not readonly, so any code can replace one, and
        /// every later reader then sees the replacement; treat them as shared, process-wide values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"match-case!");
        /// <summary>
        /// Zero is a StringAtom holding the text "0" and is a different atom kind from IntegerZero
        /// below, which holds the number 0L; pick the one that matches the kind of atom being
        /// compared or emitted.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"0");
        /// <summary>
        /// Text atom with the value "Tmp", kept as one shared instance instead of being rebuilt at
        /// each use.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Tmp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Tmp");
        /// <summary>
        /// Numeric zero as an IntegerAtom built from a long (0L), unlike the text atom Zero above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        /// <summary>
        /// Text atom "FromOADate", paired with DateTimeType on the next line; both are plain
        /// StringAtoms, so nothing here checks that the text names a real member.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromOADate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FromOADate");
        /// <summary>
        /// Text atom holding "DateTime"; it is only a string in an atom and refers to no runtime
        /// type object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DateTime");
        /// <summary>
        /// StringEmpty holds the literal text "System.String.Empty", which is unrelated to
        /// EmptyString below, whose text has no characters at all; swapping the two changes the
        /// emitted text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringEmpty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.String.Empty");
        /// <summary>
        /// Text atom "default", stored as a StringAtom and so distinct from any keyword handling
        /// the parser might apply to the same word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Default = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"default");
        /// <summary>
        /// Negative one as an IntegerAtom built from -1L; like IntegerZero it is numeric, not text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        /// <summary>
        /// Text atom with the fully qualified name "System.Exception", stored as a string only.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemException = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Exception");
        /// <summary>
        /// Text atom "ex", paired with SystemException above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionVariable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ex");
        /// <summary>
        /// ResumeNextExpr and ResumeNext on the next line differ only by the "Expr" suffix in their
        /// text; each is a separate shared atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeNextExpr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ResumeNextExpr");
        /// <summary>
        /// Text atom "ResumeNext", distinct from ResumeNextExpr above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeNext = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ResumeNext");
        /// <summary>
        /// Text atom "ErrorHandlingHelper", a plain name in a StringAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorHandlingHelper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ErrorHandlingHelper");
        /// <summary>
        /// EmptyString is the atom that define_and_parse_functions binds to
        /// OnErrorSymbols.DeffIdentation, so every reader of that variable gets this same shared
        /// instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
        /// <summary>
        /// The four CachedCompound fields start as null, and nothing in this class assigns them, so
        /// any code that reads one must handle null until something else stores a Compound in it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound4 = null;
    }
    /// <summary>
    /// Holds no fields of its own; every definition it makes lives in the Environment passed to
    /// initialize, so several environments can each be set up from one instance. It derives from
    /// FileBase and is marked Serializable.
    /// </summary>
    [System.Serializable()]
    public class OnErrorToTryCatchAdvancedFile : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Sets up env in two stages and returns 1 whenever it returns, so callers cannot tell from
        /// the result which definitions ran.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // define_and_parse_functions runs and its Flowable is forced before any line below, so
            // EvalDepthFirst and DeffIdentation are bound and the Segment application has finished
            // before the other closures are defined. Each later line casts the closure to
            // Flowable, passes it to env.defineVariable, casts the returned value to Sexp and
            // forces it; if that returned value is not a Sexp, the cast throws
            // InvalidCastException and the remaining definitions never run. Several symbols, such
            // as GenerateResumeNextStat, are passed to defineVariable many times in a row with
            // different closures. The calls run strictly in source order, so reordering lines
            // changes which closure is defined first for a symbol. The integer given to each
            // closure is the only thing that tells closures of the same class apart. The last
            // three lines build ConditionRule, ClauseMatcher and SequenceMatchProperty with env
            // and globals and force them without binding them to any symbol.
            define_and_parse_functions(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.LambdaMarker, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.SimplifyLambdaParams, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListMatchClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GetResumeNextCall, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListMatchClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextExpr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListMatchClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextExpr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListMatchClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextExpr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextElseStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextElseStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextMultipleStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextMultipleStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextMultipleStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextMultipleStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateResumeNextMultipleStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.ExtractVariableDeclInitializations, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateLinqDelegate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateLinqDelegate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateLinqDelegate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.GenerateLinqDelegateExpr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.ContainsMoreThanOneStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.ContainsMoreThanOneStat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ConditionRule(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ClauseMatcher(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SequenceMatchProperty(env, globals)).forceAllSolutions();
            // The constant 1 is returned only after all the forced steps above have completed; an
            // exception from any of them leaves the method without reaching this line.
            return 1;
        }
        /// <summary>
        /// Makes the first-stage bindings and returns, without forcing it, the Flowable produced by
        /// applying Segment; initialize forces it. Most of the lines force Compound.nil, and those
        /// calls take no env or globals argument. The steps in the shown code that touch env are
        /// the three defineVariable calls and the final lookup. DeffIdentation is bound to the
        /// shared CachedConstants.EmptyString atom. EvalDepthFirst is passed to defineVariable
        /// twice, first with RelationClosure(0) and then with RelationClosure(1), in that order.
        /// These bindings come before the Segment lookup, so whatever runs during that application
        /// can already see them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable define_and_parse_functions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.DeffIdentation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedConstants.EmptyString)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.EvalDepthFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(OnErrorSymbols.EvalDepthFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            // Segment is looked up in env when this line runs, and nothing in this class binds it,
            // so env must already hold Segment before initialize is called. It is applied with the
            // empty list Compound.nil as its argument and null as the second argument. The
            // resulting Flowable is returned as it is: initialize forces it at once, but any other
            // caller receives it unforced and must force it to get the same effect.
            return env.lookupVariable(OnErrorSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Constructing an instance binds nothing; definitions appear in an Environment only when
        /// initialize is called with it.
        /// </summary>
        public OnErrorToTryCatchAdvancedFile() {
        }
    }
}
