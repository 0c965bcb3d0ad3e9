/*
 * Defines three closure classes, each holding four pattern-matching rules, and the integer id
 * given at construction picks which rule an instance runs. Every rule has two steps. First a
 * binder checks the shape of the argument list, and in two rules the atom type too, then returns
 * either a frame that binds the arguments to symbols or KStream.theEmptyStream. Second, a body
 * method runs in the closure's environment extended with that frame, looks those symbols up and
 * applies functions fetched from the same environment. When the binder rejects the arguments,
 * apply falls back on exp: it yields the empty stream for CallxOperatorAtom, returns any other
 * symbol atom itself, and throws OutOfTheLanguageException otherwise.
 */
using System;


using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
/// <summary>
/// By id: 3 returns a single argument that passes the RStringAtom type test, 2 applies
/// NumberToStringAtom to a single argument that passes the RNumberAtom test, 1 maps any single
/// argument to KnownAtoms.LabelTag, and 0 applies ResRewrite to a single argument.
/// </summary>
[Serializable]
public class z112171 : ClosureAtom
{ 
	   
	    public Flowable BindSingleSymbol( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
// The guard accepts exactly one argument: (x) has a nil cdr and goes on, while () and (x y) both
// return the empty stream, which apply reads as no match.
if(((exp==Compound.nil) || (! (exp.cdr==Compound.nil))))
{

return KStream.theEmptyStream;

}
// Shape alone is not enough here, because the lone argument must also pass AMHelper.isType against
// RStringAtom in this environment. A wrong type fails just like a wrong-length list.
if((AMHelper.isType(VbStatementSymbols.RStringAtom, exp.car,env,globals)))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.LabelAtom, (Flowable)exp.car));

}
else
{

return KStream.theEmptyStream;

}
return dframe;

}
	
	    /// <summary>
	    /// Runs in the adjoined environment, so LabelAtom resolves to the argument bound by
	    /// BindSingleSymbol and that argument comes back unchanged.
	    /// </summary>
	    public Flowable LookupBoundValue(   Environment env, 
Globals globals     
		)
{
return env.lookupVariable(VbStatementSymbols.LabelAtom)

;

}
	
	    public Flowable BindSingleValue( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
if(((exp==Compound.nil) || (! (exp.cdr==Compound.nil))))
{

return KStream.theEmptyStream;

}
if((AMHelper.isType(VbStatementSymbols.RNumberAtom, exp.car,env,globals)))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.LabelAtom, (Flowable)exp.car));

}
else
{

return KStream.theEmptyStream;

}
return dframe;

}
	
	    public Flowable ApplyToAllValues(   Environment env, 
Globals globals     
		)
{
// Conses the bound label onto nil to make a one-element list and applies the function bound to
// NumberToStringAtom to it.
return env.lookupVariable(VbStatementSymbols.NumberToStringAtom).apply(env.lookupVariable(VbStatementSymbols.LabelAtom).crossCons(Compound.nil),null,globals) 

;

}
	
	    /// <summary>
	    /// Uses the same one-argument guard but binds nothing, so the frame is empty and the
	    /// argument plays no part in the result.
	    /// </summary>
	    public Flowable EmptyBindings( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
if((! ((exp==Compound.nil) || (! (exp.cdr==Compound.nil)))))
{

return dframe;

}
return KStream.theEmptyStream;

}
	
	    public Flowable ReturnConstant(   Environment env, 
Globals globals     
		)
{
return (Flowable) KnownAtoms.LabelTag

;

}
	
	    /// <summary>
	    /// Same one-argument guard as the other binders, but the argument goes under ExceptionAtom
	    /// with no type test.
	    /// </summary>
	    public Flowable BindFirstArgument( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
if((! ((exp==Compound.nil) || (! (exp.cdr==Compound.nil)))))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.ExceptionAtom, (Flowable)exp.car));

return dframe;

}
return KStream.theEmptyStream;

}
	
	    public Flowable ApplyPrimitive(   Environment env, 
Globals globals     
		)
{
return env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExceptionAtom).crossCons(Compound.nil),null,globals) 

;

}
	/// <summary>
	/// Selects which binder and body pair apply runs; the constructor sets it and getcopy carries
	/// it over.
	/// </summary>
	public int closureid=0;
