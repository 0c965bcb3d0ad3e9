/*
 * Matches list patterns against s-expressions and drives the step that builds an array-style entry
 * from the matched values. Each matcher gets an expression and a Frame of bindings. It returns
 * either the extended Frame as its one solution or KStream.theEmptyStream to mean no match, so
 * callers compare against that value to test for success. Segment matchers bind a mutable
 * SegmentAtom register and widen it one element at a time. Each later alternative is deferred
 * through a numbered GenericPromise or GenericInternalFunction back into this closure.
 * EvaluateTopLevel adjoins the first matching frame into the environment and then runs
 * DefineAndEvaluate, which needs the Elements binding made during matching.
 */
namespace Zenletia.VBUpgrade.Evaluation5 {
    using System;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

    public partial class QueryClosure3 : ClosureAtom {
public Flowable EvaluateBindForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
    // The helper's non-null result is the same compound headed by the IdKeyword functor, so its
    // cdr is the argument list.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword)) != null) {
        return this.BindSingleArgument((exp as Compound).cdr, cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Exactly one argument is required: nil, or a list with two or more items, falls through to
    // the empty stream.
    if ((exp != Compound.nil)
                && (exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.IdName, (exp.car as Flowable)));
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable EvaluateSegment2(Sexp exp, Frame cframe, Environment env, Globals globals) {
    // Anything other than a SegmentAtom fails at once, and its segmentValue is walked as a plain
    // list.
    if (exp is SegmentAtom) {
        return this.EvaluateSegmentList(((exp as SegmentAtom).segmentValue() as Compound), cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
    // The list is both the start of the segment and the cursor, so the first attempt binds an
    // empty segment.
    return this.EvaluateSegmentSequence(exp, exp, cframe, env, globals);
}
public Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    // The caller's frame is kept unextended so the deferred promise can rebuild the S0 binding for
    // later split points.
    Frame borCframe = cframe;
    Flowable rq = null;
    // A single register object is bound under S0, and setEnd later mutates it in place. Matches
    // tried after the cursor moves see the longer segment without a new binding. For (a b c), S0
    // first spans nothing and the rest is tried at a. After one miss it spans (a) and the rest is
    // tried at b.
    SegmentAtom registers = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(MigrationSymbols.S0, (registers as Flowable)));
    while (exp != Compound.nil) {
        if ((rq = this.EvaluateFlatSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
            // The first split that yields solutions returns them interleaved with a lazy promise
            // that resumes the search from this position. Remaining splits are explored only on
            // demand and are not dropped.
            return rq.interleave(new GenericPromise(this, 71, exp, iseg, borCframe, env, globals));
        }
        exp = exp.cdr;
        registers.setEnd(exp);
    }
    // Once the cursor reaches nil, EvaluateFlatSequence returns the empty stream, so no match
    // means failure.
    return this.EvaluateFlatSequence(exp, cframe, env, globals);
}
public Flowable EvaluateFlatSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        // The head element must match the VbPropKeyword form, and each of its solutions is
        // flat-mapped through internal function 70 over the remaining cdr.
        return this.EvaluateSequenceForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 70, exp.cdr, env, globals));
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindAsSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
    return this.BindAsSegmentFrame(exp, exp, cframe, env, globals);
}
public Flowable BindAsSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    // S1 is bound to a segment running from exp to nil, so it covers all remaining elements. The
    // iseg parameter is not read.
    return cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, (new SegmentAtom(exp, Compound.nil) as Flowable)));
}
public Flowable EvaluateSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
        return this.BindTwoArgumentForm((exp as Compound).cdr, cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindTwoArgumentForm(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Exactly two arguments are accepted. The first must be equalp to ArrayElementsName, and only
    // the second is bound, under Elements.
    if ((exp.Length() == 2)) {
        if (!(exp.car.equalp(SExpressionAtoms.ArrayElementsName))) {
            return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Elements, exp.car));
        exp = exp.cdr;
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable EvaluateConditional(Sexp arg, Environment env, Globals globals) {
    // Symbolic arguments are rejected with an exception instead of an empty stream, because only
    // constants can be tested here.
    if (arg.symbolicP()) {
        throw new UnknownErrorException("Condition not reducible to constant");
    }
    if ((arg == Globals.FALSE)) {
        // For FALSE, IsEqual is applied to the two-element list (value of ObjectTypeCompleteName,
        // ComctlStatusBarName), built with nested crossCons ending in nil. Its results go through
        // internal function 68. Any other constant is returned unchanged.
        return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ComctlStatusBarName.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 68, env, globals));
    }
    return arg;
}
public Flowable ReduceConditionalConstant(Sexp arg, Environment env, Globals globals) {
    if (arg.symbolicP()) {
        throw new UnknownErrorException("Condition not reducible to constant");
    }
    // Apart from the symbolic check, the result always equals arg, because FALSE maps to FALSE.
    if ((arg == Globals.FALSE)) {
        return Globals.FALSE;
    }
    return arg;
}
public Flowable EvaluateTopLevel(Environment env, Globals globals) {
    // Only the head of the Properties value is matched, starting from the empty frame.
    Sexp regexpGuts = env.lookupVariable(MigrationSymbols.Properties).getHead();
    Flowable result = null;
    Frame emptyFrame = PairFrame.nil;
    if ((result = this.EvaluateSegmentForm(regexpGuts, emptyFrame, env, globals)) != KStream.theEmptyStream) {
        // Only the first solution frame is adjoined, and its bindings, including Elements, become
        // variables for DefineAndEvaluate.
        env = env.adjoin(((Frame) (result.getHead())));
        return this.DefineAndEvaluate(env, globals);
    }
    result = PairFrame.nil;
    // A failed match yields the nil list and skips the definition step entirely.
    return Compound.nil;
}
public Flowable DefineAndEvaluate(Environment env, Globals globals) {
    ((Sexp)env.defineVariable(MigrationSymbols.ArrayName, env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
    // ResolveDefinition reads the value defined just above, so these two statements cannot be
    // swapped.
    env.setVariable(MigrationSymbols.ArrayName, this.ResolveDefinition(env, globals)).forceAllSolutions();
    // IterSegment receives a new closure (entry 17) over this environment and the Elements value
    // bound by BindTwoArgumentForm.
    return env.lookupVariable(MigrationSymbols.IterSegment).apply(new QueryClosure3(17, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Elements).crossCons(Compound.nil)), null, globals);
}
public Flowable MakeSingleFrame(Compound exp, Environment env, Globals globals) {
    Frame cframe = PairFrame.nil;
    // A fresh empty frame is used instead of a caller frame, so the result holds only the Elem
    // binding.
    if ((exp != Compound.nil)
                && (exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Elem, (exp.car as Flowable)));
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable UpdateAccumulator(Environment env, Globals globals) {
    // The accumulator is replaced by AppendSegment(old value, Segment(Epair(ArrayName, text))).
    // The text is StringAppend of UnderscoreText, ArrayName, UnderscoreText and
    // NumberToString(Elem), so Elem's numeric value becomes the last piece of the string.
    return env.setVariable(MigrationSymbols.GlobalStatusbarPanelsControlArray, env.lookupVariable(MigrationSymbols.AppendSegment).apply(env.lookupVariable(MigrationSymbols.GlobalStatusbarPanelsControlArray).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.ArrayName).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(SExpressionAtoms.UnderscoreText.crossCons(env.lookupVariable(MigrationSymbols.ArrayName).crossCons(SExpressionAtoms.UnderscoreText.crossCons(env.lookupVariable(MigrationSymbols.NumberToString).apply(env.lookupVariable(MigrationSymbols.Elem).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
}
public Flowable ResolveDefinition(Environment env, Globals globals) {
    Sexp e = env.lookupVariable(MigrationSymbols.ArrayName).getHead();
    Flowable result = null;
    Frame emptyFrame = PairFrame.nil;
    // The bare IdKeyword form is tried first, and the IdName of its first solution is returned.
    if ((result = this.EvaluateFunctorForm(e, emptyFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame) (result.getHead())));
        return env.lookupVariable(MigrationSymbols.IdName);
    }
    // The DotKeyword form is tried second. Its second argument must itself be an IdKeyword form,
    // and that form's IdName is returned.
    if ((result = this.EvaluateAlternateForm(e, emptyFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame) (result.getHead())));
        return env.lookupVariable(MigrationSymbols.IdName);
    }
    result = PairFrame.nil;
    env = env.adjoin(((Frame) (result.getHead())));
    // When neither form matches, the value of Name is returned.
    return env.lookupVariable(MigrationSymbols.Name);
}
public Flowable EvaluateAlternateForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotKeyword)) != null) {
        return this.BindPairArguments2((exp as Compound).cdr, cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindPairArguments2(Compound exp, Frame cframe, Environment env, Globals globals) {
    // The first argument is bound under Form before the rest is checked, so an empty argument list
    // fails at once.
    if ((exp != Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Form, (exp.car as Flowable)));
        exp = exp.cdr;
    }
    else {
        return KStream.theEmptyStream;
    }
    // Exactly one more argument must follow, and it is matched as a nested IdKeyword form on the
    // same frame.
    if ((exp != Compound.nil)
                && (exp.cdr == Compound.nil)) {
        return this.EvaluateFunctorArguments(exp.car, cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword)) != null) {
        return this.BindSingleFrame((exp as Compound).cdr, cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
    if ((exp != Compound.nil)
                && (exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.IdName, (exp.car as Flowable)));
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable EvaluateFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword)) != null) {
        return this.BindSingleBinding((exp as Compound).cdr, cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable BindSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
    // This matcher takes one argument and binds it under IdName, like BindSingleArgument and
    // BindSingleFrame, but it is reached through EvaluateFunctorForm.
    if ((exp != Compound.nil)
                && (exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.IdName, (exp.car as Flowable)));
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable EvaluateSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (exp is SegmentAtom) {
        // This follows the same path as EvaluateSegment2, but it leads into the MatchDefineForm
        // chain.
        return this.EvaluateSegmentCompound(((exp as SegmentAtom).segmentValue() as Compound), cframe, env, globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable EvaluateSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
    return this.EvaluateSegmentChain(exp, exp, cframe, env, globals);
}
public Flowable EvaluateSegmentChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame borCframe = cframe;
    Flowable rq = null;
    // S0 is again one shared register that is widened by setEnd. Promise 67 resumes the split
    // search from the saved frame, in the same way as EvaluateSegmentSequence.
    SegmentAtom registers = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(MigrationSymbols.S0, (registers as Flowable)));
    while (exp != Compound.nil) {
        if ((rq = this.EvaluateSegmentFlatten(exp, cframe, env, globals)) != KStream.theEmptyStream) {
            return rq.interleave(new GenericPromise(this, 67, exp, iseg, borCframe, env, globals));
        }
        exp = exp.cdr;
        registers.setEnd(exp);
    }
    return this.EvaluateSegmentFlatten(exp, cframe, env, globals);
}
public Flowable EvaluateSegmentFlatten(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        // Each element is matched with MatchDefineForm, and its solutions continue over the cdr
        // through internal function 66.
        return this.MatchDefineForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 66, exp.cdr, env, globals));
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable EvaluateSegmentChainEntry(Compound exp, Frame cframe, Environment env, Globals globals) {
    // exp is passed as both segment start and cursor, so the segment begins empty.
    return this.BindSegmentFrame(exp, exp, cframe, env, globals);
}
    }
}
