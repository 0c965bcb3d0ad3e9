/*
 * Runs a chain of list-matching steps over s-expressions, where every step returns a stream: the
 * empty stream means no match, and anything else is a frame of bindings or a stream of results.
 * Functor checks strip a tagged head and pass its operands to tail evaluators. Each tail evaluator
 * binds the first operand under ExpressionVariable, tests the adjoined environment with a
 * predicate, and flatmaps the surviving frames into a numbered continuation on this object along
 * with the remaining operands. The predicate calls read the predicate, target and expression from
 * the environment, so the binding must be made and adjoined before the call. Single-element
 * binders put the last operand under HeadVariable.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
    public partial class FindAllAtom : ClosureAtom
    {
        /// <summary>
        /// Tests the first operand of a list with the predicate and carries every surviving frame
        /// forward with the rest of the list; an empty list yields no results.
        /// </summary>
        public Flowable EvaluateAndMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This is a reference comparison with the shared nil object, so only that exact
            // instance counts as the end of the list.
            if ((object)exp == (object)Compound.nil)
                return KStream.theEmptyStream;
            // The car is bound under ExpressionVariable first, because ContinueMatchStep reads
            // that variable back out of the adjoined environment.
            Flowable matches = ContinueMatchStep(BindExpressionFrame(exp.car, cframe, env, globals), env, globals);
            // Each frame in matches goes to a GenericInternalFunction built on this object with
            // tag 10 and the cdr, env and globals as arguments, so the remaining operands are
            // handled once per frame.
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Accepts only a one-element list: for (x) it binds HeadVariable to x, while nil or (x y)
        /// give the empty stream.
        /// </summary>
        public Flowable BindLeadingElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(Keywords.HeadVariable, (Flowable)exp.car));
        }

        /// <summary>
        /// Filters one candidate frame through the predicate. matchresult is either the empty
        /// stream or a Frame, and the cast below relies on the empty case being returned first.
        /// </summary>
        public Flowable ContinueMatchStep(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            // The frame is adjoined to env so that the predicate, the target and the newly bound
            // expression are all visible to ApplyMatchProcedure.
            Flowable result = ApplyMatchProcedure(env.adjoin((Frame)matchresult), globals);
            if ((object)result == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            // A single value settles the match: the FALSE object rejects it, and any other single
            // value passes the original frame through unchanged rather than the predicate result.
            if (result.isSingletonStream())
                return (object)result == (object)Globals.FALSE ? KStream.theEmptyStream : matchresult;
            // Several results cannot be reduced to one verdict, so each one is passed, together
            // with the frame, to the tag 9 continuation.
            return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { matchresult }));
        }

        /// <summary>
        /// Builds predicate(PredicateArgument, outer(inner(expression))), where outer and inner
        /// come from the_sexecuting with OuterMethodSymbol and InnerMethodSymbol on the bound
        /// target. Each argument list is made by crossCons onto nil, so the inner and outer calls
        /// each receive exactly one argument and the predicate receives two.
        /// </summary>
        public Flowable ApplyMatchProcedure(Environment env, Globals globals)
        {
            return env.lookupVariable(Keywords.PredicateVariable).apply(
                ((Sexp)CachedConstants.PredicateArgument).crossCons(
                    MUtils.the_sexecuting(Keywords.OuterMethodSymbol, env.lookupVariable(Keywords.TargetVariable)).apply(
                        MUtils.the_sexecuting(Keywords.InnerMethodSymbol, env.lookupVariable(Keywords.TargetVariable)).apply(
                            env.lookupVariable(Keywords.ExpressionVariable).crossCons((Flowable)Compound.nil),
                            (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Returns the caller's frame extended with ExpressionVariable bound to exp.
        /// </summary>
        public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Keywords.ExpressionVariable, (Flowable)exp));
        }

        /// <summary>
        /// Requires exp to be headed by FirstFunctor; the check returning null counts as no match,
        /// otherwise the operands go on to MatchFirstOperands.
        /// </summary>
        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Keywords.FirstFunctor);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            return MatchFirstOperands(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchFirstOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one operand is allowed: (f a) passes a on, while (f) or (f a b) give the
            // empty stream.
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
                return KStream.theEmptyStream;
            // That single operand must itself be a SecondFunctor form.
            return MatchSecondFunctor(exp.car, cframe, env, globals);
        }

        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Keywords.SecondFunctor);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            return EvaluateSecondTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same shape as EvaluateAndMatch, but it filters through ContinueMatchWithGuard and
        /// continues with tag 8.
        /// </summary>
        public Flowable EvaluateSecondTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = ContinueMatchWithGuard(BindGuardExpression(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Uses the same one-element rule as BindLeadingElement.
        /// </summary>
        public Flowable BindHeadElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(Keywords.HeadVariable, (Flowable)exp.car));
        }

        /// <summary>
        /// Follows the same decision as ContinueMatchStep: the empty stream or a single FALSE
        /// rejects, any other single value keeps matchresult, and several values flatmap to tag 7.
        /// </summary>
        public Flowable ContinueMatchWithGuard(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = ApplyGuardProcedure(env.adjoin((Frame)matchresult), globals);
            if ((object)result == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (result.isSingletonStream())
                return (object)result == (object)Globals.FALSE ? KStream.theEmptyStream : matchresult;
            return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { matchresult }));
        }

        /// <summary>
        /// Builds the same nested call as ApplyMatchProcedure, so its result depends only on the
        /// variables bound in env.
        /// </summary>
        public Flowable ApplyGuardProcedure(Environment env, Globals globals)
        {
            return env.lookupVariable(Keywords.PredicateVariable).apply(
                ((Sexp)CachedConstants.PredicateArgument).crossCons(
                    MUtils.the_sexecuting(Keywords.OuterMethodSymbol, env.lookupVariable(Keywords.TargetVariable)).apply(
                        MUtils.the_sexecuting(Keywords.InnerMethodSymbol, env.lookupVariable(Keywords.TargetVariable)).apply(
                            env.lookupVariable(Keywords.ExpressionVariable).crossCons((Flowable)Compound.nil),
                            (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        public Flowable BindGuardExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Keywords.ExpressionVariable, (Flowable)exp));
        }

        /// <summary>
        /// Checks exp for ThirdFunctor and hands its operands to EvaluateThirdTail; a null from the
        /// check means no match.
        /// </summary>
        public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Keywords.ThirdFunctor);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            return EvaluateThirdTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Unlike the other tail evaluators, the first operand is matched as a nested functor form
        /// rather than bound as an expression, and the results flatmap with tag 6.
        /// </summary>
        public Flowable EvaluateThirdTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = MatchFourthFunctor(exp.car, cframe, env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Starts a segment by passing the whole list both as exp and as iseg.
        /// </summary>
        public Flowable EvaluateSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SegmentVariable to a new SegmentAtom built from exp and the nil list.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Keywords.SegmentVariable, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The head is checked against Keywords.SecondFunctor, the same keyword used by
            // MatchSecondFunctor.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Keywords.SecondFunctor);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            return EvaluateFourthTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Binds the first operand, filters it through ContinueMatchWithFrame, and continues the
        /// rest of the list with tag 5.
        /// </summary>
        public Flowable EvaluateFourthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = ContinueMatchWithFrame(BindFrameExpression(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Uses the same one-element rule: nil or a list longer than one element gives the empty
        /// stream.
        /// </summary>
        public Flowable BindFourthHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(Keywords.HeadVariable, (Flowable)exp.car));
        }

        /// <summary>
        /// Makes the same decisions as ContinueMatchStep, except that several predicate results
        /// continue with tag 4.
        /// </summary>
        public Flowable ContinueMatchWithFrame(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = ApplyFrameProcedure(env.adjoin((Frame)matchresult), globals);
            if ((object)result == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            if (result.isSingletonStream())
                return (object)result == (object)Globals.FALSE ? KStream.theEmptyStream : matchresult;
            return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { matchresult }));
        }

        /// <summary>
        /// Builds the same nested predicate call as ApplyMatchProcedure.
        /// </summary>
        public Flowable ApplyFrameProcedure(Environment env, Globals globals)
        {
            return env.lookupVariable(Keywords.PredicateVariable).apply(
                ((Sexp)CachedConstants.PredicateArgument).crossCons(
                    MUtils.the_sexecuting(Keywords.OuterMethodSymbol, env.lookupVariable(Keywords.TargetVariable)).apply(
                        MUtils.the_sexecuting(Keywords.InnerMethodSymbol, env.lookupVariable(Keywords.TargetVariable)).apply(
                            env.lookupVariable(Keywords.ExpressionVariable).crossCons((Flowable)Compound.nil),
                            (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        public Flowable BindFrameExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Keywords.ExpressionVariable, (Flowable)exp));
        }

        public Flowable MatchFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This step also checks the head against Keywords.SecondFunctor before passing its
            // operands to EvaluateFifthTail.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Keywords.SecondFunctor);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            return EvaluateFifthTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Binds the first operand with BindExpression, filters it through ContinueMatchWithStream,
        /// and continues the remainder with tag 3.
        /// </summary>
        public Flowable EvaluateFifthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
                return KStream.theEmptyStream;
            Flowable matches = ContinueMatchWithStream(BindExpression(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Uses the same one-element rule as the other head binders.
        /// </summary>
        public Flowable BindFifthHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
                return KStream.theEmptyStream;
            return cframe.addBinding(new Binding(Keywords.HeadVariable, (Flowable)exp.car));
        }

        /// <summary>
        /// Makes the same decisions as the other continue steps, but the verdict comes from
        /// EvaluateClosure on the adjoined environment, and several results continue with tag 2.
        /// </summary>
        public Flowable ContinueMatchWithStream(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = EvaluateClosure(env.adjoin((Frame)matchresult), globals);
            if ((object)result == (object)KStream.theEmptyStream)
                return KStream.theEmptyStream;
            // For example, if EvaluateClosure yields the single FALSE object the frame is dropped,
            // while a single true value returns matchresult itself.
            if (result.isSingletonStream())
                return (object)result == (object)Globals.FALSE ? KStream.theEmptyStream : matchresult;
            return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { matchresult }));
        }
    }
}
