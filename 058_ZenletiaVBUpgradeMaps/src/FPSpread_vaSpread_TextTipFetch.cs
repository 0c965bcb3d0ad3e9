/*
 * Rewrites an expression for the TextTipFetch member into a call on a handler found in the
 * environment. apply binds the arguments to a pattern variable, and Rewrite takes that variable's
 * head. Rewrite tries MatchProcess and then MatchFunctor; each accepts its functor only when no
 * arguments follow. In the process case one element of the handler's argument list is computed at
 * call time, by applying two functions from the environment to a cached one-element list. When
 * neither shape matches, the result is Compound.nil.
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
public class FPSpread_vaSpread_TextTipFetch : ClosureAtom {

public FPSpread_vaSpread_TextTipFetch (Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp,Globals globals) {
    Environment env_1 = null;
    // Rewrite depends on this binding, because its first step reads the same variable back.
    env_1 = MUtils.mmpat(xxxx.z14327,args,env);
    return this.Rewrite(env_1,globals);
}
public Flowable Rewrite(Environment env,Globals globals) {
    Sexp exec = env.lookupVariable(xxxx.z14327).getHead();
    Flowable streams = null;
    Frame cframe_1 = PairFrame.nil;
    // Process is checked first, so the functor branch runs only after this check has returned the
    // empty stream.
    if ((streams = this.MatchProcess(exec,cframe_1,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(streams.getHead())));
        Flowable d_eexec = env.lookupVariable(xxxx.z14333);
        QuotedAtom q0 = new QuotedAtom(xxxx.m4334);
        QuotedAtom q2 = new QuotedAtom(new StringAtom("TextTipFetch"));
        QuotedAtom q3 = new QuotedAtom(new StringAtom("object"));
        // Both functions are fetched at call time; fgb comes from MUtils.the_sexecuting applied to
        // another variable's value.
        Flowable fga = env.lookupVariable(xxxx.z14487);
        Flowable fgb = MUtils.the_sexecuting(xxxx.z12157,env.lookupVariable(xxxx.m2158));
        Compound c0 = null;
        // The one-element list is built on the first call and stored in a static field, so later
        // calls reuse the same Compound object.
        if ((c0 = Zenletia.VBUpgrade.Maps.xxxxx.z14555) == null) {
            c0 = new Compound(Zenletia.VBUpgrade.Maps.xxxxx.m4554,Compound.nil);
            Zenletia.VBUpgrade.Maps.xxxxx.z14555 = c0;
        }
        // Builds a five-element list: quoted m4334, "TextTipFetch" and "object", then the unquoted
        // result of fga applied to a one-element list holding fgb's result on c0, then a final
        // quoted atom. fgb runs before fga, and both run before d_eexec.
        return d_eexec.apply(q0.crossCons(q2.crossCons(q3.crossCons(fga.apply(fgb.apply(c0,((Flowable)null),globals).crossCons(((Flowable)(Compound.nil))),((Flowable)null),globals).crossCons(new QuotedAtom(xxxx.m4556).crossCons(((Flowable)(Compound.nil))))))),((Flowable)null),globals);
    }
    else if ((streams = this.MatchFunctor(exec,cframe_1,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(streams.getHead())));
        Flowable d_eexec = env.lookupVariable(xxxx.z14333);
        QuotedAtom q0 = new QuotedAtom(xxxx.z14339);
        QuotedAtom q2 = new QuotedAtom(new StringAtom("TextTipFetch"));
        QuotedAtom q3 = new QuotedAtom(xxxx.m4340);
        // This branch passes three quoted elements and calls no environment functions apart from
        // the handler.
        return d_eexec.apply(q0.crossCons(q2.crossCons(q3.crossCons(((Flowable)(Compound.nil))))),((Flowable)null),globals);
    }
    else {
        // Reached when the head fits neither shape, for example when any argument follows the
        // functor.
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
    // A non-empty tail fails the match; an empty one returns the frame unchanged, with no bindings
    // added.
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
    // Like MatchFunctorArgs, this accepts only an empty argument list.
    if (exp == Compound.nil) {
        return cframe;
    }
    else {
        return KStream.theEmptyStream;
    }
}
}
}
