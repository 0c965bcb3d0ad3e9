/*
 * Matches a list expression against a fixed declaration shape and produces a stream of binding
 * frames, one for each way the list fits. Matching runs as a chain of stages: a run of
 * renames-marker items, then a run of VbAttribute-typed items, then a run of argument-less default
 * markers, then a run of modifiers, and finally a type, a name, an argument-list compound and a
 * body. Each stage binds its run as a SegmentAtom in the frame and hands the remaining list and
 * the frame to the next stage. When a stage can yield several frames or several split points, the
 * rest of the work is deferred as a numbered continuation, and the call method dispatches it back
 * into the matching stage method.
 */
using System;

using Zenletia.VBUpgrade;


namespace Zenletia.VBUpgrade.Closures25
{
/// <summary>
/// Type constructor whose instance is bound in the environment twice: under the functor given to
/// Define, and under JavaSinglePropDeclaration by its constructor. match is the entry point, and
/// call resumes deferred matching.
/// </summary>
[System.Serializable]
public class ColorBinder : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The constructor has already bound the new instance under JavaSinglePropDeclaration in env; this
// adds a second binding under functor and returns what defineVariable returns.
return env.defineVariable(functor, new ColorBinder(env, globals));
}

public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Rule methods are attached only while env reports itself uninitialized, so repeated execbody
// calls do not redefine them; the number passed to each closure selects which rule it runs.
if (!env.IsInitialized()) {
env.defineMethod(SymbolRegistry.GetParams, new RuleClosure4(0, env, globals));
env.defineMethod(SymbolRegistry.SetName, new RuleClosure4(1, env, globals));
env.defineMethod(SymbolRegistry.IsIndexerCandidate, new RuleClosure4(2, env, globals));
env.defineMethod(SymbolRegistry.SkeletonEval, new RuleClosure4(4, env, globals));
env.defineMethod(SymbolRegistry.ToRes, new RuleClosure2(0, env, globals));
}
// Runs on every execbody call, initialized or not, so CachedEwiResult is reset to nil each time.
env.defineVariable(SymbolRegistry.CachedEwiResult, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Matching starts from the empty frame, and the whole list is both the current position and the
// start of the first segment.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return this.MatchRenamesSegment(exp, exp, cframe, env, globals);
}


