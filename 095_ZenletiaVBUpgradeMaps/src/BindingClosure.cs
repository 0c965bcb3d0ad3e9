/*
 * Implements a callable closure for the Kablok runtime whose behaviour is chosen by an integer id
 * from 0 to 2. On apply, the matching BindArguments method checks that exactly one argument was
 * passed and, if so, returns a frame binding WellKnownSymbols.E to it. The matching RunStep method
 * then runs in the captured environment extended by that frame. When binding fails, apply falls
 * back on the exp argument instead of running a step. getcopy rebuilds the closure with the same
 * id over another environment.
 */
#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade.Maps {
[System.Serializable()]
public class BindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// The test is true only when exp is non-nil and its cdr is nil, meaning exactly one argument. For
/// (x), E is bound to x. For () or (x y), the shared empty stream is returned as a no-match marker
/// that apply compares by reference. env and globals are not read.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsCaseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
// exp.car is cast to Flowable, so a first argument of another type throws InvalidCastException.
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ControlUpgrade.WellKnownSymbols.E,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return frame;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Makes two applications in sequence. MapColorProp is applied to CachedForms.m920 appended to nil,
/// and whatever that returns is applied to a one-element list holding E's value. E must already be
/// bound in env, which apply ensures by adjoining the frame from the matching BindArguments call.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStepCaseTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(ControlUpgrade.WellKnownSymbols.MapColorProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlUpgrade.CachedForms.m920).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}
/// <summary>
/// Uses the same one-argument check and binding as the case-two variant; apply calls it when
/// closureid is 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsCaseOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ControlUpgrade.WellKnownSymbols.E,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return frame;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Has the same body as RunStepCaseTwo and runs when closureid is 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStepCaseOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(ControlUpgrade.WellKnownSymbols.MapColorProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlUpgrade.CachedForms.m920).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}
/// <summary>
/// Uses the same one-argument check and binding as the other variants; apply calls it when
/// closureid is 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsCaseZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ControlUpgrade.WellKnownSymbols.E,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return frame;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Has the same body as the other RunStep variants and runs when closureid is 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStepCaseZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(ControlUpgrade.WellKnownSymbols.MapColorProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlUpgrade.CachedForms.m920).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}
/// <summary>
/// Selects which BindArguments/RunStep pair apply dispatches to; only ids 0, 1 and 2 have cases.
/// </summary>
public int closureid=0;
/// <summary>
/// globals is not stored; only env is passed to the base class, and it is the env that apply later
/// reads.
/// </summary>
public BindingClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
closureid=cid;
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=null;
bool test;
switch (closureid) {
case 2:
bindings=BindArgumentsCaseTwo(args,env,globals);
// A wrong argument count is detected by reference equality with the empty stream; only a
// successful match runs the step.
test=bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!test) {
// The frame is taken from the head of bindings and adjoined to the captured env, so that E
// resolves inside RunStep.
result=RunStepCaseTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())),globals);
}
break;
case 1:
bindings=BindArgumentsCaseOne(args,env,globals);
test=bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!test) {
result=RunStepCaseOne(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())),globals);
}
break;
case 0:
bindings=BindArgumentsCaseZero(args,env,globals);
test=bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!test) {
result=RunStepCaseZero(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())),globals);
}
break;
}
// This is the fallback when binding failed. An exp equal to CallXOperator yields the empty stream,
// any other symbol atom is returned as is, and anything else raises OutOfTheLanguageException. For
// example, a call with two arguments whose exp is a plain symbol returns that symbol.
test=!(bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if(!test) {
test=!(exp == ControlUpgrade.WellKnownSymbols.CallXOperator);
if(!test) {
result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else {
test=!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if(!test) {
result=exp;
}
else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return result;
}
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
// Keeping the id means the copy dispatches to the same case. The null globals is harmless because
// the constructor ignores it.
return new BindingClosure(closureid,env,null);
}
}
}