public z112171(int cid,Environment env, Globals globals) : base(env)
{
closureid=cid;
}
  public override Flowable apply(
 Compound args, 
Flowable exp, 
 Globals globals 
			 )
 {
   Flowable result = null;
   Flowable dframeStream = null;
// An id outside 0 to 3 matches no case and leaves dframeStream null. Null is not the empty stream,
// so the fallback is skipped and apply returns null.
switch(closureid){
case 3:
dframeStream=BindSingleSymbol(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

// The binder's frame is read back with getHead and adjoined to the captured env, so the body sees
// the new bindings over the closure's environment.
result=LookupBoundValue(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 2:
dframeStream=BindSingleValue(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyToAllValues(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 1:
dframeStream=EmptyBindings(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ReturnConstant(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 0:
dframeStream=BindFirstArgument(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyPrimitive(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
}
// Only a rejected argument list reaches here, and the outcome then depends on the caller's exp
// rather than on the arguments.
if(dframeStream==KStream.theEmptyStream)
{

if(exp==VbStatementSymbols.CallxOperatorAtom)
{

result= KStream.theEmptyStream;

}
else if(exp is SymbolAtom)
{

result=exp;

}
else
{

throw new OutOfTheLanguageException(exp);
}
}
return result;
 }

/// <summary>
/// Rebuilds the closure with the same id over another environment; globals is passed as null, and
/// the constructor does not use it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new z112171(closureid,env, null);
}	
	}
/// <summary>
/// Case 3 takes two arguments and the other cases one each. Bodies rewrite their input with
/// ResRewrite, or pass it straight through, before handing it to ExceptionMarker, FinallyMarker or
/// CatchWithImprovementsAtom.
/// </summary>
[Serializable]
public class m12148 : ClosureAtom
{ 
	   
	    public Flowable BindTwoArguments( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
// Length()==2 accepts exactly two arguments: for (T n), T is bound to ExceptionTypeAtom and n to
// ExceptionNameAtom, while (T) and (T n x) return the empty stream.
if((exp.Length()==2))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.ExceptionTypeAtom, (Flowable)exp.car));

exp=(Compound)exp.cdr;

dframe=dframe.addBinding(new Binding(VbStatementSymbols.ExceptionNameAtom, (Flowable)exp.car));

exp=(Compound)exp.cdr;

return dframe;

}
return KStream.theEmptyStream;

}
	
	    public Flowable ApplyCombined(   Environment env, 
Globals globals     
		)
{
// Rewrites only the type with ResRewrite, conses the result in front of the one-element list
// holding the name, and applies ExceptionMarker to that two-element list. The name is passed
// through unrewritten.
return env.lookupVariable(VbStatementSymbols.ExceptionMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExceptionTypeAtom).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(VbStatementSymbols.ExceptionNameAtom).crossCons(Compound.nil)),null,globals) 

;

}
	
	    public Flowable BindFirstOnly( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
if((! ((exp==Compound.nil) || (! (exp.cdr==Compound.nil)))))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.ExceptionTypeAtom, (Flowable)exp.car));

return dframe;

}
return KStream.theEmptyStream;

}
	
	    /// <summary>
	    /// Works like ApplyCombined with no name argument: the second list element comes from
	    /// calling the GenerateNewNameAtom function on d.
	    /// </summary>
	    public Flowable ApplyWithConstant(   Environment env, 
Globals globals     
		)
{
Flowable a=(env.lookupVariable(VbStatementSymbols.ExceptionMarker));
Flowable b=(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExceptionTypeAtom).crossCons(Compound.nil),null,globals));
Flowable c=(env.lookupVariable(VbStatementSymbols.GenerateNewNameAtom));
Compound d;
// d is the one-element list (KnownAtoms.ExceptionVariable). It is built on the first call and kept
// in the static KnownAtoms.ReservedCompound7, so later calls reuse the same list object.
if(KnownAtoms.ReservedCompound7!=null)d=(Compound)KnownAtoms.ReservedCompound7;

else{d=(new Compound(KnownAtoms.ExceptionVariable,Compound.nil));
KnownAtoms.ReservedCompound7=d;
}
return a.apply(b.crossCons(c.apply(d,null,globals).crossCons(Compound.nil)),null,globals) 

;

}
	
	    public Flowable BindHead( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
if((! ((exp==Compound.nil) || (! (exp.cdr==Compound.nil)))))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.CStmtAtom, (Flowable)exp.car));

return dframe;

}
return KStream.theEmptyStream;

}
	
	    public Flowable ApplyTail(   Environment env, 
Globals globals     
		)
{
// Rewrites the single bound statement with ResRewrite and applies FinallyMarker to a one-element
// list holding the result.
return env.lookupVariable(VbStatementSymbols.FinallyMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CStmtAtom).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals) 

;

}
	
	    public Flowable BindSecond( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
if((! ((exp==Compound.nil) || (! (exp.cdr==Compound.nil)))))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.CatchBodyAtom, (Flowable)exp.car));

return dframe;

}
return KStream.theEmptyStream;

}
	
	    public Flowable ApplyLookup(   Environment env, 
Globals globals     
		)
{
// Passes the bound argument unchanged, in a one-element list, to the CatchWithImprovementsAtom
// function, with no ResRewrite step.
return env.lookupVariable(VbStatementSymbols.CatchWithImprovementsAtom).apply(env.lookupVariable(VbStatementSymbols.CatchBodyAtom).crossCons(Compound.nil),null,globals) 

;

}
	public int closureid=0;