/// <summary>
/// Consumes leading items for as long as each one is a renames-marker item, binds RenamesQuery to
/// the run from iseg up to the first item that fails, then passes the rest to MatchAttributes. The
/// run is never shortened to offer other splits. For (R1 R2 X ...), where R1 and R2 are renames
/// markers, RenamesQuery covers [R1 R2] and MatchAttributes gets (X ...).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_t = cframe;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
// The binding is added once, before the loop, using seg, and setEnd below widens seg after each
// consumed item. Items are matched against cframe_t, which lacks this binding, so an SSymbol bound
// by one item is checked against the next; the frame handed to MatchAttributes is cframe.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RenamesQuery, seg));
while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
// The empty stream is compared by reference, so an item counts as failed only when the matcher
// returns that shared instance.
if ((object)(result = this.MatchRenamesItem(exp.car, cframe_t, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
exp = exp.cdr;
if (result.isSingletonStream()) {
// One frame: it is carried forward so the next item is matched with any bindings this item added.
cframe_t = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
} else {
// Several frames from one item: each is fed through continuation 6 back into this method with the
// already advanced exp. The new SegmentAtom there still starts at iseg, so the rebound
// RenamesQuery covers every item consumed so far.
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
}
} else {
// The first non-matching item ends the run; it and everything after it go to the attributes stage.
return this.MatchAttributes(exp, cframe, env, globals);
}
seg.setEnd(exp);
}
// Reached when every item matched, including when the list was empty, in which case RenamesQuery
// is bound to an empty segment.
return this.MatchAttributes(exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.MatchRenamesMarker(exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributes(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.MatchAttributesSegment(exp, exp, cframe, env, globals);
}


/// <summary>
/// Same run-then-hand-off loop as MatchRenamesSegment, but it binds Attributes, continues to
/// MatchDefaults and resumes through continuation 5. For (A1 A2 D ...), with A1 and A2 of type
/// VbAttribute and D not, Attributes covers [A1 A2] and MatchDefaults gets (D ...).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_t = cframe;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Attributes, seg));
while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
if ((object)(result = this.MatchAttributeItem(exp.car, cframe_t, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
exp = exp.cdr;
if (result.isSingletonStream()) {
cframe_t = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
} else {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
}
} else {
return this.MatchDefaults(exp, cframe, env, globals);
}
seg.setEnd(exp);
}
return this.MatchDefaults(exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Only the type check decides. The item adds no bindings, and the incoming frame itself is
// returned as the successful result.
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.VbAttribute, exp, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaults(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.MatchDefaultsSegment(exp, exp, cframe, env, globals);
}


/// <summary>
/// Binds IsDefault to the leading run of default-property markers and passes the rest to
/// MatchModifiers; continuation 4 resumes it when an item yields several frames. An empty run still
/// succeeds and binds an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_t = cframe;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsDefault, seg));
while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
if ((object)(result = this.MatchDefaultItem(exp.car, cframe_t, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
exp = exp.cdr;
if (result.isSingletonStream()) {
cframe_t = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
} else {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
}
} else {
return this.MatchModifiers(exp, cframe, env, globals);
}
seg.setEnd(exp);
}
return this.MatchModifiers(exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.MatchDefaultMarker(exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.MatchModifiersSegment(exp, exp, cframe, env, globals);
}


/// <summary>
/// Unlike the earlier stages, the modifiers run is chosen shortest first. At each position the rest
/// must match as a declaration; the first position that does yields its frames, and longer runs are
/// deferred. For (M1 M2 T N (args p) b), the declaration fails at (M1 ...) and at (M2 ...) because
/// the third element is not an argument list, then succeeds at (T N ...) with Modifiers covering
/// [M1 M2].
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiersSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_t = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, seg));
while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
// MatchDeclaration gets cframe, which carries the Modifiers binding whose seg currently ends at
// exp, so its frames record exactly the elements skipped so far.
if ((object)(result = this.MatchDeclaration(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// interleave merges these frames with longer splits produced lazily by continuation 3. That
// continuation restarts one element further on from cframe_t, the frame without this call's
// Modifiers binding.
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, cframe_t, env, globals }));
}
exp = exp.cdr;
seg.setEnd(exp);
}
// MatchDeclaration fails on nil, so running out of elements gives the empty stream.
return this.MatchDeclaration(exp, cframe, env, globals);
}

/// <summary>
/// Needs at least three elements: the first is bound to TypeName, the second to NameSymbol, and the
/// third must be an argument-list compound. Everything after the third becomes the body through
/// continuation 2. A shorter list gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeName, exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
// exp.cdr is captured before flatmap runs, so for each frame from the parameter match the body
// starts right after the argument list.
return this.MatchArgList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.BindBody(exp, exp, cframe, env, globals);
}


public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Always succeeds: IsBody is bound to the segment from exp to nil, which is every remaining
// element, or an empty segment when the argument list was the last element.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsBody, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A non-null result is cast to Compound and its cdr is taken as the parameter list, so a null
// result is treated as a failed functor check.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgListMarker)) != null) {
return this.MatchArgListContents(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgListContents(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return this.MatchParamsSegment(exp, exp, cframe, env, globals);
}


/// <summary>
/// Splits the parameters into Params, which holds all but the last element, and LastParam, the last
/// one. For (p1 p2 p3), MatchLastParam fails at (p1 p2 p3) and at (p2 p3) while seg widens, then
/// succeeds at (p3) with Params=[p1 p2] and LastParam=p3. The deferred continuation 1 then reaches
/// nil and yields nothing more. An empty list fails, so an argument list needs at least one
/// element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_t = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, seg));
while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
if ((object)(result = this.MatchLastParam(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, cframe_t, env, globals }));
}
exp = exp.cdr;
seg.setEnd(exp);
}
return this.MatchLastParam(exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Succeeds only when exactly one element remains, meaning exp is non-empty and its cdr is nil.
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LastParam, exp.car));
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A default marker matches only when nothing follows its functor; any argument makes
// MatchEmptyRest fail.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DefaultPropMarker)) != null) {
return this.MatchEmptyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The arguments after the renames functor go to MatchRenamesArgs, which either binds SSymbol
// afresh or compares against an existing binding.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.RenamesToMarker)) != null) {
return this.MatchRenamesArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// If SSymbol is already bound in this frame, for example by a previous renames item, these
// arguments must repeat that segment exactly.
if ((object)cframe.getValue(SymbolRegistry.SSymbol) != null) {
return this.MatchBoundSSegment(exp, cframe, env, globals);
} else {
return this.MatchSSegment(exp, exp, cframe, env, globals);
}
}

