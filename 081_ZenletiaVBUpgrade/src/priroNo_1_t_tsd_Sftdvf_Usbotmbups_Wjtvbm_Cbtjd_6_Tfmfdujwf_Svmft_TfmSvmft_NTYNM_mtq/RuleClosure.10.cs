/*
 * Holds one of four numbered rule cases as a closure over an environment, and runs it when the
 * closure is applied. Case 0 binds its single argument and returns it. Cases 1–3 match their
 * single argument against a five-element functor form, using the nested matcher classes, which
 * differ only in the constant expected in the second slot. They then evaluate a shared body in the
 * environment extended by a matching frame. The exp passed to apply chooses between evaluating the
 * first frame at once and lazily flat-mapping every frame through call. A failed match falls back
 * to an empty stream, the exp symbol itself, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// One class serves all four cases; closureid picks which match/evaluate pair apply uses.
    /// </summary>
    [Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Expected to be 0, 1, 2 or 3, the only ids the switch in apply handles.
        /// </summary>
        public int closureid;
        /// <summary>
        /// The globals argument is not stored; evaluation receives globals per call instead.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Yields a stream of frames for case 3, or KStream.theEmptyStream when the argument list
        /// does not have exactly one element.
        /// </summary>
        public Flowable MatchCase3Arguments(Compound exp, Environment env, Globals globals)
        {
            Frame cValue = PairFrame.nil;
            // True only for a one-element list: nil fails the first test, and a second element
            // makes cdr non-nil.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                // Matching starts from the empty frame cValue. Each frame the Case3PatternMatcher
                // produces is then flat-mapped through SchMatcherInternalFunction, which receives
                // the symbol z1161289 and the same single argument.
                return new MatchSchArgs().apply(new SchMatcherFuncList(new Case3PatternMatcher(env), null), exp.car, cValue, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.z1161289, new SchMatcherFuncList(new Case3PatternMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Shared body of cases 1–3, evaluated in an environment that already holds the match
        /// bindings, such as z1161287 bound to the matched expression.
        /// </summary>
        public Flowable EvaluateCase3Body(Environment env, Globals globals)
        {
            // Applied first and forced to completion, so any effects of m161286 on z1161287 happen
            // before the result below is built; its solutions are discarded.
            env.lookupVariable(RuleSymbols.m161286).apply(env.lookupVariable(RuleSymbols.z1161287).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // Builds the result inside out: m161290 is called with no arguments, m161288 gets the
            // list (value of z1161289, that result), and z1161279 is applied to a one-element list
            // holding m161288's stream.
            return env.lookupVariable(RuleSymbols.z1161279).apply(env.lookupVariable(RuleSymbols.m161288).apply(env.lookupVariable(RuleSymbols.z1161289).crossCons(env.lookupVariable(RuleSymbols.m161290).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Same as MatchCase3Arguments, but matching with Case2PatternMatcher.
        /// </summary>
        public Flowable MatchCase2Arguments(Compound exp, Environment env, Globals globals)
        {
            Frame cValue = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new Case2PatternMatcher(env), null), exp.car, cValue, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.z1161289, new SchMatcherFuncList(new Case2PatternMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Identical to EvaluateCase3Body; only the case that reaches it differs.
        /// </summary>
        public Flowable EvaluateCase2Body(Environment env, Globals globals)
        {
            env.lookupVariable(RuleSymbols.m161286).apply(env.lookupVariable(RuleSymbols.z1161287).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.z1161279).apply(env.lookupVariable(RuleSymbols.m161288).apply(env.lookupVariable(RuleSymbols.z1161289).crossCons(env.lookupVariable(RuleSymbols.m161290).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Same as MatchCase3Arguments, but matching with Case1PatternMatcher.
        /// </summary>
        public Flowable MatchCase1Arguments(Compound exp, Environment env, Globals globals)
        {
            Frame cValue = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new Case1PatternMatcher(env), null), exp.car, cValue, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.z1161289, new SchMatcherFuncList(new Case1PatternMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Identical to EvaluateCase3Body.
        /// </summary>
        public Flowable EvaluateCase1Body(Environment env, Globals globals)
        {
            env.lookupVariable(RuleSymbols.m161286).apply(env.lookupVariable(RuleSymbols.z1161287).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.z1161279).apply(env.lookupVariable(RuleSymbols.m161288).apply(env.lookupVariable(RuleSymbols.z1161289).crossCons(env.lookupVariable(RuleSymbols.m161290).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Case 0 accepts any single argument without pattern checks.
        /// </summary>
        public Flowable MatchCase0Arguments(Compound exp, Environment env, Globals globals)
        {
            Frame cValue = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                // The frame itself is returned as the Flowable, so apply can take its head as the
                // frame to adjoin.
                cValue = cValue.addBinding(new Binding(RuleSymbols.m161282, exp.car));
                return cValue;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the argument bound by MatchCase0Arguments, read back through the adjoined
        /// environment.
        /// </summary>
        public Flowable EvaluateCase0Body(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.m161282);
        }

        /// <summary>
        /// Continuation invoked by GenericInternalFunction for each frame in lazy mode. Labels are
        /// offset by one from case ids: label 2 runs case 3, 1 runs case 2 and 0 runs case 1. Other
        /// labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable s = null;
            switch (label)
            {
                case 2:
                    // arg's head is the match frame. The extended environment is kept in the
                    // static InternalFunction.addjoinresult and then passed to the body, with
                    // globals taken from state[0].
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    s = EvaluateCase3Body(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    s = EvaluateCase2Body(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    s = EvaluateCase1Body(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }

            return s;
        }

        /// <summary>
        /// Runs the case chosen by closureid on args. exp acts as a mode flag: if it is m161306,
        /// every matching frame is evaluated lazily; otherwise only the first frame is evaluated at
        /// once.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable s = null;
            Flowable result = null;
            switch (closureid)
            {
                case 3:
                    result = MatchCase3Arguments(args, env, globals);
                    // A failed match is recognized by reference to the shared empty-stream
                    // instance.
                    if (result != KStream.theEmptyStream)
                    {
                        if (exp != RuleSymbols.m161306)
                        {
                            // Eager mode evaluates the body only for the head of the match stream,
                            // so later matching frames are ignored.
                            s = EvaluateCase3Body(env.adjoin((Frame)result.getHead()), globals);
                        }
                        else
                        {
                            // Lazy mode: each frame reaches call with label 2, which runs
                            // EvaluateCase3Body; globals travel in the state array.
                            s = result.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }

                    break;
                case 2:
                    result = MatchCase2Arguments(args, env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        if (exp != RuleSymbols.m161306)
                        {
                            s = EvaluateCase2Body(env.adjoin((Frame)result.getHead()), globals);
                        }
                        else
                        {
                            s = result.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }

                    break;
                case 1:
                    result = MatchCase1Arguments(args, env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        if (exp != RuleSymbols.m161306)
                        {
                            s = EvaluateCase1Body(env.adjoin((Frame)result.getHead()), globals);
                        }
                        else
                        {
                            s = result.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }

                    break;
                // Case 0 has no lazy branch, so it evaluates the head frame even when exp is
                // m161306.
                case 0:
                    result = MatchCase0Arguments(args, env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        s = EvaluateCase0Body(env.adjoin((Frame)result.getHead()), globals);
                    }

                    break;
            }

            // Reached for every case whose match produced no frames.
            if (result == KStream.theEmptyStream)
            {
                // In lazy mode a failed match is just an empty stream of results.
                if (exp == RuleSymbols.m161306)
                {
                    s = KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol exp is returned unchanged as the result, e.g.
                    // apply(nonMatchingArgs, someSymbol, g) yields someSymbol.
                    if (exp is SymbolAtom)
                    {
                        s = exp;
                    }
                    else
                    {
                        // Any non-symbol exp at this point is reported as an
                        // OutOfTheLanguageException carrying exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }

            return s;
        }

        /// <summary>
        /// Keeps the case id but binds the copy to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) =>
            new RuleClosure(closureid, env, null);
        /// <summary>
        /// Matches a functor form whose arguments carry m161326 in the second slot, then binds the
        /// whole expression to z1161287.
        /// </summary>
        [Serializable]
        public class Case3PatternMatcher : SchMatcherFunc
        {
            /// <summary>
            /// Stored by the constructor, while the methods below take the environment as a
            /// parameter.
            /// </summary>
            private Environment env = null;
            public Case3PatternMatcher(Environment e)
            {
                env = e;
            }

            /// <summary>
            /// Two stages: MatchFunctor checks the shape, then each surviving frame goes through
            /// call label 0 to bind the expression.
            /// </summary>
            public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Flowable s = null;
                s = MatchFunctor(exp, cframe, env, globals);
                // state holds the expression as MatchPattern received it, before MatchFunctor's
                // local reassignment, so z1161287 binds the original input.
                return s.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
            }

            /// <summary>
            /// Adds one binding to the given frame and returns it as a single-frame Flowable.
            /// </summary>
            public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1161287, exp));
                return cframe;
            }

            /// <summary>
            /// WfeHelper.wfeFunctorCheckExpression returns null when exp does not pass the check
            /// against z1161301, which ends the match with the empty stream.
            /// </summary>
            public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1161301)) != null)
                {
                    // The returned expression is treated as a Compound, and its cdr (everything
                    // after the head) is the argument list checked next.
                    return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Accepts exactly five arguments, for example (z1161295 m161326 z1161297 x m161298)
            /// for any x. Returns the incoming frame unchanged on success, or the empty stream on
            /// the first mismatch.
            /// </summary>
            public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // A list of four or six elements fails here before any element is compared.
                if (exp.Length() == 5)
                {
                    // Elements are compared with equalp against fixed constants; none is bound as
                    // a pattern variable.
                    if (!exp.car.equalp(RuleConstants.z1161295))
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        // The second slot is the only one that differs among the three matchers.
                        if (!exp.car.equalp(RuleConstants.m161326))
                        {
                            return KStream.theEmptyStream;
                        }
                        else
                        {
                            exp = exp.cdr;
                            if (!exp.car.equalp(RuleConstants.z1161297))
                            {
                                return KStream.theEmptyStream;
                            }
                            else
                            {
                                // The second cdr skips the fourth argument, so that position
                                // accepts any value and adds no binding.
                                exp = exp.cdr;
                                exp = exp.cdr;
                                if (!exp.car.equalp(RuleConstants.m161298))
                                {
                                    return KStream.theEmptyStream;
                                }
                                else
                                {
                                    exp = exp.cdr;
                                    // A successful shape match adds nothing to the frame;
                                    // BindExpression adds the only binding afterward.
                                    return cframe;
                                }
                            }
                        }
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Label 0 is the only one used, from MatchPattern; the frame arrives as arg, and the
            /// expression, environment and globals come from state in that order.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable s = null;
                switch (label)
                {
                    case 0:
                        s = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                }

                return s;
            }

            /// <summary>
            /// Entry point used by the matcher framework through SchMatcherFuncList.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchPattern(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same as Case3PatternMatcher except that the second argument must equal m161312.
        /// </summary>
        [Serializable]
        public class Case2PatternMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public Case2PatternMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Flowable s = null;
                s = MatchFunctor(exp, cframe, env, globals);
                return s.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
            }

            public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1161287, exp));
                return cframe;
            }

            public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1161301)) != null)
                {
                    return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp.Length() == 5)
                {
                    if (!exp.car.equalp(RuleConstants.z1161295))
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        // Case 2's distinguishing constant.
                        if (!exp.car.equalp(RuleConstants.m161312))
                        {
                            return KStream.theEmptyStream;
                        }
                        else
                        {
                            exp = exp.cdr;
                            if (!exp.car.equalp(RuleConstants.z1161297))
                            {
                                return KStream.theEmptyStream;
                            }
                            else
                            {
                                exp = exp.cdr;
                                exp = exp.cdr;
                                if (!exp.car.equalp(RuleConstants.m161298))
                                {
                                    return KStream.theEmptyStream;
                                }
                                else
                                {
                                    exp = exp.cdr;
                                    return cframe;
                                }
                            }
                        }
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable s = null;
                switch (label)
                {
                    case 0:
                        s = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                }

                return s;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchPattern(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same as Case3PatternMatcher except that the second argument must equal m161296.
        /// </summary>
        [Serializable]
        public class Case1PatternMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public Case1PatternMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Flowable s = null;
                s = MatchFunctor(exp, cframe, env, globals);
                return s.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
            }

            public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.z1161287, exp));
                return cframe;
            }

            public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1161301)) != null)
                {
                    return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp.Length() == 5)
                {
                    if (!exp.car.equalp(RuleConstants.z1161295))
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        // Case 1's distinguishing constant.
                        if (!exp.car.equalp(RuleConstants.m161296))
                        {
                            return KStream.theEmptyStream;
                        }
                        else
                        {
                            exp = exp.cdr;
                            if (!exp.car.equalp(RuleConstants.z1161297))
                            {
                                return KStream.theEmptyStream;
                            }
                            else
                            {
                                exp = exp.cdr;
                                exp = exp.cdr;
                                if (!exp.car.equalp(RuleConstants.m161298))
                                {
                                    return KStream.theEmptyStream;
                                }
                                else
                                {
                                    exp = exp.cdr;
                                    return cframe;
                                }
                            }
                        }
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable s = null;
                switch (label)
                {
                    case 0:
                        s = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                }

                return s;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchPattern(exp, cframe, env, globals);
        }
    }
}
