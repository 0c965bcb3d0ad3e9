/*
 * Builds a replacement value for one argument expression by matching it against fixed structural
 * patterns. RuleClosure is a closure whose apply accepts exactly one argument, binds it to
 * z1236281 and, depending on closureid, runs one of four rule bodies. Each body tries its patterns
 * in order; a matcher returns a binding Frame or theEmptyStream, and the first match's frame is
 * adjoined to the environment before the result is assembled from functions looked up through
 * PreludeNames. Matchers that can yield several frames resume later through
 * GenericInternalFunction and GenericPromise objects, which call back into call with an integer
 * label and a saved state array. One path splits a string on CaretCharKey characters and stores
 * the pieces in a new environment, and the cached compounds in SstabConstantMappings are created
 * on first use and shared by every later call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq {
/// <summary>
/// Closure atom with four entry points chosen by closureid. Every matching method takes (exp,
/// cframe, env, globals) and returns either a Frame, used as the successful match, or
/// KStream.theEmptyStream. Success is always tested by comparing the reference with theEmptyStream.
/// Bindings are added with cframe.addBinding, and the code always keeps the returned frame rather
/// than the one it passed in, so a new binding exists only in what the method returns.
/// </summary>
[System.Serializable()]
	public class RuleClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Argument binder for closureid 3. It accepts only a one-element argument list. For (x) it returns
/// a new frame, built from PairFrame.nil, that binds z1236281 to x. For () or (x y) it returns
/// theEmptyStream, which sends apply to its no-match handling. The env and globals parameters are
/// not read.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The object casts make both tests reference comparisons with Compound.nil. The first
		// rejects an empty list. The second rejects any list whose tail is not nil, that is, any
		// list with two or more elements.
		if  ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
// The single element is bound as given, cast to Flowable, so the rule body later reads it with
// getHead on z1236281.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236281, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
return cframe;
}
}
/// <summary>
/// Called by apply after the frame from BindFirstArgument has been adjoined, so z1236281 already
/// resolves to the argument. It forwards to EvaluateRuleBody unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (EvaluateRuleBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// getHead takes only the first value of the variable's stream. Any further values bound to
// z1236281 play no part in matching.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
// Each pattern attempt starts from an empty frame. A failed attempt therefore leaves no bindings
// behind for the next pattern.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// First pattern: functor z1236285 with exactly two arguments, where the second is z1236287 whose
// only argument is equalp to TabStopKey. The first argument is captured as m236248. Example:
// z1236285(a, z1236287(TabStopKey)) gives the frame {m236248: a}.
if ((result =MatchFunctorBody(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Only the head frame of the match is adjoined. This makes m236248 resolvable by the lookups in
// the expression built below.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Returns z1236291 applied to two arguments: m236292 applied to the captured m236248, and z1236293
// applied to the one-element list (TabStopKey). PendingCompound056 is built on first evaluation
// and then reused from the static field, so every call passes the same list object.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)    
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound056 != null)?SstabConstantMappings.PendingCompound056:(SstabConstantMappings.PendingCompound056 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.TabStopKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals);
} else
 if ((result =MatchFunctorCompound(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Second pattern, tried only after the first failed. The outer functor is m236306; its first
// argument must have the first pattern's shape, and exactly one further argument is captured as
// z1236481. The adjoined frame therefore binds both m236248 and z1236481.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Returns z1236307 applied to two arguments. The first is the same z1236291 expression as in the
// first case. The second is MatchFirstClause's result, which reads z1236481 from the env adjoined
// just above.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
env.lookupVariable(PreludeNames.z1236307).apply(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound056 != null)?SstabConstantMappings.PendingCompound056:(SstabConstantMappings.PendingCompound056 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.TabStopKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
MatchFirstClause((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals);
} else {
// No pattern matched, so the rule returns Compound.nil rather than theEmptyStream. The assignment
// to result is not read afterwards.
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
/// <summary>
/// Sorts the value bound to z1236481 into three outcomes, tested in order. A value equalp to
/// Int0Key returns Globals.FALSE. A value that the z1237329 predicate does not reject returns
/// Globals.TRUE. Any other value is bound to z1237015 and passed through m236292. Because of this
/// order, an Int0Key value yields FALSE even if the predicate would accept it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236481).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// CheckEqualsTemplate is given PairFrame.nil and, on success, returns it unchanged. This branch
// therefore adds no bindings and just returns the constant.
if ((result = CheckEqualsTemplate(expr,  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} else
 if ((result =ProcessMatchResult(BindMatchExpression(expr, cframe, env, globals), env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// BindMatchExpression always returns a frame binding z1237371 to expr. Whether this branch is
// taken depends only on the predicate test inside ProcessMatchResult.
return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
} else
 if ((result = BindMatchedExpression(expr,  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Reached when both tests failed. BindMatchedExpression's frame binds z1237015, and adjoining it
// lets the lookup in the returned expression resolve.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.z1237015).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals);
} else
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(SstabConstantMappings.MatchCaseKey);
}
/// <summary>
/// Unconditional binder with no shape check. It puts expr under z1237015 on top of cframe and
/// returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1237015, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
return cframe;
}
/// <summary>
/// Turns a candidate frame into a guarded match. An input of theEmptyStream passes straight
/// through. Otherwise the predicate runs in env adjoined with matchresult, so that z1237371
/// resolves. If the predicate yields several values, label 8 keeps the frame once for each value
/// that is not FALSE. Example: a predicate stream (TRUE, FALSE, TRUE) yields the frame twice.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Guards against a failed binder upstream. Without this check, the cast of theEmptyStream to Frame
// in the adjoin call below would be attempted.
if  (matchresult ==  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
result = ApplyMatchPredicate((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
// An empty predicate stream means the predicate gave no answer, and that is treated as a failed
// match.
if (result ==  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
if  (!result.isSingletonStream()) {
result = result.flatmap(new GenericInternalFunction((DelayedCallInterface)this,8,new object[]{(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
matchresult}));
} else
 if  (result !=  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
// On success the match result is the frame itself, which the caller adjoins.
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
matchresult;
} else {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return result;
}
/// <summary>
/// Applies z1237329 to a one-element list holding the value of z1237371. It relies on the caller
/// having adjoined a frame that binds z1237371, as ProcessMatchResult does.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)   
env.lookupVariable(PreludeNames.z1237329).apply(
env.lookupVariable(PreludeNames.z1237371).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals);
}
/// <summary>
/// Binds exp to z1237371 with no check, so it always returns a frame. That frame is what
/// ProcessMatchResult later guards with the predicate.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1237371, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
return cframe;
}
/// <summary>
/// Succeeds only when expr is equalp to Int0Key, and then returns cframe unchanged with no new
/// bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEqualsTemplate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (!expr.equalp(
SstabConstantMappings.Int0Key)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return cframe;
}
/// <summary>
/// wfeFunctorCheckExpression returns null when exp does not have functor m236306. A non-null result
/// is treated as a Compound, and its cdr, the argument list, is matched next.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.m236306)) !=  null) {
return MatchRemainingClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Needs at least one argument. The first goes through MatchFunctorHead, and each resulting frame
/// is passed by flatmap to label 7, which runs BindSingleElement on the remaining arguments.
/// Example: (z1236285(a, z1236287(TabStopKey)), b) gives {m236248: a, z1236481: b}. The same list
/// with a third element fails in BindSingleElement.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// exp.cdr, env and globals are stored in the state array so that call can continue the match once
// a frame for the first argument exists.
return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,7,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr,env,globals}));
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 7. The remaining argument list must hold exactly one element, which is bound to
/// z1236481 on top of the frame produced for the first argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236481, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
return cframe;
}
}
/// <summary>
/// Functor test for z1236285 on the first argument of the m236306 form; the argument list then goes
/// to MatchTwoElements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return MatchTwoElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Expects exactly two arguments. It binds the first to m236248 before checking the rest, then
/// requires exactly one remaining element that MatchFunctorTail accepts. Example: (a) fails because
/// exp becomes nil, and (a b c) fails because the tail has two elements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// The binding is made before the second argument is checked. On failure, the frame holding it is
// simply dropped with the theEmptyStream return.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchFunctorTail(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// The second argument must have functor z1236287; its own arguments are checked by CheckEmptyTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// The z1236287 form must have exactly one argument, and it must be equalp to TabStopKey. On
/// success cframe is returned with nothing added.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabStopKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Performs the same test as MatchFunctorHead but serves the unwrapped first pattern of
/// EvaluateRuleBody. The two chains are separate code, so changing one leaves the other as it is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return MatchPairElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Same two-argument rule as MatchTwoElements. The first argument is bound to m236248, and the
/// single remaining argument goes to MatchFunctorEnd.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchFunctorEnd(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires functor z1236287 on the second argument of the first pattern.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return CheckTerminalEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts only a single argument equalp to TabStopKey and returns the frame unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTerminalEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabStopKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Argument binder for closureid 2. It has the same one-element rule as BindFirstArgument and binds
/// the element to z1236281 in a new frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElementOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if  ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236281, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
return cframe;
}
}
/// <summary>
/// Forwards to EvaluateAlternativeBody with the env that apply adjoined with the z1236281 binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (EvaluateAlternativeBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals));
}
/// <summary>
/// Tries three patterns, all keyed on TabHeightKey, against the value of z1236281. The first is a
/// plain z1236285(m236248, z1236287(TabHeightKey)). The second is an m236306 form of that shape
/// plus one operand that z1237329 accepts. The third is the same m236306 form with any single
/// operand. Because of this order, the third pattern handles exactly the operands that the
/// predicate turned down.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Plain pattern. The match binds only m236248.
if ((result =MatchAlternativeHead(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Returns m236286 applied to six arguments, in order: z1236285(m236248, z1236287(HeightKey));
// z1236291 of z1236291(m236292(m236248), z1236293(ItemSizeKey)) and z1236293(HeightKey); the value
// of m236296; z1236297 of z1236285(m236248, z1236287(HeightKey)); Compound.nil itself; and the
// value of m236320. The pattern matched TabHeightKey, but the built expression uses HeightKey and
// ItemSizeKey. The cached PendingCompound161 list is shared by all three places.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)    
env.lookupVariable(PreludeNames.m236286).apply(
env.lookupVariable(PreludeNames.z1236285).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
env.lookupVariable(PreludeNames.z1236287).apply((SstabConstantMappings.PendingCompound161 != null)?SstabConstantMappings.PendingCompound161:(SstabConstantMappings.PendingCompound161 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.HeightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound060 != null)?SstabConstantMappings.PendingCompound060:(SstabConstantMappings.PendingCompound060 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.ItemSizeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound161 != null)?SstabConstantMappings.PendingCompound161:(SstabConstantMappings.PendingCompound161 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.HeightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m236296).crossCons(
env.lookupVariable(PreludeNames.z1236297).apply(
env.lookupVariable(PreludeNames.z1236285).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
env.lookupVariable(PreludeNames.z1236287).apply((SstabConstantMappings.PendingCompound161 != null)?SstabConstantMappings.PendingCompound161:(SstabConstantMappings.PendingCompound161 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.HeightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(
env.lookupVariable(PreludeNames.m236320).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),

null, globals);
} else
 if ((result =MatchNestedAlternative(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Guarded m236306 pattern. The adjoined frame binds m236248 and z1236481, and z1237329 has already
// accepted z1236481's value.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Returns z1236307 of z1236291(m236292(m236248), z1236293(ItemSizeKey)) and
// m237298(z1237299(DrawingSizeKey), m237302(Int42Key, X)). X is chosen while the expression is
// being built. If z1236731's head is not the Globals.FALSE object, X is
// z1237307(m237304(m237308(z1236481), Int2Key)). Otherwise X is m236286 of z1236285(m236248,
// z1236287(HeightKey)), m236292(z1236481), z1236297(z1236481), m236296's value,
// z1236297(z1236285(m236248, z1236287(HeightKey))) and m236320's value.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
env.lookupVariable(PreludeNames.z1236307).apply(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound060 != null)?SstabConstantMappings.PendingCompound060:(SstabConstantMappings.PendingCompound060 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.ItemSizeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237298).apply(
env.lookupVariable(PreludeNames.z1237299).apply((SstabConstantMappings.PendingCompound059 != null)?SstabConstantMappings.PendingCompound059:(SstabConstantMappings.PendingCompound059 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.DrawingSizeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237302).apply(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.Int42Key).crossCons(
(env.lookupVariable(PreludeNames.z1236731).getHead() != ( object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
env.lookupVariable(PreludeNames.z1237307).apply(
env.lookupVariable(PreludeNames.m237304).apply(
env.lookupVariable(PreludeNames.m237308).apply(
env.lookupVariable(PreludeNames.z1236481).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.Int2Key).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals) :
env.lookupVariable(PreludeNames.m236286).apply(
env.lookupVariable(PreludeNames.z1236285).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
env.lookupVariable(PreludeNames.z1236287).apply((SstabConstantMappings.PendingCompound161 != null)?SstabConstantMappings.PendingCompound161:(SstabConstantMappings.PendingCompound161 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.HeightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.z1236481).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236297).apply(
env.lookupVariable(PreludeNames.z1236481).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m236296).crossCons(
env.lookupVariable(PreludeNames.z1236297).apply(
env.lookupVariable(PreludeNames.z1236285).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
env.lookupVariable(PreludeNames.z1236287).apply((SstabConstantMappings.PendingCompound161 != null)?SstabConstantMappings.PendingCompound161:(SstabConstantMappings.PendingCompound161 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.HeightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m236320).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),

null, globals)).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals);
} else
 if ((result =MatchNestedFunctor(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Unguarded m236306 pattern. It is reached when the z1237329 predicate rejected the operand or the
// guarded pattern failed for another reason.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Has the same outer shape as the previous case, but m237302's second argument is
// m236784(z1236293(MathCeilingKey), m237346(M, Int2Key)). M is the six-argument m236286 expression
// from the previous case's FALSE branch. z1236731 is not consulted here, so this case has no
// alternative form.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
env.lookupVariable(PreludeNames.z1236307).apply(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound060 != null)?SstabConstantMappings.PendingCompound060:(SstabConstantMappings.PendingCompound060 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.ItemSizeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237298).apply(
env.lookupVariable(PreludeNames.z1237299).apply((SstabConstantMappings.PendingCompound059 != null)?SstabConstantMappings.PendingCompound059:(SstabConstantMappings.PendingCompound059 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.DrawingSizeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237302).apply(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.Int42Key).crossCons(
env.lookupVariable(PreludeNames.m236784).apply(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound057 != null)?SstabConstantMappings.PendingCompound057:(SstabConstantMappings.PendingCompound057 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.MathCeilingKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237346).apply(
env.lookupVariable(PreludeNames.m236286).apply(
env.lookupVariable(PreludeNames.z1236285).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
env.lookupVariable(PreludeNames.z1236287).apply((SstabConstantMappings.PendingCompound161 != null)?SstabConstantMappings.PendingCompound161:(SstabConstantMappings.PendingCompound161 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.HeightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.z1236481).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236297).apply(
env.lookupVariable(PreludeNames.z1236481).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m236296).crossCons(
env.lookupVariable(PreludeNames.z1236297).apply(
env.lookupVariable(PreludeNames.z1236285).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
env.lookupVariable(PreludeNames.z1236287).apply((SstabConstantMappings.PendingCompound161 != null)?SstabConstantMappings.PendingCompound161:(SstabConstantMappings.PendingCompound161 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.HeightKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m236320).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),

null, globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.Int2Key).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals);
} else {
// No pattern matched, so Compound.nil is returned instead of theEmptyStream, as in
// EvaluateRuleBody.
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
/// <summary>
/// Entry of the unguarded m236306 pattern. It checks the outer functor, then hands the argument
/// list to NestedFunctorElements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.m236306)) !=  null) {
return NestedFunctorElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Matches the first argument with MatchNestedHead. Each resulting frame continues through label 6
/// to BindNestedOperand, which accepts any single remaining argument without a predicate.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NestedFunctorElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchNestedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,6,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr,env,globals}));
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 6. Exactly one remaining argument is required; it is bound to z1236481 on the
/// frame from the first argument, with no further test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236481, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
return cframe;
}
}
/// <summary>
/// The first argument of the m236306 form must have functor z1236285; its arguments are matched by
/// MatchNestedElements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return MatchNestedElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Two-argument rule again: the first argument is bound to m236248, and the single second argument
/// goes to MatchNestedTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchNestedTail(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires functor z1236287 on the second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return CheckNestedEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts only a single argument equalp to TabHeightKey, the key all three of
/// EvaluateAlternativeBody's patterns share.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabHeightKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Guarded counterpart of MatchNestedFunctor. It has the same outer test, but its continuation
/// (label 5) runs the z1237329 predicate on the operand.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.m236306)) !=  null) {
return NestedAlternativeElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// The first argument goes through MatchCompoundHead, and each frame is then passed by flatmap to
/// label 5 with the remaining arguments, env and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NestedAlternativeElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchCompoundHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,5,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr,env,globals}));
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 5. After the one-element check it binds the operand to z1236481 and filters that
/// frame through ProcessCompoundResult. A false predicate therefore makes the whole pattern fail,
/// and EvaluateAlternativeBody moves on to its unguarded pattern.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundLeadingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
return ProcessCompoundResult(BindCompoundOperand(exp.car, cframe, env, globals), env, globals);
}
}
/// <summary>
/// Same decision logic as ProcessMatchResult, but it calls ApplyCompoundPredicate, which tests
/// z1236481, and filters multi-valued results through label 4. Empty input or an empty predicate
/// result fails; a single FALSE fails; any other single value returns the frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCompoundResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (matchresult ==  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
result = ApplyCompoundPredicate((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
if (result ==  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
if  (!result.isSingletonStream()) {
// Label 4 keeps the stored matchresult once for each predicate value that is not FALSE.
result = result.flatmap(new GenericInternalFunction((DelayedCallInterface)this,4,new object[]{(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
matchresult}));
} else
 if  (result !=  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
matchresult;
} else {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return result;
}
/// <summary>
/// Applies z1237329 to the value of z1236481. That value is visible because ProcessCompoundResult
/// adjoined the frame holding it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCompoundPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)   
env.lookupVariable(PreludeNames.z1237329).apply(
env.lookupVariable(PreludeNames.z1236481).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals);
}
/// <summary>
/// Binds exp to z1236481 with no check, giving the candidate frame that the predicate then accepts
/// or rejects.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236481, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
return cframe;
}
/// <summary>
/// First argument of the guarded m236306 form: functor z1236285, arguments checked by
/// MatchCompoundElements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return MatchCompoundElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds the first argument to m236248 and requires exactly one more argument for
/// MatchCompoundTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchCompoundTail(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires functor z1236287 on the second argument of the guarded form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return CheckCompoundEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// The single argument must be equalp to TabHeightKey; the frame is returned unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCompoundEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabHeightKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Plain first pattern of EvaluateAlternativeBody: functor z1236285 on the whole value rather than
/// inside an m236306 form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return MatchAlternativeElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Two-argument rule: the first argument is bound to m236248, and the second goes to
/// MatchAlternativeTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchAlternativeTail(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires functor z1236287 on the second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return CheckAlternativeEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts only a single argument equalp to TabHeightKey.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternativeEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabHeightKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Argument binder for closureid 1. It has the same one-element rule as the other binders and binds
/// z1236281.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if  ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236281, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
return cframe;
}
}
/// <summary>
/// Forwards to EvaluateSequenceBody with z1236281 already bound by apply.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (EvaluateSequenceBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals));
}
/// <summary>
/// Tries two patterns keyed on TabSizeModeKey: plain z1236285(m236248, z1236287(TabSizeModeKey)),
/// then the m236306 form that also captures one operand as z1236481.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Plain pattern; only m236248 is bound.
if ((result =MatchSequenceHead(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Returns z1236291(m236292(m236248), z1236293(SizeModeKey)), using the cached PendingCompound063
// list.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)    
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound063 != null)?SstabConstantMappings.PendingCompound063:(SstabConstantMappings.PendingCompound063 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.SizeModeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals);
} else
 if ((result =MatchPredicateCall(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// m236306 pattern. The frame binds m236248 and z1236481, and BuildFinalQuery reads z1236481 from
// it.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Returns z1237253 applied to three arguments. The first is z1236307(z1236291(m236292(m236248),
// z1236293(SizeModeKey)), z1236293(TabSizeModeFixedKey)). The second is
// z1236307(z1236291(m236292(m236248), z1236293(MultilineKey)), Globals.TRUE). The third is
// BuildFinalQuery's result.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
env.lookupVariable(PreludeNames.z1237253).apply(
env.lookupVariable(PreludeNames.z1236307).apply(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound063 != null)?SstabConstantMappings.PendingCompound063:(SstabConstantMappings.PendingCompound063 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.SizeModeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound062 != null)?SstabConstantMappings.PendingCompound062:(SstabConstantMappings.PendingCompound062 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.TabSizeModeFixedKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236307).apply(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound061 != null)?SstabConstantMappings.PendingCompound061:(SstabConstantMappings.PendingCompound061 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.MultilineKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
BuildFinalQuery((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),

null, globals);
} else {
// No match: Compound.nil rather than theEmptyStream.
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
/// <summary>
/// Builds the last argument of the sequence result. It defines three variables with default values,
/// lets BuildIntermediateQuery overwrite them from a string operand when the operand has the
/// expected form, and then builds an expression from them.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFinalQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The three defineVariable calls go into this new Environment built on env, not into env itself.
env= new Zenletia.Kablok.Runtime.evaluator.environments.Environment((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env);
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(PreludeNames.z1237259,
SstabConstantMappings.Int10Key)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(PreludeNames.z1237261,
SstabConstantMappings.Int10Key)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(PreludeNames.m237262,
SstabConstantMappings.Int3Key)).forceAllSolutions();
// Called only for its effect; the result is discarded. Forcing it makes the setVariable calls
// inside run before the lookups below. If the operand is not a StringAtom, or lacks two
// CaretCharKey elements, nothing is set and the defaults stay.
BuildIntermediateQuery((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals).forceAllSolutions();
// Returns z1236307 of z1236291(m236292(m236248), z1236293(ItemSizeKey)) and
// m237298(z1237299(DrawingSizeKey), m237302(A, B)). A is
// z1237303(m237304(z1237305(m237306(z1237259), m237262), m237262)), so m237262 is used twice. B is
// z1237307(m237304(m237308(z1237261), Int2Key)).
return 
env.lookupVariable(PreludeNames.z1236307).apply(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound060 != null)?SstabConstantMappings.PendingCompound060:(SstabConstantMappings.PendingCompound060 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.ItemSizeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237298).apply(
env.lookupVariable(PreludeNames.z1237299).apply((SstabConstantMappings.PendingCompound059 != null)?SstabConstantMappings.PendingCompound059:(SstabConstantMappings.PendingCompound059 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.DrawingSizeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237302).apply(
env.lookupVariable(PreludeNames.z1237303).apply(
env.lookupVariable(PreludeNames.m237304).apply(
env.lookupVariable(PreludeNames.z1237305).apply(
env.lookupVariable(PreludeNames.m237306).apply(
env.lookupVariable(PreludeNames.z1237259).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237262).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237262).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1237307).apply(
env.lookupVariable(PreludeNames.m237304).apply(
env.lookupVariable(PreludeNames.m237308).apply(
env.lookupVariable(PreludeNames.z1237261).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SstabConstantMappings.Int2Key).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals);
}
/// <summary>
/// Reads z1236481, which BindCallTarget bound, and tries to split it as a string. It adjoins only
/// the first solution's frame, so m237290, m237280 and z1237269 resolve to the shortest leading
/// split, and then it assigns the three variables.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildIntermediateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236481).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The matcher starts from PairFrame.nil, so the adjoined frame holds only the three segment
// bindings.
if ((result = MatchStringExpression(expr,  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
DefineQueryBindings((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
} else {
// Not a string or no split: Compound.nil is returned, and BuildFinalQuery's defaults stay in
// place.
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
/// <summary>
/// Assigns the three names that BuildFinalQuery defined. Each new value is m237294 applied to
/// z1237295, whose argument list is a segment spliced onto Compound.nil with crossAppend. Example:
/// for characters [a, K, b, K, c], with K equalp to CaretCharKey, z1237259 comes from [a], z1237261
/// from [b] and m237262 from [c].
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineQueryBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The first two assignments are forced here because their results are otherwise dropped.
env.setVariable(PreludeNames.z1237259, env.lookupVariable(PreludeNames.m237294).apply(
env.lookupVariable(PreludeNames.z1237295).apply(
env.lookupVariable(PreludeNames.m237290).crossAppend(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals)).forceAllSolutions();
env.setVariable(PreludeNames.z1237261, env.lookupVariable(PreludeNames.m237294).apply(
env.lookupVariable(PreludeNames.z1237295).apply(
env.lookupVariable(PreludeNames.m237280).crossAppend(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals)).forceAllSolutions();
// The third assignment is returned; the forceAllSolutions call on this method's result in
// BuildFinalQuery makes it take effect.
return env.setVariable(PreludeNames.m237262, env.lookupVariable(PreludeNames.m237294).apply(
env.lookupVariable(PreludeNames.z1237295).apply(
env.lookupVariable(PreludeNames.z1237269).crossAppend(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals));
}
/// <summary>
/// Only a StringAtom can match. toCharList turns it into a Compound list of characters, and that
/// list is split by SplitStringChars; any other value gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
return SplitStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Starts the scan position and the first segment's start at the list head, so the first candidate
/// segment is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return SegmentStringChars(exp, exp, cframe, env, globals);
}
/// <summary>
/// Searches for the first CaretCharKey element, trying split points from left to right. The segment
/// from iseg up to exp is bound to m237290. At each position, CheckSegmentHead tests for the
/// delimiter. The first success is returned at once, and the search resumed one element further is
/// attached lazily. Example: for [a, K, b], position 0 fails, then position 1 matches with m237290
/// = [a].
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// anterior keeps the frame from before the m237290 binding. A resumed search then binds a fresh
// segment instead of stacking a second binding.
Zenletia.Kablok.Runtime.evaluator.environments.Frame anterior = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
// The segment starts empty, from iseg to exp. setEnd below changes this same object, which the
// frame already holds, so the bound segment grows as the scan moves on.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m237290, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)sa));
while (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
// interleave merges the current solutions with the promise (label 3). When forced, label 3 calls
// SegmentStringChars again from the next element with the same start and the saved anterior frame,
// so later delimiters give further splits.
if ((result =CheckSegmentHead(exp, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return
result.interleave(new GenericPromise((DelayedCallInterface)this,3,new object[]{exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
anterior,env,globals}));
// Moves one element on and extends the segment to match, so the segment always covers everything
// before the position being tested.
exp =  exp.cdr;
sa.setEnd(exp);

}
// After the loop exp is nil, and CheckSegmentHead on nil returns theEmptyStream. A list with no
// delimiter left therefore produces no solution.
return
CheckSegmentHead(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds only when the current element is equalp to CaretCharKey. It skips that element and
/// starts the second segment right after it, both as segment start and as scan position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.CaretCharKey)) exp =  exp.cdr;
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return
SegmentRemainder(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same scanning scheme as SegmentStringChars, for the part after the first delimiter. The growing
/// segment is bound to m237280, and label 2 resumes the search one element further.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Saved frame without the m237280 binding, handed to label 2 so a resumed scan starts clean.
Zenletia.Kablok.Runtime.evaluator.environments.Frame anterior = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m237280, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)sa));
while (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
// The first position where a second delimiter is found is returned at once, interleaved with the
// lazy search for later ones.
if ((result =CheckRemainderSegment(exp, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return
result.interleave(new GenericPromise((DelayedCallInterface)this,2,new object[]{exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
anterior,env,globals}));
// Extends m237280's segment by one element before the next test.
exp =  exp.cdr;
sa.setEnd(exp);

}
// At the end of the list this returns theEmptyStream, so a string with only one delimiter does not
// match.
return
CheckRemainderSegment(exp, cframe, env, globals);
}
/// <summary>
/// Requires the current element to be equalp to CaretCharKey, skips it, and binds the rest as the
/// final segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.CaretCharKey)) exp =  exp.cdr;
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return
BindRemainderSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Always succeeds. z1237269 gets the segment from exp to the end of the list (end Compound.nil),
/// which may be empty. Example: [a, K, b, K] binds z1237269 to an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return
cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1237269, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Entry of the m236306 pattern of EvaluateSequenceBody. It checks the outer functor and passes the
/// arguments on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.m236306)) !=  null) {
return EvaluatePredicateArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Matches the first argument with MatchLeadingCall, then, through label 1, binds the single
/// remaining argument with BindCallTarget.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePredicateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchLeadingCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,1,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr,env,globals}));
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 1. Exactly one remaining argument is required; it is bound to z1236481, with no
/// predicate.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236481, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
return cframe;
}
}
/// <summary>
/// The first argument must have functor z1236285; its arguments are checked by BindCallArguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return BindCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds the first argument to m236248 and requires exactly one more argument for MatchCallHead.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchCallHead(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires functor z1236287 on the second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return MatchCallTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts a single argument equalp to TabSizeModeKey and returns the frame unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabSizeModeKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Plain pattern of EvaluateSequenceBody: z1236285 on the whole value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return MatchSequenceElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds the first argument to m236248; exactly one more argument must follow for
/// MatchSequenceTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchSequenceTail(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires functor z1236287 on the second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return CheckSequenceEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts a single argument equalp to TabSizeModeKey.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabSizeModeKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Argument binder for closureid 0, with the same one-element rule as the other binders.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if  ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236281, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
return cframe;
}
}
/// <summary>
/// Forwards to EvaluateConjunctionBody with z1236281 bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (EvaluateConjunctionBody((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals));
}
/// <summary>
/// Tries two patterns keyed on TabOrientationKey: plain z1236285(m236248,
/// z1236287(TabOrientationKey)), then the m236306 form that also captures one operand as z1236481.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunctionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Plain pattern; the frame binds only m236248.
if ((result =MatchConjunctionFirst(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Returns z1236291(m236292(m236248), z1236293(AlignmentKey)), using the cached PendingCompound064
// list.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)    
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound064 != null)?SstabConstantMappings.PendingCompound064:(SstabConstantMappings.PendingCompound064 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.AlignmentKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals);
} else
 if ((result =MatchNegationFirst(expr, cframe, env, globals)) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// m236306 pattern. The frame binds both m236248 and z1236481.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
// Returns z1236307 of the same z1236291 expression as the plain case and m237232 applied to
// z1236481's value.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
env.lookupVariable(PreludeNames.z1236307).apply(
env.lookupVariable(PreludeNames.z1236291).apply(
env.lookupVariable(PreludeNames.m236292).apply(
env.lookupVariable(PreludeNames.m236248).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
env.lookupVariable(PreludeNames.z1236293).apply((SstabConstantMappings.PendingCompound064 != null)?SstabConstantMappings.PendingCompound064:(SstabConstantMappings.PendingCompound064 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SstabConstantMappings.AlignmentKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals).crossCons(
env.lookupVariable(PreludeNames.m237232).apply(
env.lookupVariable(PreludeNames.z1236481).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),

null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),

null, globals);
} else {
// No match: Compound.nil rather than theEmptyStream.
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
/// <summary>
/// Entry of the m236306 pattern of EvaluateConjunctionBody, leading to MatchNegationElements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.m236306)) !=  null) {
return MatchNegationElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Matches the first argument with MatchNegationTail and continues through label 0 to
/// BindNegationTarget for the rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return MatchNegationTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,0,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr,env,globals}));
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 0. Exactly one remaining argument is required; it is bound to z1236481 with no
/// predicate.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.z1236481, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
return cframe;
}
}
/// <summary>
/// The first argument of the m236306 form must have functor z1236285.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return MatchNegationRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds the first argument to m236248 and requires exactly one more for MatchNegationEnd.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchNegationEnd(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires functor z1236287 on the second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return CheckNegationEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts a single argument equalp to TabOrientationKey.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegationEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabOrientationKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Plain pattern of EvaluateConjunctionBody: z1236285 on the whole value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunctionFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236285)) !=  null) {
return MatchConjunctionElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds the first argument to m236248 and requires exactly one more for MatchConjunctionTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunctionElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp = exp.cdr;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  {
return MatchConjunctionTail(exp.car, cframe, env, globals);
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires functor z1236287 on the second argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
PreludeNames.z1236287)) !=  null) {
return CheckConjunctionEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts a single argument equalp to TabOrientationKey.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConjunctionEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if  (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(
SstabConstantMappings.TabOrientationKey))  {
return cframe;
}
return
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Resumes deferred work for the GenericInternalFunction and GenericPromise objects this class
/// creates. label says which continuation to run, state holds what was saved when it was created,
/// and arg is the value the stream supplies. The labels in use are 0 to 8, each created by exactly
/// one method above.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (label) {
// Label 8, from ProcessMatchResult: arg is one predicate value. Any value other than the
// Globals.FALSE object returns the saved frame in state[0]; FALSE drops it.
case 8:if  (arg !=  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// Label 7, from MatchRemainingClauses: arg is a frame from the first argument, and state holds the
// remaining arguments, env and globals for BindSingleElement.
case 7:return
BindSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
// Label 6, from NestedFunctorElements: continues with BindNestedOperand on the remaining arguments
// and the frame in arg.
case 6:return
BindNestedOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
// Label 5, from NestedAlternativeElements: continues with BindCompoundLeadingOperand, which also
// applies the z1237329 guard.
case 5:return
BindCompoundLeadingOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
// Label 4, from ProcessCompoundResult: keeps the saved frame for each predicate value that is not
// FALSE.
case 4:if  (arg !=  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// Label 3, from SegmentStringChars: arg is not used. The scan resumes at the element after the
// saved position, with the saved segment start and the frame from before the segment binding.
case 3:return
SegmentStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
// Label 2, from SegmentRemainder: resumes the second-delimiter scan one element further with the
// saved start and frame.
case 2:return
SegmentRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
// Label 1, from EvaluatePredicateArguments: continues with BindCallTarget.
case 1:return
BindCallTarget((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
// Label 0, from MatchNegationElements: continues with BindNegationTarget.
case 0:return
BindNegationTarget((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
}
return result;

}
/// <summary>
/// Selects the entry point apply runs: 3 runs EvaluateRule, 2 EvaluateAlternative, 1
/// EvaluateSequence and 0 EvaluateConjunction. getcopy copies this value to new instances.
/// </summary>
public int closureid = 0;
/// <summary>
/// env goes to the ClosureAtom base, and apply reads it back as the closure's environment. globals
/// is accepted but not stored.
/// </summary>
public RuleClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) {
closureid = cid;
}
/// <summary>
/// Runs the rule chosen by closureid on args. The matching binder must accept args as a one-element
/// list; its frame is then adjoined to the closure's env so the rule body can read z1236281. The
/// exp parameter is used only when the binder rejects args.
/// </summary>
public override 
Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable envs = null;
switch (closureid) {
// Rule 3: BindFirstArgument, then EvaluateRule in the env extended with the binding.
case 3:if ((envs = BindFirstArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 result = EvaluateRule((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) envs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
break;
// Rule 2: BindFirstElementOnly, then EvaluateAlternative.
case 2:if ((envs = BindFirstElementOnly((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 result = EvaluateAlternative((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) envs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
break;
// Rule 1: BindLeadingElement, then EvaluateSequence.
case 1:if ((envs = BindLeadingElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 result = EvaluateSequence((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) envs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
break;
// Rule 0: BindLeadingPair, then EvaluateConjunction.
case 0:if ((envs = BindLeadingPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 result = EvaluateConjunction((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) envs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
break;
}
// Runs when args did not have exactly one element. The outcome depends on exp: if it is the same
// object as PreludeNames.m236270, the result is theEmptyStream; if it is a SymbolAtom, exp itself
// is returned; any other exp throws OutOfTheLanguageException carrying exp.
if (envs ==  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp == PreludeNames.m236270) {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else

if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
result = exp;
} else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
return (result);
}


/// <summary>
/// Returns a new RuleClosure with the same closureid, bound to the given env instead of this
/// closure's env. globals is passed as null, which the constructor ignores.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env
) {
return new RuleClosure(closureid,env,null);
}
}
}
