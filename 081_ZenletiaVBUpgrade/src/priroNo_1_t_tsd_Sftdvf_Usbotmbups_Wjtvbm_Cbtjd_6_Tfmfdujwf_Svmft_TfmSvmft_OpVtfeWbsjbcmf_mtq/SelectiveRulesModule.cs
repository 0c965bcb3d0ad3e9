/*
 * Registers a selective rule named "NotUsedVariable" with a Kablok runtime environment.
 * RuleSymbols and ConstantAtoms hold shared static atoms, and SelectiveRulesModule.initialize uses
 * them to bind variables in the Environment it receives. It binds those variables to closures
 * built with that Environment and Globals. It then passes the rule name and one more closure to
 * the register-rule operation of the object bound to *selective-rules-manager*. On the path
 * through initialize, each Flowable returned by a runtime call is driven with forceAllSolutions,
 * and the steps run in a fixed order: ResetRuleState, a first binding of
 * selective-rule-notusedvariable, DefineNotUsedRule, then registration.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OpVtfeWbsjbcmf_mtq {
    /// <summary>
    /// Interned symbol atoms fetched once through SymbolTable.getSymbol when the type is
    /// initialized and then shared as static fields. Names with a leading colon, a trailing
    /// question mark or surrounding asterisks are passed to getSymbol exactly as written.
    /// </summary>
    [System.Serializable]
    public class RuleSymbols {
        /// <summary>
        /// All members are static, so no instance is needed to read the symbols.
        /// </summary>
        public RuleSymbols() {
        }
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        /// <summary>
        /// initialize looks this variable up to find the object whose register-rule operation
        /// receives the new rule, so it must already be bound in the environment given to
        /// initialize.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RulesManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        /// <summary>
        /// Passed with the manager object to MUtils.the_sexecuting in initialize to select the
        /// operation that is then applied.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostStatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreStatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarUsedInCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-used-in-code?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLengthSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        /// <summary>
        /// Bound three times during initialize: first to QueryClosure(3), then by DefineNotUsedRule
        /// to StreamJoinClosure(0) and StreamJoinClosure(1), in that order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotUsedVariableRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-notusedvariable");
        /// <summary>
        /// Whatever is bound to this name in the environment is applied to the empty list at the
        /// end of ResetRuleState.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// Bound twice in ResetRuleState, first to QueryClosure(0) and then to QueryClosure(1).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// Given the shared empty string atom as its value in ResetRuleState; the spelling of the
        /// name is used as it stands.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Literal atoms built once by their constructors and reused on every call instead of being
    /// allocated per call.
    /// </summary>
    [System.Serializable]
    public class ConstantAtoms {
        public ConstantAtoms() {
        }
        /// <summary>
        /// Name under which the rule is registered; it is the first element of the two-element list
        /// applied in initialize.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotUsedVariableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotUsedVariable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        /// <summary>
        /// Initial value bound to *deff-identation* by ResetRuleState.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
    /// <summary>
    /// Module type derived from FileBase with no fields of its own, so all its effects go into the
    /// Environment and Globals passed to initialize.
    /// </summary>
    [System.Serializable]
    public class SelectiveRulesModule : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Sets up the rule in env and returns 1 on every path that completes. Exceptions from the
        /// runtime calls are not caught here.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ResetRuleState has to run first, and its returned Flowable, the result of applying
            // segment to nil, is forced here. The next statement binds
            // selective-rule-notusedvariable to QueryClosure(3) and forces the Sexp that
            // defineVariable returns.
            ResetRuleState(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NotUsedVariableRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(3, env, globals))).forceAllSolutions();
            // Binds the same symbol twice more. The second binding comes back unforced and is
            // forced here.
            DefineNotUsedRule(env, globals).forceAllSolutions();
            // Calls the_sexecuting with register-rule and the value of *selective-rules-manager*.
            // The result is applied to the list ("NotUsedVariable" StreamJoinClosure(2)), built
            // with crossCons onto Compound.nil, with a null second argument and globals. The
            // resulting Flowable is forced at once.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env.lookupVariable(RuleSymbols.RulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConstantAtoms.NotUsedVariableName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new StreamJoinClosure(2, env, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The returned 1 is a constant and does not depend on what the calls above produced.
            return 1;
        }
        /// <summary>
        /// Binds selective-rule-notusedvariable to StreamJoinClosure(0) and forces that definition
        /// at once, then binds it to StreamJoinClosure(1). The result of the second defineVariable
        /// is returned unforced, so a caller has to force it, as initialize does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNotUsedRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NotUsedVariableRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamJoinClosure(0, env, globals))).forceAllSolutions();
            return env.defineVariable(RuleSymbols.NotUsedVariableRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamJoinClosure(1, env, globals));
        }
        /// <summary>
        /// Binds *deff-identation* to the shared empty string atom, then binds eval-depth-first
        /// first to QueryClosure(0) and then to QueryClosure(1), forcing each definition in that
        /// order. Both closures are constructed with the env and globals being initialized.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetRuleState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.DeffIdentationSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ConstantAtoms.EmptyString)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(1, env, globals))).forceAllSolutions();
            // Looks up the value bound to segment in env and applies it to Compound.nil with a
            // null second argument. The Flowable is returned as is, and initialize forces it.
            return env.lookupVariable(RuleSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public SelectiveRulesModule() {
        }
    }
}
