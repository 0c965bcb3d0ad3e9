/*
 * Rewrites one argument expression by matching it against two nested patterns in turn and building
 * a replacement from the first pattern that fits. apply binds the argument list, and z11751 takes
 * its head and tries the matcher rooted at z11761, then the one rooted at m1776. If neither fits,
 * it returns Compound.nil. Each matcher is a chain of small methods that check one functor or list
 * position and add bindings to a Frame. The rest of the list passes on through flatmap
 * continuations that come back into the class via call with a numeric label. The resulting frame
 * is adjoined to the environment so the builder can look up the matched parts by variable.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Closure atom that keeps the environment it was created in; matched variables and the
    /// functions used to build results are looked up through environments derived from it.
    /// </summary>
    [System.Serializable]
    public class MSFlexGridLib_MSFlexGrid_ColWidth : ClosureAtom
    {
        public MSFlexGridLib_MSFlexGrid_ColWidth(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Binds args under xxxx.z1983 via MUtils.mmpat against the closure's environment, then
        /// hands the resulting environment to z11751; globals is passed unchanged to every builder
        /// call.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(xxxx.z1983, args, this.env);
            return z11751(env, globals);
        }

        public Flowable z11751(Environment env, Globals globals)
        {
            // Only the first element of the bound argument list is examined; further elements take
            // no part in either match.
            Sexp head = env.lookupVariable(xxxx.z1983).getHead();
            Flowable cframe;
            Environment env2 = null;
            // First pattern: a z11189-headed expression whose first argument is z1989 with exactly
            // two arguments and whose second is m1184 with at least one argument. Only the head
            // frame of the stream is used.
            if ((cframe = z11761(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes its bindings visible to lookupVariable while other
                // names still resolve through env.
                env2 = env.adjoin((Frame) cframe.getHead());
                // Builds the result by applying functions looked up in env2 to argument lists
                // assembled with crossCons and closed with Compound.nil; from the match it reads
                // z1713 and m1738. Each ?? assignment on an xxxxx field builds a constant
                // one-element list once and reuses it on later calls.
                return
                    env2.lookupVariable(xxxx.m768).apply(
                        env2.lookupVariable(xxxx.m768).apply(
                            env2.lookupVariable(xxxx.m770).apply(
                                env2.lookupVariable(xxxx.z1713).crossCons((Compound) Compound.nil), null, globals).crossCons(
                                    env2.lookupVariable(xxxx.m1190).apply(
                                        env2.lookupVariable(xxxx.z1773).apply(xxxxx.z11745 ?? (xxxxx.z11745 = new Compound(xxxxx.m1744, (Compound) Compound.nil)), null, globals).crossCons(
                                            env2.lookupVariable(xxxx.m770).apply(
                                                env2.lookupVariable(xxxx.m1738).crossCons((Compound) Compound.nil), null, globals).crossCons(
                                                    (Compound) Compound.nil)), null, globals).crossCons((Compound) Compound.nil)), null, globals).crossCons(
                            env2.lookupVariable(xxxx.z1773).apply(xxxxx.z11763 ?? (xxxxx.z11763 = new Compound(xxxxx.m1762, (Compound) Compound.nil)), null, globals).crossCons(
                                (Compound) Compound.nil)), null, globals);
            }
            // Second pattern, tried only when the first fails: an m998-headed expression with
            // exactly two arguments. The first argument must fit the whole first pattern and the
            // second is bound to z1995.
            if ((cframe = m1776(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env2 = env.adjoin((Frame) cframe.getHead());
                // Same building scheme as above, rooted at m1058 and also drawing on the z1995
                // binding.
                return
                    env2.lookupVariable(xxxx.m1058).apply(
                        env2.lookupVariable(xxxx.m768).apply(
                            env2.lookupVariable(xxxx.m770).apply(
                                env2.lookupVariable(xxxx.z1713).crossCons((Compound) Compound.nil), null, globals).crossCons(
                                    env2.lookupVariable(xxxx.z1773).apply(xxxxx.m1778 ?? (xxxxx.m1778 = new Compound(xxxxx.z11777, (Compound) Compound.nil)), null, globals).crossCons((Compound) Compound.nil)), null, globals).crossCons(
                        env2.lookupVariable(xxxx.z11165).apply(env2.lookupVariable(xxxx.m1194).apply((Compound) Compound.nil, null, globals).crossCons(
                            env2.lookupVariable(xxxx.m1738).crossCons((Compound) Compound.nil)), null, globals).crossCons(
                                env2.lookupVariable(xxxx.m1058).apply(env2.lookupVariable(xxxx.z1773).apply(xxxxx.m1780 ?? (xxxxx.m1780 = new Compound(xxxxx.z11779, (Compound) Compound.nil)), null, globals).crossCons(
                                    env2.lookupVariable(xxxx.m770).apply(
                                        env2.lookupVariable(xxxx.z1995).crossCons((Compound) Compound.nil), null, globals).crossCons(
                                            (Compound) Compound.nil)), null, globals).crossCons((Compound) Compound.nil))), null, globals);
            }
            // Neither pattern matched, so Compound.nil is returned rather than an error.
            return Compound.nil;
        }

        /// <summary>
        /// Outer step of the second matcher. A non-null functor check result is treated as a
        /// compound whose cdr is the argument list.
        /// </summary>
        public Flowable m1776(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m998)) != null)
            {
                return z11775(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires at least one m998 argument; the first must match via m1774, and label 4 hands
        /// each resulting frame with the remaining arguments to m1764.
        /// </summary>
        public Flowable z11775(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m1774(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0x04, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 4 continuation: exactly one m998 argument must remain and it is bound to z1995;
        /// zero or two or more remaining give the empty stream.
        /// </summary>
        public Flowable m1764(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(xxxx.z1995, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// z11189 check for the second matcher; it mirrors z11761 but continues through z11773.
        /// </summary>
        public Flowable m1774(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11189)) != null)
            {
                return z11773(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first z11189 argument goes to z11767, and label 3 carries the rest to z11765 for
        /// each frame produced.
        /// </summary>
        public Flowable z11773(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z11767(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0x03, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 3 continuation: the second z11189 argument must be an m1184 expression, after
        /// which label 2 binds whatever follows.
        /// </summary>
        public Flowable z11765(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z11771(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0x02, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 2 continuation: all remaining z11189 arguments, possibly none, become the m1186
        /// segment with no further check.
        /// </summary>
        public Flowable m1768(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return m1772(exp, exp, cframe, env, globals);
        }

        public Flowable m1772(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(xxxx.m1186, new SegmentAtom(exp, (Compound) Compound.nil))));
        }

        public Flowable z11771(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1184)) != null)
            {
                return m1770(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// m1184 needs at least one argument: the first is bound to m1738 and the rest become the
        /// m722 segment. For m1184(c, d, e), m1738 is c and m722 covers d and e, while m1184()
        /// fails.
        /// </summary>
        public Flowable m1770(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m1738, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return z11769(exp, exp, cframe, env, globals);
        }

        public Flowable z11769(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The SegmentAtom spans exp to the end of the list, so an empty remainder binds an
            // empty segment rather than failing.
            return (cframe = cframe.addBinding(new Binding(xxxx.m722, new SegmentAtom(exp, (Compound) Compound.nil))));
        }

        public Flowable z11767(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1989)) != null)
            {
                return m1766(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exact arity two: z1989(a, b) binds z1713 to a and m986 to b; one or three arguments give
        /// the empty stream.
        /// </summary>
        public Flowable m1766(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z1713, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m986, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry of the first matcher. The check is the same as in m1774, but its continuations use
        /// labels 1 and 0, so the two matchers share no continuation.
        /// </summary>
        public Flowable z11761(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11189)) != null)
            {
                return m1760(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first z11189 argument must match z1989 via m1754; label 1 sends each frame and the
        /// remaining arguments to m1752.
        /// </summary>
        public Flowable m1760(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m1754(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0x01, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 1 continuation: a second argument matching m1184 via m1758 is required, then label
        /// 0 binds the rest.
        /// </summary>
        public Flowable m1752(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m1758(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0x00, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 0 continuation: trailing arguments become the m1186 segment. For z11189(z1989(a,
        /// b), m1184(c), f, g), the segment holds f and g.
        /// </summary>
        public Flowable z11755(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return z11759(exp, exp, cframe, env, globals);
        }

        public Flowable z11759(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(xxxx.m1186, new SegmentAtom(exp, (Compound) Compound.nil))));
        }

        public Flowable m1758(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1184)) != null)
            {
                return z11757(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same binding rule as m1770: m1738 takes the first m1184 argument and the remainder forms
        /// the m722 segment.
        /// </summary>
        public Flowable z11757(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m1738, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return m1756(exp, exp, cframe, env, globals);
        }

        public Flowable m1756(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(xxxx.m722, new SegmentAtom(exp, (Compound) Compound.nil))));
        }

        public Flowable m1754(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1989)) != null)
            {
                return z11753(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same exact-two rule as m1766, binding z1713 and m986.
        /// </summary>
        public Flowable z11753(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z1713, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m986, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dispatches flatmap continuations. The label picks the next matching step, and state
        /// holds the remaining list, environment and globals captured when the continuation was
        /// made. arg is the frame produced so far. Labels 0 and 1 serve the first matcher and 2 to
        /// 4 the second; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable fl = null;
            switch (label)
            {
                case 0x04:
                    fl = m1764((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;

                case 0x03:
                    fl = z11765((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;

                case 0x02:
                    fl = m1768((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;

                case 0x01:
                    fl = m1752((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;

                case 0x00:
                    fl = z11755((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return fl;
        }
    }
}
