/*
 * Maps a bound expression for RowColChange to a call on the function named by xxxx.z14359. apply
 * stores the arguments under xxxx.z14353, and evaluate matches that value's head against two
 * argument-free patterns. A match on the first functor, xxxx.m4358, builds a five-item list with
 * System.EventArgs and System.EventHandler. A match on the second, xxxx.m4364, builds a three-item
 * list ending in xxxx.m4366. An expression that fits neither yields Compound.nil.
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
    public class _PRIDALIN_VSFlexGrid_VSFlexGrid_RowColChange : ClosureAtom
    {
        public _PRIDALIN_VSFlexGrid_VSFlexGrid_RowColChange(Environment env): base(env)
        {
        }
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment env_def = null;
            // The new environment extends the closure's captured env. Without this binding, the
            // lookup at the start of evaluate would have nothing to read.
            env_def = MUtils.mmpat(xxxx.z14353, args, env);
            return evaluate(env_def, globals);
        }
        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable (xxxx.z14353).getHead();
            Flowable _result = null;
            Frame cframe = PairFrame.nil;
            // The order is fixed. The second pattern is tried only after the first returns the
            // empty stream.
            if (!((_result = matchFirstPattern (exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin ((Frame)_result.getHead());
                // Uses the platform's own System.EventArgs and System.EventHandler names where the
                // sibling rules use RowColEventArgs and RowColEventHandler. The list ends with
                // xxxx.z14361.
                return env.lookupVariable (xxxx.z14359).apply (new QuotedAtom (xxxx.m4360).crossCons (new QuotedAtom (new StringAtom("RowColChange")).crossCons (new QuotedAtom (new StringAtom("System.EventArgs")).crossCons (new QuotedAtom (new StringAtom("System.EventHandler")).crossCons (new QuotedAtom (xxxx.z14361).crossCons (Compound.nil as Flowable))))), null, globals);
            }
            else if (!((_result = matchSecondPattern (exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin ((Frame)_result.getHead());
                return env.lookupVariable (xxxx.z14359).apply (new QuotedAtom (xxxx.z14365).crossCons (new QuotedAtom (new StringAtom("RowColChange")).crossCons (new QuotedAtom (xxxx.m4366).crossCons (Compound.nil as Flowable))), null, globals);
            }
            else {
                // Falling through both patterns yields the empty compound, and no call is made.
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
        /// <summary>
        /// Succeeds only on an empty argument list and returns the frame it was given. For example,
        /// functor xxxx.m4364 followed by one argument fails here.
        /// </summary>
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
