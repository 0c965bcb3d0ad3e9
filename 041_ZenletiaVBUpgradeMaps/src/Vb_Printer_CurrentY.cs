/*
 * Builds a replacement call from a matched expression, trying two pattern alternatives in a fixed
 * order. `apply` binds its arguments under `xxxx.z139`, and `m94` matches only the head of that
 * value. First it tries `m96`/`z195`: functor `xxxx.z145` with exactly two arguments. Then it
 * tries `z1103`, which needs functor `xxxx.z157`, a `z145` first argument checked by
 * `z1101`/`m100`, and one trailing element bound by `z199` through `call`. Each branch builds a
 * call from environment lookups, and no match gives `Compound.nil`.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.Maps {

[Serializable]
public class Vb_Printer_CurrentY : ClosureAtom{

    public Vb_Printer_CurrentY(Environment env) : base(env){


    }


    /// <summary>
    /// The environment returned by `MUtils.mmpat` for pattern `xxxx.z139` over `args` is what `m94`
    /// reads its input from.
    /// </summary>
    public override  Flowable apply(Compound args, Flowable exp, Globals globals){ 
        Environment env = null;
     env = MUtils.mmpat(xxxx.z139, args, this.env);
      return this.m94(env, globals);
    }


    public Flowable m94(Environment env, Globals globals){ 
        Sexp exp = env.lookupVariable(xxxx.z139).getHead();
         Flowable minv10 = null;
     Frame cframe = PairFrame.nil;
     // Tested before the `z157` alternative, so this branch wins whenever both could apply.
     // Failure is signalled by `KStream.theEmptyStream`.
     if ( ! (((( minv10 = this.m96(exp, cframe, env, globals))) == KStream.theEmptyStream))){{
     // The first frame of the match stream is adjoined, which makes the `xxxx.m12` and `xxxx.m42`
     // bindings visible to the lookups that follow.
     Environment nenv = env.adjoin((Frame)minv10.getHead());
      Flowable funcall0 = nenv.lookupVariable(xxxx.m46);
     Flowable funcall1 = nenv.lookupVariable(xxxx.z147).apply(Compound.nil, null, globals);
     Flowable funcall3 = nenv.lookupVariable(xxxx.m48);
     // Passes (`xxxx.z147()`, `xxxx.m48` applied to a one-element list of `xxxxx.z197`) to
     // `xxxx.m46`. The list is created once, kept in `xxxxx.m98` and shared with the second
     // branch.
     return funcall0.apply(funcall1.crossCons(funcall3.apply(xxxxx.m98 == null?(xxxxx.m98 = new Compound(xxxxx.z197, Compound.nil)) : xxxxx.m98, null, globals).crossCons(Compound.nil)), null, globals);
     }} else if ( ! (((( minv10 = this.z1103(exp, cframe, env, globals))) == KStream.theEmptyStream))){{
     Environment nenv = env.adjoin((Frame)minv10.getHead());
      Flowable funcall2 = nenv.lookupVariable(xxxx.m58);
     Flowable funcall0 = nenv.lookupVariable(xxxx.m46);
     Flowable funcall1 = nenv.lookupVariable(xxxx.z147).apply(Compound.nil, null, globals);
     Flowable funcall3 = nenv.lookupVariable(xxxx.m48);
     // Wraps the same `m46` call in `xxxx.m58`. The second argument is `xxxx.z159` applied to
     // (`xxxx.z189()`, value of `xxxx.m54`), a binding supplied by `z199`.
     return funcall2.apply(funcall0.apply(funcall1.crossCons(funcall3.apply(xxxxx.m98 == null?(xxxxx.m98 = new Compound(xxxxx.z197, Compound.nil)) : xxxxx.m98, null, globals).crossCons(Compound.nil)), null, globals).crossCons(nenv.lookupVariable(xxxx.z159).apply(nenv.lookupVariable(xxxx.z189).apply(Compound.nil, null, globals).crossCons(nenv.lookupVariable(xxxx.m54).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))   , null, globals);
     }} else{ 
         minv10 = PairFrame.nil;
     // Neither alternative matched, so an empty list is returned instead of a stream.
     return Compound.nil;
     }}


    public Flowable z1103(Sexp exp, Frame cframe, Environment env, Globals globals){ 
        // A null result from the `xxxx.z157` functor check means no match; otherwise the argument
        // list goes to `m102`.
        if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z157))) != null){ 
        return this.m102((( Compound)exp).cdr, cframe, env, globals);
    } else{ 
        return KStream.theEmptyStream;
    }}


    public Flowable m102(Compound exp, Frame cframe, Environment env, Globals globals){ 
        if ( ! ((exp == Compound.nil))){ 
        // `z1101` must accept the first argument. `flatmap` hands each frame to `call` label 0,
        // with the rest of the arguments, `env` and `globals` carried in the state array. An empty
        // list fails immediately.
        return this.z1101(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
    } else{ 
        return KStream.theEmptyStream;
    }}


    public Flowable z199(Compound exp, Frame cframe, Environment env, Globals globals){ 
        // Exactly one element must remain. For example, `(a)` adds `xxxx.m54`=`a` to the incoming
        // frame, and `()` or `(a b c)` give the empty stream.
        if ( ! ((( exp == Compound.nil ) || ( exp.cdr != Compound.nil))))
        { cframe = cframe.addBinding(new Binding(xxxx.m54, exp.car));
        return cframe;
    }else{ 
        return KStream.theEmptyStream;
    }}


    public Flowable z1101(Sexp exp, Frame cframe, Environment env, Globals globals){ 
        if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z145))) != null){ 
        return this.m100((( Compound)exp).cdr, cframe, env, globals);
    } else{ 
        return KStream.theEmptyStream;
    }}


    public Flowable m100(Compound exp, Frame cframe, Environment env, Globals globals){ 
        // Requires two arguments. For example, `(p q)` yields `xxxx.m12`=`p` and `xxxx.m42`=`q`,
        // which `z199` later extends.
        if ( (exp.Length() == 2))
        { cframe = cframe.addBinding(new Binding(xxxx.m12, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(xxxx.m42, exp.car));
        exp = exp.cdr;
        return cframe;
    }else{ 
        return KStream.theEmptyStream;
    }}


    public Flowable m96(Sexp exp, Frame cframe, Environment env, Globals globals){ 
        if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z145))) != null){ 
        return this.z195((( Compound)exp).cdr, cframe, env, globals);
    } else{ 
        return KStream.theEmptyStream;
    }}


    public Flowable z195(Compound exp, Frame cframe, Environment env, Globals globals){ 
        // Same two-argument binding rule as `m100`, here for the top-level form that `m94` tries
        // first.
        if ( (exp.Length() == 2))
        { cframe = cframe.addBinding(new Binding(xxxx.m12, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(xxxx.m42, exp.car));
        exp = exp.cdr;
        return cframe;
    }else{ 
        return KStream.theEmptyStream;
    }}


    /// <summary>
    /// Resumes the stream chain from `m102`, with `arg` as the frame from `z1101`. Label 0 is the
    /// only case, and other labels return null.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg) { 
        Flowable minv10 = null;
     switch(label){
     case 0: minv10 = this.z199((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
     break;
     }
     return minv10;
   }


}
}
