/*
 * Fills an evaluator environment with chart correction closures and registers two named rules with
 * the rules manager. initialize binds twelve correction symbols, four each to QueryClosure,
 * VerticalAxisFlowable and PatternRuleClosure built with the integers 0 to 3. It then registers
 * the HandleDC rule, binds the series-type mapping symbol, and registers the series-type rule.
 * Every closure captures the same env and globals it is given. The rules manager is looked up from
 * env at each registration, so it must already be defined in that environment before initialize
 * runs.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Reports;

namespace Zenletia.VBUpgrade.PatternMatching2
{
    /// <summary>
    /// Declares no fields of its own. initialize writes only into the environment and the rules
    /// manager it is handed, not into this object.
    /// </summary>
    [System.Serializable()]
    public class ChartMappingFile : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Each definition casts the value returned by defineVariable to Sexp and calls
        /// forceAllSolutions on it, and each registration does the same with the result of apply.
        /// Each step is forced before the next line runs. The integer passed to a closure
        /// constructor is the only thing that tells the four bindings of one class apart.
        /// HandleDcFlowable is built three times, with 0, 1 and 2, as separate objects.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventMouseUpDownMoveCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventPaintChartCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventSeriesChartCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartOnClickSeriesParameterCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventMouseUpParameterCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new VerticalAxisFlowable(0, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventMouseUpCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new VerticalAxisFlowable(1, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventMouseMoveParameterCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new VerticalAxisFlowable(2, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventMouseMoveCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new VerticalAxisFlowable(3, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventMouseDownParameterCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternRuleClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventMouseDownCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternRuleClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartEventOnGetLegendPosCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternRuleClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.TeeChartOnGetLegendPosParameterCorrectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternRuleClosure(3, env, globals)))).forceAllSolutions();
            // A rule is registered as a two-element list of its name atom and a closure, built by
            // consing onto nil. The closure passed here is a new PatternClosure(2), not the
            // PatternClosure(1) just bound to the vertical axis symbol.
            // The HandleDC rule is registered with HandleDcFlowable case 0, while the symbol bound
            // just before it holds PatternClosure case 3. So the symbol and the registered rule
            // run different cases.
            MUtils.the_sexecuting(CommonSymbols.RegisterRuleSymbol, env.lookupVariable(CommonSymbols.SelectiveRulesManagerSymbol)).apply((TeeChartMappingNames.HandleDcMappingName.crossCons((new HandleDcFlowable(0, env, globals)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.ChartSeriesTypeMappingSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new HandleDcFlowable(1, env, globals)))).forceAllSolutions();
            // Uses the same shape as the HandleDC registration. SeriesTypeMappingName is consed
            // onto a one-element list holding HandleDcFlowable case 2, which gives the list (name
            // closure), and apply gets null as its second argument. The line above binds case 1 of
            // the same class to ChartSeriesTypeMappingSymbol, so the symbol and the rule hold
            // different closure objects.
            MUtils.the_sexecuting(CommonSymbols.RegisterRuleSymbol, env.lookupVariable(CommonSymbols.SelectiveRulesManagerSymbol)).apply((TeeChartMappingNames.SeriesTypeMappingName.crossCons((new HandleDcFlowable(2, env, globals)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            // Returns the constant 1 on its only path. The value says nothing about what was bound
            // or registered.
            return (1);
        }
    }


}
