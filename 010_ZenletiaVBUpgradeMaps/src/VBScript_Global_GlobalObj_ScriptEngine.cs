/*
 * Rewrites a matched call expression into a new expression by driving runtime functions looked up
 * in the environment. apply binds the incoming arguments under the z1521 pattern, and Evaluate
 * takes the head of that binding and tests it with MatchPattern. The test passes only for the m526
 * functor with no arguments. On a match, ApplyMapping first forces a flatmap over the m446 value,
 * which carries labels 272 and 271 that ifmethod dispatches on. It then returns the result of
 * z1437. In every other case the result is Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
/// <summary>
/// (GlobalObj, ScriptEngine)
/// </summary>

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class VBScript_Global_GlobalObj_ScriptEngine : ClosureAtom
    {
        public VBScript_Global_GlobalObj_ScriptEngine(Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// mmpat binds args against the z1521 pattern in a new environment built from the closure's
        /// env, and Evaluate reads all its inputs from that environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment largs = null;
            largs = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, env);
            return this.Evaluate(largs, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the z1521 binding is matched; any further elements of that binding
            // are ignored.
            Sexp expr = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
            Flowable micro = null;
            Frame cframe = PairFrame.nil;
            // The (object) casts make this a reference comparison against the shared empty-stream
            // instance, so no overloaded equality operator is involved.
            if ((object)(micro = MatchPattern(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // The first frame of the match is adjoined before ApplyMapping runs, so its
                // lookups see any bindings the match produced.
                env = env.adjoin((Frame)micro.getHead());
                return ApplyMapping(env, globals);
            }
            else if ((object)(micro = MatchFallback(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                return Compound.nil;
            }
            // Whether or not MatchFallback succeeds, a failed pattern match yields Compound.nil.
            return Compound.nil;
        }
        // match end
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Returns the frame it is given unchanged, which is PairFrame.nil when called from
            // Evaluate.
            return cframe;
        }// constrain end
        public Flowable ApplyMapping(Environment env, Globals globals)
        {
            // forceAllSolutions runs the whole flatmap over the m446 value only for its effects
            // and discards the result. Labels 272 and 271 are the cases that ifmethod handles.
            env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m446).flatmap(new ifinternalfunction(272, 271, this, env, globals)).forceAllSolutions();
            // The one-element list holding m4160 is created on first use and cached in z14161.
            // z115 is applied to that list, the result is wrapped in a one-element list, and z1437
            // is applied to it.
            return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14161 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14161 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14161 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4160, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        // apply end
        public Flowable ApplyThenBranch(Environment env, Globals globals)
        {
            // Applies z11159 to the two-element list (z11261 value, m4160) and forces every
            // solution for its effect, then builds the same result as ApplyMapping.
            env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11261).crossCons((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4160).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14161 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14161 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14161 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4160, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        // constrain end
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper returns null when the functor check against m526 fails; otherwise exp is
            // replaced by the returned compound.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                // The cdr is the argument list after the functor.
                return MatchEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }// match end
        public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list matches: for example, the m526 functor with no arguments
            // returns cframe, while the same functor with one argument gives theEmptyStream.
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }// constrain end
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable res = null;
            switch (label)
            {
                case 271:
                    // Label 271 yields Globals.TRUE, and label 272 runs ApplyThenBranch.
                    res = Globals.TRUE;
                    break;
                case 272:
                    res = ApplyThenBranch(env, globals);
                    break;
            }
            // Any label other than 271 or 272 returns null.
            return res;
        }
    }
}
