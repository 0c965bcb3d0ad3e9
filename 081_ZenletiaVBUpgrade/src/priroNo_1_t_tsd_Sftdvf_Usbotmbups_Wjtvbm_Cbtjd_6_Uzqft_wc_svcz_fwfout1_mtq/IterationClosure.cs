/*
 * Implements four compiled rule closures, chosen by closureid, that match the argument list
 * against a pattern and, on a match, pass the bound pieces to the DecomposeEventReference2
 * function looked up in the environment. Matching builds a Frame of bindings starting from
 * PairFrame.nil. Failure is signalled by returning KStream.theEmptyStream, and apply compares
 * against that exact object. Bodies run in env.adjoin of the match result's head. When apply is
 * given CallXOperator as exp, the AmpDot, Dot and Anything cases defer their bodies through
 * flatmap to call, whose labels 2, 1 and 0 select the same bodies.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
/// <summary>
/// closureid picks the pattern: 3 is AmpDot, 2 is Dot, 1 is Expr and 0 is Anything.
/// </summary>
[Serializable()]
public class IterationClosure : ClosureAtom {

/// <summary>
/// Succeeds only for exactly one argument; zero arguments, or two or more, return the empty stream
/// without being inspected.
/// </summary>
public Flowable MatchAmpDotArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchAmpDotFunctor(exp.car,cframe,env,globals); else return KStream.theEmptyStream;
}

public Flowable MatchAmpDotFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    // wfeFunctorCheckExpression yields null unless exp is a form headed by AmpDot; a non-null
    // result is cast to Compound so that its operands (the cdr) can be bound.
    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AmpDot)) != null) return BindAmpDotOperands(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}

public Flowable BindAmpDotOperands(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    // Requires exactly two operands: the first is bound to Instance and the second to Id. For
    // example, operands x and y give a frame with Instance=x and Id=y, while one or three operands
    // fail.
    if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(LispSymbols.Instance,((Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(LispSymbols.Id,((Flowable)exp.car)));
        exp = exp.cdr;
        return cframe;
    } else  return KStream.theEmptyStream;
}

public Flowable EvalAmpDotBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    // Applies DecomposeEventReference2 to the two-element list (Instance Id), with null as its exp
    // argument, so in the example above it receives (x y).
    return ((Flowable)env.lookupVariable(LispSymbols.DecomposeEventReference2)).apply(((Flowable)env.lookupVariable(LispSymbols.Instance)).crossCons(((Flowable)env.lookupVariable(LispSymbols.Id)).crossCons(((Flowable)Compound.nil))),null,globals);
}

public Flowable MatchDotArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchDotFunctor(exp.car,cframe,env,globals); else return KStream.theEmptyStream;
}

public Flowable MatchDotFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.Dot)) != null) return BindDotOperands(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}

/// <summary>
/// Binds operands the same way as BindAmpDotOperands; the Dot and AmpDot cases differ only in the
/// functor checked and in their bodies.
/// </summary>
public Flowable BindDotOperands(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(LispSymbols.Instance,((Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(LispSymbols.Id,((Flowable)exp.car)));
        exp = exp.cdr;
        return cframe;
    } else  return KStream.theEmptyStream;
}

public Flowable EvalDotBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    // Unlike the AmpDot body, Instance is first passed to RescueRef as a one-element list, and
    // that result takes its place, so DecomposeEventReference2 receives ((RescueRef x) y).
    return ((Flowable)env.lookupVariable(LispSymbols.DecomposeEventReference2)).apply(((Flowable)((Flowable)env.lookupVariable(LispSymbols.RescueRef)).apply(((Flowable)env.lookupVariable(LispSymbols.Instance)).crossCons(((Flowable)Compound.nil)),null,globals)).crossCons(((Flowable)env.lookupVariable(LispSymbols.Id)).crossCons(((Flowable)Compound.nil))),null,globals);
}

public Flowable MatchExprArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    // Binds the single argument itself to Expr, with no functor check.
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe = cframe.addBinding(new Binding(LispSymbols.Expr,((Flowable)exp.car)));
        return cframe;
    } else  return KStream.theEmptyStream;
}

public Flowable EvalExprBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    // Puts nil first where the other bodies put the instance, so the list passed is (nil Expr).
    return ((Flowable)env.lookupVariable(LispSymbols.DecomposeEventReference2)).apply(((Flowable)Compound.nil).crossCons(((Flowable)env.lookupVariable(LispSymbols.Expr)).crossCons(((Flowable)Compound.nil))),null,globals);
}

public Flowable MatchAnythingArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    // Never fails: the whole argument list, even an empty one, is bound, so the Anything case
    // always reaches its body.
    return BindAnythingSegment(exp,exp,cframe,env,globals);
}

public Flowable BindAnythingSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    // The SegmentAtom spans exp up to nil, which covers every argument.
    cframe = cframe.addBinding(new Binding(LispSymbols.Anything,((Flowable)new SegmentAtom(exp,((Compound)Compound.nil)))));
    return cframe;
}

public Flowable EvalAnythingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
    // Returns nil whatever the Anything binding holds.
    return ((Compound)Compound.nil);
}

/// <summary>
/// Entry point for the flatmap deferral in apply. Labels differ from closureid numbers (closureid 3
/// uses label 2, 2 uses 1, 0 uses 0), no label handles Expr, and any other label returns null.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
Flowable result = null;
switch(label){
    case 2:
        // The adjoined environment goes through the static InternalFunction.addjoinresult, which
        // is shared by every instance.
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = EvalAmpDotBody(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
    case 1:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = EvalDotBody(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
    case 0:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = EvalAnythingBody(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
}
return result;
}

public int closureid = 0;

//------------Constructor for closures-------------
public IterationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env)
	{
		// closureid is fixed here; the globals parameter is not stored.
		this.closureid = cid;
	}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	Flowable resul = null;
	Flowable joinres = null;
    switch(closureid)
{
case 3:
joinres = MatchAmpDotArgs(args,env,globals);
// A reference comparison with the shared empty-stream object decides whether the match failed.
if (joinres != KStream.theEmptyStream)
{
// Without CallXOperator the body runs once on the head of the match result; with it, flatmap calls
// back into call with label 2 and globals in state[0].
if(exp != LispSymbols.CallXOperator) resul = EvalAmpDotBody(env.adjoin((Frame)joinres.getHead()),globals); else resul = joinres.flatmap(new GenericInternalFunction(this,2,new object[] { globals }));
}
break;
case 2:
joinres = MatchDotArgs(args,env,globals);
if (joinres != KStream.theEmptyStream)
{
if(exp != LispSymbols.CallXOperator) resul = EvalDotBody(env.adjoin((Frame)joinres.getHead()),globals); else resul = joinres.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
}
break;
case 1:
joinres = MatchExprArgs(args,env,globals);
if (joinres != KStream.theEmptyStream)
{
// The Expr case evaluates directly even under CallXOperator.
resul = EvalExprBody(env.adjoin((Frame)joinres.getHead()),globals);
}
break;
case 0:
joinres = MatchAnythingArgs(args,env,globals);
if (joinres != KStream.theEmptyStream)
{
if(exp != LispSymbols.CallXOperator) resul = EvalAnythingBody(env.adjoin((Frame)joinres.getHead()),globals); else resul = joinres.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));
}
break;
}
// On failure, CallXOperator gets the empty stream (no results), a symbol exp is returned
// unchanged, and anything else raises OutOfTheLanguageException. A closureid outside 0–3 skips
// this block, since joinres stays null, and apply returns null.
if (joinres == KStream.theEmptyStream)
{
if(exp == LispSymbols.CallXOperator)resul = KStream.theEmptyStream;
else if(exp is SymbolAtom) resul = exp;
else throw new OutOfTheLanguageException(exp);
}
return resul;
}

//--------------------clone---------------
public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
// The copy keeps closureid but is bound to the given env; passing null for globals has no effect
// because the constructor ignores it.
return new IterationClosure(this.closureid,env,null);
}

}
}
