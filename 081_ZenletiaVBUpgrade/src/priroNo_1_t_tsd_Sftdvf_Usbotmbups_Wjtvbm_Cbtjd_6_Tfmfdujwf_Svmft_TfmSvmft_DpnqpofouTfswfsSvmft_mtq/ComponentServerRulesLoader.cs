/*
 * Loads the component-server rules into an environment. initialize defines ChangeDisposeSymbol
 * with ComponentServerRuleClosure 0 and 1, and defines ChangeCreateSymbol with closure 3,
 * SchemeRuleClosure 0 to 3 and PatternRuleClosure 0. It also registers ComponentServerRuleClosure
 * 2 and PatternRuleClosure 1 with the selective rules manager, under the two captions from
 * RuleLiterals. Every define and register result is passed to forceAllSolutions in turn.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpnqpofouTfswfsSvmft_mtq {
    /// <summary>
    /// Serializable FileBase that does all its work in initialize; the constructor is empty.
    /// </summary>
    [System.SerializableAttribute()]
    public class ComponentServerRulesLoader : Zenletia.Kablok.Runtime.utils.FileBase {
        
        /// <summary>
        /// Returns 1 after the last step. Closure 2 looks up ChangeDisposeSymbol in env only when
        /// it is applied, so that symbol has to be bound by then, as the first two definitions
        /// arrange.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ChangeDisposeSymbol, new ComponentServerRuleClosure(0, env, globals)))
              .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ChangeDisposeSymbol, new ComponentServerRuleClosure(1, env, globals)))
              .forceAllSolutions();
            // register-rule is reached through MUtils.the_sexecuting on the manager found under
            // *selective-rules-manager*, and is applied to the list (caption closure). The create
            // rule below repeats the same shape.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env
                .lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleLiterals.ChangeDisposeCaption).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new ComponentServerRuleClosure(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ChangeCreateSymbol, new ComponentServerRuleClosure(3, env, globals)))
              .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ChangeCreateSymbol, new SchemeRuleClosure(0, env, globals)))
              .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ChangeCreateSymbol, new SchemeRuleClosure(1, env, globals)))
              .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ChangeCreateSymbol, new SchemeRuleClosure(2, env, globals)))
              .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ChangeCreateSymbol, new SchemeRuleClosure(3, env, globals)))
              .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ChangeCreateSymbol, new PatternRuleClosure(0, env, globals)))
              .forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env
                .lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleLiterals.ChangeCreateCaption).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new PatternRuleClosure(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
              .forceAllSolutions();
            return 1;
        }
        
        public ComponentServerRulesLoader(){
        }
    }
}
