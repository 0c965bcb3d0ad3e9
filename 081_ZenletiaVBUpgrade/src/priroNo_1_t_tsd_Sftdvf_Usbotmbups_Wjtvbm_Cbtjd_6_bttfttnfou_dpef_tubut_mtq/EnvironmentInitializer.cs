/*
 * Seeds an evaluator environment and then runs one procedure from it: DeffIndentation gets the
 * shared empty string atom, EvalDepthFirst is defined twice with ListGoalClosure objects built
 * from 0 and then 1, and the value bound to Segment is applied to the nil compound.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq {
    using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
    using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using streams = Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    
    
    [System.Serializable()]
    public class EnvironmentInitializer : FileBase {
        
        /// <summary>
        /// Forces every solution of the setup before it returns, and returns 1 on every path that
        /// completes normally.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            DefineEnvironment(env, globals).forceAllSolutions();
            return 1;
        }
        
        public Flowable DefineEnvironment(Environment env, Globals globals) {
            env.defineVariable(AssessmentSymbols.DeffIndentation, ((Flowable)(VbaKeywords.EmptyString))).forceAllSolutions();
            env.defineVariable(AssessmentSymbols.EvalDepthFirst, ((Flowable)(new ListGoalClosure(0, env, globals)))).forceAllSolutions();
            env.defineVariable(AssessmentSymbols.EvalDepthFirst, ((Flowable)(new ListGoalClosure(1, env, globals)))).forceAllSolutions();
            // Segment is looked up only after all three definitions above have been forced; it is
            // called with nil, a null second argument and the caller's globals.
            return env.lookupVariable(AssessmentSymbols.Segment).apply(((compounds.Compound)(compounds.Compound.nil)), ((Flowable)((null))), ((Globals)(globals)));
        }
    }
}