/// <summary>
/// Binds SSymbol to a segment of the arguments, testing for the end first. MatchEnd succeeds only
/// on nil, so it fails at every position inside the loop and the segment grows to cover every
/// argument. For (a b c), seg widens to end at (b c), then (c), then nil, and MatchEnd(nil) returns
/// cframe with SSymbol covering [a b c]. An empty argument list binds an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_t = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SSymbol, seg));
while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
if ((object)(result = this.MatchEnd(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Resuming through continuation 0 restarts one element later from cframe_t, which does not have
// this call's SSymbol binding.
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, cframe_t, env, globals }));
}
exp = exp.cdr;
seg.setEnd(exp);
}
return this.MatchEnd(exp, cframe, env, globals);
}

/// <summary>
/// Compares the arguments element by element with equalp against the bound segment, then requires
/// the arguments to end exactly there; on success the frame is returned unchanged. With SSymbol
/// bound to [a b], (a b) matches, (a c) fails on the second element, (a) fails by running out, and
/// (a b c) fails in MatchEndAfterBound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound binding_end = null;
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound binding_current = null;
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = cframe.getBinding(SymbolRegistry.SSymbol).firstValue();
if (value is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) value);
binding_end = binding.getEnd();
binding_current = binding.getStart();
} else {
// Any other value bound to SSymbol raises an exception instead of producing a failed match.
throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
// The walk stops by reference at the segment's end cell rather than at nil, so only the cells
// inside the segment are compared.
while (binding_current != binding_end) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
if (!exp.car.equalp(binding_current.car)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
binding_current = binding_current.cdr;
exp = exp.cdr;
}
return this.MatchEndAfterBound(exp, cframe, env, globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Dispatches deferred work by number. Numbers 6, 5 and 4 come from flatmap and resume a run stage
/// with the new frame in arg. Numbers 3, 1 and 0 come from interleaved promises and retry a
/// shortest-first stage one element further on, using the frame saved in state[2]. Number 2 hands
/// each parameter frame to MatchBody. The state layout must match what the creating call stored,
/// and any other number returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch(label) {
case 6:
result = this.MatchRenamesSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
break;
case 5:
result = this.MatchAttributesSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
break;
case 4:
result = this.MatchDefaultsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
break;
case 3:
result = this.MatchModifiersSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
break;
case 2:
result = this.MatchBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
break;
case 1:
result = this.MatchParamsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
break;
case 0:
result = this.MatchSSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
break;
}
return result;
}


/// <summary>
/// Passes PropLetMarker to the base, stores env and globals, sets type, and binds itself under
/// JavaSinglePropDeclaration in e, so constructing an instance alone already changes that
/// environment.
/// </summary>
public ColorBinder(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolRegistry.PropLetMarker) {
env = e;globals = g;type = SymbolRegistry.JavaSinglePropDeclaration;
e.defineVariable(SymbolRegistry.JavaSinglePropDeclaration, this);
}
}
}
