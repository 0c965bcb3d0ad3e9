/*
 * Implements a closure whose closureid picks one of four bind-and-evaluate pairs. apply dispatches
 * on the id, and the matching BindArguments method accepts or rejects the argument list. On
 * success, the matching Evaluate method runs in this closure's environment adjoined with the new
 * frame. It calls the function bound to ClosureSymbols.m238708 with a one-element list cached in
 * static ClosureCache fields. On rejection, apply returns the empty stream, returns a symbol
 * unchanged, or throws.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13 
{
#pragma warning disable

	
[Serializable]
public class MappingClosureGroup1 : ClosureAtom
{
/// <summary>
/// Set by the constructor and carried over by getcopy; only the values 0 to 3 have a case in apply.
/// </summary>
public int closureid=0;
public MappingClosureGroup1(int cid, Environment env,Globals globals):
base(env)	
{
this.closureid=cid;
}
/// <summary>
/// Accepts only a list of exactly one element. For (x) it binds ClosureSymbols.z1238677 to x in a
/// fresh frame, while nil or (x y) is rejected by returning KStream.theEmptyStream, which apply
/// tests by reference; env and globals are unused.
/// </summary>
public Flowable BindArguments3(Compound exp, Environment env, Globals globals){
Frame arguments = PairFrame.nil;
if(! ( (exp == Compound.nil) || (exp.cdr != Compound.nil) ))
{
arguments = (Frame)arguments.addBinding(new Binding((SymbolAtom)ClosureSymbols.z1238677,(Flowable)exp.car));
return arguments ;
};

return KStream.theEmptyStream;}
/// <summary>
/// Finds the function in the environment that apply built from the bound frame, and calls it with
/// null as the expression parameter.
/// </summary>
public Flowable Evaluate3(Environment env, Globals globals){
Flowable function = env.lookupVariable(ClosureSymbols.m238708);
Compound callArgs;
 // The list is built on first use and stored in a static field, so every later call, from any
 // instance, passes the same Compound object.
 if(ClosureCache.m238986!=null)callArgs=ClosureCache.m238986;
 else {
{Sexp element;
element=(Sexp)ClosureCache.z1238985;
callArgs=new Compound(element,(Compound)Compound.nil);
ClosureCache.m238986=callArgs;
}
};
return function.apply(callArgs,null,globals);}
/// <summary>
/// Same one-element rule as BindArguments3; all four bind methods have identical bodies.
/// </summary>
public Flowable BindArguments2(Compound exp, Environment env, Globals globals){
Frame arguments = PairFrame.nil;
if(! ( (exp == Compound.nil) || (exp.cdr != Compound.nil) ))
{
arguments = (Frame)arguments.addBinding(new Binding((SymbolAtom)ClosureSymbols.z1238677,(Flowable)exp.car));
return arguments ;
};

return KStream.theEmptyStream;}
/// <summary>
/// Same as Evaluate3, but uses the cache pair m238978 and z1238977.
/// </summary>
public Flowable Evaluate2(Environment env, Globals globals){
Flowable function = env.lookupVariable(ClosureSymbols.m238708);
Compound callArgs;
 if(ClosureCache.m238978!=null)callArgs=ClosureCache.m238978;
 else {
{Sexp element;
element=(Sexp)ClosureCache.z1238977;
callArgs=new Compound(element,(Compound)Compound.nil);
ClosureCache.m238978=callArgs;
}
};
return function.apply(callArgs,null,globals);}
public Flowable BindArguments1(Compound exp, Environment env, Globals globals){
Frame arguments = PairFrame.nil;
if(! ( (exp == Compound.nil) || (exp.cdr != Compound.nil) ))
{
arguments = (Frame)arguments.addBinding(new Binding((SymbolAtom)ClosureSymbols.z1238677,(Flowable)exp.car));
return arguments ;
};

return KStream.theEmptyStream;}
public Flowable Evaluate1(Environment env, Globals globals){
Flowable function = env.lookupVariable(ClosureSymbols.m238708);
Compound callArgs;
 if(ClosureCache.m238972!=null)callArgs=ClosureCache.m238972;
 else {
{Sexp element;
element=(Sexp)ClosureCache.z1238971;
callArgs=new Compound(element,(Compound)Compound.nil);
ClosureCache.m238972=callArgs;
}
};
return function.apply(callArgs,null,globals);}
public Flowable BindArguments0(Compound exp, Environment env, Globals globals){
Frame arguments = PairFrame.nil;
if(! ( (exp == Compound.nil) || (exp.cdr != Compound.nil) ))
{
arguments = (Frame)arguments.addBinding(new Binding((SymbolAtom)ClosureSymbols.z1238677,(Flowable)exp.car));
return arguments ;
};

return KStream.theEmptyStream;}
public Flowable Evaluate0(Environment env, Globals globals){
Flowable function = env.lookupVariable(ClosureSymbols.m238708);
Compound callArgs;
 if(ClosureCache.m238966!=null)callArgs=ClosureCache.m238966;
 else {
{Sexp element;
element=(Sexp)ClosureCache.z1238965;
callArgs=new Compound(element,(Compound)Compound.nil);
ClosureCache.m238966=callArgs;
}
};
return function.apply(callArgs,null,globals);}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable ret=null;
Flowable arguments=null;
// An id outside 0 to 3 matches no case, so arguments stays null, the fallback below is skipped and
// null is returned.
switch(this.closureid)
{
case 3:
arguments=BindArguments3(args,this.env,globals);
if (arguments!=KStream.theEmptyStream)
 {
 ret=(Flowable)Evaluate3(this.env.adjoin((Frame)arguments.getHead()),globals);
 };
break;
case 2:
arguments=BindArguments2(args,this.env,globals);
if (arguments!=KStream.theEmptyStream)
 {
 ret=(Flowable)Evaluate2(this.env.adjoin((Frame)arguments.getHead()),globals);
 };
break;
case 1:
arguments=BindArguments1(args,this.env,globals);
if (arguments!=KStream.theEmptyStream)
 {
 ret=(Flowable)Evaluate1(this.env.adjoin((Frame)arguments.getHead()),globals);
 };
break;
case 0:
arguments=BindArguments0(args,this.env,globals);
if (arguments!=KStream.theEmptyStream)
 {
 ret=(Flowable)Evaluate0(this.env.adjoin((Frame)arguments.getHead()),globals);
 };
break;
}
if (arguments==KStream.theEmptyStream){//if the arguments did not match the closure
// When the arguments are rejected and exp equals z1238699, the result is the empty stream. Any
// other symbol is returned unchanged, and anything else, null included, throws
// OutOfTheLanguageException.
if (exp==ClosureSymbols.z1238699)
{
ret=(Flowable)KStream.theEmptyStream;
}
else
{
if (exp is SymbolAtom)//and the expression is a symbol
{
ret=(Flowable)exp;//it is returned as simple text
}
else//otherwise
{
throw new OutOfTheLanguageException(exp);
}
}
}
return ret;
}
/// <summary>
/// The copy keeps closureid but uses the given environment; globals is passed as null, which the
/// constructor ignores.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new MappingClosureGroup1(this.closureid,env,null);
}
}
}
