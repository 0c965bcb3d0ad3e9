/*
 * Implements a closure that picks one of four clauses by closureid, matches the argument list
 * against that clause's pattern, and evaluates the clause body in the closure environment extended
 * with the bound frame. Pattern steps that yield streams resume through call, which
 * GenericInternalFunction instances invoke with a numeric label and a saved state array. Labels 0
 * and 3 finish matching the argument tail, label 2 filters a match by a guard value, and labels 1
 * and 4 evaluate a clause body for each matched frame. Clause 0 accepts an AmpType expression and
 * clause 1 any non-user type, each followed by an event name and an argument count. Clause 0 then
 * queries DoYouHaveThisEvent, while clauses 1 to 3 evaluate to Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq {
[Serializable]
public class MatchClosure:ClosureAtom {
  /// <summary>
  /// Selects which Match/Eval pair apply uses; getcopy carries it over to the new closure.
  /// </summary>
  public int closureid=0;
  public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)  {closureid=cid; }
/// <summary>
/// Continuation dispatcher: label is set when a GenericInternalFunction is built in this class,
/// state is that object's saved array, and arg is the current stream element.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg) {
 Flowable result=null;
switch(label) {
case 4 :
// Labels 1 and 4 store the adjoined environment in the static InternalFunction.addjoinresult
// before evaluating, so that field is overwritten on each such call.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());



result = EvalCase1(InternalFunction.addjoinresult,(Globals)(state[0]));
break;
case 3 :
// State comes from MatchCase1 as {remaining args, env, globals}; arg is the frame produced by
// matching the first argument.
result =MatchCase1Tail((Compound)(state[0]),(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)(state[2]));
break;
case 2 :
// Arg is one guard value: a non-FALSE value keeps the saved match from state[0], and FALSE drops
// it by yielding the empty stream.
if ((arg!=(Globals.FALSE))) {




result=(Flowable)state[0];

}
else {

return KStream.theEmptyStream;


}
break;
case 1 :
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

result = EvalCase0(InternalFunction.addjoinresult,(Globals)(state[0]));
break;
case 0 :
result =MatchCase0Tail((Compound)(state[0]),(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)(state[2]));
break;
}
return result;
}
/// <summary>
/// When the caller passes CallXOperator as exp, clauses 0 and 1 return the results for every match;
/// otherwise only the first frame's result is returned.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result=null;
 Flowable matches=null;
switch(closureid) {
case 3 : 
matches=MatchCase3(args, env, globals);
if ((matches!=KStream.theEmptyStream)) {
result=EvalCase3(env.adjoin((Frame)matches.getHead()), globals);
}
break;
case 2 : 
matches=MatchCase2(args, env, globals);
if ((matches!=KStream.theEmptyStream)) {
result=EvalCase2(env.adjoin((Frame)matches.getHead()), globals);
}
break;
case 1 : 
matches=MatchCase1(args, env, globals);
if ((matches!=KStream.theEmptyStream)) {
if ((exp!=ParserSymbols.CallXOperator)) {
result=EvalCase1(env.adjoin((Frame)matches.getHead()), globals);

}
else {
// Label 4 evaluates the body once per matched frame and flattens the results.
result=matches.flatmap((InternalFunction)new GenericInternalFunction(this,4,new object[] {globals}));


}
}
break;
case 0 : 
matches=MatchCase0(args, env, globals);
if ((matches!=KStream.theEmptyStream)) {
if ((exp!=ParserSymbols.CallXOperator)) {
result=EvalCase0(env.adjoin((Frame)matches.getHead()), globals);

}
else {
result=matches.flatmap((InternalFunction)new GenericInternalFunction(this,1,new object[] {globals}));


}
}
break;
}
// On no match, a CallXOperator call yields an empty stream, a symbol exp is returned as is, and
// anything else throws. For example, closureid 2 with args (x a b) and a non-nil x fails the match
// and falls through here.
if ((matches==KStream.theEmptyStream)) {
if ((exp==ParserSymbols.CallXOperator)) {
result=KStream.theEmptyStream;

}
else {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
result=exp;

}
else {
throw new OutOfTheLanguageException(exp);
}
}
}
return result;
}
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
// Globals is passed as null because the constructor does not use it.
return new MatchClosure(closureid, env,null);
}
public Flowable MatchCase3(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Frame cframe=PairFrame.nil;
// Accepts exactly two arguments and binds nothing, so the match is the bare PairFrame.nil frame.
if ((exp.Length()==2)) {
exp = exp.cdr;
exp = exp.cdr;


return cframe;
}
else {


return KStream.theEmptyStream;



}
}
public Flowable EvalCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {


return Globals.FALSE;

}
public Flowable MatchCase2(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Frame cframe=PairFrame.nil;
// Accepts three arguments whose first is the empty list: (() a b) matches with no bindings, while
// (x a b) with a non-nil x fails.
if ((exp.Length()==3)) {
if ((exp.car!=Compound.nil)) {
return KStream.theEmptyStream;
}
else {


exp = exp.cdr;
exp = exp.cdr;
exp = exp.cdr;


return cframe;
}
}
else {


return KStream.theEmptyStream;



}
}
public Flowable EvalCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {


return Globals.FALSE;

}
public Flowable MatchCase1(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Frame cframe=PairFrame.nil;
if ((exp!=Compound.nil)) {
// Binds the first argument to TypeKeyword and drops the frame if that value is a user type. Label
// 3 then matches the remaining arguments against each surviving frame.
return FilterUserType(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,3,new object[] {exp.cdr, env, globals}));

}
else {


return KStream.theEmptyStream;



}
}
public Flowable MatchCase1Tail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The tail must hold exactly two items: the event name, then the argument count. Clause 1
// therefore needs three arguments in all.
if ((exp.Length()==2)) {
cframe = cframe.addBinding((Binding)(new Binding(ParserSymbols.EventName, (Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding((Binding)(new Binding(ParserSymbols.ArgsCount, (Flowable)exp.car)));
exp = exp.cdr;


return cframe;
}
else {


return KStream.theEmptyStream;



}
}
public Flowable FilterUserType(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Flowable guardResult=null;
if ((matchresult==KStream.theEmptyStream)) {

return KStream.theEmptyStream;
}
else {
guardResult=null;
// The guard runs in an environment extended with the candidate frame so that IsUserType can look
// up TypeKeyword.
guardResult=CheckNotUserType(env.adjoin((Frame)matchresult), globals);





if ((guardResult==KStream.theEmptyStream)) {
guardResult=KStream.theEmptyStream;

}
else {
// A single guard value decides at once; a multi-valued guard defers each value to label 2.
if (guardResult.isSingletonStream()) {
if ((guardResult!=Globals.FALSE)) {

guardResult=matchresult;
}
else {
guardResult=KStream.theEmptyStream;
}
}
else {

guardResult=guardResult.flatmap((InternalFunction)new GenericInternalFunction(this,2,new object[] {matchresult}));

}
}
return guardResult;
}
}
public Flowable CheckNotUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Inverts IsUserType, giving FALSE for a user type and TRUE otherwise.
if ((IsUserType(env, globals).getHead()!=Globals.FALSE)) {
 Flowable falseResult=Globals.FALSE;


return falseResult;
}
else {
return Globals.TRUE;
}
}
public Flowable BindExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {


cframe = cframe.addBinding((Binding)(new Binding(ParserSymbols.TypeKeyword, (Flowable)exp)));


return cframe;

}
public Flowable IsUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 // Reads the head of the value bound under TypeKeyword by BindExpression or MatchAmpArgs.
 Sexp expr=env.lookupVariable(ParserSymbols.TypeKeyword).getHead();
if ((MatchUserType(expr, PairFrame.nil, env, globals)!=KStream.theEmptyStream)) {


return Globals.TRUE;
}
else {
return Globals.FALSE;
}
}
public Flowable MatchUserType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Matches when AMHelper.isType classifies expr as VbUserType, passing the given frame through
// unchanged.
if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.VbUserType, expr, env, globals))) {




return KStream.theEmptyStream;

}
return cframe;
}
public Flowable EvalCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {


return Globals.FALSE;

}
public Flowable MatchCase0(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Frame cframe=PairFrame.nil;
if ((exp!=Compound.nil)) {
// The head must be an AmpType expression; label 0 then matches the remaining two arguments against
// each frame it produces.
return MatchAmpExpression(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[] {exp.cdr, env, globals}));

}
else {


return KStream.theEmptyStream;



}
}
public Flowable MatchCase0Tail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp.Length()==2)) {
cframe = cframe.addBinding((Binding)(new Binding(ParserSymbols.EventName, (Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding((Binding)(new Binding(ParserSymbols.ArgsCount, (Flowable)exp.car)));
exp = exp.cdr;


return cframe;
}
else {


return KStream.theEmptyStream;



}
}
public Flowable MatchAmpExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The checker's non-null result replaces exp, and its cdr (the functor's arguments) is matched
// next.
if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(ParserSymbols.AmpType))) != null) {








return MatchAmpArgs(((Compound)exp).cdr, cframe, env, globals);
}
else {


return KStream.theEmptyStream;



}
}
public Flowable MatchAmpArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The functor needs exactly two arguments: SeparatorKeyword, then the value bound to TypeKeyword.
if ((exp.Length()==2)) {
if (!(exp.car.equalp(CachedAtoms.SeparatorKeyword))) {



return KStream.theEmptyStream;

}
exp = exp.cdr;
cframe = cframe.addBinding((Binding)(new Binding(ParserSymbols.TypeKeyword, (Flowable)exp.car)));
exp = exp.cdr;


return cframe;
}
else {


return KStream.theEmptyStream;



}
}
public Flowable EvalCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// When IsNull of ArgsCount yields FALSE, DoYouHaveThisEvent receives (type, event name, ArgsCount
// minus WildcardAtom); otherwise it receives ArgsCount unchanged.
if (env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.ArgsCount).crossCons(Compound.nil), null, globals).getHead()==Globals.FALSE) {
return env.lookupVariable(ParserSymbols.DoYouHaveThisEvent).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(env.lookupVariable(ParserSymbols.Minus).apply(env.lookupVariable(ParserSymbols.ArgsCount).crossCons((CachedAtoms.WildcardAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
}
else {
return env.lookupVariable(ParserSymbols.DoYouHaveThisEvent).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(env.lookupVariable(ParserSymbols.ArgsCount).crossCons(Compound.nil))), null, globals);
}
}
}
}
