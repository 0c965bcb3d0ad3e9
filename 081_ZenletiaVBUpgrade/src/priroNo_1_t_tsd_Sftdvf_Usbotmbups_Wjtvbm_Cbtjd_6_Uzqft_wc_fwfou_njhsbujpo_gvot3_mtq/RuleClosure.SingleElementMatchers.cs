/*
 * Pattern-matching steps of a rule closure. Each step takes an expression and a binding frame and
 * returns a stream of frames. The empty stream means no match, and a bare frame means one
 * solution. One chain takes a functor-headed expression with a single string argument and turns
 * the string into characters. It then splits them around a character equal to
 * SyntaxConstants.z1138055, binding the part before to PatternSymbols.m138070 and the part after
 * to PatternSymbols.m138060. Other steps check list shapes and pass the rest of a list to numbered
 * deferred calls on this object, from 60 to 67. A second group applies functions looked up in the
 * environment: m138434 picks and forces one of two variable-update branches, and four helpers turn
 * a constant condition into a result or a further test.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
    public partial class RuleClosure : ClosureAtom
    {

        /// <summary>
        /// Matches the head of a non-empty list through m138462. Every frame that yields gets the
        /// tail, env and globals through deferred call 67. Nil yields no solution.
        /// </summary>
        public Flowable z1138463(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((object) exp) == ((object) Compound.nil)))
            {
    return this.m138462(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, (int) 67, new object[]   {
    exp.cdr,
    env,
    globals
}));
            }
            else
            {
    return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only on a list of exactly one element and binds that element to
        /// PatternSymbols.m138138 in the returned frame. Nil or a longer list gives the empty
        /// stream.
        /// </summary>
        public Flowable z1138441(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((((object) exp) == ((object) Compound.nil)) || (!(((object) exp.cdr) == ((object) Compound.nil)))))
            {
    cframe = cframe.addBinding(new Binding(PatternSymbols.m138138, (Flowable) exp.car));
    return cframe;
            }
            else
            {
    return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an expression headed by the functor PatternSymbols.m137814. Its argument
        /// list (the cdr) goes on to z1138461.
        /// </summary>
        public Flowable m138462(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != ((object) null))
            {
    return this.z1138461(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
    return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument, so an empty argument list or two or more arguments fail
        /// before the argument is inspected.
        /// </summary>
        public Flowable z1138461(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((((object) exp) == ((object) Compound.nil)) || (!(((object) exp.cdr) == ((object) Compound.nil)))))
            {
    return this.m138460(exp.car, cframe, env, globals);
            }
            else
            {
    return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a string atom is accepted. It is handed on as its list of characters, and any other
        /// atom or list fails.
        /// </summary>
        public Flowable m138460(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
    return this.z1138459(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else
            {
    return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the character list both as segment start and current position, so the prefix
        /// segment starts out empty.
        /// </summary>
        public Flowable z1138459(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.m138442(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans split points from left to right. At each point, m138450 tests whether the current
        /// element is the marker and whether no later element is a marker. For characters (a M b M
        /// c), where M equals SyntaxConstants.z1138055, the first M fails because another M
        /// follows. The second M succeeds with the prefix (a M b) bound to m138070 and the tail (c)
        /// bound to m138060.
        /// </summary>
        public Flowable m138442(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame without the m138070 binding, so the deferred call below starts from
            // the unbound frame.
            var lastFrame = cframe;
            Flowable result = null;
            SegmentAtom match = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, (Flowable) match));
            while (!(((object) exp) == ((object) Compound.nil)))
            {
                if ((((object) (result = this.m138450(exp, cframe, env, globals))) != ((object) KStream.theEmptyStream)))
                {
    // The first success is returned at once. Deferred call 66 receives the current position, the
    // segment start and the unbound frame and is interleaved lazily with that result.
    return result.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, (int) 66, new object[]   {
    exp,
    iseg,
    lastFrame,
    env,
    globals
}));
                }
    // Advancing the position and extending the segment end keep the segment equal to the elements
    // skipped so far. For example, one step from (a M b) makes the segment (a).
    exp = exp.cdr;
    match.setEnd(exp);
            }
            // Here exp is nil, and m138450 rejects nil, so this returns the empty stream.
            return this.m138450(exp, cframe, env, globals);
        }

        public Flowable m138450(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The current element must equal the marker constant. It is skipped, and the remainder
            // becomes both the start and the position of the next segment.
            if (!((((object) exp) == ((object) Compound.nil)) || (!(exp.car.equalp((Sexp) SyntaxConstants.z1138055)))))
            {
    exp = exp.cdr;
            }
            else
            {
    return KStream.theEmptyStream;
            }
            return this.z1138449(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds m138060 to a segment that grows over the remaining elements. It succeeds only if
        /// none of them equals the marker.
        /// </summary>
        public Flowable z1138449(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            // Each element is tested against the frame from before the m138060 binding, while the
            // success result is the frame that carries it.
            Frame lastFrame = cframe;
            SegmentAtom match = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(PatternSymbols.m138060, (Flowable) match));
            while (!(((object) exp) == ((object) Compound.nil)))
            {
                if ((((object) (result = this.m138444(exp.car, lastFrame, env, globals))) != ((object) KStream.theEmptyStream)))
                {
    exp = exp.cdr;
                    // A single-frame answer lets the loop continue in place. A multi-frame stream
                    // is handed with the remaining elements to deferred call 65 instead.
                    if ((result.isSingletonStream()))
                    {
    lastFrame = (Frame) result.getHead();
                    }
                    else
                    {
    return result.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, (int) 65, new object[]   {
    exp,
    iseg,
    env,
    globals
}));
                    }
                }
                else
                {
    // A marker element was found. exp was not advanced, so it is not nil and z1138445 yields
    // nothing.
    return this.z1138445(exp, cframe, env, globals);
                }
                match.setEnd(exp);
            }
            return this.z1138445(exp, cframe, env, globals);
        }

        /// <summary>
        /// Negates z1138447: the frame comes back only when the element is not equal to the marker,
        /// and the empty stream comes back when it is.
        /// </summary>
        public Flowable m138444(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((object) this.z1138447(exp, cframe, env, globals)) == ((object) KStream.theEmptyStream)))
            {
    return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds only at the end of the list, which makes the segment match run to the last
        /// element.
        /// </summary>
        public Flowable z1138445(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((object) exp) == ((object) Compound.nil)))
            {
    return cframe;
            }
            else
            {
    return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the unchanged frame exactly when the element is equalp to
        /// SyntaxConstants.z1138055.
        /// </summary>
        public Flowable z1138447(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp((Sexp) SyntaxConstants.z1138055)))
            {
    return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable m138434(Environment env, Globals globals)
        {
            // The function in z1137969 is applied to (value of z1137783,
            // SyntaxConstants.z1138113). The result goes through deferred call 64, and only the
            // head of that stream is examined.
            Flowable condition = env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Sexp) SyntaxConstants.z1138113).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, (int) 64, new object[]   {
    env,
    globals
}));
            (((object) condition.getHead()) == ((object) Globals.FALSE) ? this.z1138435(env, globals) : this.m138436(env, globals)).forceAllSolutions();
            // Must follow the forced branch above, because it reads z1137783 and m137784, which
            // both branches reassign. It applies m138114 to (z1137783, SyntaxConstants.z1138115,
            // m137784), wraps that in m137814 and pairs it with m137824 under z1137899. The result
            // then goes to z1137863 together with m137824 and m137834.
            return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Sexp) SyntaxConstants.z1138115).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
        }

        /// <summary>
        /// Branch taken when the condition head is FALSE. It differs from m138436 only in using
        /// z1137809 instead of m138070 as the source of the first argument passed to m138102.
        /// </summary>
        public Flowable z1138435(Environment env, Globals globals)
        {
            // The value of m137784 becomes m138102 applied to four items. Each item is m137832
            // applied to a variable's value appended to nil, and z1137799's value is used for both
            // of the last two.
            env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals)).forceAllSolutions();
            // This assignment is identical in both branches. The value that setVariable returns is
            // the branch's result.
            return env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
        }

        /// <summary>
        /// Throws while the value is still symbolic. A non-FALSE constant is returned as the
        /// answer, and FALSE leads to z1137969 applied to (z1137783, SyntaxConstants.m138112),
        /// continued by deferred call 63.
        /// </summary>
        public Flowable z1138437(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
    throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == ((object) Globals.FALSE))
            {
                return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Sexp) SyntaxConstants.m138112).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, (int) 63, new object[]   {
    env,
    globals
}));
            }
            else
            {
    return arg;
            }
        }

        /// <summary>
        /// Same shape as z1138437, but on FALSE it tests with SyntaxConstants.z1138111 and
        /// continues through deferred call 62.
        /// </summary>
        public Flowable m138438(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
    throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == ((object) Globals.FALSE))
            {
                return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Sexp) SyntaxConstants.z1138111).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, (int) 62, new object[]   {
    env,
    globals
}));
            }
            else
            {
    return arg;
            }
        }

        /// <summary>
        /// On FALSE it applies m138110 to the z1138103 result over m137832 of z1137809's value and
        /// continues through deferred call 61 instead of testing a constant.
        /// </summary>
        public Flowable z1138439(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
    throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == ((object) Globals.FALSE))
            {
                return env.lookupVariable(PatternSymbols.m138110).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, (int) 61, new object[]   {
    env,
    globals
}));
            }
            else
            {
    return arg;
            }
        }

        /// <summary>
        /// The last check in this group has no further fallback: FALSE comes back as FALSE, and any
        /// other constant comes back unchanged.
        /// </summary>
        public Flowable m138440(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
    throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == ((object) Globals.FALSE))
            {
    return Globals.FALSE;
            }
            else
            {
    return arg;
            }
        }

        public Flowable m138436(Environment env, Globals globals)
        {
            // Same as z1138435 except that the first argument to m138102 is built from m138070's
            // value rather than z1137809's.
            env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals)).forceAllSolutions();
            return env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
        }

        /// <summary>
        /// Accepts only an expression headed by the functor PatternSymbols.z1138049 and passes its
        /// argument list to m138432.
        /// </summary>
        public Flowable z1138433(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != ((object) null))
            {
    return this.m138432(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
    return KStream.theEmptyStream;
            }
        }

        public Flowable m138432(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((object) exp) == ((object) Compound.nil)))
            {
    // Matches the first argument with z1138427. Each resulting frame is continued by deferred call
    // 60 with the remaining arguments, env and globals.
    return this.z1138427(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, (int) 60, new object[]   {
    exp.cdr,
    env,
    globals
}));
            }
            else
            {
    return KStream.theEmptyStream;
            }
        }
    }
}
