/*
 * Maps a matched split-map value to a single-element list for the splitter end-drag event, built
 * by the callable bound to xxxx.z11177. apply binds its arguments against the pattern xxxx.z11171
 * and passes the result to RunEndDragHandler. That method tests the head of the binding with the
 * xxxx.m1176 matcher first and then the xxxx.m1182 matcher. The first match picks between
 * xxxx.m1248 and xxxx.z11251, and no match gives Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
    [Serializable()]
    public class SSSplitter_SSSplitter_SplitterEndDrag : ClosureAtom
    {
        public SSSplitter_SSSplitter_SplitterEndDrag(Environment env) :
                base(env)
        {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // Uses the same pattern as the Resize mapping, so both classes accept argument lists
            // of the same shape.
            matchEnv =  MUtils.mmpat (xxxx.z11171, args, env);
            return RunEndDragHandler (matchEnv, globals);
        }
        /// <summary>
        /// Because the primary check comes first, a value that satisfies both matchers yields the
        /// xxxx.m1248 result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunEndDragHandler (Environment env, Globals globals)
        {
            Sexp SplitMap = env.lookupVariable (xxxx.z11171).getHead ();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcStream_a = null;
            Frame ___cframe = (Frame) PairFrame.nil;
            // Failure is detected by reference comparison with the shared KStream.theEmptyStream
            // instance.
            if ((funcStream_a = MatchEndDragFunctor (SplitMap, ___cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin ((Frame) funcStream_a.getHead ());
                // The builder is called with a list holding only the quoted xxxx.m1248 and a null
                // exp.
                return env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1248)).crossCons (Compound.nil), null, globals);
            }
            else if ((funcStream_a = MatchEndDragSecondaryFunctor (SplitMap, ___cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin ((Frame) funcStream_a.getHead ());
                // The secondary match gives the same one-element shape, with xxxx.z11251 in place
                // of xxxx.m1248.
                return env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.z11251)).crossCons (Compound.nil), null, globals);
            }
            else
            {
                ___cframe = (Frame) PairFrame.nil;
                // Returns an empty list instead of the empty stream when no functor matched.
                return Compound.nil;
            }

        }
        /// <summary>
        /// Requires the xxxx.m1182 functor with nothing after it, and binds no variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndDragSecondaryFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) xxxx.m1182)) != null)
            {
                return ExpectNoMoreSecondaryEndDragArgs (((Compound) exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectNoMoreSecondaryEndDragArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndDragFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) xxxx.m1176)) != null)
            {
                return ExpectNoMoreEndDragArgs (((Compound) exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns the untouched frame only when no arguments follow the functor, so any extra
        /// argument gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectNoMoreEndDragArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }
}
