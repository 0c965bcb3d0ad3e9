/*
 * Rewrites an expression for the EditModeEvent member into a call on a handler looked up in the
 * environment. apply binds the incoming arguments to a pattern variable. Rewrite then reads that
 * variable's head and tests it against two shapes in turn, MatchProcess first and MatchFunctor
 * second. Each matcher accepts only its own functor with an empty argument list. On success it
 * returns the starting frame unchanged; on failure it returns KStream.theEmptyStream. The first
 * shape that matches picks the quoted argument list passed to the handler, and if neither matches
 * Compound.nil is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {

[System.Serializable()]
public class FPSpread_vaSpread_EditModeEvent : ClosureAtom {

public FPSpread_vaSpread_EditModeEvent (Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp,Globals globals) {
    Environment env_1 = null;
    // Binds args to the pattern variable that Rewrite reads back on its first line, so Rewrite
    // needs an environment built this way.
    env_1 = MUtils.mmpat(xxxx.z14327,args,env);
    return this.Rewrite(env_1,globals);
}
public Flowable Rewrite(Environment env,Globals globals) {
    Sexp exec = env.lookupVariable(xxxx.z14327).getHead();
    Flowable streams = null;
    Frame cframe_1 = PairFrame.nil;
    // The process shape is tried before the functor shape, so an expression accepted by both would
    // take this branch.
    if ((streams = this.MatchProcess(exec,cframe_1,env,globals)) != KStream.theEmptyStream) {
        // The match frame is adjoined before the handler lookup below so any match bindings are
        // visible, though these matchers bind nothing.
        env = env.adjoin(((Frame)(streams.getHead())));
        Flowable d_eexec = env.lookupVariable(xxxx.z14333);
        QuotedAtom q0 = new QuotedAtom(xxxx.m4380);
        QuotedAtom q2 = new QuotedAtom(new StringAtom("EditModeEvent"));
        QuotedAtom q3 = new QuotedAtom(new StringAtom("object"));
        QuotedAtom q4 = new QuotedAtom(new StringAtom("UpgradeHelpers.Spread.EditModeEventArgs"));
        QuotedAtom q5 = new QuotedAtom(new StringAtom("UpgradeHelpers.Spread.EditModeEventHandler"));
        QuotedAtom q6 = new QuotedAtom(xxxx.m4566);
        // The chained crossCons calls build a six-element quoted list front to back, ending in
        // Compound.nil, and pass it to the handler with a null expression.
        return d_eexec.apply(q0.crossCons(q2.crossCons(q3.crossCons(q4.crossCons(q5.crossCons(q6.crossCons(((Flowable)(Compound.nil)))))))),((Flowable)null),globals);
    }
    else if ((streams = this.MatchFunctor(exec,cframe_1,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(streams.getHead())));
        Flowable d_eexec = env.lookupVariable(xxxx.z14333);
        QuotedAtom q0 = new QuotedAtom(xxxx.z14339);
        QuotedAtom q2 = new QuotedAtom(new StringAtom("EditModeEvent"));
        QuotedAtom q3 = new QuotedAtom(xxxx.z14569);
        // The functor branch passes only three quoted elements, with the member name in second
        // place.
        return d_eexec.apply(q0.crossCons(q2.crossCons(q3.crossCons(((Flowable)(Compound.nil))))),((Flowable)null),globals);
    }
    else {
        // Example: if the expression's tail holds one argument, both argument matchers see a
        // non-nil list and fail, so this empty result comes back.
        return Compound.nil;
    }
}
public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m4338)) != null) {
        return this.MatchFunctorArgs((((Compound)(exp)).cdr),cframe,env,globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable MatchFunctorArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
    // Only an empty argument tail matches, and the frame is returned as is because there is
    // nothing to bind.
    if (exp == Compound.nil) {
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable MatchProcess(Sexp exp,Frame cframe,Environment env,Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m4332)) != null) {
        return this.MatchProcessArgs((((Compound)(exp)).cdr),cframe,env,globals);
    }
    else {
        return KStream.theEmptyStream;
    }
}
public Flowable MatchProcessArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
    if (exp == Compound.nil) {
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
}
}
