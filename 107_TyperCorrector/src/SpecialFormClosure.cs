/*
 * Implements a type-rewriting closure whose closureid picks one of five behaviours in apply:
 * identity on one argument (1), one plus CountEnums of the remaining arguments (0), Eval of a
 * TopDownType result (4), TopDownType of one argument (3), and dispatch of a type form by its head
 * keyword (2). Each behaviour first matches the argument list into a Frame of bindings. It then
 * adjoins that frame to the closure's environment and computes with variables looked up by
 * SymbolCatalog names. Steps that must continue over a stream of results come back through call
 * with an integer label and a state array. A failed match gives the empty stream, which apply
 * turns into an empty result, the exp symbol itself, or an exception.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace TyperCorrector
{
/// <summary>
/// Subclass of ClosureAtom; the env it inherits is the environment every binding frame in this
/// class is adjoined to.
/// </summary>
[Serializable]
public class SpecialFormClosure:ClosureAtom
{
    /// <summary>
    /// Selects which case of apply runs; getcopy carries it into copies, and the default branch of
    /// EvaluateCompoundForm builds new instances with id 3.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is not stored, which is why getcopy can pass null.
    /// </summary>
    public SpecialFormClosure(int cid, Environment env, Globals globals) :
        base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// The test accepts only a one-element list: (t) binds Type to t, while () and (a b) give the
    /// empty stream, which apply treats as no match.
    /// </summary>
    public Flowable BindOperand(Compound exp,Environment env ,Globals globals) {
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Type, ( Flowable)(((Sexp)(exp.car)))));
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Runs TopDownType on the bound Type, then passes that result and the TyperEnv value to Eval
    /// as a two-element list.
    /// </summary>
    public Flowable ApplyOperandList(Environment env ,Globals globals) {
        return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TopDownType).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(( Flowable)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(( Flowable)(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Same one-element check as BindOperand, but the element goes to ContinueEvaluation, so the
    /// result can be a stream of frames.
    /// </summary>
    public Flowable DispatchOperand(Compound exp,Environment env ,Globals globals) {
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
            return ContinueEvaluation(exp.car, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable ContinueEvaluation(Sexp exp,Frame cframe,Environment env ,Globals globals) {
        Flowable flowable = null;
        flowable = CheckAndEvaluate(exp, cframe, env, globals);
        // Each frame from the check continues at call label 4, which binds TheType to exp as it
        // was given, not to the checked form WfeHelper returned.
        return flowable.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
    }

    public Flowable AddFrameBinding(Sexp exp,Frame cframe,Environment env ,Globals globals) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.TheType, ( Flowable)(exp)));
        return cframe;
    }

    public Flowable CheckAndEvaluate(Sexp exp,Frame cframe,Environment env ,Globals globals) {
        // A null from wfeCheckExpression means the expression is not accepted; otherwise its
        // result is cast to Compound.
        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
            return BindHeadAndRest((Compound)exp, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Binds TheFunctor to the head and Contents to the rest; an empty list fails. For (h a b),
    /// TheFunctor is h and Contents is a segment of (a b).
    /// </summary>
    public Flowable BindHeadAndRest(Compound exp,Frame cframe,Environment env ,Globals globals) {
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TheFunctor, ( Flowable)(exp.car)));
            exp = exp.cdr;
        }
        else {
            return KStream.theEmptyStream;
        }
        return BindSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env ,Globals globals) {
        // The whole remaining list, from exp to Compound.nil, goes into one SegmentAtom bound to
        // Contents.
        return cframe = cframe.addBinding(new Binding(SymbolCatalog.Contents, ( Flowable)(new SegmentAtom(exp, Compound.nil))));
    }

    public Flowable DispatchSpecialForm(Environment env ,Globals globals) {
        return EvaluateCompoundForm(env, globals);
    }

    /// <summary>
    /// Tests the head bound to TheFunctor against the keywords in a fixed order; the first test
    /// that returns a frame decides the branch, and that branch adjoins the frame before computing
    /// from parts of TheType.
    /// </summary>
    public Flowable EvaluateCompoundForm(Environment env ,Globals globals)     {
        Sexp functor = env.lookupVariable(SymbolCatalog.TheFunctor).getHead();
        Flowable flowable;
        Frame cframe = PairFrame.nil;
        if ((flowable = MatchFirstKeyword(functor, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)flowable.getHead());
            // Array form: EvaluateConditional resets and rewrites the shared flag variables.
            return EvaluateConditional(env, globals);
        }
        else {
            if ((flowable = MatchSixthKeyword(functor, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)flowable.getHead());
                // Instance form: defines Result and records IsLastTypeInstance.
                return DefineAndSetResult(env, globals);
            }
            else {
                if ((flowable = MatchFifthKeyword(functor, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)flowable.getHead());
                    // Rest form: TopDownType of the Dynamic part of TheType.
                    return env.lookupVariable(SymbolCatalog.TopDownType).apply(MUtils.the_sexecuting(SymbolCatalog.Dynamic, env.lookupVariable(SymbolCatalog.TheType)).crossCons(( Flowable)(Compound.nil)), null, globals);
                }
                else {
                    if ((flowable = MatchFourthKeyword(functor, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                        env = env.adjoin((Frame)flowable.getHead());
                        // Arrow form: rebuilds an arrow from the TopDownType results for the Args
                        // part and then the Obj part.
                        return env.lookupVariable(SymbolCatalog.KeywordArrow).apply(env.lookupVariable(SymbolCatalog.TopDownType).apply(MUtils.the_sexecuting(SymbolCatalog.Args, env.lookupVariable(SymbolCatalog.TheType)).crossCons(( Flowable)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TopDownType).apply(MUtils.the_sexecuting(SymbolCatalog.Obj, env.lookupVariable(SymbolCatalog.TheType)).crossCons(( Flowable)(Compound.nil)), null, globals).crossCons(( Flowable)(Compound.nil))), null, globals);
                    }
                    else {
                        if ((flowable = MatchThirdKeyword(functor, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                            env = env.adjoin((Frame)flowable.getHead());
                            // Plus form: ResolveMultiType first combines the
                            // ComAtomTable.EmptyString atom with the GivenArgs part, and
                            // TopDownType then runs on its result.
                            return env.lookupVariable(SymbolCatalog.TopDownType).apply(env.lookupVariable(SymbolCatalog.ResolveMultiType).apply((((Sexp)(ComAtomTable.EmptyString))).crossCons(MUtils.the_sexecuting(SymbolCatalog.GivenArgs, env.lookupVariable(SymbolCatalog.TheType)).crossCons(( Flowable)(Compound.nil))), null, globals).crossCons(( Flowable)(Compound.nil)), null, globals);
                        }
                        else {
                            if ((flowable = MatchSecondKeyword(functor, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                                env = env.adjoin((Frame)flowable.getHead());
                                // Bang form: TopDownType of the Val part.
                                return env.lookupVariable(SymbolCatalog.TopDownType).apply(MUtils.the_sexecuting(SymbolCatalog.Val, env.lookupVariable(SymbolCatalog.TheType)).crossCons(( Flowable)(Compound.nil)), null, globals);
                            }
                            else {
                                if ((flowable = MatchElseClause(functor, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                                    env = env.adjoin((Frame)flowable.getHead());
                                    // Unresolved form becomes KeywordVariant applied to no
                                    // arguments.
                                    return env.lookupVariable(SymbolCatalog.KeywordVariant).apply(Compound.nil, null, globals);
                                }
                                else {
                                    cframe = PairFrame.nil;
                                    env = env.adjoin((Frame)cframe.getHead());
                                    // Any other head keeps its functor: a new closure with id 3
                                    // runs TopDownType on each element of Contents through
                                    // MapSegment, and TheFunctor is applied to that list. For (h a
                                    // b) the result is h applied to the types of a and b.
                                    return env.lookupVariable(SymbolCatalog.TheFunctor).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new TyperCorrector.SpecialFormClosure(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Contents).crossCons(( Flowable)(Compound.nil))), null, globals).crossAppend(( Flowable)(Compound.nil)), null, globals);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same test as BindArgumentHead: a one-element list binds X, anything else gives the empty
    /// stream.
    /// </summary>
    public Flowable BindQuotedHead(Compound exp,Environment env ,Globals globals) {
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, ( Flowable)(exp.car)));
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Closure 3's result, TopDownType of its single argument; this is the per-element step that
    /// the default branch maps over Contents.
    /// </summary>
    public Flowable ApplyQuotedHead(Environment env ,Globals globals) {
        return env.lookupVariable(SymbolCatalog.TopDownType).apply(env.lookupVariable(SymbolCatalog.X).crossCons(( Flowable)(Compound.nil)), null, globals);
    }

    /// <summary>
    /// Each Match method succeeds on the bare keyword, or on a typed expression whose inner
    /// expression is that keyword, and returns the given frame unchanged; anything else gives the
    /// empty stream, which callers compare by reference.
    /// </summary>
    public Flowable MatchElseClause(Sexp expr,Frame cframe,Environment env ,Globals globals) {
        if (!(expr.equalp(( Sexp)(SymbolCatalog.KeywordUnresolved)) || (expr.typedExpressionp() && expr.getExpression().equalp(( Sexp)(SymbolCatalog.KeywordUnresolved))))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Same rule for KeywordBang.
    /// </summary>
    public Flowable MatchSecondKeyword(Sexp expr,Frame cframe,Environment env ,Globals globals) {
        if (!(expr.equalp(( Sexp)(SymbolCatalog.KeywordBang)) || (expr.typedExpressionp() && expr.getExpression().equalp(( Sexp)(SymbolCatalog.KeywordBang))))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Same rule for KeywordPlus.
    /// </summary>
    public Flowable MatchThirdKeyword(Sexp expr,Frame cframe,Environment env ,Globals globals) {
        if (!(expr.equalp(( Sexp)(SymbolCatalog.KeywordPlus)) || (expr.typedExpressionp() && expr.getExpression().equalp(( Sexp)(SymbolCatalog.KeywordPlus))))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Same rule for KeywordArrow.
    /// </summary>
    public Flowable MatchFourthKeyword(Sexp expr,Frame cframe,Environment env ,Globals globals) {
        if (!(expr.equalp(( Sexp)(SymbolCatalog.KeywordArrow)) || (expr.typedExpressionp() && expr.getExpression().equalp(( Sexp)(SymbolCatalog.KeywordArrow))))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Same rule for KeywordRest.
    /// </summary>
    public Flowable MatchFifthKeyword(Sexp expr,Frame cframe,Environment env ,Globals globals) {
        if (!(expr.equalp(( Sexp)(SymbolCatalog.KeywordRest)) || (expr.typedExpressionp() && expr.getExpression().equalp(( Sexp)(SymbolCatalog.KeywordRest))))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Result is computed from the Class part before IsLastTypeInstance is set. The flag this call
    /// writes is therefore the value left when it returns. That value is what MUtils.theexecuting
    /// reads from TheType along the path (Class IsConcrete).
    /// </summary>
    public Flowable DefineAndSetResult(Environment env ,Globals globals) {
        ((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.TopDownType).apply(MUtils.the_sexecuting(SymbolCatalog.Class, env.lookupVariable(SymbolCatalog.TheType)).crossCons(( Flowable)(Compound.nil)), null, globals))).forceAllSolutions();
        env.setVariable(SymbolCatalog.IsLastTypeInstance, MUtils.theexecuting(new Compound(( Sexp)(SymbolCatalog.Class), new Compound(( Sexp)(SymbolCatalog.IsConcrete), ( Compound)(Compound.nil))), env.lookupVariable(SymbolCatalog.TheType))).forceAllSolutions();
        return env.lookupVariable(SymbolCatalog.Result);
    }

    /// <summary>
    /// Same rule for KeywordInstance.
    /// </summary>
    public Flowable MatchSixthKeyword(Sexp expr,Frame cframe,Environment env ,Globals globals) {
        if (!(expr.equalp(( Sexp)(SymbolCatalog.KeywordInstance)) || (expr.typedExpressionp() && expr.getExpression().equalp(( Sexp)(SymbolCatalog.KeywordInstance))))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Array form: both flags are cleared first, and Result comes from ResolveMultiTypeArray on the
    /// Type part. Result is then replaced by a variant when it equals an unresolved value, or
    /// wrapped as an array when the test below holds. MustConvertArrayToScalar is cleared last,
    /// whichever branch ran.
    /// </summary>
    public Flowable EvaluateConditional(Environment env ,Globals globals) {
        env.setVariable(SymbolCatalog.IsLastTypeArray, ( Flowable)(Globals.FALSE)).forceAllSolutions();
        env.setVariable(SymbolCatalog.IsLastTypeInstance, ( Flowable)(Globals.FALSE)).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.ResolveMultiTypeArray).apply((((Sexp)(ComAtomTable.EmptyString))).crossCons(MUtils.the_sexecuting(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.TheType)).crossCons(( Flowable)(Compound.nil))), null, globals))).forceAllSolutions();
        // Only a Globals.FALSE head counts as not equal; any other head counts as equal.
        if (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(env.lookupVariable(SymbolCatalog.KeywordUnresolved).apply(( Compound)(Compound.nil), null, globals).crossCons(( Flowable)(Compound.nil))), null, globals).getHead() != Globals.FALSE) {
            env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.KeywordVariant).apply(Compound.nil, null, globals)).forceAllSolutions();
        }
        else {
            // Label 3 makes this an OR. A non-FALSE IsLastTypeArray is kept as is; only on FALSE
            // is MustConvertArrayToScalar read, negated. With IsLastTypeArray FALSE and
            // MustConvertArrayToScalar FALSE the test yields TRUE and Result is wrapped; if
            // MustConvertArrayToScalar is non-FALSE it yields FALSE.
            if (env.lookupVariable(SymbolCatalog.IsLastTypeArray).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals })).getHead() != Globals.FALSE) {
                // The one-element dimension list (OneValue) is built once and kept in
                // ComAtomTable.CompoundCache15, so later calls reuse the same Compound.
                Compound dimList = ComAtomTable.CompoundCache15;
                if (dimList == null) {
                    dimList = new Compound(( Sexp)(ComAtomTable.OneValue), ( Compound)(Compound.nil));
                    ComAtomTable.CompoundCache15 = dimList;
                }
                // Result becomes KeywordArray applied to the old Result and to KeywordDimList of
                // that list.
                env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.KeywordArray).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(env.lookupVariable(SymbolCatalog.KeywordDimList).apply(dimList, null, globals).crossCons(( Flowable)(Compound.nil))), null, globals)).forceAllSolutions();
            }
            else {
                Globals.FALSE.forceAllSolutions();
            }
        }
        // Cleared on every path, after the test above has read it.
        env.setVariable(SymbolCatalog.MustConvertArrayToScalar, ( Flowable)(Globals.FALSE)).forceAllSolutions();
        return env.lookupVariable(SymbolCatalog.Result);
    }

    /// <summary>
    /// First half of the OR in EvaluateConditional. A symbolic condition cannot be decided and
    /// throws. A non-FALSE value is returned unchanged. FALSE falls through to the negation of
    /// MustConvertArrayToScalar, which is passed on through label 2.
    /// </summary>
    public Flowable EvaluateIfTrue(Sexp arg,Environment env ,Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if (arg == Globals.FALSE) {
            return (env.lookupVariable(SymbolCatalog.MustConvertArrayToScalar).getHead() != Globals.FALSE ? ( Flowable)(Globals.FALSE) : Globals.TRUE)
            .flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
        }
        else {
            return arg;
        }
    }

    /// <summary>
    /// Second half: after the same symbolic check it returns its argument, FALSE or otherwise,
    /// unchanged.
    /// </summary>
    public Flowable EvaluateIfFalse(Sexp arg,Environment env ,Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if (arg == Globals.FALSE) {
            return Globals.FALSE;
        }
        else {
            return arg;
        }
    }

    /// <summary>
    /// Same rule for KeywordArray, which EvaluateCompoundForm tests first.
    /// </summary>
    public Flowable MatchFirstKeyword(Sexp expr,Frame cframe,Environment env ,Globals globals) {
        if (!(expr.equalp(( Sexp)(SymbolCatalog.KeywordArray)) || (expr.typedExpressionp() && expr.getExpression().equalp(( Sexp)(SymbolCatalog.KeywordArray))))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Closure 1 binds X to the sole element of a one-element list; ReturnArgument then yields it
    /// unchanged, so closure 1 is the identity on one argument.
    /// </summary>
    public Flowable BindArgumentHead(Compound exp,Environment env ,Globals globals) {
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, ( Flowable)(exp.car)));
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable ReturnArgument(Environment env ,Globals globals) {
        return env.lookupVariable(SymbolCatalog.X);
    }

    /// <summary>
    /// Closure 0: the head of args must pass EvaluateFunctor, and each frame it yields continues at
    /// label 0 with the rest of args, which become the S segment. An empty args list gives the
    /// empty stream.
    /// </summary>
    public Flowable EvaluateArgumentList(Compound exp,Environment env ,Globals globals) {
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil)) {
            return EvaluateFunctor(exp.car, cframe, env, globals)
            .flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable BindSegmentArguments(Compound exp,Frame cframe,Environment env ,Globals globals) {
        return BindSegmentValue(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// S holds all remaining arguments as one segment, which crossAppend then feeds to CountEnums
    /// in ListAppendCall.
    /// </summary>
    public Flowable BindSegmentValue(Compound exp,Compound iseg,Frame cframe,Environment env ,Globals globals) {
        return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, ( Flowable)(new SegmentAtom(exp, Compound.nil))));
    }

    /// <summary>
    /// Passes KeywordEnum to WfeHelper.wfeFunctorCheckExpression; a non-null result is cast to
    /// Compound, and its tail must hold exactly one element. A checked form whose tail is (x)
    /// passes; a tail of () or (x y) fails.
    /// </summary>
    public Flowable EvaluateFunctor(Sexp exp,Frame cframe,Environment env ,Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordEnum)) != null) {
            return ReturnFrameIfNotEmpty(((Compound)exp).cdr, cframe, env, globals);
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable ReturnFrameIfNotEmpty(Compound exp,Frame cframe,Environment env ,Globals globals) {
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
            return cframe;
        }
        else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Result of closure 0: with S holding (e1 e2), the call is Plus applied to OneValue and to
    /// CountEnums applied to e1 and e2.
    /// </summary>
    public Flowable ListAppendCall(Environment env ,Globals globals) {
        return env.lookupVariable(SymbolCatalog.Plus).apply((((Sexp)(ComAtomTable.OneValue))).crossCons(env.lookupVariable(SymbolCatalog.CountEnums).apply(env.lookupVariable(SymbolCatalog.S).crossAppend(( Flowable)(Compound.nil)), null, globals).crossCons(( Flowable)(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Continuation entry for the GenericInternalFunction objects built in this class. The label
    /// picks the step, state carries the values captured when the function was built, and arg is
    /// the current stream element. Labels 5 and 1 adjoin arg's head frame to this closure's env,
    /// not to an environment from state. They store the result in the static
    /// InternalFunction.addjoinresult before continuing.
    /// </summary>
    public override Flowable call(int label,object[] state, Sexp arg)
    {
        Flowable rslt = null;
        switch (label)
        {
        case 5 :
            InternalFunction.addjoinresult = env.adjoin( (Frame)(arg.getHead()));
            rslt =this.DispatchSpecialForm(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 4 :
            rslt =this.AddFrameBinding( (Sexp)state[0], (Frame)(arg) , (Environment)state[1], (Globals)state[2]);
            break;
        case 3 :
            rslt =this.EvaluateIfTrue(arg , (Environment)state[0], (Globals)state[1]);
            break;
        case 2 :
            rslt =this.EvaluateIfFalse(arg , (Environment)state[0], (Globals)state[1]);
            break;
        case 1 :
            InternalFunction.addjoinresult = env.adjoin( (Frame)(arg.getHead()));
            rslt =this.ListAppendCall(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 0 :
            rslt =this.BindSegmentArguments( (Compound)state[0] , (Frame)(arg) , (Environment)state[1], (Globals)state[2]);
            break;
        }
        return rslt;
    }

    /// <summary>
    /// Each case first matches args into a frame; on success only the first frame's head is
    /// adjoined. When exp is CallXOperator, cases 2 and 0 instead flatmap over every frame through
    /// call labels 5 and 1.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable r = null;
        Flowable joinresult = null;
        Flowable nullresult = KStream.theEmptyStream;

        switch (closureid)
        {
        case 3:
            joinresult = BindQuotedHead(args, env, globals);
            if(joinresult != nullresult)
            {
                r = ApplyQuotedHead(env.adjoin((Frame)joinresult.getHead()),globals);
            }
            break;

        case 4:
            joinresult = BindOperand(args, env, globals);
            if(joinresult != nullresult)
            {
                r = ApplyOperandList(env.adjoin((Frame)joinresult.getHead()),globals);
            }
            break;
        case 2:
            joinresult = DispatchOperand(args, env, globals);
            if(joinresult != nullresult)
            {
                if(exp != SymbolCatalog.CallXOperator)
                {
                    r = this.DispatchSpecialForm(env.adjoin((Frame)joinresult.getHead()), globals);
                }
                else
                {
                    r = joinresult.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                }
            }
            break;

        case 1:
            joinresult = BindArgumentHead(args, env, globals);
            if(joinresult != nullresult)
            {
                r = ReturnArgument(env.adjoin((Frame)joinresult.getHead()),globals);
            }
            break;

        case 0:
            joinresult = EvaluateArgumentList(args, env, globals);
            if(joinresult != nullresult)
            {
                if(exp != SymbolCatalog.CallXOperator)
                {
                    r = ListAppendCall(env.adjoin((Frame)joinresult.getHead()),globals);
                }
                else
                {
                    r = joinresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                }
            }
            break;
        }

        // On a failed match: under CallXOperator the result is the empty stream, a SymbolAtom exp
        // is returned as the result, and any other exp raises OutOfTheLanguageException.
        if(joinresult == nullresult)
        {
            if(exp == SymbolCatalog.CallXOperator)
            {
                r = KStream.theEmptyStream;
            }
            else if(exp is SymbolAtom)
            {
                r = exp;
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return r;
    }
    /// <summary>
    /// The copy keeps closureid but takes the given environment; passing null globals works because
    /// the constructor ignores that argument.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new SpecialFormClosure(this.closureid, env, null);
    }
}
}
