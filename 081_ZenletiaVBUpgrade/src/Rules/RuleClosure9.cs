/*
 * Compiles one rule into a closure that builds a Mod call over the variables A and B, choosing per
 * operand between ForceType with AmpInteger and Cast of ArrowRes to Integer. When apply is called
 * with no arguments, it runs ProveConjunction in an environment extended by an empty frame. If
 * GenerateCsharp is not FALSE, both operands take the ForceType form. Otherwise ProveBranches
 * stores, for each variable, whether its GetType from SymbolTable matches AmpInteger, AmpByte or
 * AmpLong with no arguments. Each match tries the AmpInteger test at once and reaches the AmpByte
 * and AmpLong tests through GenericPromise objects that come back into call by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Forr = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Rules {
/// <summary>
/// Closure with one rule body, picked by closureid; the numbered jump labels in call must match the
/// labels passed to GenericPromise in the two interleave helpers.
/// </summary>
[System.Serializable]
public class RuleClosure9:ClosureAtom{
#region Methods declaration

/// <summary>
/// First forces a side check to completion: when Asp's head is not FALSE and HasSomeType finds
/// AmpDate among the types of A and B joined by Segment, it calls LogEwi with
/// LogmAspDateArithmetic; its value is discarded, so only the logging matters.
/// </summary>
public Flowable ProveConjunction(Environment env, Globals globals) {
((Flowable)((object)((Flowable)((object)env.lookupVariable(CommonSymbols.Asp).apply((Compound)Compound.nil, (Flowable)null, globals).getHead()==(object)Globals.FALSE?(Flowable)Globals.FALSE:env.lookupVariable(CommonSymbols.HasSomeType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.A).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).getHead()==(object)Globals.FALSE?(Flowable)Globals.TRUE:env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmAspDateArithmetic).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
// A GenerateCsharp value of FALSE sends the work to ProveBranches; any other value wraps both A
// and B in ForceType with AmpInteger and applies Mod to the two-element list.
return (object)env.lookupVariable(CommonSymbols.GenerateCsharp).getHead()==(object)Globals.FALSE?ProveBranches(env,globals):env.lookupVariable(CommonSymbols.Mod).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Both flags are defined in env and forced before the return, because the expression below reads
/// them back with lookupVariable.
/// </summary>
public Flowable ProveBranches(Environment env, Globals globals) {
((Sexp)env.defineVariable(CommonSymbols.FirstIsWholeNumber, ProveFirstGoal(env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(CommonSymbols.SecondIsWholeNumber, TryProveOnce(env, globals))).forceAllSolutions();
// Each operand is chosen on its own. For example, if A's type is AmpInteger with no arguments and
// B's is not one of the three tests, FirstIsWholeNumber is TRUE and SecondIsWholeNumber FALSE,
// giving Mod(ForceType(AmpInteger, A), Cast(ArrowRes(B), Integer)).
return env.lookupVariable(CommonSymbols.Mod).apply(((Flowable)((object)env.lookupVariable(CommonSymbols.FirstIsWholeNumber).getHead()==(object)Globals.FALSE?env.lookupVariable(CommonSymbols.Cast).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.A).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.Integer).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals):env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).crossCons(((Flowable)((object)env.lookupVariable(CommonSymbols.SecondIsWholeNumber).getHead()==(object)Globals.FALSE?env.lookupVariable(CommonSymbols.Cast).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.Integer).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals):env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Returns Globals.TRUE or Globals.FALSE, never a stream, so ProveBranches can compare its head
/// with FALSE.
/// </summary>
public Flowable TryProveOnce(Environment env, Globals globals) {
Flowable isTrueList=null;
bool condition=false;
// The head of the GetType result for B is the type expression tested; matching starts from the
// empty PairFrame.
Sexp filterExp=((Sexp)MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead());
Flowable cframes=null;
Frame frame=PairFrame.nil;
// A single-pass block: break jumps to the FALSE return, and falling through returns TRUE at once.
do
{
// Success means the returned stream is not the shared theEmptyStream instance; it is compared by
// reference, and its solutions are not examined.
condition=((object)(isTrueList=InterleaveSolutions( filterExp, frame, env, globals))!=(object)Forr.theEmptyStream);
if(!condition){
break;
}
return Globals.TRUE;
} while(false);
cframes=PairFrame.nil;
return Globals.FALSE;}
/// <summary>
/// The AmpInteger test runs now; the GenericPromise with label 3 holds exp, the original frame, env
/// and globals, in the order call reads them from state.
/// </summary>
public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame precframe = cframe;
var flowInt1 = (Flowable)CollectHeadArguments(exp, cframe, env, globals);
return ((Flowable)flowInt1).interleave(new GenericPromise(this, 3, new object[]{exp, precframe, env, globals}));}
public Flowable ContinueTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
return CollectTailArguments( exp, cframe, env, globals);}
public Flowable ContinueSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
return CollectSecondArguments( exp, cframe, env, globals);}
/// <summary>
/// wfeFunctorCheckExpression gives null when the functor is not AmpLong; otherwise its result is
/// cast to Compound and its cdr is the argument list.
/// </summary>
public Flowable CollectTailArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpLong))!=(System.Object)null){
return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
}
return Forr.theEmptyStream;}
/// <summary>
/// Only a bare type with an empty argument list matches, and the input frame is then returned
/// unchanged as the solution; any arguments give theEmptyStream.
/// </summary>
public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
if((System.Object)exp==(System.Object)Compound.nil){
return cframe;
}
return Forr.theEmptyStream;}
/// <summary>
/// Same as CollectTailArguments but for AmpByte; label 3 in call reaches it.
/// </summary>
public Flowable CollectSecondArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpByte))!=(System.Object)null){
return ReturnFrameIfNilAlt(((Compound)exp).cdr, cframe, env, globals);
}
return Forr.theEmptyStream;}
/// <summary>
/// Same empty-argument rule as ReturnFrameIfNil, for the AmpByte case.
/// </summary>
public Flowable ReturnFrameIfNilAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
if((System.Object)exp==(System.Object)Compound.nil){
return cframe;
}
return Forr.theEmptyStream;}
/// <summary>
/// The AmpInteger test, run at once by InterleaveSolutions, before either promise.
/// </summary>
public Flowable CollectHeadArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpInteger))!=(System.Object)null){
return ReturnFrameIfNilHead(((Compound)exp).cdr, cframe, env, globals);
}
return Forr.theEmptyStream;}
/// <summary>
/// Same empty-argument rule, for the AmpInteger case.
/// </summary>
public Flowable ReturnFrameIfNilHead(Compound exp, Frame cframe, Environment env, Globals globals) {
if((System.Object)exp==(System.Object)Compound.nil){
return cframe;
}
return Forr.theEmptyStream;}
/// <summary>
/// Works like TryProveOnce but for variable A, using the InterleaveFirstGoal chain and promise
/// labels 1 and 0.
/// </summary>
public Flowable ProveFirstGoal(Environment env, Globals globals) {
Sexp isTrueList=((Sexp)MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.A).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead());
Flowable filterExpList=null;
bool condition=false;
Frame preFilterExpList=PairFrame.nil;
do
{
condition=((object)(filterExpList=InterleaveFirstGoal(isTrueList, preFilterExpList, env, globals))!=(object)Forr.theEmptyStream);
if(!condition){
break;
}
return Globals.TRUE;
} while(false);
preFilterExpList=PairFrame.nil;
return Globals.FALSE;}
/// <summary>
/// The GenericPromise with label 1 leads on to the AmpByte test, and that one, through label 0, to
/// the AmpLong test.
/// </summary>
public Flowable InterleaveFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame precframe = cframe;
var flowInt1 = (Flowable)CollectFirstGoalHead(exp, cframe, env, globals);
return ((Flowable)flowInt1).interleave(new GenericPromise(this, 1, new object[]{exp, precframe, env, globals}));}
public Flowable ContinueFirstGoalTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
return CollectFirstGoalTail( exp, cframe, env, globals);}
public Flowable ContinueFirstGoalSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
return CollectFirstGoalSecond( exp, cframe, env, globals);}
/// <summary>
/// The AmpLong test for A, reached through label 0.
/// </summary>
public Flowable CollectFirstGoalTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpLong))!=(System.Object)null){
return ReturnFirstGoalFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
}
return Forr.theEmptyStream;}
public Flowable ReturnFirstGoalFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
if((System.Object)exp==(System.Object)Compound.nil){
return cframe;
}
return Forr.theEmptyStream;}
/// <summary>
/// The AmpByte test for A, reached through label 1.
/// </summary>
public Flowable CollectFirstGoalSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpByte))!=(System.Object)null){
return ReturnFirstGoalSecondFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
}
return Forr.theEmptyStream;}
public Flowable ReturnFirstGoalSecondFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
if((System.Object)exp==(System.Object)Compound.nil){
return cframe;
}
return Forr.theEmptyStream;}
/// <summary>
/// The AmpInteger test for A, run at once.
/// </summary>
public Flowable CollectFirstGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpInteger))!=(System.Object)null){
return ReturnFirstGoalHeadFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
}
return Forr.theEmptyStream;}
public Flowable ReturnFirstGoalHeadFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
if((System.Object)exp==(System.Object)Compound.nil){
return cframe;
}
return Forr.theEmptyStream;}

#endregion


#region Jump calls declaration

/// <summary>
/// Resumes a deferred alternative. state holds exp, frame, env and globals at indexes 0 to 3; a
/// label with no case returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable result=null;
switch(label){
// Label 3 runs the AmpByte test and chains a label 2 promise with the same state for the AmpLong
// test.
case 3:
var flowInt2 = (Flowable)ContinueSecond( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
return ((Flowable)flowInt2).interleave(new GenericPromise(this, 2, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
case 2:
return ContinueTail( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
// Label 1 mirrors label 3 for the first goal and chains label 0.
case 1:
var flowInt1 = (Flowable)ContinueFirstGoalSecond( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
return ((Flowable)flowInt1).interleave(new GenericPromise(this, 0, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
case 0:
return ContinueFirstGoalTail( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
} return result;}

#endregion

/// <summary>
/// Selects the rule body in apply; only 0 has a case.
/// </summary>
public int closureid=0;

/// <summary>
/// globals is not stored; only env goes to the base constructor.
/// </summary>
public RuleClosure9(int cid, Environment env, Globals globals):base(env){
closureid=cid;
}
/// <summary>
/// Runs the rule when args is nil. Otherwise the rule fails, and exp decides the outcome:
/// Callxoperator yields theEmptyStream, another SymbolAtom is returned as is, and anything else
/// throws.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result=null;
Flowable filEval=null;
bool condition=false;
do
{
switch(closureid)
{
case 0:
{
do
{
// The rule takes no parameters, so only an empty argument list matches.
condition=!((object)args==(object)Compound.nil);
if(!condition){
filEval=PairFrame.nil;
// PairFrame.nil is used as the match frame; its head, cast to Frame, extends env before
// ProveConjunction runs.
result=ProveConjunction(env.adjoin((Frame)((object)filEval.getHead())),  globals);
break;
}
// A non-empty argument list marks the match as failed, which the block below checks.
filEval=Forr.theEmptyStream;
} while(false);
break;
}
}
} while(false);
do
{
// Only a failed match reaches the fallback handling; a successful match returns result unchanged.
condition=!((object)filEval==(object)Forr.theEmptyStream);
if(!condition){
// Callxoperator as exp turns the failure into an empty solution stream rather than an error.
condition=!((object)exp==(object)CommonSymbols.Callxoperator);
if(!condition){
result=Forr.theEmptyStream;
break;
}
// A symbol passed as exp is handed back as the result.
condition=!(exp is SymbolAtom);
if(!condition){
result=exp;
break;
}
// Any other exp, including null, ends in OutOfTheLanguageException.
throw new OutOfTheLanguageException(exp);
}
} while(false);
return result;}

/// <summary>
/// The copy keeps the same closureid but binds the new env; globals is passed as null, which the
/// constructor ignores.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return new RuleClosure9(closureid, env,null);}
}}
