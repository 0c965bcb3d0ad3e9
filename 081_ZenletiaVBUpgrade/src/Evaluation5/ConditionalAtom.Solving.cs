/*
 * Matches list patterns over Kablok s-expressions for the ConditionalAtom closure, threading
 * frames of bindings through lazy solution streams. RunSetup calls the SaveContextId closure for
 * its side effects, then stores in ObjExports the Segment closure applied to the Props1 and Props2
 * segments spliced together. The EvaluateSegment chain scans a segment for a VbPropKeyword form
 * whose first argument equals HelpContextIdName, binding Props1 to the elements before it, Value
 * and Rest from its arguments, and Props2 through BindWholeSegmentFrom. IsSatisfiable runs a
 * parallel chain from SolveGoal that looks, inside an Epair form, for a VbPropKeyword element
 * whose first argument equals the bound PropName. Flatmap and interleave continuations are
 * GenericInternalFunction and GenericPromise objects carrying this instance, a numeric index and
 * their captured arguments, and the Resolve methods turn constant conditions into results.
 */
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Runs two closure calls in order: the first is forced with forceAllSolutions and its result
/// dropped, so only its side effects count; the second reads Props1 and Props2 from env and its
/// stream becomes the value of ObjExports.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The argument list is built right to left with crossCons as (Name ObjectTypeCompleteName Value),
// each value looked up in env at call time.
env.lookupVariable(MigrationSymbols.SaveContextId).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(env.lookupVariable(MigrationSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
// crossAppend splices both segments into one flat list ending in nil, e.g. Props1 (a b) and Props2
// (c) give (a b c), which is what Segment receives.
return env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Props1).crossAppend(env.lookupVariable(MigrationSymbols.Props2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
}

/// <summary>
/// Anything other than a SegmentAtom yields the empty stream; otherwise the segment's underlying
/// list is scanned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
return EvaluateCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// The segment start and the current position both begin at the head of the list, so Props1 starts
/// as an empty prefix.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateSequence(exp, exp, cframe, env, globals);
}

/// <summary>
/// Tries each position of the list in turn as the place of the matching element, with Props1 bound
/// to the elements skipped so far. Example: for (a b (VbPropKeyword HelpContextIdName v x) c),
/// positions a and b give empty streams, Props1 grows to (a) then (a b), and the third position
/// yields the first solution with Value v and Rest (x).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Captured before Props1 is added, so the promise receives the frame without that binding.
Zenletia.Kablok.Runtime.evaluator.environments.Frame start = cframe;

Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;

// isArg spans from iseg up to exp and is the very object held by the Props1 binding, so setEnd
// below widens the bound prefix in place.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isArg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Props1,isArg));

while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// The test compares against the shared empty-stream instance by reference.
if ((temp = EvaluateHeadThenRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// The first non-empty position returns at once; solutions at later positions come from the promise
// with index 39, which gets the current position, segment start and original frame, and are
// interleaved lazily with these.
return temp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 39, new object[]{exp,iseg,start,env,globals}));
}
else {
exp = exp.cdr;

// Reached only when this position produced no stream, so nothing returned so far holds isArg while
// its end moves.
isArg.setEnd(exp);
}
}
// exp is nil here, so this yields the empty stream: no position matched.
return EvaluateHeadThenRest(exp,cframe,env,globals);
}

/// <summary>
/// Matches the element at exp against the VbPropKeyword form and passes each resulting frame,
/// together with the elements after it, to the continuation with index 38.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return EvaluateTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[]{exp.cdr,env,globals}));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Binds Props2 to everything from exp to the end of the list and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindWholeSegmentFrom(exp, exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Example: exp (c) binds Props2 to the segment (c); exp nil binds it to an empty segment.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Props2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// wfeFunctorCheckExpression returns null unless exp is a form headed by VbPropKeyword; only that
/// form's arguments (its cdr) go on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
return ProcessPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Needs at least two arguments, the first equalp to HelpContextIdName; the second is bound to
/// Value and the remainder to Rest. Example: (HelpContextIdName 5 x y) binds Value 5 and Rest (x
/// y), while (HelpContextIdName) or (Other 5) give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.HelpContextIdName)) {
exp = exp.cdr;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Value,exp.car));
exp = exp.cdr;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return BindPairRemainder(exp,exp,cframe,env,globals);
}

