/*
 * Implements five query-language closures in one class, chosen by closureid, and each one matches
 * its argument list against a fixed shape and then calls functions looked up in the environment. A
 * matcher returns a Frame of bindings as a one-solution stream, or KStream.theEmptyStream when the
 * shape does not fit. apply adjoins the first frame to env before running the body; for closures 0
 * and 1 under Callxoperator it adjoins every frame. Matches with several steps are chained through
 * flatmap and interleave, using GenericInternalFunction and GenericPromise objects that carry a
 * numeric label and a state array, and call resumes the step for each label. So the label numbers
 * and state layouts built here must stay in step with the cases in call.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Closure object whose behaviour is picked by closureid; the env it holds comes from
    /// ClosureAtom, and labels 9 and 1 extend that env with each frame.
    /// </summary>
    [Serializable]
    public class QueryClosure8:ClosureAtom
    {
        #region initializer of first class function class QueryClosure8_1
        /// <summary>
        /// Closure 4 matcher: succeeds only on a list of exactly one element and binds Expr to it;
        /// an empty or longer list gives the empty stream. For example, (e) binds Expr=e, while (e
        /// f) fails.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        { Frame cframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, exp.car)); return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_2
        /// <summary>
        /// Stores GetDefaultPropsToScalar applied to Expr as ExpandedExpr in env and forces all its
        /// solutions before ApplyToSolutions looks that variable up, so the define must come before
        /// the continuation.
        /// </summary>
        public Flowable ForceAndContinue(Environment env, Globals globals)
        { ((Sexp)env.defineVariable(UpgradeSymbols.ExpandedExpr, env.lookupVariable(UpgradeSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals))).forceAllSolutions(); return ApplyToSolutions(env, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_3
        /// <summary>
        /// Takes the first solution of GetOnlyType on ExpandedExpr and tests it against the
        /// AmpString functor pattern. On a match, the CollectArguments bindings are adjoined and
        /// ForceType receives AmpString() and Expr; otherwise ForceType receives AmpInteger() and
        /// Expr, so the forced type is one of these two.
        /// </summary>
        public Flowable ApplyToSolutions(Environment env, Globals globals)
        { { Sexp head = env.lookupVariable(UpgradeSymbols.GetOnlyType).apply(env.lookupVariable(UpgradeSymbols.ExpandedExpr).crossCons(Compound.nil), null, globals).getHead(); Flowable r = null; Frame cframe = PairFrame.nil; if((r = CollectArguments(head, cframe, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)r.getHead()); return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil)), null, globals); } r = PairFrame.nil; env = env.adjoin((Frame)r.getHead()); return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil)), null, globals); } }
        #endregion
        #region initializer of first class function class QueryClosure8_4
        /// <summary>
        /// Succeeds when exp is headed by the AmpString functor, with any number of arguments after
        /// it, and passes those arguments on as the tail; anything else yields the empty stream.
        /// </summary>
        public Flowable CollectArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpString)) != null) { return CollectRestArguments(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_5
        /// <summary>
        /// Starts the segment binding from the whole tail.
        /// </summary>
        public Flowable CollectRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        { return AddSegmentBinding(exp, exp, cframe, env, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_6
        /// <summary>
        /// Binds S1 to a SegmentAtom over the entire tail, so this step cannot fail; even an empty
        /// tail gives a frame.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, new SegmentAtom(exp, Compound.nil))); return cframe; }
        #endregion
        #region initializer of first class function class QueryClosure8_7
        /// <summary>
        /// Closure 2 matcher: requires exactly two arguments, bound in order to Type and
        /// Expressions. For example, (T L) gives Type=T and Expressions=L, and any other length
        /// yields the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        { Frame cframe = PairFrame.nil; if(exp.Length() == 2) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expressions, exp.car)); exp = exp.cdr; return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_8
        /// <summary>
        /// Builds a new closure 3 that shares this env and passes it, with Expressions, to
        /// MapSegment, so each element is checked by BindFirstArgument and ProcessFunctorArguments.
        /// </summary>
        public Flowable ConsSegmentAndApply(Environment env, Globals globals)
        { return env.lookupVariable(UpgradeSymbols.MapSegment).apply(new QueryClosure8(3, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(Compound.nil)), null, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_9
        /// <summary>
        /// Closure 3 matcher: exactly one argument, bound to X.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        { Frame cframe = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car)); return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_10
        /// <summary>
        /// Calls ForceCondType with three values in this order: AmpBoolean(), the result of GetType
        /// run through the_sexecuting with SymbolTableStar and applied to X, and X itself.
        /// </summary>
        public Flowable ProcessFunctorArguments(Environment env, Globals globals)
        { return env.lookupVariable(UpgradeSymbols.ForceCondType).apply(env.lookupVariable(UpgradeSymbols.AmpBoolean).apply(Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.X).crossCons(Compound.nil))), null, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_11
        /// <summary>
        /// Closure 1 matcher, first step: the first argument must be an AmpBoolean functor with
        /// nothing after it, and flatmap passes each resulting frame to label 8 with the remaining
        /// arguments. An empty argument list fails at once.
        /// </summary>
        public Flowable ExpandExpressionList(Compound exp, Environment env, Globals globals)
        { Frame cframe = PairFrame.nil; if(exp != Compound.nil) { Flowable auxResult = ProcessOrFunctor(exp.car, cframe, env, globals); return auxResult.flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals})); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_12
        /// <summary>
        /// Second step: needs at least one more argument, matches it through the interleaved
        /// alternatives of InterleaveWithPromise, then passes each frame to label 7 with whatever
        /// arguments are left.
        /// </summary>
        public Flowable ExpandFrameList(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp != Compound.nil) { Flowable auxResult = InterleaveWithPromise(exp.car, cframe, env, globals); return auxResult.flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals})); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_13
        /// <summary>
        /// Last step: exactly one argument must remain, and it is bound to Expression on the frame
        /// built so far. For example, args (b n e) reach here with (e) and succeed, while (b n)
        /// reaches here with nil and fails.
        /// </summary>
        public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp != Compound.nil && exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car)); return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_14
        /// <summary>
        /// Tries AmpByte first, then, lazily through the label 6 promise, the chain AmpInteger,
        /// AmpLong, AmpSingle, AmpCurrency and AmpDouble, each linked to the next by a promise in
        /// call. Every alternative needs that functor with no arguments, and interleave merges the
        /// frames they produce; acc holds the incoming frame for the promise.
        /// </summary>
        public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame acc = cframe; Flowable us = null; us = ProcessAndFunctor(exp, cframe, env, globals); return us.interleave(new GenericPromise(this, 6, new object[]{exp, acc, env, globals})); }
        #endregion
        #region initializer of first class function class QueryClosure8_15
        /// <summary>
        /// These five one-line forwarders are each reached from a label in call, and each runs one
        /// alternative of the chain.
        /// </summary>
        public Flowable EvaluateSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return ProcessDelimiterFunctor(exp, cframe, env, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_16
        public Flowable EvaluateDefineHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return ProcessLambdaFunctor(exp, cframe, env, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_17
        public Flowable EvaluateFlagHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return ProcessQuoteFunctor(exp, cframe, env, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_18
        public Flowable EvaluateSetHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return ProcessIfFunctor(exp, cframe, env, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_19
        public Flowable EvaluateAssignHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return ProcessCondFunctor(exp, cframe, env, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_20
        /// <summary>
        /// Shared pattern of the Process...Functor methods: WfeHelper.wfeFunctorCheckExpression
        /// returns null unless exp fits the given functor, and a non-null result is used as a
        /// Compound whose cdr is the argument tail.
        /// </summary>
        public Flowable ProcessDelimiterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble)) != null) { return ReturnFrameIfNoTail(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_21
        /// <summary>
        /// Returns the incoming frame unchanged only when no arguments follow the functor; every
        /// ReturnFrameIfNoTail... method and ReturnFrameIfNil below behaves the same way.
        /// </summary>
        public Flowable ReturnFrameIfNoTail(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp == Compound.nil) { return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_22
        public Flowable ProcessLambdaFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null) { return ReturnFrameIfNoTailLambda(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_23
        public Flowable ReturnFrameIfNoTailLambda(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp == Compound.nil) { return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_24
        public Flowable ProcessQuoteFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle)) != null) { return ReturnFrameIfNoTailQuote(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_25
        public Flowable ReturnFrameIfNoTailQuote(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp == Compound.nil) { return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_26
        public Flowable ProcessIfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null) { return ReturnFrameIfNoTailIf(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_27
        public Flowable ReturnFrameIfNoTailIf(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp == Compound.nil) { return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_28
        public Flowable ProcessCondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null) { return ReturnFrameIfNoTailCond(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_29
        public Flowable ReturnFrameIfNoTailCond(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp == Compound.nil) { return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_30
        public Flowable ProcessAndFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null) { return ReturnFrameIfNoTailAnd(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_31
        public Flowable ReturnFrameIfNoTailAnd(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp == Compound.nil) { return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_32
        /// <summary>
        /// Used by closure 1 for its first argument; ProcessSymbolFunctor tests the same AmpBoolean
        /// functor for closure 0.
        /// </summary>
        public Flowable ProcessOrFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null) { return ReturnFrameIfNoTailOr(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_33
        public Flowable ReturnFrameIfNoTailOr(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp == Compound.nil) { return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_34
        /// <summary>
        /// Closure 1 body: applies ToRes to the bound Expression; the matchers bind no variable for
        /// the numeric-type argument, so it does not reach ToRes.
        /// </summary>
        public Flowable EvaluateDeclarationTail(Environment env, Globals globals)
        { return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals); }
        #endregion
        #region initializer of first class function class QueryClosure8_35
        /// <summary>
        /// Closure 0 matcher, first step: as in ExpandExpressionList, the first argument must be an
        /// AmpBoolean functor with nothing after it, and label 0 then binds the rest.
        /// </summary>
        public Flowable ExpandFirstClause(Compound exp, Environment env, Globals globals)
        { Frame cframe = PairFrame.nil; if(exp != Compound.nil) { Flowable auxResult = ProcessSymbolFunctor(exp.car, cframe, env, globals); return auxResult.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_36
        /// <summary>
        /// Requires exactly two remaining arguments and binds them to Type and Expression on top of
        /// the incoming frame.
        /// </summary>
        public Flowable BindTwoFrameArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp.Length() == 2) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car)); exp = exp.cdr; return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_37
        public Flowable ProcessSymbolFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null) { return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_38
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        { if(exp == Compound.nil) { return cframe; } return KStream.theEmptyStream; }
        #endregion
        #region initializer of first class function class QueryClosure8_39
        /// <summary>
        /// Closure 0 body: ForceType receives AmpBoolean(), Type and Expression. For example, args
        /// (b T E) bind Type=T and Expression=E, while (b T) fails at the length check.
        /// </summary>
        public Flowable EvaluateFinalClause(Environment env, Globals globals)
        { return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpBoolean).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil))), null, globals); }
        #endregion
        /// <summary>
        /// Resumes a deferred step: label picks the continuation, state holds the values captured
        /// when the GenericInternalFunction or GenericPromise was built, and arg is the frame or
        /// stream from the previous step. A label with no case returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch(label){
            // Under Callxoperator, closure 1 runs once per frame: each frame is adjoined to this
            // closure's env and stored in InternalFunction.addjoinresult before use, and state
            // holds only globals.
            case 9:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                return EvaluateDeclarationTail(InternalFunction.addjoinresult, (Globals)state[0]);
            // flatmap continuations from the matchers: state is {remaining args, env, globals} and
            // arg is the frame so far.
            case 8:
                return ExpandFrameList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            case 7:
                return BindSingleFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            // Labels 6 down to 3 each run one alternative and interleave it with a promise for the
            // next label, passing on the same four-element state {exp, frame, env, globals}; the
            // promise delays the next match until its results are needed.
            case 6:
                Flowable fl6 = EvaluateAssignHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure8 fx6 = this;
                int lb6 = 5;
                object[] st6 = new object[4];
                st6[0] = (Sexp)state[0];
                st6[1] = (Frame)state[1];
                st6[2] = (Environment)state[2];
                st6[3] = (Globals)state[3];
                return fl6.interleave(new GenericPromise(fx6, lb6, st6));
            case 5:
                Flowable fl5 = EvaluateSetHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure8 fx5 = this;
                int lb5 = 4;
                object[] st5 = new object[4];
                st5[0] = (Sexp)state[0];
                st5[1] = (Frame)state[1];
                st5[2] = (Environment)state[2];
                st5[3] = (Globals)state[3];
                return fl5.interleave(new GenericPromise(fx5, lb5, st5));
            case 4:
                Flowable fl4 = EvaluateFlagHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure8 fx4 = this;
                int lb4 = 3;
                object[] st4 = new object[4];
                st4[0] = (Sexp)state[0];
                st4[1] = (Frame)state[1];
                st4[2] = (Environment)state[2];
                st4[3] = (Globals)state[3];
                return fl4.interleave(new GenericPromise(fx4, lb4, st4));
            case 3:
                Flowable fl3 = EvaluateDefineHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure8 fx3 = this;
                int lb3 = 2;
                object[] st3 = new object[4];
                st3[0] = (Sexp)state[0];
                st3[1] = (Frame)state[1];
                st3[2] = (Environment)state[2];
                st3[3] = (Globals)state[3];
                return fl3.interleave(new GenericPromise(fx3, lb3, st3));
            // Label 2 ends the chain with the AmpDouble alternative and creates no further
            // promise.
            case 2:
                return EvaluateSequenceHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            // Closure 0 counterpart of label 9.
            case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                return EvaluateFinalClause(InternalFunction.addjoinresult, (Globals)state[0]);
            // Binds the two remaining arguments for closure 0.
            case 0:
                return BindTwoFrameArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            }
            return null;
        }
        /// <summary>
        /// Selects which of closures 0 to 4 apply runs; the constructor sets it and getcopy passes
        /// it on.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env goes to the base class.
        /// </summary>
        public QueryClosure8(int cid, Environment env, Globals globals):base(env){closureid = cid;}
        /// <summary>
        /// Matches args with the closure's matcher and runs its body on the first matching frame.
        /// exp acts as a mode flag: for closures 0 and 1, Callxoperator makes the body run on every
        /// frame through flatmap, and after any failed match it turns the result into the empty
        /// stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable args1 = null;
            switch(closureid){
            // Closures 3, 4 and 2 always use the first frame, whatever exp is.
            case 3:
                args1 = BindFirstArgument(args, env, globals);
                if(args1 != KStream.theEmptyStream) result = ProcessFunctorArguments(env.adjoin((Frame)args1.getHead()), globals);
                break;
            case 4:
                args1 = BindSingleArgument(args, env, globals);
                if(args1 != KStream.theEmptyStream) result = ForceAndContinue(env.adjoin((Frame)args1.getHead()), globals);
                break;
            case 2:
                args1 = BindTwoArguments(args, env, globals);
                if(args1 != KStream.theEmptyStream) result = ConsSegmentAndApply(env.adjoin((Frame)args1.getHead()), globals);
                break;
            // Closure 1 example: args (b n e), with a matching AmpBoolean functor and numeric-type
            // functor, give one frame with Expression=e, and ToRes is applied to e.
            case 1:
                args1 = ExpandExpressionList(args, env, globals);
                if(args1 != KStream.theEmptyStream){
                    // Any exp other than Callxoperator, a plain symbol included, uses only the
                    // first frame.
                    if(exp != UpgradeSymbols.Callxoperator)
                        result = EvaluateDeclarationTail(env.adjoin((Frame)args1.getHead()), globals);
                    else{
                        Flowable fl = args1;
                        QueryClosure8 fx = this;
                        int lb = 9;
                        object[] st = new object[]{globals};
                        result = fl.flatmap(new GenericInternalFunction(fx, lb, st));
                    }
                }
                break;
            case 0:
                args1 = ExpandFirstClause(args, env, globals);
                if(args1 != KStream.theEmptyStream) {
                    if(exp != UpgradeSymbols.Callxoperator)
                        result = EvaluateFinalClause(env.adjoin((Frame)args1.getHead()), globals);
                    else{
                        Flowable fl = args1;
                        QueryClosure8 fx = this;
                        int lb = 1;
                        object[] st = new object[]{globals};
                        result = fl.flatmap(new GenericInternalFunction(fx, lb, st));
                    }
                }
                break;
            }
            // No match: under Callxoperator the empty stream is returned, a SymbolAtom exp is
            // returned as the result, and any other exp raises OutOfTheLanguageException. With an
            // unhandled closureid, args1 stays null, so this block is skipped and null is
            // returned.
            if(args1 == KStream.theEmptyStream){
                if(exp == UpgradeSymbols.Callxoperator){
                    result = KStream.theEmptyStream;
                }else if(exp is SymbolAtom) {
                    result = exp;
                }else throw new OutOfTheLanguageException(exp);
            }
            return result;
        }
        /// <summary>
        /// Copies the closure onto another environment and keeps closureid; globals is passed as
        /// null because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure8(closureid, env, null);
        }
    }
}
