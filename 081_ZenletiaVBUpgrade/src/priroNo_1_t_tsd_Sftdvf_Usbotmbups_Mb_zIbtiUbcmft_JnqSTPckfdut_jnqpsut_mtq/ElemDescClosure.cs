/*
 * Exposes the members of a wrapped CElemDesc native object to the Kablok evaluator as callable
 * closures. Each instance carries a closureid that apply uses to choose the member: 0 is the name,
 * 1 the variant test, 2 the OLE colour test and 3 the VB type info. apply hands the argument list
 * to a Try method, which accepts only an empty list and then runs the matching Eval or Apply
 * method in the closure's environment, adjoined with the head of an empty frame. The Compute
 * methods read TheInstance from that environment, unwrap the CElemDesc and convert its answer into
 * an evaluator value.
 */
using System;
using VBSLD;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
	[Serializable()]
	public class ElemDescClosure:ClosureAtom
	{ 
/// <summary>
/// The globals argument is not stored; only the id and the environment passed to the base are kept.
/// </summary>
public ElemDescClosure(int cid,Environment env,Globals globals) : base(env)
{
closureid=cid;
}
/// <summary>
/// Selects the branch taken in apply. ElemDescConstructor.execbody assigns ids 0 to 3, and getcopy
/// carries the id over to the copy.
/// </summary>
public int closureid=0;

/// <summary>
/// The wrapped type info is turned into a one-element list by crossCons with nil. That list is
/// passed to whatever function is bound to WrapVbsldVbtypeinfo, with a null expression.
/// </summary>
public  Flowable ApplyToVBTypeInfo(Environment env,Globals globals) {
return env.lookupVariable(SymbolNames.WrapVbsldVbtypeinfo).apply((ComputeVBTypeInfo(env,globals)).crossCons((Flowable) Compound.nil),null,globals);
}
public  Flowable ComputeVBTypeInfo(Environment env,Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
// TheInstance must be a NativeTypedExpression holding a CElemDesc. Any other Flowable raises
// UnknownErrorException, and a different native type fails at the cast.
if (instance is NativeTypedExpression) {

return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((CElemDesc)((NativeTypedExpression)instance).getNativeInstance()).GetVBTypeInfo());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

public  Flowable EvalIsOleColor(Environment env,Globals globals) {
return ComputeIsOleColor(env,globals);
}
public  Flowable ComputeIsOleColor(Environment env,Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
if (instance is NativeTypedExpression) {

// The result of IsOLECOLORFromAx is returned inside an IntegerAtom rather than as a boolean atom.
return new IntegerAtom(((CElemDesc)((NativeTypedExpression)instance).getNativeInstance()).IsOLECOLORFromAx());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

public  Flowable EvalIsVariant(Environment env,Globals globals) {
return ComputeIsVariant(env,globals);
}
public  Flowable ComputeIsVariant(Environment env,Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
if (instance is NativeTypedExpression) {

return new IntegerAtom(((CElemDesc)((NativeTypedExpression)instance).getNativeInstance()).IsVariantFromAx());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

public  Flowable EvalName(Environment env,Globals globals) {
return ComputeName(env,globals);
}
public  Flowable ComputeName(Environment env,Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
if (instance is NativeTypedExpression) {

return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(((CElemDesc)((NativeTypedExpression)instance).getNativeInstance()).GetName());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

/// <summary>
/// With an id outside 0 to 3, frame stays null and the method returns null. When the Try method
/// rejects its arguments, the result depends on exp. For Callxoperator the result is the empty
/// stream. For a symbol it is the symbol itself, so calling GetName with one argument and a symbol
/// exp yields that symbol. Anything else throws OutOfTheLanguageException.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) { Flowable result=null;Flowable frame=null;
switch(closureid) {
case 0:frame=TryEvalName(args,globals,ref result);break;
case 1:frame=TryEvalIsVariant(args,globals,ref result);break;
case 2:frame=TryEvalIsOleColor(args,globals,ref result);break;
case 3:frame=TryApplyToVBTypeInfo(args,globals,ref result);break;
}

if(frame == KStream.theEmptyStream) { if(exp == SymbolNames.Callxoperator) { result=KStream.theEmptyStream; } else if((exp is SymbolAtom)) {
result=exp;
}
else throw new OutOfTheLanguageException(exp);}return result;}
/// <summary>
/// The empty frame returned here tells apply that the call matched. The value itself comes back
/// through result.
/// </summary>
public  Flowable TryEvalName(Compound args,Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = EvalName(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }
public  Flowable TryEvalIsVariant(Compound args,Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = EvalIsVariant(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }
public  Flowable TryEvalIsOleColor(Compound args,Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = EvalIsOleColor(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }
public  Flowable TryApplyToVBTypeInfo(Compound args,Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = ApplyToVBTypeInfo(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }

/// <summary>
/// The copy keeps closureid but is bound to the new environment. Passing null for globals is
/// harmless because the constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return new ElemDescClosure(closureid,env,null);
}
	}
}