/// <summary>
/// Rest covers exp through the end of the list, so when nothing follows Value it is bound to an
/// empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Three outcomes: a symbolic argument throws UnknownErrorException, FALSE moves on to a further
/// comparison, and any other constant is returned unchanged as the result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTrueCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (arg.symbolicP()) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}

else if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
// On FALSE, applies IsEqual to (ObjectTypeCompleteName ComctlTreeViewName) and hands each result,
// with env and globals, to the continuation with index 36.
return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ComctlTreeViewName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, new object[]{env,globals}));
}

else {
return arg;
}
}

/// <summary>
/// Same checks as ResolveTrueCondition without a further comparison: FALSE and any other constant
/// are both returned as they are.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTrueConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (arg.symbolicP()) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}

else if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

else {
return arg;
}
}

/// <summary>
/// Same shape as ResolveTrueCondition; on FALSE the comparison is against ComctlStatusbarName and
/// the continuation index is 34.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegatedCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (arg.symbolicP()) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}

else if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ComctlStatusbarName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new object[]{env,globals}));
}

else {
return arg;
}
}

/// <summary>
/// A symbolic argument throws; every constant, FALSE included, comes back unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegatedConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (arg.symbolicP()) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}

else if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

else {
return arg;
}
}

/// <summary>
/// Answers TRUE or FALSE from whether the goal produces any solution; only the emptiness of the
/// returned stream is checked and the solutions themselves are discarded.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSatisfiable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Builds the goal by applying Epair to (ShowTipsName ObjExports) and taking the head of the
// result; ObjExports is the variable RunSetup sets.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = env.lookupVariable(MigrationSymbols.Epair).apply(SExpressionAtoms.ShowTipsName.crossCons(env.lookupVariable(MigrationSymbols.ObjExports).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();

Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;

// Solving starts from the empty frame, so the bindings made by SolveArguments and the scan are the
// first in it.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

if ((temp = SolveGoal(pattern, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
else {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}

/// <summary>
/// Accepts only a form headed by Epair; its arguments go to SolveArguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null) {
return SolveArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Needs exactly two arguments: the first is bound to PropName, and the second must be the last
/// element and is searched as a segment. Example: (ShowTipsName seg) binds PropName and scans seg,
/// while (ShowTipsName) or three arguments give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PropName,exp.car));
exp = exp.cdr;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return SolveSegment(exp.car, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// The second Epair argument must be a SegmentAtom; any other value yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
return SolveSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return SolveSequence(exp, exp, cframe, env, globals);
}

/// <summary>
/// Same scan as EvaluateSequence, with S0 bound to the growing prefix and promise index 33 for
/// later positions; the first position whose SolveList stream is non-empty returns at once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame start = cframe;

Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;

// Shared with the S0 binding, so setEnd below widens that prefix in place.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isArg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0,isArg));

while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
if ((temp = SolveList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return temp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 33, new object[]{exp,iseg,start,env,globals}));
}
else {
exp = exp.cdr;

isArg.setEnd(exp);
}
}
// exp is nil here, so the result is the empty stream.
return SolveList(exp,cframe,env,globals);
}

/// <summary>
/// Matches one element and passes each frame, with the elements after it, to the continuation with
/// index 32.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return SolveFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[]{exp.cdr,env,globals}));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Binds S1 to the list from exp to its end, the part after the matched element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindGoalSegmentFrom(exp, exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Only VbPropKeyword forms qualify; their arguments are compared with PropName next.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// The first argument must be equalp to the first value of the PropName binding that SolveArguments
/// put in the frame before the scan. Example: with PropName ShowTipsName, (VbPropKeyword
/// ShowTipsName x y) matches and PropRest becomes (x y).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(MigrationSymbols.PropName).firstValue().equalp(exp.car)) {
exp = exp.cdr;
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return BindMatchedSegment(exp,exp,cframe,env,globals);
}

/// <summary>
/// PropRest gets the arguments after the matched name, as a segment running to the end of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PropRest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Same shape as ResolveTrueCondition; on FALSE it compares ObjectTypeCompleteName with
/// ComctlToolStripSeparatorName and continues with index 30.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSymbolCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (arg.symbolicP()) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}

else if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ComctlToolStripSeparatorName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[]{env,globals}));
}

else {
return arg;
}
}

/// <summary>
/// No further comparison here: a symbolic argument throws, while FALSE and every other constant are
/// returned unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSymbolConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (arg.symbolicP()) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}

else if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

else {
return arg;
}
}
}
}
