/*
 * Exposes four members of a wrapped CMethodInfo native object as evaluator closures, selected by
 * closureid. The ids are 0 for the proxy, 1 for interface info, 2 for the parameter count and 3
 * for the invoke kind. apply passes the arguments to a Try method, which accepts only an empty
 * list and evaluates in the closure's environment adjoined with the head of an empty frame. The
 * Compute methods then read TheInstance, unwrap the CMethodInfo and convert the result. Interface
 * info additionally goes through the function bound to WrapVbsldCinterfaceinfo.
 */
using System;
using VBSLD;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
	[Serializable()]
	public class MethodInfoClosure2:ClosureAtom
	{ 
public MethodInfoClosure2(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid=cid;
}
/// <summary>
/// Set from MethodInfoConstructor.execbody with values 0 to 3. Note that the order differs from the
/// ElemDescClosure ids.
/// </summary>
public int closureid=0;

public  Flowable EvalInvokeKind(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ComputeInvokeKind(env,globals);
}
public  Flowable ComputeInvokeKind(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
// An instance that is not a NativeTypedExpression raises UnknownErrorException. A native object
// that is not a CMethodInfo fails at the cast instead.
if (instance is NativeTypedExpression) {

// The invoke kind is cast to long before it is wrapped, because IntegerAtom is built from the
// converted value.
return new IntegerAtom((long)((CMethodInfo)((NativeTypedExpression)instance).getNativeInstance()).GetInvokeKind());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

public  Flowable EvalNumParams(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ComputeNumParams(env,globals);
}
public  Flowable ComputeNumParams(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
if (instance is NativeTypedExpression) {

return new IntegerAtom(((CMethodInfo)((NativeTypedExpression)instance).getNativeInstance()).GetNumParams());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

/// <summary>
/// The wrapped interface info becomes a one-element list via crossCons with nil. That list is
/// applied to the function bound to WrapVbsldCinterfaceinfo, with a null expression.
/// </summary>
public  Flowable ApplyToInterfaceInfo(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(SymbolNames.WrapVbsldCinterfaceinfo).apply((ComputeInterfaceInfo(env,globals)).crossCons((Flowable) Compound.nil),null,globals);
}
public  Flowable ComputeInterfaceInfo(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
if (instance is NativeTypedExpression) {

return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((CMethodInfo)((NativeTypedExpression)instance).getNativeInstance()).GetInterfaceInfo());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

public  Flowable EvalProxy(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ComputeProxy(env,globals);
}
public  Flowable ComputeProxy(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
if (instance is NativeTypedExpression) {

// The value from _GetProxy is wrapped directly in an IntegerAtom.
return new IntegerAtom(((CMethodInfo)((NativeTypedExpression)instance).getNativeInstance())._GetProxy());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

/// <summary>
/// An id outside 0 to 3 leaves frame null, and the method returns null.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) { Flowable result=null;Flowable frame=null;
switch(closureid) {
case 0:frame=TryEvalProxy(args,globals,ref result);break;
case 1:frame=TryApplyToInterfaceInfo(args,globals,ref result);break;
case 2:frame=TryEvalNumParams(args,globals,ref result);break;
case 3:frame=TryEvalInvokeKind(args,globals,ref result);break;
}

// This branch runs only when arguments were supplied. Callxoperator gives the empty stream, a
// symbol exp is returned unchanged, and any other exp throws OutOfTheLanguageException.
if(frame == KStream.theEmptyStream) { if(exp == SymbolNames.Callxoperator) { result=KStream.theEmptyStream; } else if((exp is SymbolAtom)) {
result=exp;
}
else throw new OutOfTheLanguageException(exp);}return result;}
/// <summary>
/// The call succeeds only with no arguments. Returning the empty frame signals the match, and the
/// value travels back through result.
/// </summary>
public  Flowable TryEvalProxy(Compound args,Zenletia.Kablok.Runtime.evaluator.Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = EvalProxy(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }
public  Flowable TryApplyToInterfaceInfo(Compound args,Zenletia.Kablok.Runtime.evaluator.Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = ApplyToInterfaceInfo(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }
public  Flowable TryEvalNumParams(Compound args,Zenletia.Kablok.Runtime.evaluator.Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = EvalNumParams(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }
public  Flowable TryEvalInvokeKind(Compound args,Zenletia.Kablok.Runtime.evaluator.Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = EvalInvokeKind(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }

/// <summary>
/// The copy keeps the id and is bound to the given environment. Its globals are null, which the
/// constructor does not store.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return new MethodInfoClosure2(closureid,env,null);
}
	}
}
