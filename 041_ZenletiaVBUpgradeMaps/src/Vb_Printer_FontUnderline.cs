/*
 * Two closure classes turn a matched argument expression into a call built from functions found in
 * the environment. Each apply binds its arguments to the pattern xxxx.z139, takes the head of that
 * binding and tries two shapes in order. The first shape is a direct two-argument term under
 * functor xxxx.z145. The second is an xxxx.z157 term whose first element is such a term and whose
 * remainder is exactly one element, matched in two stages joined by flatmap and the label-0
 * continuation in call. Matchers return a Frame on success or KStream.theEmptyStream on failure,
 * and the frame is adjoined to the environment before any lookup; if neither shape matches,
 * Compound.nil is returned.
 */
namespace Zenletia.VBUpgrade.Maps {
using io = System.IO;
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Thread = System.Threading.Thread;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

/// <summary>
/// The inherited base.env is the environment that apply uses for binding the z139 pattern on each
/// call.
/// </summary>
[Serializable()]
public class Vb_Printer_FontUnderline :ClosureAtom
{

    public Vb_Printer_FontUnderline(Environment env)
    : base(env) {}

    /// <summary>
    /// Binds args to xxxx.z139 relative to base.env and evaluates in the resulting environment.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals  globals)
    {
        Environment lenv = null;
        lenv = MUtils.mmpat(xxxx.z139,args,base.env);
        return m310(lenv, globals);
    }

