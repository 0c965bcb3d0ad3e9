/*
 * Exposes the file name of a wrapped vbTypeLib native object as an evaluator closure. apply
 * accepts only an empty argument list, evaluates in the closure's environment adjoined with the
 * head of an empty frame, and reads TheInstance to unwrap the vbTypeLib and return its file name
 * as a wrapped string.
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
	public class TypeLibClosure:ClosureAtom
	{ 
public TypeLibClosure(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid=cid;
}
/// <summary>
/// Only id 0 is handled in apply. Any other id leaves frame null, and apply then returns null.
/// </summary>
public int closureid=0;

public  Flowable EvalFileName(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ComputeFileName(env,globals);
}
public  Flowable ComputeFileName(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{Flowable instance;
instance=env.lookupVariable(SymbolNames.TheInstance);
// An instance that is not a NativeTypedExpression throws UnknownErrorException. A native object
// that is not a vbTypeLib fails at the cast.
if (instance is NativeTypedExpression) {

return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(((vbTypeLib)((NativeTypedExpression)instance).getNativeInstance()).GetFileName());
}
else { throw new UnknownErrorException("Calling a method to a invalid type"); }
}}

public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) { Flowable result=null;Flowable frame=null;
switch(closureid) {
case 0:frame=TryEvalFileName(args,globals,ref result);break;
}

// Reached when arguments were given. Callxoperator yields the empty stream, a symbol exp is
// returned as is, and any other exp throws OutOfTheLanguageException.
if(frame == KStream.theEmptyStream) { if(exp == SymbolNames.Callxoperator) { result=KStream.theEmptyStream; } else if((exp is SymbolAtom)) {
result=exp;
}
else throw new OutOfTheLanguageException(exp);}return result;}
/// <summary>
/// Returns the empty frame on a match and delivers the file name through result. Any argument makes
/// the call fail to match.
/// </summary>
public  Flowable TryEvalFileName(Compound args,Zenletia.Kablok.Runtime.evaluator.Globals globals,ref Flowable result) {
if(args == Compound.nil) {

PairFrame vars=PairFrame.nil; result = EvalFileName(env.adjoin((Frame)vars.getHead()),globals); return vars; } else return KStream.theEmptyStream; }

/// <summary>
/// The copy keeps closureid, binds to the new environment and passes null globals, which the
/// constructor ignores.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return new TypeLibClosure(closureid,env,null);
}
	}
}
