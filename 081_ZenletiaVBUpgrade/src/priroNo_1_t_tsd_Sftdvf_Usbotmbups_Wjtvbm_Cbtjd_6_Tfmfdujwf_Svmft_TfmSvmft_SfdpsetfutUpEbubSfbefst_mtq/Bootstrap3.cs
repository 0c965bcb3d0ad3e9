/*
 * Loads the definitions behind a recordsets-to-data-readers rule into a Kablok evaluator
 * environment, then registers that rule. initialize first calls DefineBuiltins, which binds an
 * indentation constant and two depth-first evaluation closures and then applies the segment
 * function found in env. initialize forces that result, then binds a long run of rule symbols to a
 * pattern constant and to closure objects that all capture the same env and globals. Each
 * statement is forced with forceAllSolutions before the next starts, so bindings enter env in
 * source order. The last step passes RecordsetsToDataReadersRule and a ClosureRule to the rules
 * manager looked up in env.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq {
    /// <summary>
    /// Marked serializable for .NET serialization. Bootstrap3 declares no fields of its own, so an
    /// instance carries only what FileBase holds. Both methods act only on the env and globals
    /// passed in, and every call builds new closure objects over that env. One instance can
    /// therefore load several environments, and no closure from one call is shared with another.
    /// </summary>
    [System.Serializable()]
    public class Bootstrap3 : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Drives the whole load for one environment. Every closure is built with the same env that
        /// defineVariable binds it into, so the closures and the bindings that name them refer to
        /// one environment. Several symbols, such as IsEofConditionSymbol and
        /// DataReadersRecursiveTransformationSymbol, are passed to defineVariable several times in
        /// a row with different closure classes or closure ids. Each call is forced before the
        /// next, so every later call runs against an env that already holds the earlier ones, and
        /// reordering these lines changes the state each call sees. NegatedMatchRule,
        /// FunctorPatternRule and InterleavedPatternRule are built and forced in place, and no
        /// reference to them is kept.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // DefineBuiltins has to come first. Inside it, DeffIdentationSymbol and both
            // EvalDepthFirstSymbol bindings are already forced before it returns. What it returns
            // is the stream from applying the segment function, which it does not force. Forcing
            // it here makes that application produce all its solutions before the first rule
            // symbol below is defined. Moving this line further down would let those definitions
            // run against an env where the segment step has not yet happened.
            DefineBuiltins(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersPatternResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MigrationConstants.DataReadersPatternResult))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DiscardDataReaderMappingBlockSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(3, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.IsEofConditionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure2(0, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.IsEofConditionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure2(1, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.IsEofConditionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure2(2, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.IsEofNegativeConditionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure2(4, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.IsEofNegativeConditionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(0, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.IsEofNegativeConditionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(1, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.IsEofNegativeConditionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(2, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetFieldNameFromFieldReferenceSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(4, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ApplyDataReadersPatternsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeFormClosure(0, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ApplyDataReadersPatternsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeFormClosure(1, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeFormClosure(2, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeFormClosure(3, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new NegatedMatchRule(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new FunctorPatternRule(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new InterleavedPatternRule(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure3(0, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure3(1, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure3(2, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure3(3, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternMatchClosure2(0, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternMatchClosure2(1, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternMatchClosure2(2, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternMatchClosure2(3, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternMatchClosure(0, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new ExpressionMatchProperty(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternMatchClosure(1, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternMatchClosure(2, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationPrepareSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternMatchClosure(3, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationPrepareSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SyntaxRuleClosure(0, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationPrepareSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SyntaxRuleClosure(1, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DataReadersRecursiveTransformationPrepareSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SyntaxRuleClosure(2, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.RecordsetsToDataReadersSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SyntaxRuleClosure(3, env, globals)))))).forceAllSolutions();
            // Registration comes last, after every binding above has been forced into env. The
            // rules manager is read from SelectiveRulesManagerSymbol, which this class never
            // defines, so env must already hold it when initialize runs. MUtils.the_sexecuting
            // pairs RegisterRuleSymbol with that manager. The result is applied to a two-element
            // list built by crossCons onto nil: first the RecordsetsToDataReadersRule constant,
            // then a new ClosureRule with id 0 over this env. The final forceAllSolutions makes
            // the registration happen before initialize returns.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationConstants.RecordsetsToDataReadersRule)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new ClosureRule(0, env, globals))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Returns the constant 1 whatever the forced streams produced. No result of the calls
            // above is inspected or combined into this value. A caller therefore cannot tell from
            // it whether any definition or the registration yielded solutions; it only shows that
            // control reached the end without an exception.
            return 1;
        }
        /// <summary>
        /// Sets up the definitions that initialize builds on, and returns a stream for the caller
        /// to force. DeffIdentationSymbol is bound to its MigrationConstants value.
        /// EvalDepthFirstSymbol is then bound twice in a row, to QueryClosure ids 0 and 1, and each
        /// binding is forced before the next. QueryClosure is also used by initialize with id 3 for
        /// DiscardDataReaderMappingBlockSymbol, so the id is what distinguishes these instances.
        /// initialize calls this method and forces what it returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBuiltins(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DeffIdentationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MigrationConstants.DeffIdentation))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(0, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(1, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            // The segment function is looked up in env only at this point. SegmentSymbol is not
            // defined in this class, so it must already be bound in env. It is applied to an empty
            // argument list (Compound.nil) with a null expression. The stream that apply returns
            // is passed back unforced, which is why initialize calls forceAllSolutions on it.
            // Because this lookup comes after the bindings above, env already holds
            // DeffIdentationSymbol and both EvalDepthFirstSymbol definitions when the segment
            // function runs.
            return env.lookupVariable(RuleSymbols.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
    }
}
