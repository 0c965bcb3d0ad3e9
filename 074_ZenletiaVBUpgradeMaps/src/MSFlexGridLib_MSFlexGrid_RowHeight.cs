/*
 * Rewrites a call's first argument into a new expression by matching it against two fixed
 * structural patterns in turn. apply binds the incoming arguments to z1983 and passes the new
 * environment to z11785. z11785 tries the first pattern's matcher and tries the second only if the
 * first yields the empty stream. Each matcher is a chain of small methods: each checks a functor,
 * adds bindings for the xxxx names to a growing frame, and hands the rest of the argument list on
 * through flatmap continuations that call re-enters by label. The first matching frame is adjoined
 * to the environment, and the result is built by applying functions looked up there; with no match
 * the result is Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class MSFlexGridLib_MSFlexGrid_RowHeight : ClosureAtom
    {
        public MSFlexGridLib_MSFlexGrid_RowHeight(Environment env) : base(env)
        {
        }


        /// <summary>
        /// Binds args to the z1983 pattern in the closure's own environment through MUtils.mmpat,
        /// then evaluates the body in the environment that binding returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newenv = null;
            newenv = MUtils.mmpat(xxxx.z1983, args, env);
            return z11785(newenv, globals);
        }
        public Flowable z11785(Environment env, Globals globals)
        {
            // Only the head of the z1983 binding is matched, so any further elements of the
            // argument list are ignored.
            Sexp sexp0 = env.lookupVariable(xxxx.z1983).getHead();
            Flowable iflowable0 = null;

            // Both patterns start from the same empty frame, so bindings from a failed first
            // attempt cannot leak into the second.
            Frame cframe1 = PairFrame.nil;

            // Failure is signalled by returning the theEmptyStream object itself, so a reference
            // comparison is enough here.
            if ((object)(iflowable0 = z11795(sexp0, cframe1, env, globals)) != (object)KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used. Adjoining it makes z1713,
                // m986, m1738, m722 and m1186 resolvable by lookupVariable below.
                env = env.adjoin((Frame)iflowable0.getHead());
                // Applies m1058 to a list built with crossCons ending in Compound.nil. The list
                // holds z1773 of a cached one-element list, then an m768 application nesting
                // m1190, m770 of z1713, z11165 of m1194's result and m1738, and finally z1773 of a
                // second cached list. The ?? assignments create each constant list once and reuse
                // it on later calls.
                return env.lookupVariable(xxxx.m1058).apply(env.lookupVariable(xxxx.z1773).apply(xxxxx.z11797 ?? (xxxxx.z11797 = new Compound(xxxxx.m1796, Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m1190).apply(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.z1713).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.m1798 ?? (xxxxx.m1798 = new Compound(xxxxx.z1807, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z11165).apply(env.lookupVariable(xxxx.m1194).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m1738).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.m1800 ?? (xxxxx.m1800 = new Compound(xxxxx.z11799, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // Reached only when the first pattern produced no frame.
                if ((object)(iflowable0 = z11813(sexp0, cframe1, env, globals)) != (object)KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)iflowable0.getHead());
                    // Same approach as the first branch, but the m1058 list has two elements: an
                    // m768 application and a z11165 application whose last argument is a nested
                    // m1058 call over z1995.
                    return env.lookupVariable(xxxx.m1058).apply(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.z1713).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.z11815 ?? (xxxxx.z11815 = new Compound(xxxxx.m1814, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z11165).apply(env.lookupVariable(xxxx.m1194).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m1738).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m1058).apply(env.lookupVariable(xxxx.z1773).apply(xxxxx.z11817 ?? (xxxxx.z11817 = new Compound(xxxxx.m1816, Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.z1995).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                }
                else
                {
                    iflowable0 = PairFrame.nil;
                    // Neither pattern matched the argument, so the rewrite yields an empty list
                    // instead of an expression.
                    return Compound.nil;
                }
            }



        }

        /// <summary>
        /// Second pattern's entry point: the expression must have functor m998, and its argument
        /// list goes to m1812.
        /// </summary>
        public Flowable z11813(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m998)) != null)
            {
                return m1812(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Matches the first m998 argument with z11811, then for each resulting frame runs
        /// continuation 4 (z11801) on the remaining arguments. For example, m998(X, D) succeeds if
        /// X matches, while m998(X) or m998(X, D, E) fail at z11801.
        /// </summary>
        public Flowable m1812(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                Flowable flowable0 = z11811(exp.car, cframe, env, globals);
                return flowable0.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }




        }

        /// <summary>
        /// Requires exactly one element left and binds it to z1995. An empty list or a list of two
        /// or more elements gives the empty stream.
        /// </summary>
        public Flowable z11801(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z1995, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }



        }

        /// <summary>
        /// Has the same shape as the first pattern (functor z11189 wrapping a z1989 term and an
        /// m1184 term), but it runs inside m998 and builds on the frame passed in.
        /// </summary>
        public Flowable z11811(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11189)) != null)
            {
                return m1810(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }




        }
        /// <summary>
        /// Matches the first z11189 argument with m1804, then continues with label 3 (m1802) on the
        /// remaining arguments for every frame produced.
        /// </summary>
        public Flowable m1810(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                Flowable flowable0 = m1804(exp.car, cframe, env, globals);
                return flowable0.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Matches the second z11189 argument with m1808, then continues with label 2 (z11805),
        /// which takes whatever arguments remain.
        /// </summary>
        public Flowable m1802(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                Flowable flowable0 = m1808(exp.car, cframe, env, globals);
                return flowable0.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }


        }

        /// <summary>
        /// Never fails: the remaining arguments, including none, are bound as one segment to m1186.
        /// </summary>
        public Flowable z11805(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return z11809(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps the list from exp to its end in a SegmentAtom so that m1186 holds a run of
        /// arguments, not a single term.
        /// </summary>
        public Flowable z11809(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(xxxx.m1186, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Checks for functor m1184 before z11807 reads its arguments.
        /// </summary>
        public Flowable m1808(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1184)) != null)
            {
                return z11807(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }


        }

        /// <summary>
        /// Needs at least one argument. The first is bound to m1738 and the rest go to m1806, so
        /// m1184(c) binds m1738 to c and m722 to an empty segment.
        /// </summary>
        public Flowable z11807(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m1738, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return m1806(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the arguments after the first m1184 argument to m722 as a segment; this step
        /// cannot fail.
        /// </summary>
        public Flowable m1806(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(xxxx.m722, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Checks for functor z1989 before z11803 checks its arity.
        /// </summary>
        public Flowable m1804(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1989)) != null)
            {
                return z11803(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }



        }
        /// <summary>
        /// Accepts exactly two arguments: z1989(a, b) binds z1713 to a and m986 to b, while
        /// z1989(a) or z1989(a, b, c) give the empty stream.
        /// </summary>
        public Flowable z11803(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z1713, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m986, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First pattern's entry point: the head expression must have functor z11189, and its
        /// arguments go to m1794.
        /// </summary>
        public Flowable z11795(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11189)) != null)
            {
                return m1794(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }


        }
        /// <summary>
        /// Matches the first z11189 argument with m1788, then runs continuation 1 (m1786) on the
        /// remaining arguments for each frame.
        /// </summary>
        public Flowable m1794(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                Flowable flowable0 = m1788(exp.car, cframe, env, globals);
                return flowable0.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Matches the next argument with m1792, then uses continuation 0 (z11789) to collect
        /// everything after it.
        /// </summary>
        public Flowable m1786(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                Flowable flowable0 = m1792(exp.car, cframe, env, globals);
                return flowable0.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }


        }

        /// <summary>
        /// Binds all remaining z11189 arguments to m1186; an empty remainder still succeeds.
        /// </summary>
        public Flowable z11789(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return z11793(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The segment spans exp to the end of the list, and it is the only thing that changes the
        /// frame here.
        /// </summary>
        public Flowable z11793(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(xxxx.m1186, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Checks for functor m1184; any other term ends the first pattern with no frames.
        /// </summary>
        public Flowable m1792(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1184)) != null)
            {
                return z11791(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }



        }

        /// <summary>
        /// Binds the first m1184 argument to m1738. An m1184 with no arguments fails here, before
        /// the segment step runs.
        /// </summary>
        public Flowable z11791(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m1738, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return m1790(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Any m1184 arguments after the first become the m722 segment, which may be empty.
        /// </summary>
        public Flowable m1790(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(xxxx.m722, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Checks for functor z1989 before z11787 checks that it has exactly two arguments.
        /// </summary>
        public Flowable m1788(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1989)) != null)
            {
                return z11787(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }


        }
        /// <summary>
        /// Accepts exactly two arguments and binds them to z1713 and m986 in order; any other count
        /// gives the empty stream.
        /// </summary>
        public Flowable z11787(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z1713, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m986, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes a matcher chain from a flatmap continuation. arg is one frame produced by the
        /// previous step, and state holds the remaining argument list, the environment and the
        /// globals saved when the GenericInternalFunction was created. The label numbers must stay
        /// in step with those passed in m1812, m1810, m1802, m1794 and m1786.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable iflowable0 = null;
            switch (label)
            {
                case 4:
                    iflowable0 = z11801((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 3:
                    iflowable0 = m1802((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 2:
                    iflowable0 = z11805((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 1:
                    iflowable0 = m1786((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 0:
                    iflowable0 = z11789((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // A label outside 0 to 4 matches no case, so the result stays null.
            return iflowable0;
        }
    }
}
