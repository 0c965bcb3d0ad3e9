/*
 * Rewrites an expression for the TopLeftChange member into a handler call. apply binds the
 * arguments under a pattern variable, and Rewrite tests that variable's head first with
 * MatchProcess and then with MatchFunctor. Each matcher accepts its functor only when the argument
 * list is empty, and returns either the unchanged frame or KStream.theEmptyStream. On a process
 * match, one argument passed to the handler is computed from environment functions applied to a
 * list cached in a static field. Any other expression yields Compound.nil.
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
public class FPSpread_vaSpread_TopLeftChange : ClosureAtom {

public FPSpread_vaSpread_TopLeftChange (Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp,Globals globals) {
    Environment env_1 = null;
    // Rewrite reads this same variable back, so it relies on this binding being made first.
    env_1 = MUtils.mmpat(xxxx.z14327,args,env);
    return this.Rewrite(env_1,globals);
}
public Flowable Rewrite(Environment env,Globals globals) {
    Sexp exec = env.lookupVariable(xxxx.z14327).getHead();
    Flowable streams = null;
    Frame cframe_1 = PairFrame.nil;
    // The process shape takes priority, because the functor check only runs when this one fails.
    if ((streams = this.MatchProcess(exec,cframe_1,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(streams.getHead())));
        Flowable d_eexec = env.lookupVariable(xxxx.z14333);
        QuotedAtom q0 = new QuotedAtom(xxxx.m4334);
        QuotedAtom q2 = new QuotedAtom(new StringAtom("TopLeftChange"));
        QuotedAtom q3 = new QuotedAtom(new StringAtom("object"));
        // fga and fgb are looked up on every call; fgb is produced by MUtils.the_sexecuting from
        // another variable's value.
        Flowable fga = env.lookupVariable(xxxx.z14487);
        Flowable fgb = MUtils.the_sexecuting(xxxx.z12157,env.lookupVariable(xxxx.m2158));
        Compound c0 = null;
        // The list is created lazily the first time, then kept in the static field, so every later
        // call passes the identical object.
        if ((c0 = Zenletia.VBUpgrade.Maps.xxxxx.m4544) == null) {
            c0 = new Compound(Zenletia.VBUpgrade.Maps.xxxxx.z14543,Compound.nil);
            Zenletia.VBUpgrade.Maps.xxxxx.m4544 = c0;
        }
        // The handler receives five elements: quoted m4334, "TopLeftChange", "object", the
        // unquoted result of fga applied to a one-element list wrapping fgb's result on c0, and a
        // trailing quoted atom. Inner calls finish before the handler runs.
        return d_eexec.apply(q0.crossCons(q2.crossCons(q3.crossCons(fga.apply(fgb.apply(c0,((Flowable)null),globals).crossCons(((Flowable)(Compound.nil))),((Flowable)null),globals).crossCons(new QuotedAtom(xxxx.m4348).crossCons(((Flowable)(Compound.nil))))))),((Flowable)null),globals);
    }
    else if ((streams = this.MatchFunctor(exec,cframe_1,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(streams.getHead())));
        Flowable d_eexec = env.lookupVariable(xxxx.z14333);
        QuotedAtom q0 = new QuotedAtom(xxxx.z14339);
        QuotedAtom q2 = new QuotedAtom(new StringAtom("TopLeftChange"));
        QuotedAtom q3 = new QuotedAtom(xxxx.m4340);
        // The functor shape gets a short three-element quoted list, with the member name in second
        // place.
        return d_eexec.apply(q0.crossCons(q2.crossCons(q3.crossCons(((Flowable)(Compound.nil))))),((Flowable)null),globals);
    }
    else {
        // Returned for any head that is neither functor, or that has arguments after its functor.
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
    // Matching succeeds only on an empty tail, and adds no bindings to the frame.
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
    // The same rule applies for the process functor: any argument makes the match fail.
    if (exp == Compound.nil) {
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
}
}
