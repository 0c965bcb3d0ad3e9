/*
 * Implements a closure that holds four variants selected by closureid, each made of a binding step
 * and an evaluation step. apply binds the argument list with the chosen variant. If that succeeds,
 * it evaluates in the closure's environment adjoined with the resulting frame, calling the
 * function found under ClosureSymbols.m238708 on a one-element list that is kept in static
 * ClosureCache fields after its first construction. If binding fails, apply returns the empty
 * stream, hands back a symbol as is, or throws.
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
public class MappingClosureGroup2 : ClosureAtom
{
/// <summary>
/// Fixed at construction and copied by getcopy; apply has cases only for 0 through 3.
/// </summary>
public int closureid=0;
public MappingClosureGroup2(int cid, Environment env,Globals globals):
base(env)	
{
this.closureid=cid;
}
/// <summary>
/// Succeeds only when exp holds exactly one element. For example, (a) yields a new frame binding
/// ClosureSymbols.z1238677 to a, while nil or (a b) returns KStream.theEmptyStream as the failure
/// marker that apply compares by reference; env and globals play no part.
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
/// Looks up the function in the environment that apply extended with the bound frame, then calls it
/// with a null expression parameter.
/// </summary>
public Flowable Evaluate3(Environment env, Globals globals){
Flowable function = env.lookupVariable(ClosureSymbols.m238708);
Compound callArgs;
 // The first call builds the list and saves it in a static field; later calls, from this or any
 // other instance, reuse that same Compound.
 if(ClosureCache.m238960!=null)callArgs=ClosureCache.m238960;
 else {
{Sexp element;
element=(Sexp)ClosureCache.z1238959;
callArgs=new Compound(element,(Compound)Compound.nil);
ClosureCache.m238960=callArgs;
}
};
return function.apply(callArgs,null,globals);}
/// <summary>
/// Identical to BindArguments3; the four bind methods differ only in name.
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
/// Works like Evaluate3, with the cache pair m238952 and z1238951.
/// </summary>
public Flowable Evaluate2(Environment env, Globals globals){
Flowable function = env.lookupVariable(ClosureSymbols.m238708);
Compound callArgs;
 if(ClosureCache.m238952!=null)callArgs=ClosureCache.m238952;
 else {
{Sexp element;
element=(Sexp)ClosureCache.z1238951;
callArgs=new Compound(element,(Compound)Compound.nil);
ClosureCache.m238952=callArgs;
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
 if(ClosureCache.m238946!=null)callArgs=ClosureCache.m238946;
 else {
{Sexp element;
element=(Sexp)ClosureCache.z1238945;
callArgs=new Compound(element,(Compound)Compound.nil);
ClosureCache.m238946=callArgs;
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
 if(ClosureCache.m238940!=null)callArgs=ClosureCache.m238940;
 else {
{Sexp element;
element=(Sexp)ClosureCache.z1238939;
callArgs=new Compound(element,(Compound)Compound.nil);
ClosureCache.m238940=callArgs;
}
};
return function.apply(callArgs,null,globals);}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable ret=null;
Flowable arguments=null;
// With an id other than 0 to 3, no case runs and arguments stays null, so the failure branch is
// skipped and null is returned.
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
// After a failed bind, exp equal to z1238699 produces the empty stream. Another symbol is returned
// as is, and any non-symbol, including null, throws OutOfTheLanguageException.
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
/// Builds a new closure with the same closureid on the given environment; globals is null, which
/// the constructor does not use.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new MappingClosureGroup2(this.closureid,env,null);
}
}
}
