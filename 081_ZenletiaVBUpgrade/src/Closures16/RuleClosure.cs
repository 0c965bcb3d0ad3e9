/*
 * Matches s-expressions against fixed shapes and rewrites them by calling functions looked up in
 * the closure's environment. apply switches on closureid. Ids 3 and 1 match one VbSubDecl-headed
 * form and pass it on to GeneralEventCorrection. Ids 2 and 0 take an event parameter name plus an
 * argument segment and emit a Segment of Def forms. Matching runs through chains of small methods,
 * each checking one element's functor and field count and adding bindings to a Frame; the links
 * are flatmap calls whose GenericInternalFunction label is routed back by call, with the remaining
 * list, environment and globals in its state array. A mismatch at any step yields
 * KStream.theEmptyStream, which apply turns into an empty result, the input symbol itself, or an
 * OutOfTheLanguageException, depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures16 {[Serializable]
public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Accepts only a one-element argument list: the parenthesised test is false exactly when args is
// non-empty and its cdr is nil. For (f), f is matched against a fresh empty PairFrame. For () or
// (f g), the empty stream is returned, and apply falls through to its no-match handling.
if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
{return EvaluateAndContinue(exp.car, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Matches exp as a VbSubDecl form. For every frame that match yields, label 13 (BindResultFrame)
/// then also binds SubDecl to the whole form. The exp captured in state is this method's own
/// parameter, so it is the full form even though MatchExpression reassigns its copy to the
/// functor-checked result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframes = null;cframes = MatchExpression(exp, cframe, env, globals);
// The state array order (form, env, globals) must agree with the casts in call's case 13. The
// frame produced by the match arrives there as arg.
return cframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp, env, globals}));
}
/// <summary>
/// Continuation for label 13 adds SubDecl, bound to the complete VbSubDecl form, to the frame
/// already filled by BindSevenFields. ReturnJoinedResults later reads SubDecl from the environment
/// adjoined with this frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDecl, exp));
// A Frame is returned where a Flowable is expected, so the frame itself stands as the single
// solution of this step.
return cframe;
}
/// <summary>
/// Checks exp for the VbSubDecl functor. A non-null result from wfeFunctorCheckExpression is
/// treated as a match and cast to Compound, and its cdr (the fields after the functor) goes to
/// BindSevenFields. A null result yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null)
{return BindSevenFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the seven fields of a VbSubDecl form by position; any other length yields the empty stream
/// with no bindings. Example: fields (m t n a i b h) give Modifiers=m, TypeKey=t, MethodName=n,
/// Args=a, Imps=i, Body=b and HandlesName=h.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 7)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers, exp.car));
// Each line advances exp one cell before reading car, so the order of these lines fixes which
// field lands in which symbol. Reordering them silently swaps bindings.
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeKey, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodName, exp.car));
// Args is the fourth field here. On the id 2 and id 0 paths, Args is instead the second argument
// of apply.
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Imps, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Body, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesName, exp.car));
// The last advance leaves exp at nil. The accumulated frame, extended seven times from the one
// passed in, is the result.
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Builds, with crossCons, the two-element list (value of SpreadEventComboSelChangeParamCorrection,
/// value of SubDecl). It applies the function bound to GeneralEventCorrection to that list, passing
/// null as the exp argument. env must already hold SubDecl, so callers pass the closure env
/// adjoined with a frame from the id 3 match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnJoinedResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return env.lookupVariable(RuleSymbols.GeneralEventCorrection).apply((Compound)env.lookupVariable(RuleSymbols.SpreadEventComboSelChangeParamCorrection).crossCons(env.lookupVariable(RuleSymbols.SubDecl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
/// <summary>
/// Entry match for closureid 2: expects exactly two arguments and binds EventParamName to the first
/// and Args to the second in a fresh frame. For (e s) this gives EventParamName=e and Args=s; one
/// or three arguments yield the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp.Length() == 2)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EventParamName, exp.car));
// Args holds the second argument, which ExecuteClause expects to be a segment atom.
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Body for closureid 2. apply calls it with the closure env adjoined with the BindTwoFields frame,
/// so EventParamName and Args are visible.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunClauseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return ExecuteClause(env, globals);
}
/// <summary>
/// Reads the head of the Args binding and tries to match it as a segment of exactly two VbArg
/// entries. On success it emits a Segment of two Def forms; otherwise it emits an empty Segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sargs = env.lookupVariable(RuleSymbols.Args).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFlowable = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// ExpandSegment returns the empty stream on any mismatch. Otherwise only the first solution's
// frame (F1, ColType, Col, F2, RowType, Row) is adjoined, so the lookups below resolve Col and Row
// from the matched entries.
if ((newFlowable = ExpandSegment(sargs, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Frame)newFlowable.getHead());
// Applies Segment to a two-element list. The first element is Def of (Col, result of IntegerP,
// Plus of a DotKey member access on the event parameter's id and a cached constant atom); the
// second has the same shape for Row. The member ids are one-element compounds in CompoundCache,
// built on first use through ??= and reused on later calls. Every argument list is built with
// crossCons ending in Compound.nil.
return env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Col).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.Plus).apply(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.m256920??(CompoundCache.m256920 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1256919, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(CompoundCache.z1256921.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Row).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.Plus).apply(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.z1256923??(CompoundCache.z1256923 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m256922, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(CompoundCache.z1256921.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
else {env = env.adjoin((Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil.getHead());
// No matching segment: the adjoined frame comes from PairFrame.nil, and Segment is applied to the
// empty list. The rule therefore still succeeds, with an empty segment, rather than reaching
// apply's no-match branch.
return env.lookupVariable(RuleSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
}
}
/// <summary>
/// Only SegmentAtom values are expanded, and their segmentValue list is matched element by element.
/// Any other Sexp, such as a plain list, yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{return ExpandSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the first list element as the (F1, ColType, Col) entry. For each resulting frame, label
/// 12 checks that exactly one element remains. An empty list yields the empty stream, so a segment
/// with no entries never matches.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchSecondHead(exp.car, cframe, env, globals);
// exp.cdr, not exp, is captured, so the continuation sees only the elements after the one just
// matched.
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Continuation for label 12: requires the remaining list to hold exactly one element, so the whole
/// segment must have exactly two entries. With three entries the cdr here is not nil, and the match
/// fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleSexp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return MatchHeadSexp(exp.car, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Checks the last entry for the VbArg functor and binds its fields with BindThreeFields, extending
/// the frame carried over from the first entry.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds a three-field VbArg body to F2, RowType and Row. This adds to the frame that already holds
/// F1, ColType and Col; any length other than 3 yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowType, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Row, exp.car));
// Returning the frame ends the chain, with bindings from both entries in it.
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// First-element matcher for the two-entry segment: VbArg functor check, then BindThreeFieldsPair
/// on the fields after the functor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeFieldsPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the first entry's three fields to F1, ColType and Col. Example: an entry (VbArg a b c)
/// gives F1=a, ColType=b and Col=c; (VbArg a b) fails the length test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFieldsPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ColType, exp.car));
// Col is what ExecuteClause later reads as the name being defined in its first Def.
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Col, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Entry match for closureid 1: the same exactly-one-element rule as EvaluateSingleArg, then that
/// element is matched as a VbSubDecl form starting from a fresh frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return EvaluateFormWithContinuation(exp.car, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Same shape as EvaluateAndContinue but continues with label 10. The resulting frames therefore
/// feed DefineAndSolve rather than ReturnJoinedResults.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormWithContinuation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframes = null;cframes = MatchFormHead(exp, cframe, env, globals);
// State order (form, env, globals) matches the casts in call's case 10.
return cframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp, env, globals}));
}
/// <summary>
/// Label 10 continuation: binds SubDecl to the whole form, alongside the seven fields already in
/// the frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDecl, exp));
return cframe;
}
/// <summary>
/// VbSubDecl functor check for the id 1 path. On success the fields after the functor go to
/// BindSevenFieldsAlt; otherwise the result is the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null)
{return BindSevenFieldsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the same seven symbols in the same order as BindSevenFields; any length other than 7
/// yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenFieldsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 7)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeKey, exp.car));
// MethodName, the third field, is what DefineAndSolve passes to ComponentNameFromEventName.
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodName, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Imps, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Body, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesName, exp.car));
// The frame with all seven bindings is the single solution.
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Runs three steps in a fixed order. First it applies ComponentNameFromEventName to (MethodName),
/// defines CompNameKey in env with the result, and calls forceAllSolutions on the returned value.
/// The define must come first, because the next step looks CompNameKey up in the same env.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.CompNameKey, env.lookupVariable(RuleSymbols.ComponentNameFromEventName).apply(env.lookupVariable(RuleSymbols.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
// Looks up UseRule via MUtils.the_sexecuting on the SelectiveRulesManager binding. It applies
// UseRule to a list of two cached atoms followed by the CompNameKey value. The result is forced
// with forceAllSolutions and discarded, so only the call's effect matters before the final step.
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.UseRule, env.lookupVariable(RuleSymbols.SelectiveRulesManager)).apply(CompoundCache.z1257041.crossCons(CompoundCache.m257042.crossCons(env.lookupVariable(RuleSymbols.CompNameKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
// Result: GeneralEventCorrection applied to (value of SpreadEventLeaveCellParamCorrection, value
// of SubDecl). This is the same pattern as ReturnJoinedResults with a different first argument.
return env.lookupVariable(RuleSymbols.GeneralEventCorrection).apply(env.lookupVariable(RuleSymbols.SpreadEventLeaveCellParamCorrection).crossCons(env.lookupVariable(RuleSymbols.SubDecl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
/// <summary>
/// Entry match for closureid 0, identical to BindTwoFields: two arguments, bound to EventParamName
/// and Args in a fresh frame; other counts yield the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFieldsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp.Length() == 2)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EventParamName, exp.car));
// Args must hold a segment atom for ExecuteAlternative to find entries in it.
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Body for closureid 0, called with the closure env adjoined with the BindTwoFieldsAlt frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAlternativeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return ExecuteAlternative(env, globals);
}
/// <summary>
/// Tries two segment layouts in order, a five-entry one and then a seven-entry one, and falls back
/// to an empty Segment. Each chain ends with an exactly-one-left check, so a segment matches a
/// layout only when its length is exactly 5 or exactly 7.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sargs = env.lookupVariable(RuleSymbols.Args).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFlowable = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Five-entry layout: the entries bind (F1 ColType Col), (F2 RowType Row), (F3 NewColType NewCol),
// (F4 NewRowType NewRow) and (F5 CancelType Cancel) in that order. Only the first solution frame
// is adjoined.
if ((newFlowable = ExpandSegmentAltTwo(sargs, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Frame)newFlowable.getHead());
// Emits a Segment of five Def forms. Col, Row, NewCol and NewRow are typed with IntegerP, and
// Cancel with BooleanP. Each value is a DotKey access on the event parameter's id and a cached
// member id from CompoundCache. Unlike ExecuteClause, no Plus wraps the access.
return env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Col).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.m256920??(CompoundCache.m256920 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1256919, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Row).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.z1256923??(CompoundCache.z1256923 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m256922, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.NewCol).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.m256994??(CompoundCache.m256994 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1256993, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.NewRow).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.m256996??(CompoundCache.m256996 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1256995, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Cancel).crossCons(env.lookupVariable(RuleSymbols.BooleanP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.z1256999??(CompoundCache.z1256999 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m256998, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
}
else {if ((newFlowable = ExpandSegmentAlt(sargs, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Frame)newFlowable.getHead());
// Reached only when the five-entry layout fails. The seven-entry layout binds (F1 T1 Row), (F2 T2
// RowWasLast), (F3 T3 RowChanged), (F4 T4 AllCellsHaveData), (F5 T5 NewRow), (F6 T6 NewRowIsLast)
// and (F7 T7 Cancel). The emitted Segment holds Def forms for Row and NewRow with IntegerP and for
// Cancel with BooleanP, each built the same way as above.
return env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Row).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.z1256923??(CompoundCache.z1256923 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m256922, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.NewRow).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.m256996??(CompoundCache.m256996 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1256995, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Cancel).crossCons(env.lookupVariable(RuleSymbols.BooleanP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(CompoundCache.z1256999??(CompoundCache.z1256999 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m256998, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
}
else {env = env.adjoin((Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil.getHead());
// Neither layout matched: the same empty-Segment result as in ExecuteClause, so the rule still
// succeeds.
return env.lookupVariable(RuleSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
}}
}
/// <summary>
/// Entry to the seven-entry chain; values that are not a SegmentAtom yield the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{return ExpandSegmentListAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 1 of 7: MatchFunctorAltSix binds the first entry to F1, T1 and Row, then each frame
/// continues at label 9 with the rest of the list. An empty segment yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentListAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchFunctorAltSix(exp.car, cframe, env, globals);
// State order (rest, env, globals) matches the casts in call's case 9.
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 2 of 7 (label 9): MatchFunctorAltFive binds the second entry to F2, T2 and RowWasLast, then
/// continues at label 8. If the list has run out, this branch ends with the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListNine(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchFunctorAltFive(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 3 of 7 (label 8): MatchFunctorAltFour binds F3, T3 and RowChanged, then continues at label
/// 7.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchFunctorAltFour(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 4 of 7 (label 7): MatchFunctorAltThree binds F4, T4 and AllCellsHaveData, then continues at
/// label 6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchFunctorAltThree(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 5 of 7 (label 6): MatchFunctorAltTwo binds F5, T5 and NewRow, then continues at label 5.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchFunctorAltTwo(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 6 of 7 (label 5): MatchFunctorAlt binds F6, T6 and NewRowIsLast, then continues at label 4.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchFunctorAlt(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 7 of 7 (label 4): the remaining list must hold exactly one element, bound via
/// MatchThreeFormHead. An eight-entry segment fails here because the cdr is not nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return MatchThreeFormHead(exp.car, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the seventh entry; its fields go to BindThreeSymbols.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeSymbols(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the seventh entry to F7, T7 and Cancel. Cancel becomes the third Def in the seven-entry
/// Segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSymbols(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F7, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.T7, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Cancel, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the sixth entry; its fields go to BindThreeSymbolsAlt.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeSymbolsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the sixth entry to F6, T6 and NewRowIsLast; a length other than 3 ends the branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSymbolsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F6, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.T6, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewRowIsLast, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the fifth entry; its fields go to BindThreeSymbolsAltTwo.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAltTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeSymbolsAltTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the fifth entry to F5, T5 and NewRow. NewRow becomes the second Def in the seven-entry
/// Segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSymbolsAltTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F5, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.T5, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewRow, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the fourth entry; its fields go to BindThreeSymbolsAltThree.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAltThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeSymbolsAltThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the fourth entry to F4, T4 and AllCellsHaveData; a length other than 3 ends the branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSymbolsAltThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F4, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.T4, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AllCellsHaveData, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the third entry; its fields go to BindThreeSymbolsAltFour.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAltFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeSymbolsAltFour(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the third entry to F3, T3 and RowChanged; a length other than 3 ends the branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSymbolsAltFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F3, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.T3, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowChanged, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the second entry; its fields go to BindThreeSymbolsAltFive.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAltFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeSymbolsAltFive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the second entry to F2, T2 and RowWasLast; a length other than 3 ends the branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSymbolsAltFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.T2, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowWasLast, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the first entry; its fields go to BindThreeSymbolsAltSix.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAltSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeSymbolsAltSix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the first entry to F1, T1 and Row. Row becomes the first Def in the seven-entry Segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSymbolsAltSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.T1, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Row, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Entry to the five-entry chain, which ExecuteAlternative tries first; values that are not a
/// SegmentAtom yield the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentAltTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{return ExpandListThree(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 1 of 5: MatchFifthTop binds the first entry to F1, ColType and Col, then each frame
/// continues at label 3 with the rest of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchFifthTop(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 2 of 5 (label 3): MatchFourthTop binds F2, RowType and Row, then continues at label 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchFourthTop(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 3 of 5 (label 2): MatchThirdTop binds F3, NewColType and NewCol, then continues at label 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchThirdTop(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 4 of 5 (label 1): MatchSecondTop binds F4, NewRowType and NewRow, then continues at label
/// 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowables = MatchSecondTop(exp.car, cframe, env, globals);
return flowables.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Step 5 of 5 (label 0): exactly one element must remain. For a six-entry segment the cdr is not
/// nil, the chain fails, and ExecuteAlternative moves on to the seven-entry layout.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{return MatchTopFunctor(exp.car, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the fifth entry; its fields go to BindThreeTop.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeTop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the fifth entry to F5, CancelType and Cancel; a length other than 3 ends the branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F5, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CancelType, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Cancel, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the fourth entry; its fields go to BindThreeSecond.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTop(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the fourth entry to F4, NewRowType and NewRow.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F4, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewRowType, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewRow, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the third entry; its fields go to BindThreeThird.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdTop(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the third entry to F3, NewColType and NewCol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F3, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewColType, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewCol, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the second entry; its fields go to BindThreeFourth.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthTop(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the second entry to F2, RowType and Row.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowType, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Row, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// VbArg check for the first entry; its fields go to BindThreeFifth.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthTop(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
{return BindThreeFifth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the first entry to F1, ColType and Col. Example: (VbArg a b c) gives F1=a, ColType=b and
/// Col=c.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFifth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 3)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ColType, exp.car));
exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Col, exp.car));
exp = exp.cdr;return cframe;
}
else
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Routes GenericInternalFunction continuations. label picks the method, state holds the arguments
/// captured when the flatmap was set up, and arg is the upstream value, used as the frame. Labels
/// 13 and 10 bind SubDecl; 12, 4 and 0 are the exactly-one-left checks; 9 to 5 and 3 to 1 are chain
/// steps; 14 and 11 run rule bodies per frame.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable buffer = null;switch(label)
{case 14:{Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	// state holds only globals here, as set up in apply for label 14.
	return ReturnJoinedResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
}
// state is (form, env, globals) from EvaluateAndContinue.
case 13:{return BindResultFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
// state is (remaining list, env, globals) from ExpandSegmentList.
case 12:{return EvaluateSingleSexp((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
// Per-frame body for closureid 1 under CallXOperator, mirroring label 14 but running
// DefineAndSolve on each adjoined frame.
case 11:{Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	return DefineAndSolve(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
}
// state is (form, env, globals) from EvaluateFormWithContinuation.
case 10:{return BindFormValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
// Labels 9 down to 5 advance the seven-entry chain one entry at a time.
case 9:{return ExpandListNine((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
case 8:{return ExpandListSeven((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
case 7:{return ExpandListSix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
case 6:{return ExpandListFive((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
case 5:{return ExpandListFour((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
// Label 4 is the final exactly-one-left check of the seven-entry chain.
case 4:{return EvaluateSingleAlt((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
// Labels 3 down to 1 advance the five-entry chain.
case 3:{return ExpandListTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
case 2:{return ExpandListOne((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
case 1:{return ExpandListZero((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
// Label 0 is the final exactly-one-left check of the five-entry chain.
case 0:{return EvaluateSingleTop((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
}
}
// Reached only for a label with no case, in which case buffer is still null.
return buffer;
} public int closureid=0; public RuleClosure(int cid, Environment env, Globals globals):base(env)
{closureid = cid;
}
/// <summary>
/// Entry point, with closureid set at construction. For ids 3 and 1, exp decides whether only the
/// first match is used (any exp other than CallXOperator) or every match is mapped through a
/// continuation (CallXOperator). For an id outside 0 to 3 no case runs, cframes stays null, the
/// no-match branch is skipped, and null is returned.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable buffer=null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframes = null;switch(closureid)
{case 3:cframes = EvaluateSingleArg(args, env, globals);if (cframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if (exp != RuleSymbols.CallXOperator)
	{buffer = ReturnJoinedResults(env.adjoin((Frame)cframes.getHead()), globals);}
else {buffer = cframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{globals}));}}
// closureid 2: BindTwoFields, then ExecuteClause on the first match frame. exp is not consulted
// once the two-argument match succeeds.
break;case 2:cframes = BindTwoFields(args, env, globals);if (cframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {buffer = RunClauseBody(env.adjoin((Frame)cframes.getHead()), globals);}
// closureid 1: like closureid 3 but ends in DefineAndSolve, using label 11 for the per-frame form.
break;case 1:cframes = EvaluateFormOne(args, env, globals);if (cframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if (exp != RuleSymbols.CallXOperator)
	{buffer = DefineAndSolve(env.adjoin((Frame)cframes.getHead()), globals);}
else {buffer = cframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{globals}));}}
// closureid 0: BindTwoFieldsAlt, then ExecuteAlternative on the first match frame.
break;case 0:cframes = BindTwoFieldsAlt(args, env, globals);if (cframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {buffer = RunAlternativeBody(env.adjoin((Frame)cframes.getHead()), globals);}
break;}
// Only the first-stage argument match decides this branch; for ids 2 and 0 an unmatched segment
// still succeeds with an empty Segment. Under CallXOperator the result is an empty stream, a
// SymbolAtom exp is returned unchanged, and any other exp raises OutOfTheLanguageException
// carrying exp.
if (cframes == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{if (exp == RuleSymbols.CallXOperator) {buffer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {buffer = exp;}
else {throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
}
// buffer holds the rule result, the empty stream, or exp, depending on which branch ran.
return buffer;}
/// <summary>
/// Returns a new RuleClosure with the same closureid bound to the given env. globals is passed as
/// null, and the constructor does not store it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
{return new RuleClosure(closureid, env,null);
}
}
}