    public Flowable m310(Environment env, Globals  globals)
    {Sexp e = env.lookupVariable(xxxx.z139).getHead();
    Flowable  value= null;
    Frame  cframe = PairFrame.nil;
    // The direct z145 form is tested first, so an expression matching it never reaches the nested
    // z157 test.
    if((value = m312(e,cframe,env, globals)) != KStream.theEmptyStream)
    {
                        // The frame's bindings must be in env before the lookups below, since m46,
                        // m48 and the rest are resolved through it.
                        env = env.adjoin(((Frame)(value.getHead())));
                        Flowable asig = env.lookupVariable(xxxx.m46);
                        Flowable  objpath = env.lookupVariable(xxxx.z147).apply(Compound.nil, null, globals);
                        Flowable  msg = env.lookupVariable(xxxx.m48);
                        // The one-element argument list is built on first use and kept in
                        // xxxxx.m314, so later calls and both branches reuse the same Compound.
                        Compound  args = xxxxx.m314 ?? (xxxxx.m314 = new Compound(xxxxx.z1313, Compound.nil));
                        Flowable asigArg = msg.apply(args, null, globals).crossCons(Compound.nil);
                        // asig receives objpath followed by msg's result, a two-element argument
                        // list such as (objpath result).
                        return asig.apply(objpath.crossCons(asigArg),null, globals);
    }
    else if((value = z1319(e,cframe,env, globals)) != KStream.theEmptyStream)
    {
                        env = env.adjoin(((Frame)(value.getHead())));
                        Flowable print = env.lookupVariable(xxxx.m58);
                        Flowable asig = env.lookupVariable(xxxx.m46);
                        Flowable  objpath = env.lookupVariable(xxxx.z147).apply(Compound.nil, null, globals);
                        Flowable  msg = env.lookupVariable(xxxx.m48);
                        Compound  args = xxxxx.m314 ?? (xxxxx.m314 = new Compound(xxxxx.z1313, Compound.nil));
                        Flowable printArg = msg.apply(args, null, globals).crossCons(Compound.nil);
                        // print gets two arguments: the asig call built as in the first branch,
                        // and z159 applied to the result of z1221 followed by the m54 value bound
                        // by z1315.
                        return print.apply(asig.apply(objpath.crossCons(printArg),null, globals).crossCons(env.lookupVariable(xxxx.z159).apply(env.lookupVariable(xxxx.z1221).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m54).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)),null, globals);
    }
    else
    {
                        value = PairFrame.nil;
                        // Neither shape matched, so an empty compound is returned instead of the
                        // empty stream.
                        return Compound.nil;
    }
    }public Flowable z1319(Sexp exp, Frame cframe, Environment env, Globals globals)
    {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z157)) != null)
    {
                    return m318((((Compound)exp).cdr), cframe, env,globals);
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Matches the first argument with z1317, then for each frame it yields runs label 0 of call,
    /// with the remaining arguments, env and globals stored in the state array. The frame itself
    /// arrives as call's arg, so z1315 extends the m12 and m42 bindings already made. An empty list
    /// cannot match.
    /// </summary>
    public Flowable m318(Compound exp, Frame cframe, Environment env, Globals globals)
    {if(exp != Compound.nil)
    {
                return (z1317(((Compound)exp).car, cframe, env,globals)).flatmap(
                                    new GenericInternalFunction(
                    this
                    , (int)0
                    , new object[]{((Compound)exp).cdr
,env
,globals}
                ));
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Succeeds only when exactly one element remains: for (x) it binds m54 to x, while () or (x y)
    /// give the empty stream, so that frame contributes nothing to the flatmap result.
    /// </summary>
    public Flowable z1315(Compound exp, Frame cframe, Environment env, Globals globals)
    {if(!(exp == Compound.nil ? true : ((Compound)exp).cdr != Compound.nil))
    {
                    cframe = cframe.addBinding(new Binding(xxxx.m54, (Flowable) ((Compound)exp).car));
                    return cframe;
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Same functor test as m312, here applied to the first element of the z157 form.
    /// </summary>
    public Flowable z1317(Sexp exp, Frame cframe, Environment env, Globals globals)
    {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z145)) != null)
    {
                    return m316((((Compound)exp).cdr), cframe, env,globals);
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Requires exactly two arguments: (a b) yields a frame with m12 bound to a and m42 bound to b,
    /// while one or three arguments give the empty stream.
    /// </summary>
    public Flowable m316(Compound exp, Frame cframe, Environment env, Globals globals)
    {if(exp.Length() == 2)
    {
                    cframe = cframe.addBinding(new Binding(xxxx.m12, (Flowable) ((Compound)exp).car));
                    exp = (((Compound)exp).cdr);
                    cframe = cframe.addBinding(new Binding(xxxx.m42, (Flowable) ((Compound)exp).car));
                    exp = (((Compound)exp).cdr);
                    return cframe;
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Entry matcher for the direct form; the expression must carry functor xxxx.z145.
    /// </summary>
    public Flowable m312(Sexp exp, Frame cframe, Environment env, Globals globals)
    {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z145)) != null)
    {
                    return z1311((((Compound)exp).cdr), cframe, env,globals);
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Binds the same two names as m316, so both shapes make m12 and m42 visible to the lookups in
    /// m310.
    /// </summary>
    public Flowable z1311(Compound exp, Frame cframe, Environment env, Globals globals)
    {if(exp.Length() == 2)
    {
                    cframe = cframe.addBinding(new Binding(xxxx.m12, (Flowable) ((Compound)exp).car));
                    exp = (((Compound)exp).cdr);
                    cframe = cframe.addBinding(new Binding(xxxx.m42, (Flowable) ((Compound)exp).car));
                    exp = (((Compound)exp).cdr);
                    return cframe;
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Continuation reached through the GenericInternalFunction made in m318. Label 0 unpacks the
    /// stored remaining arguments, environment and globals and treats arg as the frame to extend;
    /// any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg){
                            Flowable test0 = null;
                        switch(label)
                        {
                            case 0:
                                    test0 = z1315((Compound)state[0] ,(Frame)(arg) ,(Environment)state[1] ,(Globals)state[2]);
                                break;
                        }
                        return test0;
    }
}

/// <summary>
/// Same matching scheme as Vb_Printer_FontUnderline; the output differs only in the cached list
/// built from xxxxx.z1327 and in using xxxx.z1175 in the nested form.
/// </summary>
[Serializable()]
public class Vb_Printer_ForeColor :ClosureAtom
{

    public Vb_Printer_ForeColor(Environment env)
    : base(env) {}

    /// <summary>
    /// Binds args to xxxx.z139 relative to base.env, as in Vb_Printer_FontUnderline.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals  globals)
    {
        Environment lenv = null;
        lenv = MUtils.mmpat(xxxx.z139,args,base.env);
        return m324(lenv, globals);
    }

    public Flowable m324(Environment env, Globals  globals)
    {Sexp e = env.lookupVariable(xxxx.z139).getHead();
    Flowable  value= null;
    Frame  cframe = PairFrame.nil;
    if((value = m326(e,cframe,env, globals)) != KStream.theEmptyStream)
    {
                        env = env.adjoin(((Frame)(value.getHead())));
                        Flowable asig = env.lookupVariable(xxxx.m46);
                        Flowable  objpath = env.lookupVariable(xxxx.z147).apply(Compound.nil, null, globals);
                        Flowable  msg = env.lookupVariable(xxxx.m48);
                        // Built once and stored in xxxxx.m328, then shared by both branches and
                        // later calls.
                        Compound  args = xxxxx.m328 ?? (xxxxx.m328 = new Compound(xxxxx.z1327, Compound.nil));
                        Flowable asigArg = msg.apply(args, null, globals).crossCons(Compound.nil);
                        // asig is applied to objpath followed by msg's result on the cached list.
                        return asig.apply(objpath.crossCons(asigArg),null, globals);
    }
    else if((value = z1333(e,cframe,env, globals)) != KStream.theEmptyStream)
    {
                        env = env.adjoin(((Frame)(value.getHead())));
                        Flowable print = env.lookupVariable(xxxx.m58);
                        Flowable asig = env.lookupVariable(xxxx.m46);
                        Flowable  objpath = env.lookupVariable(xxxx.z147).apply(Compound.nil, null, globals);
                        Flowable  msg = env.lookupVariable(xxxx.m48);
                        Compound  args = xxxxx.m328 ?? (xxxxx.m328 = new Compound(xxxxx.z1327, Compound.nil));
                        Flowable printArg = msg.apply(args, null, globals).crossCons(Compound.nil);
                        // print receives the asig call and z159 applied to the z1175 result
                        // followed by the m54 value from z1329.
                        return print.apply(asig.apply(objpath.crossCons(printArg),null, globals).crossCons(env.lookupVariable(xxxx.z159).apply(env.lookupVariable(xxxx.z1175).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m54).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)),null, globals);
    }
    else
    {
                        value = PairFrame.nil;
                        // No shape matched; the caller gets an empty compound.
                        return Compound.nil;
    }
    }public Flowable z1333(Sexp exp, Frame cframe, Environment env, Globals globals)
    {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z157)) != null)
    {
                    return m332((((Compound)exp).cdr), cframe, env,globals);
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// The first argument must match z1331; flatmap hands each resulting frame to call label 0
    /// together with the rest of the list, env and globals.
    /// </summary>
    public Flowable m332(Compound exp, Frame cframe, Environment env, Globals globals)
    {if(exp != Compound.nil)
    {
                return (z1331(((Compound)exp).car, cframe, env,globals)).flatmap(
                                    new GenericInternalFunction(
                    this
                    , (int)0
                    , new object[]{((Compound)exp).cdr
,env
,globals}
                ));
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Exactly one remaining element binds m54; zero or several yield the empty stream.
    /// </summary>
    public Flowable z1329(Compound exp, Frame cframe, Environment env, Globals globals)
    {if(!(exp == Compound.nil ? true : ((Compound)exp).cdr != Compound.nil))
    {
                    cframe = cframe.addBinding(new Binding(xxxx.m54, (Flowable) ((Compound)exp).car));
                    return cframe;
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Nested-term check on the first element of the z157 form, using functor xxxx.z145.
    /// </summary>
    public Flowable z1331(Sexp exp, Frame cframe, Environment env, Globals globals)
    {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z145)) != null)
    {
                    return m330((((Compound)exp).cdr), cframe, env,globals);
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Two arguments bind m12 and m42 in order; any other count fails with the empty stream.
    /// </summary>
    public Flowable m330(Compound exp, Frame cframe, Environment env, Globals globals)
    {if(exp.Length() == 2)
    {
                    cframe = cframe.addBinding(new Binding(xxxx.m12, (Flowable) ((Compound)exp).car));
                    exp = (((Compound)exp).cdr);
                    cframe = cframe.addBinding(new Binding(xxxx.m42, (Flowable) ((Compound)exp).car));
                    exp = (((Compound)exp).cdr);
                    return cframe;
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Direct-form entry requiring functor xxxx.z145.
    /// </summary>
    public Flowable m326(Sexp exp, Frame cframe, Environment env, Globals globals)
    {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z145)) != null)
    {
                    return z1325((((Compound)exp).cdr), cframe, env,globals);
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Same two-argument binding as m330, used by the direct form.
    /// </summary>
    public Flowable z1325(Compound exp, Frame cframe, Environment env, Globals globals)
    {if(exp.Length() == 2)
    {
                    cframe = cframe.addBinding(new Binding(xxxx.m12, (Flowable) ((Compound)exp).car));
                    exp = (((Compound)exp).cdr);
                    cframe = cframe.addBinding(new Binding(xxxx.m42, (Flowable) ((Compound)exp).car));
                    exp = (((Compound)exp).cdr);
                    return cframe;
    }
    else
    {
        return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Label 0 resumes the nested match in z1329 with the frame from z1331 as arg; unknown labels
    /// give null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg){
                            Flowable test0 = null;
                        switch(label)
                        {
                            case 0:
                                    test0 = z1329((Compound)state[0] ,(Frame)(arg) ,(Environment)state[1] ,(Globals)state[2]);
                                break;
                        }
                        return test0;
    }
}
}
