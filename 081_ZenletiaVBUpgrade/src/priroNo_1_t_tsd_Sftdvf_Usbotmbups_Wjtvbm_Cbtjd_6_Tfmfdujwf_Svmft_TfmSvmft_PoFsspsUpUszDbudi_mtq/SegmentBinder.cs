/*
 * Three pattern matchers over parsed s-expressions, each registered in an environment under
 * RuleSymbols.RBlockFinalizerRecursive; each one tests whether an expression has a given shape and
 * returns a Flowable stream of binding frames, or KStream.theEmptyStream on failure. Each match
 * starts from smatch with the empty PairFrame.nil, and each element test calls AMHelper.isType
 * against that same symbol, so checks can recurse through whatever the environment holds for it.
 * SegmentSequenceMatcher requires every element of a segment atom's list to pass the test.
 * SingleTypeMatcher accepts an Else form with exactly one qualifying argument. SegmentBinder
 * accepts a Case form whose last argument qualifies and binds the arguments before it to
 * RuleSymbols.Conds as a segment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq {
/// <summary>
/// Matches a SegmentAtom whose list elements all pass the type test; when a test yields several
/// frames, the rest of the list is matched once per frame through call.
/// </summary>
[System.Serializable]
public class SegmentSequenceMatcher: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
/// <summary>
/// Anything other than a SegmentAtom fails at once with the empty stream; otherwise its list is
/// matched from its first element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
return MatchCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Passes the list twice so MatchElements receives both the current position and the head of the
/// whole segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchElements(exp,exp,cframe,env,globals);
}
/// <summary>
/// Walks the list while one frame suffices, and switches to stream mode only when an element test
/// returns more than one result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
// frame carries the frame produced by the previous element into the next test, while cframe stays
// the frame passed in.
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// On a failed element exp is still non-nil, so MatchEnd returns the empty stream and the whole
// sequence fails.
if ((matched = MatchElementType(exp.car, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return MatchEnd(exp, cframe, env, globals);
}
exp = exp.cdr;
// A single result is unwrapped and the loop continues without building a stream; for a list (x y),
// each element is tested in turn here.
if (matched.isSingletonStream()) {
frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead();
} else {
// The remaining list, segment head, environment and globals are packed for call label 0, which
// resumes MatchElements on the rest of the list with each frame from matched.
object[] state = new object[4];
state[0] = exp;
state[1] = iseg;
state[2] = env;
state[3] = globals;
return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
}
}
// Reached only when every element passed; MatchEnd sees nil and succeeds.
return MatchEnd(exp, cframe, env, globals);
}
/// <summary>
/// Success returns the given frame itself as a one-element result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementType (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp, env, globals)){
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else return cframe;
}
/// <summary>
/// Succeeds only when the whole list has been consumed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Continuation entry used by flatmap: label 0 restarts the element walk with arg as the frame; any
/// other label yields null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
int selector = label;
if ( selector== 0) {
result = MatchElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
}
return result;
}
/// <summary>
/// Stores the environment and globals, sets the type symbol, and defines this instance in the
/// environment under that same symbol.
/// </summary>
public SegmentSequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base() {
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = e ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = g ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = RuleSymbols.RBlockFinalizerRecursive ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable( RuleSymbols.RBlockFinalizerRecursive, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this );
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
// Matching always starts with no bindings.
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = MatchSegment(exp,frame,env,globals);
return result;
}
};
/// <summary>
/// Matches an Else form whose argument list holds exactly one element that passes the type test.
/// </summary>
[System.Serializable]
public class SingleTypeMatcher: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// wfeFunctorCheckExpression returns null when the expression does not fit the Else functor;
// otherwise its cdr is taken as the argument list.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Else)) != null) {
return MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Fails on an empty list or on any list longer than one, so (Else x) can match but (Else x y)
// cannot.
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals)){
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Sets the same type and registers under the same symbol as the other two matchers.
/// </summary>
public SingleTypeMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base() {
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = e ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = g ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = RuleSymbols.RBlockFinalizerRecursive ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable( RuleSymbols.RBlockFinalizerRecursive, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this );
}
/// <summary>
/// Starts from the empty frame and returns whatever MatchSingleExpression produces.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = MatchSingleExpression(exp,frame,env,globals);
return result;
}
};
/// <summary>
/// Matches a Case form whose final argument passes the type test, binding the preceding arguments
/// to RuleSymbols.Conds as one segment.
/// </summary>
[System.Serializable]
public class SegmentBinder: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
/// <summary>
/// Non-Case expressions fail with the empty stream; for a Case form only its arguments (the cdr)
/// are matched.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.Case)) != null) {
return MatchBoundCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchBoundElements(exp,exp,cframe,env,globals);
}
/// <summary>
/// Tries split points from left to right, with the segment from iseg up to exp standing for the
/// arguments before the split.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// startFrame keeps the frame without the Conds binding so a later retry can rebind from scratch.
Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
// The segment starts empty, since its start and end are both the head of the argument list.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
// Conds is bound once, before the loop; afterwards the same segment object has its end moved
// rather than being rebuilt.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Conds, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// MatchBoundSingle succeeds only when exp is the last cons, so for arguments (a b c) it fails on
// (a b c) and (b c), then succeeds on (c) with Conds covering a and b.
if ((f = MatchBoundSingle(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
object[] state = new object[5];
state[0] = exp;
state[1] = iseg;
state[2] = startFrame;
state[3] = env;
state[4] = globals;
// The successful frames are interleaved with a deferred retry that call label 0 runs from the cons
// after exp.
return f.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, state));
}
exp = exp.cdr;
// Extends the bound segment by one element, up to the new position of exp.
segment.setEnd(exp);
}
// Reached when the list is empty or no split worked; exp is nil here, so the result is the empty
// stream.
return MatchBoundSingle(exp, cframe, env, globals);
}
/// <summary>
/// Same one-element test as SingleTypeMatcher.MatchSingleElement: the list must hold exactly one
/// element and it must pass the type test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSingle (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals)){
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Runs the deferred retry: label 0 resumes MatchBoundElements one cons past the stored position,
/// from the frame without Conds; arg is not used, and any other label yields null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
int selector = label;
if ( selector== 0) {
result = MatchBoundElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
}
return result;
}
/// <summary>
/// Registers this matcher under the same symbol as the other two.
/// </summary>
public SegmentBinder(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base() {
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = e ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = g ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = RuleSymbols.RBlockFinalizerRecursive ;
((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable( RuleSymbols.RBlockFinalizerRecursive, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this );
}
/// <summary>
/// Starts from the empty frame and returns the Case match stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = MatchBoundSegment(exp,frame,env,globals);
return result;
}
};
}
