/*
 * Implements four rule closures in one class. closureid picks the body apply runs, and call
 * resumes those bodies when a stream flatmap reaches them through GenericInternalFunction with a
 * numeric label. Each body first requires an argument list of exactly one element and builds a
 * frame binding x, functor and rest, or default-var. That frame is adjoined to the closure's
 * environment, and rule variables such as eval, map-segment or segment are looked up and applied.
 * If matching yields the empty stream, apply falls back on exp: the empty stream for the
 * callxoperator atom, exp itself for any other symbol, otherwise an OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;


[Serializable()]
public class EvalClosure : ClosureAtom
{
/// <summary>
/// Selects the body. 0 evaluates x with eval; 1 maps over a checked expression's arguments and
/// reapplies its functor; 2 runs eval-depth-first on x; 3 stores a segment value and returns an
/// empty list when its match succeeds.
/// </summary>
public int closureid=0;

/// <summary>
/// globals is not kept, and getcopy passes null for it.
/// </summary>
public EvalClosure(int cid,Environment env,Globals globals)
:base(env){
closureid=cid;
}

public override Flowable apply(Compound args,Flowable exp,Globals globals){
Flowable result=null;
Flowable match=null;
switch(closureid){
case 0:
match=BindFirstArgumentChain(args,env,globals);
if((object)match!=(object)KStream.theEmptyStream){
result=EvalBoundArgument(env.adjoin((Frame)(object)match.getHead()),globals);
}
break;
case 1:
match=MatchHead(args,env,globals);
if((object)match!=(object)KStream.theEmptyStream){
// With callxoperator, call label 1 turns every match frame into a result and joins the results as
// a stream; otherwise only the first frame is used.
if((object)exp==(object)CoreSymbols.CallXOperator){
result=match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,1,new object[]{globals}));
}else{
result=MapSegments(env.adjoin((Frame)(object)match.getHead()),globals);
}
}
break;
case 2:
match=BindFirstArgument(args,env,globals);
if((object)match!=(object)KStream.theEmptyStream){
result=EvalArgument(env.adjoin((Frame)(object)match.getHead()),globals);
}
break;
case 3:
match=MatchFirstElement(args,env,globals);
if((object)match!=(object)KStream.theEmptyStream){
if((object)exp==(object)CoreSymbols.CallXOperator){
result=match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,3,new object[]{globals}));
}else{
result=EmptyResult(env.adjoin((Frame)(object)match.getHead()),globals);
}
}
break;
}
if((object)match==(object)KStream.theEmptyStream){
if((object)exp==(object)CoreSymbols.CallXOperator){
result=KStream.theEmptyStream;
}else if((object)exp is SymbolAtom){
result=exp;
}else{
throw new OutOfTheLanguageException(exp);
}
}
return( result);
}

/// <summary>
/// The copy keeps closureid, so it runs the same body over the supplied environment.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return(new EvalClosure(closureid,env,null));
}

/// <summary>
/// Labels are flatmap continuations. 0 comes from MatchAndFlatten, 1 and 3 from apply's
/// callxoperator path, and 2 from ContinueWithMatch, where state[0] is the match frame, returned
/// for each element that is not FALSE.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg){
Flowable result=null;
switch(label){
case 0:
result=BindOriginalStructure((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
break;
case 1:
// The adjoined environment passes through the static InternalFunction.addjoinresult, which any
// code writing that field shares.
InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
result=MapSegments(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 2:
if((object)arg==(object)Globals.FALSE){
return KStream.theEmptyStream;
}
result=(Flowable)state[0];
break;
case 3:
InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
result=EmptyResult(InternalFunction.addjoinresult,(Globals)state[0]);
break;
}
return( result);
}

public Flowable MatchFirstElement(Compound exp,Environment env,Globals globals){
Frame frame=PairFrame.nil;
// Rejects an empty list or one with more than one element; MatchHead, BindFirstArgument and
// BindFirstArgumentChain apply the same check.
if((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil){
return KStream.theEmptyStream;
}
return ContinueWithMatch(BindRest(exp.car,frame,env,globals),env,globals);
}

public Flowable ContinueWithMatch(Flowable matchresult,Environment env,Globals globals){
if((object)matchresult==(object)KStream.theEmptyStream){
return KStream.theEmptyStream;
}
Flowable stored=StoreSegmentsFor(env.adjoin((Frame)(object)matchresult),globals);
if((object)stored==(object)KStream.theEmptyStream){
return KStream.theEmptyStream;
}
// A multi-result stream is filtered through call label 2. A single FALSE result ends the match
// with the empty stream, and StoreSegmentResult always returns FALSE.
if(!stored.isSingletonStream()){
return stored.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,2,new object[]{matchresult}));
}
if((object)stored==(object)Globals.FALSE){
return KStream.theEmptyStream;
}
return matchresult;
}

public Flowable StoreSegmentsFor(Environment env,Globals globals){
return StoreSegmentResult(env,globals);
}

public Flowable BindRest(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(CoreSymbols.DefaultVar,(Flowable)exp));
return cframe;
}

public Flowable StoreSegmentResult(Environment env,Globals globals){
Flowable segments=env.lookupVariable(CoreSymbols.Segment).apply((Compound)Compound.nil,(Flowable)null,globals);
env.setVariable(CoreSymbols.C1TabTabs,segments).forceAllSolutions();
return Globals.FALSE;
}

public Flowable EmptyResult(Environment env,Globals globals){
return Compound.nil;
}

public Flowable MatchHead(Compound exp,Environment env,Globals globals){
Frame frame=PairFrame.nil;
if((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil){
return KStream.theEmptyStream;
}
return MatchAndFlatten(exp.car,frame,env,globals);
}

public Flowable MatchAndFlatten(Sexp exp,Frame cframe,Environment env,Globals globals){
Flowable matches=CheckExpression(exp,cframe,env,globals);
// Call label 0 extends each frame from CheckExpression with original-structure bound to the
// unchecked input.
return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,0,new object[]{exp,env,globals}));
}

public Flowable BindOriginalStructure(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(CoreSymbols.OriginalStructure,(Flowable)exp));
return cframe;
}

public Flowable CheckExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
// BindFunctor splits the returned expression, not the input; null means no match.
exp=WfeHelper.wfeCheckExpression(exp);
if((object)exp==null){
return KStream.theEmptyStream;
}
return BindFunctor((Compound)(object)exp,cframe,env,globals);
}

public Flowable BindFunctor(Compound exp,Frame cframe,Environment env,Globals globals){
if((object)exp==(object)Compound.nil){
return KStream.theEmptyStream;
}
cframe=cframe.addBinding(new Binding(CoreSymbols.Functor,(Flowable)exp.car));
exp=exp.cdr;
return BindRestSegment(exp,exp,cframe,env,globals);
}

public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
return cframe.addBinding(new Binding(CoreSymbols.Rest,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
}

public Flowable MapSegments(Environment env,Globals globals){
// Example: for (f a b), map-segment receives an id 2 closure and the segment over (a b), and its
// output becomes new-rest.
Flowable mapArgs=new EvalClosure(2,env,globals).crossCons(env.lookupVariable(CoreSymbols.Rest).crossCons((Flowable)Compound.nil));
((Sexp)env.defineVariable(CoreSymbols.NewRest,env.lookupVariable(CoreSymbols.MapSegment).apply(mapArgs,(Flowable)null,globals))).forceAllSolutions();
// The functor is evaluated in the optimized environment to get a callable, which is then applied
// to new-rest. Each define is forced so its value exists before it is read.
Flowable evalArgs=env.lookupVariable(CoreSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil));
Flowable functor=env.lookupVariable(CoreSymbols.Eval).apply(evalArgs,(Flowable)null,globals);
((Sexp)env.defineVariable(CoreSymbols.Result,functor.apply(env.lookupVariable(CoreSymbols.NewRest).crossAppend((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
return env.lookupVariable(CoreSymbols.Result);
}

public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals){
Frame frame=PairFrame.nil;
if((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil){
return KStream.theEmptyStream;
}
frame=frame.addBinding(new Binding(CoreSymbols.ArgSymbol,(Flowable)exp.car));
return frame;
}

public Flowable EvalArgument(Environment env,Globals globals){
return env.lookupVariable(CoreSymbols.EvalDepthFirst).apply(env.lookupVariable(CoreSymbols.ArgSymbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
}

public Flowable BindFirstArgumentChain(Compound exp,Environment env,Globals globals){
Frame frame=PairFrame.nil;
if((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil){
return KStream.theEmptyStream;
}
frame=frame.addBinding(new Binding(CoreSymbols.ArgSymbol,(Flowable)exp.car));
return frame;
}

public Flowable EvalBoundArgument(Environment env,Globals globals){
// Unlike EvalArgument, this passes the optimized environment to eval as a second argument.
Flowable evalArgs=env.lookupVariable(CoreSymbols.ArgSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil));
((Sexp)env.defineVariable(CoreSymbols.Result,env.lookupVariable(CoreSymbols.Eval).apply(evalArgs,(Flowable)null,globals))).forceAllSolutions();
return env.lookupVariable(CoreSymbols.Result);
}
}
}
