/*
 * Works as a callable rule that takes one bound expression and turns it into a call to a function
 * looked up in the environment. apply binds the incoming arguments under xxxx.z14353, and evaluate
 * reads that binding's head and tries two patterns in order. Each pattern accepts only its functor
 * with no arguments. A match on xxxx.m4358 passes on a five-item list for AfterCollapse, a match
 * on xxxx.m4364 passes on a three-item list, and anything else gives Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterCollapse : ClosureAtom
    {
        public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterCollapse(Environment env): base(env)
        {
        }
        /// <summary>
        /// Binds args under xxxx.z14353 in a new environment built from the closure's own env;
        /// evaluate reads that same variable, so the two must stay in step.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment env_def = null;
            env_def = MUtils.mmpat(xxxx.z14353, args, env);
            return evaluate(env_def, globals);
        }
        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable (xxxx.z14353).getHead();
            Flowable _result = null;
            Frame cframe = PairFrame.nil;
            // The first pattern wins when both could match; KStream.theEmptyStream is the no-match
            // signal.
            if (!((_result = matchFirstPattern (exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin ((Frame)_result.getHead());
                // Calls the function bound to xxxx.z14359 with the quoted items xxxx.m4360,
                // "AfterCollapse", the RowColEventArgs and RowColEventHandler type names, and
                // xxxx.m4538, in that order, and passes null as the expression.
                return env.lookupVariable (xxxx.z14359).apply (new QuotedAtom (xxxx.m4360).crossCons (new QuotedAtom (new StringAtom("AfterCollapse")).crossCons (new QuotedAtom (new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs")).crossCons (new QuotedAtom (new StringAtom("C1.Win.C1FlexGrid.RowColEventHandler")).crossCons (new QuotedAtom (xxxx.m4538).crossCons (Compound.nil as Flowable))))), null, globals);
            }
            else if (!((_result = matchSecondPattern (exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin ((Frame)_result.getHead());
                return env.lookupVariable (xxxx.z14359).apply (new QuotedAtom (xxxx.z14365).crossCons (new QuotedAtom (new StringAtom("AfterCollapse")).crossCons (new QuotedAtom (xxxx.z14541).crossCons (Compound.nil as Flowable))), null, globals);
            }
            else {
                // Neither pattern matched, so the result is the empty compound and not the empty
                // stream.
                return Compound.nil;
            }
        }

        public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != null)
            {
                return matchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable matchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != null)
            {
                return matchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The matched frame comes back unchanged only when nothing follows the functor. If one
        /// extra argument is present, cdr is not nil, and the result is the empty stream.
        /// </summary>
        public Flowable matchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