public m12148(int cid,Environment env, Globals globals) : base(env)
{
closureid=cid;
}
  public override Flowable apply(
 Compound args, 
Flowable exp, 
 Globals globals 
			 )
 {
   Flowable result = null;
   Flowable dframeStream = null;
switch(closureid){
case 3:
dframeStream=BindTwoArguments(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyCombined(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 2:
dframeStream=BindFirstOnly(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyWithConstant(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 1:
dframeStream=BindHead(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyTail(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 0:
dframeStream=BindSecond(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyLookup(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
}
if(dframeStream==KStream.theEmptyStream)
{

if(exp==VbStatementSymbols.CallxOperatorAtom)
{

result= KStream.theEmptyStream;

}
else if(exp is SymbolAtom)
{

result=exp;

}
else
{

throw new OutOfTheLanguageException(exp);
}
}
return result;
 }

public override ClosureAtom getcopy(Environment env)
{
return new m12148(closureid,env, null);
}	
	}
/// <summary>
/// Cases 3 and 1 take two arguments, case 2 takes one and case 0 takes none. Cases 3 and 1 bind the
/// same way, but 3 passes both values unchanged to CatchWithImprovementsAtom, while 1 rewrites each
/// value and wraps them with CatchMarker.
/// </summary>
[Serializable]
public class m12130 : ClosureAtom
{ 
	   
	    public Flowable BindTwoParameters( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
if((exp.Length()==2))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.ExcpAtom, (Flowable)exp.car));

exp=(Compound)exp.cdr;

dframe=dframe.addBinding(new Binding(VbStatementSymbols.CatchBodyAtom, (Flowable)exp.car));

exp=(Compound)exp.cdr;

return dframe;

}
return KStream.theEmptyStream;

}
	
	    public Flowable ApplyPairSum(   Environment env, 
Globals globals     
		)
{
// Builds the list (excp body) from the two bindings and applies CatchWithImprovementsAtom to it.
return env.lookupVariable(VbStatementSymbols.CatchWithImprovementsAtom).apply(env.lookupVariable(VbStatementSymbols.ExcpAtom).crossCons(env.lookupVariable(VbStatementSymbols.CatchBodyAtom).crossCons(Compound.nil)),null,globals) 

;

}
	
	    public Flowable BindOneParameter( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
if((! ((exp==Compound.nil) || (! (exp.cdr==Compound.nil)))))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.CatchBodyAtom, (Flowable)exp.car));

return dframe;

}
return KStream.theEmptyStream;

}
	
	    public Flowable ApplyNestedOne(   Environment env, 
Globals globals     
		)
{
// Rewrites the single body with ResRewrite and applies CatchMarker to a one-element list holding
// the result.
return env.lookupVariable(VbStatementSymbols.CatchMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CatchBodyAtom).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals) 

;

}
	
	    public Flowable BindPairCheck( Compound exp, 
Environment env, 
Globals globals     
		)
{
Frame dframe=PairFrame.nil;
// Same length check and bindings as BindTwoParameters; the two binders differ only in the body
// apply pairs them with.
if((exp.Length()==2))
{

dframe=dframe.addBinding(new Binding(VbStatementSymbols.ExcpAtom, (Flowable)exp.car));

exp=(Compound)exp.cdr;

dframe=dframe.addBinding(new Binding(VbStatementSymbols.CatchBodyAtom, (Flowable)exp.car));

exp=(Compound)exp.cdr;

return dframe;

}
return KStream.theEmptyStream;

}
	
	    public Flowable ApplyNestedPair(   Environment env, 
Globals globals     
		)
{
// Each argument gets its own ResRewrite call, excp first and then body in left-to-right order, and
// the two results form the list handed to CatchMarker.
return env.lookupVariable(VbStatementSymbols.CatchMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExcpAtom).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CatchBodyAtom).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals) 

;

}
	
	    public Flowable ApplyEmptyList(   Environment env, 
Globals globals     
		)
{
// Uses no bindings and applies the ThrowMarker function to the empty list.
return env.lookupVariable(VbStatementSymbols.ThrowMarker).apply( Compound.nil,null,globals) 

;

}
	public int closureid=0;
public m12130(int cid,Environment env, Globals globals) : base(env)
{
closureid=cid;
}
  public override Flowable apply(
 Compound args, 
Flowable exp, 
 Globals globals 
			 )
 {
   Flowable result = null;
   Flowable dframeStream = null;
switch(closureid){
case 3:
dframeStream=BindTwoParameters(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyPairSum(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 2:
dframeStream=BindOneParameter(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyNestedOne(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 1:
dframeStream=BindPairCheck(args,env,globals) ;

if(dframeStream!=KStream.theEmptyStream)

{

result=ApplyNestedPair(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
break;
case 0:
// No binder here: an empty argument list matches, and PairFrame.nil is used as the frame so the
// fallback test below sees a match. Any other list sets the empty stream and falls through to the
// fallback.
if((args==Compound.nil))
{

dframeStream=PairFrame.nil ;

result=ApplyEmptyList(env.adjoin((Frame)dframeStream.getHead()),globals)
;
}
else
{

dframeStream= KStream.theEmptyStream;

}
break;
}
if(dframeStream==KStream.theEmptyStream)
{

if(exp==VbStatementSymbols.CallxOperatorAtom)
{

result= KStream.theEmptyStream;

}
else if(exp is SymbolAtom)
{

result=exp;

}
else
{

throw new OutOfTheLanguageException(exp);
}
}
return result;
 }

public override ClosureAtom getcopy(Environment env)
{
return new m12130(closureid,env, null);
}	
	}
}
