/*
 * Rewrites the argument lists of several call shapes into new call expressions. It pattern-matches
 * the arguments into binding frames, then builds the output by applying runtime functions looked
 * up in the environment. The closure id picks the shape: apply matches the arguments with that
 * id's binder, adjoins the resulting frame to the closure's environment and runs the matching
 * body. call resumes matching steps that were deferred through GenericInternalFunction and
 * GenericPromise under numeric labels. Closure 2 defines TransSwitchArg as closures 3, 4 and 5,
 * which together turn a flat list into alternating boolean and arrow forms. Fixed function heads
 * are built on first use and cached in VbFunctionMap slots.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Closures12 {
    /// <summary>
    /// Binders return KStream.theEmptyStream when nothing matches and the Frame itself as the
    /// single match. Callers compare by reference against theEmptyStream and read the frame back
    /// through getHead().
    /// </summary>
    [Serializable]
    public class QueryClosure : ClosureAtom
{
    /// <summary>
    /// Continuation entry for deferred work. The label picks the step, and state holds the values
    /// captured when the promise or function was created, in the order of the target method's
    /// parameters. Labels 7 and 2 come from promises and take their frame from state. The other
    /// labels come from flatmap and take the frame, or a stream holding it, from arg.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable retVal = null;
        switch (label)
        {
            // Label 7 is the deferred call-form match created by InterleaveAlternatives.
            case 7: retVal = MatchPatternEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
            // Label 6 runs after a call's four values are bound; it checks the elements that
            // follow them.
            case 6: retVal = MatchSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            // Label 5 resumes MatchSequenceLoop for one frame, with the elements still to go.
            case 5: retVal = MatchSequenceLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
            // Labels 4 and 3 resume apply's flatmap for closures 5 and 4. Each frame in the stream
            // is adjoined to the closure environment, kept in InternalFunction.addjoinresult, and
            // used to build the branch with the captured globals.
            case 4: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                retVal = BuildTrueBranch(InternalFunction.addjoinresult, (Globals)state[0]); break;
            case 3: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                retVal = BuildFalseBranch(InternalFunction.addjoinresult, (Globals)state[0]); break;
            // Label 2 is the deferred call-form match created by InterleaveJoinPromise.
            case 2: retVal = MatchJoinExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
            case 1: retVal = MatchJoinFormList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            // Label 0 resumes MatchJoinFormsLoop for one frame, with the elements still to go.
            case 0: retVal = MatchJoinFormsLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
        }
        return retVal;
    }
    /// <summary>
    /// Selects which argument pattern and body apply runs. It is set once by the constructor and
    /// carried over by getcopy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is not stored; every method receives it as a parameter instead.
    /// </summary>
    public QueryClosure(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }
    /// <summary>
    /// Matches args with the binder for closureid and, on a match, runs the body in env extended by
    /// the first matched frame. exp decides the outcome on a failed match:
    /// SymbolCatalog.CallXOperator yields the empty stream, a symbol is returned unchanged, and
    /// anything else raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable retVal = null;
        // retFm keeps the binder result so the shared check after the switch can detect a failed
        // match.
        Flowable retFm = null;
        switch (closureid)
        {
            // Closure 5 accepts arguments shaped as TRUE, one value, then any remainder.
            case 5: {
                    retFm = ParseConditionalTrue(args, env, globals);
                    if (retFm != KStream.theEmptyStream) {
                        // Outside CallXOperator only the first frame is used. Under it, every
                        // frame is routed through call label 4 so each produces its own branch.
                        if (exp !=  SymbolCatalog.CallXOperator)
                            retVal = BuildTrueBranch(env.adjoin((Frame)retFm.getHead()), globals);
                        else
                            retVal = retFm.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                    }
                }
                break;
            // Closure 4 mirrors closure 5 for lists that start with FALSE, and resumes through
            // label 3.
            case 4: {
                    retFm = ParseConditionalFalse(args, env, globals);
                    if (retFm != KStream.theEmptyStream) {
                        if (exp !=  SymbolCatalog.CallXOperator)
                            retVal = BuildFalseBranch(env.adjoin((Frame)retFm.getHead()), globals);
                        else
                            retVal = retFm.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                    }
                }
                break;
            // Closure 3 takes exactly one argument, bound to OddQuery. It ends the TransSwitchArg
            // recursion with an empty segment.
            case 3: {
                    retFm = BindHeadFrame(args, env, globals);
                    if (retFm != KStream.theEmptyStream)
                    {
                        retVal = EvaluateNilBranch(env.adjoin((Frame)retFm.getHead()), globals);
                    }
                }
                break;
            // Closure 6 takes one argument, which ExecuteRule rewrites when it carries four
            // values.
            case 6: {
                    retFm = BindFirstArgument(args, env, globals);
                    if (retFm != KStream.theEmptyStream)
                    {
                        retVal = ExecuteRule(env.adjoin((Frame)retFm.getHead()), globals);
                    }
                }
                break;
            // Closure 2 takes one parameter-list argument, which DefineAndForceCases rewrites into
            // a switch call.
            case 2: {
                    retFm = BindSingleFrame(args, env, globals);
                    if (retFm != KStream.theEmptyStream)
                    {
                        retVal = ExecuteFrameBody(env.adjoin((Frame)retFm.getHead()), globals);
                    }
                }
                break;
            // Closure 1 takes one argument with at least two values, which ExecuteJoinBody
            // rewrites.
            case 1: {
                    retFm = BindHeadSingle(args, env, globals);
                    if (retFm != KStream.theEmptyStream)
                    {
                        retVal = ExecuteJoinBody(env.adjoin((Frame)retFm.getHead()), globals);
                    }
                }
                break;
            // Closure 0 turns any single argument into a call of the StopName function.
            case 0: {
                    retFm = BindHeadList(args, env, globals);
                    if (retFm != KStream.theEmptyStream)
                    {
                        retVal = ExecuteListBody(env.adjoin((Frame)retFm.getHead()), globals);
                    }
                }
                break;
        }
        // Reached only when the binder rejected args, because a successful match always sets
        // retVal above.
        if(retFm == KStream.theEmptyStream)
        {
            if (exp ==  SymbolCatalog.CallXOperator)
                retVal = KStream.theEmptyStream;
            else
            if (exp is SymbolAtom)
                return exp;
            else
                throw new OutOfTheLanguageException(exp);
        }
        return retVal;
    }
    /// <summary>
    /// Accepts exactly one argument; an empty list or a list with a second element fails. For
    /// example, (x) binds Expression to x, while (x y) returns the empty stream.
    /// </summary>
    public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp == Compound.nil || exp.cdr != Compound.nil)
            return KStream.theEmptyStream;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
        return cframe;
    }
    public Flowable ExecuteRule(Environment env, Globals globals)
    {
        return ExecuteRuleBody(env, globals);
    }
    /// <summary>
    /// Takes the single Expression value and uses the first frame from InterleaveAlternatives. It
    /// emits funcall of the SydFunc head applied to Cost, Salvage, Life and Period, each wrapped as
    /// ForceType(DoubleType(), value). When no form matches, it returns Compound.nil rather than
    /// the empty stream.
    /// </summary>
    public Flowable ExecuteRuleBody(Environment env, Globals globals)
    {
        Sexp argsframe = env.lookupVariable(SymbolCatalog.Expression).getHead();
        Flowable cframe = null;
        if ((cframe = InterleaveAlternatives(argsframe, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)cframe.getHead());
            Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
            Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
            // The head compound is built once and stored in VbFunctionMap.CompoundSlot035, so
            // later rewrites share the same instance.
            Compound sydCall = VbFunctionMap.CompoundSlot035;
            if (sydCall == null)
            {
                sydCall = new Compound(VbFunctionMap.SydFunc, Compound.nil);
                VbFunctionMap.CompoundSlot035 = sydCall;
            }
            return
                funcall.apply(
                    id.apply(sydCall, null, globals)
                        .crossCons(
                            env.lookupVariable(SymbolCatalog.ForceType).apply(
                                env.lookupVariable(SymbolCatalog.DoubleType).apply(Compound.nil, null, globals)
                                    .crossCons(env.lookupVariable(SymbolCatalog.Cost).crossCons(Compound.nil)),
                                null, globals)
                            .crossCons(
                                env.lookupVariable(SymbolCatalog.ForceType).apply(
                                    env.lookupVariable(SymbolCatalog.DoubleType).apply(Compound.nil, null, globals)
                                        .crossCons(env.lookupVariable(SymbolCatalog.Salvage).crossCons(Compound.nil)),
                                    null, globals)
                                .crossCons(
                                    env.lookupVariable(SymbolCatalog.ForceType).apply(
                                        env.lookupVariable(SymbolCatalog.DoubleType).apply(Compound.nil, null, globals)
                                            .crossCons(env.lookupVariable(SymbolCatalog.Life).crossCons(Compound.nil)),
                                        null, globals)
                                    .crossCons(
                                        env.lookupVariable(SymbolCatalog.ForceType).apply(
                                            env.lookupVariable(SymbolCatalog.DoubleType).apply(Compound.nil, null, globals)
                                                .crossCons(env.lookupVariable(SymbolCatalog.Period).crossCons(Compound.nil)),
                                            null, globals)
                                        .crossCons(Compound.nil))))),
                    null, globals);
        }
        cframe = PairFrame.nil;
        return Compound.nil;
    }
    /// <summary>
    /// The direct four-value parameter list is matched eagerly. The call form is wrapped in promise
    /// label 7 and matched only when the interleaved stream demands it.
    /// </summary>
    public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable cval = MatchFourArgForm(exp, cframe, env, globals);
        return cval.interleave(new GenericPromise(this, 7, new object[] { exp, cframe, env, globals }));
    }
    public Flowable MatchPatternEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchPatternForms(exp, cframe, env, globals);
    }
    /// <summary>
    /// Accepts only an expression whose functor is CallType. The cdr of the checked form, which
    /// drops its first element, goes on to MatchRestOfForms.
    /// </summary>
    public Flowable MatchPatternForms(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
            return  MatchRestOfForms(((Compound)exp).cdr, cframe, env, globals);
        return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Skips the first remaining element, requires the next to be a four-value parameter list, and
    /// passes the elements after it to MatchSequence through label 6. For (f p x y): f is skipped,
    /// p supplies Cost, Salvage, Life and Period, and x y are walked by the sequence loop. A list
    /// of just (f) fails.
    /// </summary>
    public Flowable MatchRestOfForms(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil)
            exp = exp.cdr;
        else
            return  KStream.theEmptyStream;

        if (exp != Compound.nil)
            return MatchCallArgs(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
        return  KStream.theEmptyStream;
    }
    public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchSequenceLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Walks the remaining elements, threading the frame through PassFrame while each step yields a
    /// single frame. When a step yields several, the rest of the walk resumes per frame through
    /// label 5. iseg keeps the list the walk started from.
    /// </summary>
    public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable cval = null;
        Frame cframeProval = cframe;
        while (exp !=  Compound.nil)
        {
            if ((cval = PassFrame(exp.car, cframeProval, env, globals)) != KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (cval.isSingletonStream())
                    cframeProval = (Frame)cval.getHead();
                else
                    return cval.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
            }
            else
                return CheckEndOfSequence(exp, cframe, env, globals);
        }
        return CheckEndOfSequence(exp, cframe, env, globals);
    }

    /// <summary>
    /// Accepts every element without binding anything, so the walk moves on with the incoming frame
    /// unchanged.
    /// </summary>
    public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return  cframe;
    }
    /// <summary>
    /// Succeeds only when the whole list was consumed, returning the frame the walk began with.
    /// </summary>
    public Flowable CheckEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp ==  Compound.nil)
            return  cframe;
        else
            return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires a ParamListType form, whose arguments after the head must number exactly four.
    /// </summary>
    public Flowable MatchCallArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
            return  BindCallArgs(((Compound)exp).cdr, cframe, env, globals);
        return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the four values in order: (c s l p) gives Cost=c, Salvage=s, Life=l, Period=p. Three
    /// or five values give no match. Each binding is chained onto the frame returned by the
    /// previous addBinding.
    /// </summary>
    public Flowable BindCallArgs(Compound exp, Frame cframe,  Environment env, Globals globals)
    {
        if(exp.Length() == 4) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Cost, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Salvage, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Life, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Period, exp.car));
            exp = exp.cdr;

            return cframe;
        }
        return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Performs the same check as MatchCallArgs, but for the direct form, where the expression
    /// itself is the parameter list.
    /// </summary>
    public Flowable MatchFourArgForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
            return  BindFourArgs(((Compound)exp).cdr, cframe, env, globals);
        return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds exactly four values in the same Cost, Salvage, Life, Period order that ExecuteRuleBody
    /// reads when it builds the call.
    /// </summary>
    public Flowable BindFourArgs(Compound exp, Frame cframe,  Environment env, Globals globals)
    {
        if(exp.Length() == 4) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Cost, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Salvage, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Life, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Period, exp.car));
            exp = exp.cdr;

            return  cframe;
        }
        return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Applies the same single-argument rule as BindFirstArgument, here for closure 2.
    /// </summary>
    public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp ==  Compound.nil || (exp.cdr !=  Compound.nil))
            return  KStream.theEmptyStream;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
        return cframe;
    }
    public Flowable ExecuteFrameBody(Environment env, Globals globals)
    {
        return ExecuteFrameBodyCore(env, globals);
    }
    /// <summary>
    /// Binds Params to all arguments of a ParamListType form and builds the switch call from them.
    /// Without that form it returns Compound.nil.
    /// </summary>
    public Flowable ExecuteFrameBodyCore(Environment env, Globals globals)
    {
        Sexp argsframe = env.lookupVariable(SymbolCatalog.Expression).getHead();
        Flowable cframe = null;
        if ((cframe = MatchHeadForm(argsframe, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)cframe.getHead());
            return  DefineAndForceCases(env, globals);
        }
        cframe = PairFrame.nil;
        return  Compound.nil;
    }
    /// <summary>
    /// Defines TransSwitchArg in env three times, once per argument shape. Closure 5 takes TRUE
    /// plus one or more values, closure 4 takes FALSE plus one or more values, and closure 3 takes
    /// exactly one element. The shapes never overlap, so at most one matches a given list. Each
    /// definition result is forced with forceAllSolutions before the switch call is built.
    /// </summary>
    public Flowable DefineAndForceCases(Environment env,  Globals globals)
    {
        ((Sexp)env.defineVariable(SymbolCatalog.TransSwitchArg, new QueryClosure(3, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolCatalog.TransSwitchArg, new QueryClosure(4, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolCatalog.TransSwitchArg, new QueryClosure(5, env, globals))).forceAllSolutions();
        Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
        Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
        // The switch head is cached in CompoundSlot036, which ExecuteJoinBodyCore shares.
        Compound switchCall = VbFunctionMap.CompoundSlot036;
        if (switchCall == null)
        {
            switchCall = new Compound(VbFunctionMap.SwitchFunc, Compound.nil);
            VbFunctionMap.CompoundSlot036 = switchCall;
        }
        // The chain starts with FALSE. Params (a b c) runs as follows: closure 4 emits
        // ForceType(BooleanType(), a) and recurses on (TRUE b c); closure 5 emits ArrowRes(b) and
        // recurses on (FALSE c); closure 4 emits the boolean form of c and recurses on (TRUE);
        // closure 3 ends with an empty segment.
        return
            funcall.apply(
                id.apply(switchCall, null, globals)
                    .crossCons(
                        env.lookupVariable(SymbolCatalog.TransSwitchArg).apply(
                            Globals.FALSE.crossCons(
                                env.lookupVariable(SymbolCatalog.Params)
                                    .crossAppend(Compound.nil)),
                            null, globals)
                        .crossAppend(Compound.nil)),
                null, globals);
    }
    /// <summary>
    /// Needs at least two elements, the first equal to TRUE. (TRUE a b c) binds Arg=a and Rest to
    /// the segment (b c). (TRUE) and (FALSE a) give no match.
    /// </summary>
    public Flowable ParseConditionalTrue(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp !=  Compound.nil && exp.car.equalp(Globals.TRUE)) {
            exp = exp.cdr;
        } else
            return  KStream.theEmptyStream;
        
        if(exp !=  Compound.nil) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, exp.car));
            exp = exp.cdr;
        } else
            return  KStream.theEmptyStream;
        return BindSegmentTrue(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Rest is bound as a SegmentAtom over the remaining list, which may be empty, so it can be
    /// appended after the flag in the recursive TransSwitchArg call.
    /// </summary>
    public Flowable BindSegmentTrue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    { 
        return cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Emits ArrowRes(Arg), then whatever TransSwitchArg produces for FALSE followed by Rest.
    /// Flipping the flag makes the next element a boolean condition.
    /// </summary>
    public Flowable BuildTrueBranch(Environment env, Globals globals)
    {
        return
            env.lookupVariable(SymbolCatalog.Segment).apply(
                env.lookupVariable(SymbolCatalog.ArrowRes).apply(
                    env.lookupVariable(SymbolCatalog.Arg).crossCons(Compound.nil),
                    null, globals)
                .crossCons(
                    env.lookupVariable(SymbolCatalog.TransSwitchArg).apply(
                        Globals.FALSE
                        .crossCons(env.lookupVariable(SymbolCatalog.Rest)
                            .crossAppend(Compound.nil)),
                        null, globals)
                    .crossAppend(Compound.nil)),
                null, globals);
    }
    /// <summary>
    /// Mirrors ParseConditionalTrue for lists headed by FALSE.
    /// </summary>
    public Flowable ParseConditionalFalse(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp !=  Compound.nil && exp.car.equalp(Globals.FALSE)) {
            exp = exp.cdr;
        } else
            return  KStream.theEmptyStream;
        
        if(exp !=  Compound.nil) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, exp.car));
            exp = exp.cdr;
        } else
            return  KStream.theEmptyStream;
        return BindSegmentFalse(exp, exp, cframe, env, globals);
    }
    public Flowable BindSegmentFalse(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Emits Arg forced to BooleanType, then recurses with TRUE so the following element becomes an
    /// arrow result.
    /// </summary>
    public Flowable BuildFalseBranch( Environment env, Globals globals)
    {
        return
            env.lookupVariable(SymbolCatalog.Segment).apply(
                env.lookupVariable(SymbolCatalog.ForceType).apply(
                    env.lookupVariable(SymbolCatalog.BooleanType).apply(Compound.nil, null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.Arg).crossCons(Compound.nil)),
                    null, globals)
                .crossCons(
                    env.lookupVariable(SymbolCatalog.TransSwitchArg).apply(
                        Globals.TRUE
                        .crossCons(env.lookupVariable(SymbolCatalog.Rest)
                            .crossAppend(Compound.nil)),
                        null, globals)
                    .crossAppend(Compound.nil)),
                null, globals);
    }
    /// <summary>
    /// Accepts one element only. The value bound to OddQuery is not read by EvaluateNilBranch,
    /// which returns an empty segment regardless.
    /// </summary>
    public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp ==  Compound.nil || (exp.cdr !=  Compound.nil))
            return  KStream.theEmptyStream;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.OddQuery, exp.car));
        return cframe;
    }
    /// <summary>
    /// Applies Segment to an empty list, so this step adds nothing to the surrounding switch call.
    /// </summary>
    public Flowable EvaluateNilBranch( Environment env, Globals globals)
    {
        return
            env.lookupVariable(SymbolCatalog.Segment).apply(
                Compound.nil,
                null,
                globals
            );
    }
    /// <summary>
    /// Requires a ParamListType functor but accepts any number of arguments after it, including
    /// none.
    /// </summary>
    public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
            return  MatchTailForms(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchTailForms(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindTailSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Params covers the whole argument list as one segment, for example (a b c) or the empty list.
    /// </summary>
    public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Applies the single-argument rule again, here for closure 1.
    /// </summary>
    public Flowable BindHeadSingle(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp ==  Compound.nil || (exp.cdr !=  Compound.nil))
            return  KStream.theEmptyStream;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
        return cframe;
    }
    public Flowable ExecuteJoinBody(Environment env, Globals globals)
    {
        return ExecuteJoinBodyCore(env, globals);
    }
    /// <summary>
    /// Uses the first frame from InterleaveJoinPromise to build a switch call of ArrowRes(Expr),
    /// ArrowRes(Value) and ArrowRes applied to the ExprValue segment. The last of these is appended
    /// rather than consed. Returns Compound.nil when neither form matches.
    /// </summary>
    public Flowable ExecuteJoinBodyCore(Environment env, Globals globals)
    {
        Sexp argsframe = env.lookupVariable(SymbolCatalog.Expression).getHead();
        Flowable cframe = null;
        if ((cframe = InterleaveJoinPromise(argsframe, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)cframe.getHead());
            Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
            Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound switchCall = VbFunctionMap.CompoundSlot036;
            if (switchCall == null)
            {
                switchCall = new Compound(VbFunctionMap.SwitchFunc, Compound.nil);
                VbFunctionMap.CompoundSlot036 = switchCall;
            }
            return 
                funcall.apply(
                    id.apply(switchCall, null, globals)
                        .crossCons(
                            env.lookupVariable(SymbolCatalog.ArrowRes).apply(
                                env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil),
                                null, globals)
                            .crossCons(
                                env.lookupVariable(SymbolCatalog.ArrowRes).apply(
                                    env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil),
                                    null, globals)
                                .crossCons(
                                    env.lookupVariable(SymbolCatalog.ArrowRes).apply(
                                        env.lookupVariable(SymbolCatalog.ExprValue).crossCons(Compound.nil),
                                        null, globals)
                                    .crossAppend(Compound.nil)))),
                    null, globals);
        }
        cframe = PairFrame.nil;
        return Compound.nil;
    }
    /// <summary>
    /// Matches a direct parameter list eagerly and defers the CallType form to promise label 2,
    /// merging both through interleave.
    /// </summary>
    public Flowable InterleaveJoinPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable cval = MatchJoinSequence(exp, cframe, env, globals);
        return cval.interleave(new GenericPromise(this, 2, new object[] { exp, cframe, env, globals }));
    }
    /// <summary>
    /// Applies the single-argument rule for closure 0.
    /// </summary>
    public Flowable BindHeadList(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        if (exp ==  Compound.nil || (exp.cdr !=  Compound.nil))
            return  KStream.theEmptyStream;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
        return cframe;
    }
    public Flowable ExecuteListBody(Environment env, Globals globals)
    {
        return ExecuteListBodyCore(env, globals);
    }
    /// <summary>
    /// PassListFrame returns its frame unchanged, so any argument leads to CallKeyword applied to
    /// the StopName head cached in CompoundSlot037. The argument value itself does not appear in
    /// the output.
    /// </summary>
    public Flowable ExecuteListBodyCore(Environment env, Globals globals)
    {
        Sexp argsframe = env.lookupVariable(SymbolCatalog.Expression).getHead();
        Flowable cframe = null;
        if ((cframe = PassListFrame(argsframe, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)cframe.getHead());
            Flowable callKeyword = env.lookupVariable(SymbolCatalog.CallKeyword);
            Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound stopCall = VbFunctionMap.CompoundSlot037;
            if (stopCall == null)
            {
                stopCall = new Compound(VbFunctionMap.StopName, Compound.nil);
                VbFunctionMap.CompoundSlot037 = stopCall;
            }
            return
                callKeyword.apply(
                    id.apply(stopCall, null, globals)
                        .crossCons(Compound.nil),
                    null, globals);
        }
        cframe = PairFrame.nil;
        return Compound.nil;
    }
    public Flowable PassListFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return  cframe;
    }

    public Flowable MatchJoinFormList(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchJoinFormsLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Performs the same walk as MatchSequenceLoop, resuming through label 0, with PassJoinFrame
    /// accepting each element unchanged.
    /// </summary>
    public Flowable MatchJoinFormsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Flowable cval = null;
        Frame cframeProval = cframe;
        while (exp !=  Compound.nil)
        {
            if ((cval = PassJoinFrame(exp.car, cframeProval, env, globals)) != KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (cval.isSingletonStream())
                    cframeProval = (Frame)cval.getHead();
                else
                    return cval.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
            } else
                return CheckJoinEnd(exp, cframe, env, globals);
        }
        return CheckJoinEnd(exp, cframe, env, globals);
    }
    public Flowable PassJoinFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    public Flowable CheckJoinEnd(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp ==  Compound.nil)
            return cframe;
        else
            return
                KStream.theEmptyStream;
    }
    public Flowable MatchJoinExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchJoinExpressionCore(exp, cframe, env, globals);
    }
    public Flowable MatchJoinExpressionCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
            return  MatchJoinForms(((Compound)exp).cdr, cframe, env, globals);
        return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Works like MatchRestOfForms: it skips one element, matches the next as a parameter list of
    /// two or more values, and walks the rest through label 1.
    /// </summary>
    public Flowable MatchJoinForms(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp !=  Compound.nil)
            exp = exp.cdr;
        else
            return  KStream.theEmptyStream;
        
        if (exp !=  Compound.nil)
            return MatchJoinHead(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
        return  KStream.theEmptyStream;
    }
    public Flowable MatchJoinHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
            return  BindJoinPair(((Compound)exp).cdr, cframe, env, globals);
        return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Needs at least two values. (a b c d) binds Expr=a, Value=b and ExprValue to the segment (c
    /// d); (a b) leaves ExprValue empty; (a) fails.
    /// </summary>
    public Flowable BindJoinPair(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp !=  Compound.nil) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, exp.car));
            exp = exp.cdr;
        } else
            return  KStream.theEmptyStream;
        if(exp !=  Compound.nil) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
            exp = exp.cdr;
        } else
            return  KStream.theEmptyStream;
        return BindJoinSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindJoinSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(SymbolCatalog.ExprValue, new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable MatchJoinSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
            return  BindJoinSequence(((Compound)exp).cdr, cframe, env, globals);
        return  KStream.theEmptyStream;
    }
    /// <summary>
    /// Performs the same binding as BindJoinPair, for the direct parameter-list form.
    /// </summary>
    public Flowable BindJoinSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if(exp !=  Compound.nil) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, exp.car));
            exp = exp.cdr;
        } else
            return  KStream.theEmptyStream;
        if(exp !=  Compound.nil) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
            exp = exp.cdr;
        } else
            return  KStream.theEmptyStream;
        return BindJoinSegmentTail(exp, exp, cframe, env, globals);
    }
    public Flowable BindJoinSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(SymbolCatalog.ExprValue, new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// A copy keeps the closure id but binds to the given environment. globals goes in as null,
    /// which the constructor never reads.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new QueryClosure(closureid, env, null);
    }
}
}
