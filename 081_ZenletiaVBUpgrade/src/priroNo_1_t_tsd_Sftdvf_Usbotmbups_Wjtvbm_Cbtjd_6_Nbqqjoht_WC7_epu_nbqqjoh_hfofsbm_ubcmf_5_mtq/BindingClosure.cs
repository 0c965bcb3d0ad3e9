/*
 * Implements a closure with four bodies, chosen by closureid, that each accept exactly one
 * argument. Each body binds that argument in a new frame, adjoins the frame to the closure's
 * environment, and evaluates there. Bodies 1 to 3 apply the value of m230794 to a cached
 * one-element list. Body 0 tests its argument against two nested shapes. Every binder returns a
 * Frame on a match or KStream.theEmptyStream otherwise, and callers check for that result before
 * adjoining the frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator;
using QuerySymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq.QuerySymbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq {
[Serializable]
public class BindingClosure : ClosureAtom
{
/// <summary>
/// Selects the body apply runs; values 0 to 3 are handled, and any other value makes apply return
/// null.
/// </summary>
public int closureid;
/// <summary>
/// The globals parameter is not stored; getcopy passes null for it.
/// </summary>
public BindingClosure(int cid, Environment env, Globals globals) : base(env)
{
closureid = cid;

}

/// <summary>
/// Each case first matches args, and the body runs only when the binder returned a frame, in env
/// extended by that frame's bindings.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable ret = null;
Flowable fr = null;
switch (closureid) {
	case 3:
fr = this.BindFirstArgument(args, env, globals);
if (fr!=KStream.theEmptyStream)
	ret=this.ApplyCachedBinding(this.env.adjoin((Frame)fr.getHead()), globals);
		break;
	case 2:
fr = this.BindSingleArgument(args, env, globals);
if (fr!=KStream.theEmptyStream)
	ret=this.ApplyCachedSingle(this.env.adjoin((Frame)fr.getHead()), globals);
		break;
	case 1:
fr = this.BindSingleOperand(args, env, globals);
if (fr!=KStream.theEmptyStream)
	ret=this.ApplyCachedOperand(this.env.adjoin((Frame)fr.getHead()), globals);
		break;
	case 0:
fr = this.BindSecondArgument(args, env, globals);
if (fr!=KStream.theEmptyStream)
	ret=this.Run(this.env.adjoin((Frame)fr.getHead()), globals);
		break;
	default:
		break;
	}
// Reached when args did not have exactly one element, e.g. () or (a b): the symbol m230776 yields
// the empty stream, any other symbol is returned unchanged, and anything else raises
// OutOfTheLanguageException.
if (fr==KStream.theEmptyStream)
  if (exp == QuerySymbols.m230776)
    ret =KStream.theEmptyStream;
  else if (exp is SymbolAtom)
    ret = exp;
  else
     throw new OutOfTheLanguageException(exp);

return ret;
}

/// <summary>
/// Continuation used by the GenericInternalFunction built in MapArgumentsFlattened. Its state holds
/// the remaining argument list, env and globals, and arg is the frame matched for the first
/// argument.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable ret = null;
switch (label) {
	case 0:
ret = this.AddArgumentBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
	default:
		break;
	}
return ret;
}

public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
{
Frame cframe=PairFrame.nil;
// Matches only a one-element list: (x) binds m230754 to x, while () and (x y) give the empty
// stream.
if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe=cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable)exp.car));
return cframe;

}
else
return KStream.theEmptyStream;

}

public Flowable ApplyCachedBinding( Environment env, Globals globals)
{
// The argument list is built on the first call, kept in VbMappingConstants.CompoundSlot04 and
// reused, so every later call passes the same Compound.
return env.lookupVariable(QuerySymbols.m230794).apply(VbMappingConstants.CompoundSlot04!=null? VbMappingConstants.CompoundSlot04 : VbMappingConstants.CompoundSlot04=new Compound((Sexp)VbMappingConstants.EventLogWarningKey,Compound.nil), null , globals);

}

public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
{
Frame cframe=PairFrame.nil;
if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe=cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable)exp.car));
return cframe;

}
else
return KStream.theEmptyStream;

}

/// <summary>
/// Like ApplyCachedBinding, but the cached list holds EventLogInformationKey in CompoundSlot05.
/// </summary>
public Flowable ApplyCachedSingle( Environment env, Globals globals)
{
return env.lookupVariable(QuerySymbols.m230794).apply(VbMappingConstants.CompoundSlot05!=null? VbMappingConstants.CompoundSlot05 : VbMappingConstants.CompoundSlot05=new Compound((Sexp)VbMappingConstants.EventLogInformationKey,Compound.nil), null , globals);

}

public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
{
Frame cframe=PairFrame.nil;
if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe=cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable)exp.car));
return cframe;

}
else
return KStream.theEmptyStream;

}

/// <summary>
/// Like ApplyCachedBinding, but the cached list holds EventLogErrorKey in CompoundSlot06.
/// </summary>
public Flowable ApplyCachedOperand( Environment env, Globals globals)
{
return env.lookupVariable(QuerySymbols.m230794).apply(VbMappingConstants.CompoundSlot06!=null? VbMappingConstants.CompoundSlot06 : VbMappingConstants.CompoundSlot06=new Compound((Sexp)VbMappingConstants.EventLogErrorKey,Compound.nil), null , globals);

}

/// <summary>
/// Binds the single argument to z1230787, which EvaluateWithBindings reads back as the term to
/// inspect.
/// </summary>
public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
{
Frame cframe=PairFrame.nil;
if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe=cframe.addBinding(new Binding(QuerySymbols.z1230787, (Flowable)exp.car));
return cframe;

}
else
return KStream.theEmptyStream;

}





public Flowable Run( Environment env, Globals globals)
{
return this.EvaluateWithBindings(env, globals);

}




public Flowable EvaluateWithBindings( Environment env, Globals globals)
{
Sexp exp = env.lookupVariable(QuerySymbols.z1230787).getHead();
Flowable fr=null;
Frame cframe=PairFrame.nil;
// The shapes are tried in order, so a term (z1230791 a b) is taken by this branch, and the next
// branch only sees other terms.
if ((fr=this.ExpandBindingArguments(exp, cframe, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)fr.getHead());
	// Calls m230846 through MUtils.the_sexecuting under z1230845 on a list of AssemblyHelperKey,
	// GetTitleKey and the result of z1230793 on m230794 applied to the cached
	// QualifiedGetExecutingAssemblyKey list.
	return MUtils.the_sexecuting(QuerySymbols.z1230845, env.lookupVariable(QuerySymbols.m230846)).apply(VbMappingConstants.AssemblyHelperKey.crossCons(VbMappingConstants.GetTitleKey.crossCons(env.lookupVariable(QuerySymbols.z1230793).apply(env.lookupVariable(QuerySymbols.m230794).apply(VbMappingConstants.CompoundSlot52!=null? VbMappingConstants.CompoundSlot52 : VbMappingConstants.CompoundSlot52=new Compound((Sexp)VbMappingConstants.QualifiedGetExecutingAssemblyKey,Compound.nil), null , globals).crossCons(Compound.nil),null , globals).crossCons(Compound.nil))), null , globals);
}

else if ((fr=this.ExpandFunctorArguments(exp, cframe, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)fr.getHead());
	// Applies m230882 to the cached TitleKey list, then applies that result to one value. For
	// (z1230815 (z1230791 a b) c), the value comes from passing a and b to the function bound to
	// z1230791, then that result and c to the function bound to z1230815.
	return env.lookupVariable(QuerySymbols.m230882).apply(VbMappingConstants.CompoundSlot08!=null? VbMappingConstants.CompoundSlot08 : VbMappingConstants.CompoundSlot08=new Compound((Sexp)VbMappingConstants.TitleKey,Compound.nil), null , globals).apply(env.lookupVariable(QuerySymbols.z1230815).apply(env.lookupVariable(QuerySymbols.z1230791).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(env.lookupVariable(QuerySymbols.m230788).crossCons(Compound.nil)),null , globals).crossCons(env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil)),null , globals).crossCons(Compound.nil),null , globals);
}

else {
// When neither shape matched, the result is the empty list Compound.nil, not the empty stream.
fr=PairFrame.nil;
return Compound.nil;
}

}



public Flowable ExpandFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1230815)) != null) {
	// The first argument must have the form (z1230791 a b), and the remaining arguments must then
	// be exactly one more term.
	return (Flowable)this.MapArgumentsFlattened(((Compound)exp).cdr, cframe, env, globals);
}

else
return KStream.theEmptyStream;

}

public Flowable MapArgumentsFlattened(Compound exp, Frame cframe, Environment env, Globals globals)
{
{
if (!(exp==Compound.nil)) {
// Matches only the first argument here; the rest is checked later, in call label 0, through
// flatmap.
Flowable fr = (Flowable)this.ExpandOperandArguments(exp.car, cframe, env, globals);
BindingClosure autoObj =this;
int autoCId=0;
{object[] autoObjParm = new object[3];

autoObjParm[0] = exp.cdr;
autoObjParm[1] = env;
autoObjParm[2] = globals;

return  fr.flatmap( (InternalFunction)new GenericInternalFunction(autoObj,autoCId,autoObjParm)); }

}

else
return KStream.theEmptyStream;
}

}

public Flowable AddArgumentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Accepts only a one-element rest: for (c), binds m230812 to c on top of the frame from the first
// argument, and an empty or longer rest gives the empty stream.
if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe=cframe.addBinding(new Binding(QuerySymbols.m230812, (Flowable)exp.car));
return cframe;

}
else
return KStream.theEmptyStream;

}

public Flowable ExpandOperandArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1230791)) != null) {
	return this.BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
}

else
return KStream.theEmptyStream;

}

public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Needs exactly two arguments: (a b) binds m230754 to a and m230788 to b, and any other length
// gives the empty stream.
if (exp.Length()==2) {
	cframe=cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable)exp.car));
exp=exp.cdr;
	cframe=cframe.addBinding(new Binding(QuerySymbols.m230788, (Flowable)exp.car));
exp=exp.cdr;
return cframe;

}
else
return KStream.theEmptyStream;

}



public Flowable ExpandBindingArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1230791)) != null) {
	return this.BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
}

else
return KStream.theEmptyStream;

}



/// <summary>
/// Same match as BindTwoArguments, used by the first shape in EvaluateWithBindings.
/// </summary>
public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==2) {
	cframe=cframe.addBinding(new Binding(QuerySymbols.m230754, (Flowable)exp.car));
exp=exp.cdr;
	cframe=cframe.addBinding(new Binding(QuerySymbols.m230788, (Flowable)exp.car));
exp=exp.cdr;
return cframe;

}
else
return KStream.theEmptyStream;

}

/// <summary>
/// Returns a closure with the same body selector bound to the given environment.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new BindingClosure(closureid, env, null);
}
}
}
