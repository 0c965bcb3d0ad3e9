/*
 * Tests whether a call's single argument has one of two form shapes and answers with Globals.TRUE
 * or Globals.FALSE, as a closure whose closureid picks one of four branches. Ids 3 and 1 run the
 * argument through MatchSchArgs with an ExpressionMatcher or a SequenceMatcher. They answer TRUE
 * once, or once per matching frame when the call expression is SymbolRegistry.CallXOperator. Ids 2
 * and 0 only check the argument count, bind X and answer FALSE. The nested matchers build binding
 * frames by chaining flatmap and interleave through GenericInternalFunction and GenericPromise
 * objects, which come back into the owning class's call method with a label and a captured state
 * array, so each label built must have a matching case there. When no frame results, apply returns
 * the empty stream or the symbol itself, or throws OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    /// <summary>
    /// Closure atom whose branch in apply is chosen by closureid; the environment it works in is
    /// held by the ClosureAtom base through the constructor.
    /// </summary>
    [Serializable]
    public class MatchClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Branch selector for apply. Ids 3 and 1 match with ExpressionMatcher and SequenceMatcher,
        /// and ids 2 and 0 bind X. Any other value skips every case with d1 still null, so the
        /// failure check after the switch does not fire and apply returns e, still null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is accepted but not stored, which is why getcopy can pass null.
        /// </summary>
        public MatchClosureAtom(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// args holds the call's arguments and exp the call expression. exp is compared by
        /// reference with SymbolRegistry.CallXOperator to choose between one answer and one answer
        /// per match, and it is returned or rejected when matching fails.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Flowable e = null;

            Flowable d1 = null;
            // b is reused as a scratch flag for each test below and again in the failure path
            // after the switch.
            bool b = false;
            switch (this.closureid)
            {
                case 3:
                    {
                        MatchClosureAtom z = this;
                        d1 = z.MatchArguments(args, env, globals);
                        // The empty stream means the argument count was not exactly one, or the
                        // ExpressionMatcher chain found no match.
                        b = d1 == KStream.theEmptyStream;
                        if (!b)
                        {
                            b = exp == SymbolRegistry.CallXOperator;
                            if (!b)
                            {
                                // Outside a CallXOperator call only the head frame is used, so the
                                // answer is a single TRUE however many frames matched. The frame
                                // is adjoined to the captured env first, but YieldTrue does not
                                // read the result.
                                global::Zenletia.Kablok.Runtime.evaluator.environments.Environment b1 = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)d1.getHead());
                                Globals c = globals;
                                e = this.YieldTrue(b1, c);
                            }
                            else
                            {
                                // Under CallXOperator each matching frame goes through call with
                                // label 1, giving one TRUE per frame; for example, three matching
                                // frames give a stream of three TRUE values.
                                e = d1.flatmap(new GenericInternalFunction(z, 1, new Object[] { globals }));
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        MatchClosureAtom z = this;
                        // BindHead checks only the argument count before binding X, so this branch
                        // answers FALSE without looking at exp.
                        d1 = z.BindHead(args, env, globals);
                        b = d1 == KStream.theEmptyStream;
                        if (!b)
                        {
                            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment b1 = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)d1.getHead());
                            Globals c = globals;
                            // d1 here is the frame built by BindHead, and apply reads its head as
                            // a Frame to adjoin.
                            e = z.YieldFalse(b1, c);
                        }
                        break;
                    }
                case 1:
                    {
                        MatchClosureAtom z = this;
                        // Same flow as case 3, but the argument must fit the SequenceMatcher
                        // shape.
                        d1 = z.MatchArgumentsAlt(args, env, globals);
                        b = d1 == KStream.theEmptyStream;
                        if (!b)
                        {
                            b = exp == SymbolRegistry.CallXOperator;
                            if (!b)
                            {
                                global::Zenletia.Kablok.Runtime.evaluator.environments.Environment b1 = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)d1.getHead());
                                Globals c = globals;
                                e = z.YieldTrueAlt(b1, c);
                            }
                            else
                            {
                                // Label 0 routes each frame through call to YieldTrueAlt.
                                e = d1.flatmap(new GenericInternalFunction(z, 0, new Object[] { globals }));
                            }
                        }
                        break;
                    }
                case 0:
                    {
                        MatchClosureAtom z = this;
                        // Same as case 2, using BindHeadAlt and YieldFalseAlt.
                        d1 = z.BindHeadAlt(args, env, globals);
                        b = d1 == KStream.theEmptyStream;
                        if (!b)
                        {
                            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment b1 = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)d1.getHead());
                            Globals c = globals;
                            e = z.YieldFalseAlt(b1, c);
                        }
                        break;
                    }
            }
            // Shared failure path for all four cases. It runs only when the chosen branch left d1
            // as the empty stream.
            b = d1 == KStream.theEmptyStream;
            if (b)
            {
                // A CallXOperator call with no match answers the empty stream, meaning no results
                // rather than FALSE.
                b = exp != SymbolRegistry.CallXOperator;
                if (!b)
                {
                    e = KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol call expression is handed back unchanged. For example, a
                    // SymbolAtom exp with two arguments fails the count check and is returned as
                    // is.
                    b = !(exp is SymbolAtom);
                    if (!b)
                    {
                        e = exp;
                    }
                    else
                    {
                        // Any other call expression with no match raises OutOfTheLanguageException
                        // carrying exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return e;
        }

        /// <summary>
        /// The copy keeps closureid but works in the given environment; passing null globals is
        /// harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new MatchClosureAtom(closureid, env, null);
        }

        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects built in apply. Label 1 comes
        /// from case 3 and label 0 from case 1. arg is one matching frame, and state[0] is the
        /// Globals captured when the function was built. Any other label returns null.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult, state shared beyond this object, before
                    // being passed to the yield method.
                    InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    a = YieldTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    a = YieldTrueAlt(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return a;
        }

        /// <summary>
        /// Accepts exactly one argument; nil, or a list with a second element, gives the empty
        /// stream. For (f) it starts from the empty PairFrame.nil, runs MatchSchArgs over f with an
        /// ExpressionMatcher, and flatmaps the result through a SchMatcherInternalFunction keyed on
        /// SymbolRegistry.Sch, built with a fresh matcher list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame d1 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // b is true for zero arguments or for two or more, for example (a b), whose cdr is not
            // nil.
            bool b = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b)
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new ExpressionMatcher(env), null), exp.car, d1, env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.Sch, new SchMatcherFuncList(new ExpressionMatcher(env), null), exp.car, env));
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Ignores both parameters and answers the constant TRUE.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldTrue(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        /// <summary>
        /// Same one-argument check as MatchArguments. On success it returns a frame binding X to
        /// the sole argument, and the frame itself serves as the result stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame d1 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool b = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b)
            {
                d1 = d1.addBinding(new Binding(SymbolRegistry.X, exp.car));
                return d1;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Constant FALSE; the parameters are not read.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFalse(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// Same chain as MatchArguments, with a SequenceMatcher in both matcher lists, so the
        /// argument must have the shape SequenceMatcher accepts.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentsAlt(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame d1 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool b = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b)
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, d1, env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.Sch, new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, env));
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Constant TRUE, reached from case 1 and from call label 0.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldTrueAlt(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        /// <summary>
        /// Same logic as BindHead, used by case 0.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAlt(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame d1 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool b = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b)
            {
                d1 = d1.addBinding(new Binding(SymbolRegistry.X, exp.car));
                return d1;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Constant FALSE for case 0.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFalseAlt(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// Matcher for a form that passes the functor check with
        /// SymbolRegistry.ClassConstructorMarker. A match yields the incoming frame with R bound to
        /// everything after the head, and adds no other binding.
        /// </summary>
        [Serializable]
        public class ExpressionMatcher : SchMatcherFunc
        {
            /// <summary>
            /// Inside the methods below, the env parameter shadows this field.
            /// </summary>
            private global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public ExpressionMatcher(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                env = e;
            }

            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                // A null result from the check gives the empty stream. Any other result is cast to
                // Compound, and its cdr, the arguments, is passed on.
                exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ClassConstructorMarker);
                if (exp != null)
                {
                    // The whole argument list is bound at once, so this matcher produces at most
                    // one frame per call.
                    return BindWholeSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                return AddSegmentBinding(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// iseg is not read. The extended frame is returned directly as the result; for
            /// example, arguments (p q) give a frame binding R to a SegmentAtom over (p q) that
            /// ends at nil.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(SymbolRegistry.R, new SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// Override of SchMatcherFunc.match that delegates to MatchExpression.
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                return MatchExpression(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matcher for a form passing the SymbolRegistry.MethodMarker check, whose arguments must
        /// be an item equal to AtomLiteral, SymbolLiteral or EmptyLiteral, bound to MethodName;
        /// then a VoidMarker functor with nothing after its head; then Args and Body; and finally a
        /// Modifiers segment over whatever remains. The steps are chained through call with labels
        /// 4 down to 0.
        /// </summary>
        [Serializable]
        public class SequenceMatcher : SchMatcherFunc
        {
            private global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public SequenceMatcher(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                env = e;
            }

            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                // A null result means no match. Otherwise the cdr of the checked form is matched
                // item by item.
                exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarker);
                if (exp != null)
                {
                    return MatchSequenceItems(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Matches the first item, then continues each resulting frame through label 4 with the
            /// rest; an empty argument list fails. For example, with arguments (L V A B M1 M2),
            /// where L equals AtomLiteral and V passes the VoidMarker check with nothing after it,
            /// the result binds MethodName to L, Args to A and Body to B, and Modifiers to a
            /// segment over (M1 M2).
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = MatchItemThenInterleave(exp.car, cframe, env, globals);
                    SequenceMatcher b = this;
                    // state carries the remaining items, env and globals, and call receives each
                    // frame as arg.
                    return a.flatmap(new GenericInternalFunction(b, 4, new Object[] { exp.cdr, env, globals }));
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextSequenceItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    // The second item must pass MatchWfeFunctor, and label 3 then binds the
                    // leading pair from the items after it. Running out of items at this point
                    // fails the match.
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = MatchWfeFunctor(exp.car, cframe, env, globals);
                    SequenceMatcher b = this;
                    return a.flatmap(new GenericInternalFunction(b, 3, new Object[] { exp.cdr, env, globals }));
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Needs at least two more items: the first is bound to Args and the second to Body.
            /// Fewer items give the empty stream, and the bindings added to cframe so far are
            /// dropped with it.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingPair(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                bool b = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!b)
                {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                b = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!b)
                {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // exp now points past Body. With nothing left, Modifiers is still bound, to a
                // segment over nil.
                return BindSegmentRemainder(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// iseg is not read. The frame with Modifiers added is the single result.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, new SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                // The item must pass the VoidMarker functor check and have nothing after its head.
                // This step passes the frame through and adds no binding.
                exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VoidMarker);
                if (exp != null)
                {
                    return ReturnFrameIfEnd(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Succeeds only when no items remain, returning the frame unchanged; a VoidMarker form
            /// with any argument after its head therefore fails.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return cframe;
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Tests the item against the three literals, then binds MethodName for each resulting
            /// frame through label 2. exp is kept in state so that the item itself is what gets
            /// bound.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemThenInterleave(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = null;
                e = InterleaveItemMatch(exp, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = e;
                SequenceMatcher b = this;
                return a.flatmap(new GenericInternalFunction(b, 2, new Object[] { exp, env, globals }));
            }

            /// <summary>
            /// Reached through call label 2. It binds MethodName to the matched item and returns
            /// the frame as the result.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, exp));
                return cframe;
            }

            /// <summary>
            /// cframe is saved in d1 so that the later literal tests start from the same frame. The
            /// AtomLiteral test runs here, and the SymbolLiteral and EmptyLiteral tests are reached
            /// through a GenericPromise with label 1, with interleave merging the streams. An item
            /// equal to more than one literal yields one frame per literal it equals.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveItemMatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                global::Zenletia.Kablok.Runtime.evaluator.environments.Frame d1 = cframe;
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = null;
                e = MatchAtomLiteral(exp, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = e;
                SequenceMatcher b = this;
                return a.interleave(new GenericPromise(b, 1, new Object[] { exp, d1, env, globals }));
            }

            /// <summary>
            /// Compares with equalp against the cached literal. A match passes the frame through
            /// unchanged; anything else gives the empty stream.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyLiteral(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                if (!exp.equalp(CompoundCache.EmptyLiteral))
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Same pattern as MatchEmptyLiteral, against CompoundCache.SymbolLiteral.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolLiteral(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                if (!exp.equalp(CompoundCache.SymbolLiteral))
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Same pattern against CompoundCache.AtomLiteral; this is the first literal tested.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomLiteral(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                if (!exp.equalp(CompoundCache.AtomLiteral))
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Continuation dispatch for this matcher. Each label must agree with the number given
            /// where the function or promise was built. Labels 4 to 2 take the frame from arg,
            /// while labels 1 and 0 come from promises, read the frame from state[1] and ignore
            /// arg. Any other label returns null.
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
                switch (label)
                {
                    case 4:
                        // state[0] holds the items still to match after the first; arg is a frame
                        // from the literal and MethodName steps.
                        a = MatchNextSequenceItem((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                        break;
                    case 3:
                        // state[0] holds the items after the VoidMarker functor.
                        a = BindLeadingPair((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                        break;
                    case 2:
                        a = BindSingleItem((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                        break;
                    // Tests SymbolLiteral and chains label 0 for the EmptyLiteral test, forwarding
                    // the same four state values, so both deferred tests see the original frame.
                    case 1:
                        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable d1 = MatchSymbolLiteral((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                        SequenceMatcher b = this;
                        a = d1.interleave(new GenericPromise(b, 0, new Object[] { state[0], state[1], state[2], state[3] }));
                        break;
                    case 0:
                        a = MatchEmptyLiteral((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                        break;
                }
                return a;
            }

            /// <summary>
            /// Override of SchMatcherFunc.match; matching begins with the MethodMarker check.
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                return MatchFunctorExpression(exp, cframe, env, globals);
            }
        }
    }
}
