/*
 * Implements a closure whose behaviour depends on closureid. apply matches the argument list
 * against one of four patterns and binds the matched parts in a Frame. It adjoins that frame to
 * the captured environment and runs the body for that case. Each Match method returns either a
 * frame-carrying Flowable or KStream.theEmptyStream on failure. Case 1 evaluates a functor and
 * hands the remaining arguments, with a case-2 instance, to MapSegment. Case 3 reports the whole
 * argument list as an error. For CallXOperator, cases 1 and 3 go through flatmap, and call
 * re-enters the same bodies by label.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
[System.Serializable()]
public class NumericPrimitive : ClosureAtom
{
/// <summary>
/// Selects the pattern and body: 0 eval, 1 apply, 2 depth-first eval, 3 unexpected-params report.
/// Any other value matches nothing, so broken stays null and apply returns null.
/// </summary>
public int closureid=0;
public NumericPrimitive(int cid,Environment env, Globals globals) : base(env) {closureid=cid;}
/// <summary>
/// On a failed match the outcome depends on exp. CallXOperator gets the empty stream back, a
/// SymbolAtom is returned unchanged, and anything else throws OutOfTheLanguageException. After a
/// match, cases 0 and 2 run their body directly even under CallXOperator.
/// </summary>
public override Flowable apply(Compound args,Flowable exp, Globals globals) { Flowable result=null;Flowable broken=null;switch(closureid){
case 0:
broken=MatchEvalPattern(args,env,globals);
if(broken!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
result=EvalBody(env.adjoin((Frame)broken.getHead()),globals);
break;
case 1:
broken=MatchApplyPattern(args,env,globals);
if(broken!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
if(exp!=MigrationSymbols.CallXOperator)
result=ApplyBody(env.adjoin((Frame)broken.getHead()),globals);
else result=broken.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
}
break;
case 2:
broken=MatchDepthFirstPattern(args,env,globals);
if(broken!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
result=EvalDepthFirstBody(env.adjoin((Frame)broken.getHead()),globals);
break;
case 3:
broken=MatchParamsPattern(args,env,globals);
if(broken!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
if(exp!=MigrationSymbols.CallXOperator)
result=ReportUnexpectedParamsBody(env.adjoin((Frame)broken.getHead()),globals);
else result=broken.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
}
break;
}
if(broken==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
if(exp==MigrationSymbols.CallXOperator)
result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(exp is SymbolAtom)
result=exp;
else throw new OutOfTheLanguageException(exp);
}
return result;}
/// <summary>
/// Never fails: the whole argument list of any length, empty included, is bound to Params as one
/// segment.
/// </summary>
public Flowable MatchParamsPattern(Compound exp, Environment env, Globals globals) {
Frame dummy_frame = PairFrame.nil;
return BindParamsSegment(exp,exp,dummy_frame,env,globals);
}
public Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
cframe=cframe.addBinding(new Binding(MigrationSymbols.Params,new SegmentAtom(exp,Compound.nil)));
return cframe;
}
public Flowable ReportUnexpectedParamsBody(Environment env, Globals globals) {
// Puts UnexpectedParamsError in front of the Params elements and passes that list to the
// ReportErrorToConsole closure, returning whatever it yields.
return env.lookupVariable(MigrationSymbols.ReportErrorToConsole).apply((SExpressionAtoms.UnexpectedParamsError).crossCons(env.lookupVariable(MigrationSymbols.Params).crossAppend(Compound.nil)),null,globals);
}
public Flowable MatchApplyPattern(Compound exp, Environment env, Globals globals) {
Frame dummy_frame = PairFrame.nil;
// Accepts exactly one argument. For (a) it goes on with a, while () or (a b) give the empty
// stream.
if(exp==Compound.nil||exp.cdr!=Compound.nil) 
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else return MatchApplyExpression(exp.car,dummy_frame,env,globals);
}
public Flowable MatchApplyExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable temp=null;
temp=MatchApplyCompound(exp,cframe,env,globals);
// Each frame from the compound match gets one more binding via call label 0: OriginalStructure,
// set to the whole argument. For example, (f x y) yields Functor f, Rest (x y) and
// OriginalStructure (f x y).
return temp.flatmap(new GenericInternalFunction(this,0,new object[]{exp, env, globals}));}
public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe=cframe.addBinding(new Binding(MigrationSymbols.OriginalStructure,exp));
return cframe;
}
public Flowable MatchApplyCompound(Sexp exp, Frame cframe, Environment env, Globals globals) {
// A null from wfeCheckExpression means no match; otherwise its result, assigned back to exp, is
// cast to Compound.
if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
return MatchFunctorAndRest((Compound)exp,cframe,env,globals);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
public Flowable MatchFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
// An empty compound has no functor to bind, so it fails.
if(exp!=Compound.nil){
cframe=cframe.addBinding(new Binding(MigrationSymbols.Functor,exp.car)); 
exp=exp.cdr;}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return BindRestSegment(exp,exp,cframe,env,globals);
}
public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
cframe=cframe.addBinding(new Binding(MigrationSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
return cframe;
}
/// <summary>
/// Runs in order. NewRest is MapSegment applied to a fresh case-2 instance and the Rest segment.
/// Then Functor is evaluated by Eval in the optimized environment, and the value is applied to the
/// NewRest elements and stored as Result. forceAllSolutions forces each definition before the next
/// step reads it.
/// </summary>
public Flowable ApplyBody(Environment env, Globals globals) {
((Sexp)(env.defineVariable(MigrationSymbols.NewRest,env.lookupVariable(MigrationSymbols.MapSegment).apply(new NumericPrimitive(2,env,globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossCons(Compound.nil)),null,globals)))).forceAllSolutions();
((Sexp)(env.defineVariable(MigrationSymbols.Result,env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(MigrationSymbols.NewRest).crossAppend(Compound.nil),null,globals)))).forceAllSolutions();
return env.lookupVariable(MigrationSymbols.Result);
}
public Flowable MatchDepthFirstPattern(Compound exp, Environment env, Globals globals) {
Frame dummy_frame = PairFrame.nil;
// Same one-argument rule as MatchApplyPattern; the single argument is bound to X.
if(exp==Compound.nil||exp.cdr!=Compound.nil) 
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else {dummy_frame=dummy_frame.addBinding(new Binding(MigrationSymbols.X,exp.car));
return dummy_frame;
}
}
/// <summary>
/// Passes X as the only argument to the EvalDepthFirst closure.
/// </summary>
public Flowable EvalDepthFirstBody(Environment env, Globals globals) {
return env.lookupVariable(MigrationSymbols.EvalDepthFirst).apply(env.lookupVariable(MigrationSymbols.X).crossCons(Compound.nil),null,globals);
}
public Flowable MatchEvalPattern(Compound exp, Environment env, Globals globals) {
Frame dummy_frame = PairFrame.nil;
if(exp==Compound.nil||exp.cdr!=Compound.nil) 
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else {dummy_frame=dummy_frame.addBinding(new Binding(MigrationSymbols.X,exp.car));
return dummy_frame;
}
}
/// <summary>
/// Calls Eval with X and the optimized environment, defines Result from it and forces it before
/// reading it back.
/// </summary>
public Flowable EvalBody(Environment env, Globals globals) {
((Sexp)(env.defineVariable(MigrationSymbols.Result,env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.X).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals)))).forceAllSolutions();
return env.lookupVariable(MigrationSymbols.Result);
}
/// <summary>
/// Continuations for GenericInternalFunction. Label 0 gets a single frame as arg and state {exp,
/// env, globals}. Labels 1 and 2 get a stream whose head frame is adjoined to this closure's env,
/// staged in the static InternalFunction.addjoinresult, with globals in state[0].
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) { Flowable result=null;switch(label){
case 0:
result=BindOriginalStructure((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 1:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
result=ApplyBody(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 2:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
result=ReportUnexpectedParamsBody(InternalFunction.addjoinresult,(Globals)state[0]);
break;
}
return result;}
/// <summary>
/// The copy keeps closureid, so it takes the same case, but captures the given environment. Passing
/// null for globals is harmless because the constructor does not store it.
/// </summary>
public override ClosureAtom getcopy(Environment env){ return new NumericPrimitive(closureid,env,null); }
}
}
