/*
 * Four closure classes share one calling pattern and differ only in which cached name list they
 * pass. When called, each class's apply first uses its frame builder to check that exactly one
 * argument arrived and to bind that argument to EAtom. It then extends the captured environment
 * with that frame. Next it looks up StandardFieldOptions and Segment in the extended environment.
 * Finally it chains three applications: Segment on a one-element name list, StandardFieldOptions
 * on that result, and the returned value on a list holding the bound argument.
 */
namespace Zenletia.VBUpgrade.Maps{
using System;

[Serializable()]
public class SSDataWidgets_B_SSDBCombo_AllowAddNew : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public SSDataWidgets_B_SSDBCombo_AllowAddNew(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
  
/// <summary>
/// Calls run in a fixed order: build the frame, fail if it is empty, adjoin it, look up both
/// procedures, then apply. The lookups must come after the adjoin so that names resolve in the
/// extended environment. For args (x), Segment receives (AllowAddNewName), the result is passed to
/// StandardFieldOptions, and that result is applied to (x).
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Environment env_k_tml = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_k_tml = this.BuildAllowAddNewFrame(args, env_k_tml,globals);
// The frame builder returns theEmptyStream for zero arguments or for more than one. Either case
// ends the call with an exception here, before any lookup runs.
if(frame_k_tml == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
throw new System.Exception("Map out the language");
}
// getHead on the builder's result gives the frame itself, which is cast back to Frame. Because the
// new frame sits in front of the captured environment, its EAtom binding hides any outer EAtom.
env_k_tml = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame_k_tml.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure_k_tml = env_k_tml.lookupVariable(SymbolAtoms.StandardFieldOptions);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist_k_tml = env_k_tml.lookupVariable(SymbolAtoms.Segment);
// The argument list is created on the first call, stored in CompoundCache.AllowAddNewArguments,
// and reused on every later call. Segment's result is crossAppended with nil before
// StandardFieldOptions receives it. EAtom's value is crossConsed onto nil, which makes a
// one-element list for the final apply.
return procedure_k_tml.apply(arglist_k_tml.apply((CompoundCache.AllowAddNewArguments != null ? CompoundCache.AllowAddNewArguments : CompoundCache.AllowAddNewArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.AllowAddNewName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env_k_tml.lookupVariable(SymbolAtoms.EAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}

/// <summary>
/// The arity check and the binding share one test, so the result is either a frame with exactly one
/// binding or theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAllowAddNewFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_k_tml = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// A list matches only if it is non-nil and its cdr is nil. For example, (a) binds EAtom to a,
// while () and (a b) both fall through.
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// addBinding's return value is kept, and that returned frame is what the method passes back.
frame_k_tml = frame_k_tml.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EAtom, exp.car));
return frame_k_tml;
}
// theEmptyStream acts as the failure signal, and apply compares against it by reference.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

[Serializable()]
public class SSDataWidgets_B_SSDBCombo_SelLength : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public SSDataWidgets_B_SSDBCombo_SelLength(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
  
/// <summary>
/// Works exactly like the AllowAddNew apply. The only difference is that the cached list holds
/// SelLengthName, so Segment receives (SelLengthName).
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Environment env_k_tml = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_k_tml = this.BuildSelLengthFrame(args, env_k_tml,globals);
// Calls with zero arguments, or two or more, stop here with an exception.
if(frame_k_tml == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
throw new System.Exception("Map out the language");
}
env_k_tml = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame_k_tml.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure_k_tml = env_k_tml.lookupVariable(SymbolAtoms.StandardFieldOptions);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist_k_tml = env_k_tml.lookupVariable(SymbolAtoms.Segment);
// The list (SelLengthName) is stored in CompoundCache.SelLengthArguments on first use and then
// shared by every call. The outer apply receives a list containing only the argument bound to
// EAtom.
return procedure_k_tml.apply(arglist_k_tml.apply((CompoundCache.SelLengthArguments != null ? CompoundCache.SelLengthArguments : CompoundCache.SelLengthArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.SelLengthName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env_k_tml.lookupVariable(SymbolAtoms.EAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}

/// <summary>
/// Succeeds only for a one-element list and binds that element to EAtom. Any other shape returns
/// theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSelLengthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_k_tml = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
frame_k_tml = frame_k_tml.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EAtom, exp.car));
return frame_k_tml;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

[Serializable()]
public class SSDataWidgets_B_SSDBCombo_SelStart : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public SSDataWidgets_B_SSDBCombo_SelStart(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
  
/// <summary>
/// Follows the same sequence: check arity, adjoin the frame, look up StandardFieldOptions and
/// Segment, then apply with (SelStartName).
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Environment env_k_tml = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_k_tml = this.BuildSelStartFrame(args, env_k_tml,globals);
// An empty frame result means the call did not have exactly one argument, so no environment is
// extended and nothing is applied.
if(frame_k_tml == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
throw new System.Exception("Map out the language");
}
env_k_tml = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame_k_tml.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure_k_tml = env_k_tml.lookupVariable(SymbolAtoms.StandardFieldOptions);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist_k_tml = env_k_tml.lookupVariable(SymbolAtoms.Segment);
// CompoundCache.SelStartArguments is filled on the first call and read on later ones.
// StandardFieldOptions receives Segment's result after it is crossAppended with nil.
return procedure_k_tml.apply(arglist_k_tml.apply((CompoundCache.SelStartArguments != null ? CompoundCache.SelStartArguments : CompoundCache.SelStartArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.SelStartName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env_k_tml.lookupVariable(SymbolAtoms.EAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}

/// <summary>
/// Returns a frame binding EAtom to the only element of exp, or theEmptyStream when exp is empty or
/// longer than one element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSelStartFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_k_tml = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
frame_k_tml = frame_k_tml.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EAtom, exp.car));
return frame_k_tml;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

[Serializable()]
public class SSDataWidgets_B_SSDBCombo_Value : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public SSDataWidgets_B_SSDBCombo_Value(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
  
/// <summary>
/// Uses the same pattern as the other three classes, with ValueName as the element of the cached
/// list handed to Segment.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Environment env_k_tml = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_k_tml = this.BuildValueFrame(args, env_k_tml,globals);
// Arity failures surface here as a plain System.Exception. No other check in this method rejects
// input.
if(frame_k_tml == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
throw new System.Exception("Map out the language");
}
// The adjoined frame is what the EAtom lookup in the return statement reads, so the value passed
// to the final apply is the caller's single argument.
env_k_tml = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame_k_tml.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure_k_tml = env_k_tml.lookupVariable(SymbolAtoms.StandardFieldOptions);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist_k_tml = env_k_tml.lookupVariable(SymbolAtoms.Segment);
// CompoundCache.ValueArguments is built once as (ValueName) and reused after that. The final apply
// receives (v), where v is the argument bound to EAtom.
return procedure_k_tml.apply(arglist_k_tml.apply((CompoundCache.ValueArguments != null ? CompoundCache.ValueArguments : CompoundCache.ValueArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.ValueName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env_k_tml.lookupVariable(SymbolAtoms.EAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}

/// <summary>
/// For (v), returns a frame with EAtom bound to v. For () or (v w), returns theEmptyStream, which
/// apply turns into an exception.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildValueFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_k_tml = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
frame_k_tml = frame_k_tml.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EAtom, exp.car));
return frame_k_tml;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
}
