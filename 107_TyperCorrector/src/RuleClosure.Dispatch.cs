/*
 * Runs compiled rules and matches their argument lists over lazy streams of frames. `apply` uses
 * `closureid` to pick one of nine rules. It matches the call arguments into a stream of frames,
 * then runs that rule's body in `env` extended with a matched frame. `call` dispatches
 * continuations: each `GenericInternalFunction` built with `this`, a numeric label and a state
 * array comes back here, so every label must read the same array layout its creator packed. The
 * nested `EnvironmentMatcher` splits an argument list into segments bound in the frame: a leading
 * run of modifier-typed elements, the elements before a matched declaration form, and the
 * remainder.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace TyperCorrector {
public partial class RuleClosure : ClosureAtom {
	/// <summary>
	/// `label` selects which step to resume, and `state` holds the values that step captured. `arg`
	/// is the stream element being processed, usually a `Frame`. Labels that return directly skip
	/// the shared `return result`; every other label falls through to it.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg) {
Flowable result = null;
		switch(label) {
		// Continuation for rule 8 when `apply` flatmaps over every match. The extended environment
		// is written to the static `InternalFunction.addjoinresult` before use, so that field is
		// overwritten on every pass. Labels 18, 13, 11, 9 and 4 do the same for rules 2, 7, 5, 1
		// and 0.
		case 27 :
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = ExecuteRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 26 :
			result = MatchSingleGoal((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		// Keeps the frame `arg` only if the condition computed in `state[0]` extended with `arg`
		// is not `FALSE`. `state[1]` holds the globals.
		case 25 :
			Flowable queryResult = null;
			queryResult = GetCurrentQuery(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg), (Globals)state[1]);
			// An empty condition stream removes the frame.
			if (queryResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (queryResult.isSingletonStream()) {
				if (queryResult == Globals.FALSE) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					return arg;
				}
			} else {
				// When the condition yields several values, each one goes through label 24 with
				// `arg` captured. The frame is therefore kept once per non-`FALSE` value. For
				// example, values (`TRUE` `FALSE` `TRUE`) keep the frame twice.
				return queryResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new Object[]{arg}));
			}
			break;
		// Gets one value of the condition stream: FALSE drops it, anything else yields the
		// captured frame.
		case 24 :
			if (arg != Globals.FALSE) {
				result = (Flowable)state[0];
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		// Labels 23, 22, 20 and 19 take `arg` as the value to reduce, with `state` holding the
		// environment and globals.
		case 23 :
			result = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			break;
		case 22 :
			result = ReduceConditionValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			break;
		case 21 :
			result = MatchInterleavedGoal((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
		case 20 :
			result = EvaluateConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			break;
		case 19 :
			result = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			break;
		case 18 :
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = InitializeDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 17 :
			result = EvaluateSingleExpression((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 16 :
			result = AddExpressionBinding2((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 15 :
			// Same filter as label 25, using `LookupResultValue` as the condition and label 14 for
			// multi-valued results.
			Flowable lookupResult = null;
			lookupResult = LookupResultValue(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg), (Globals)state[1]);
			if (lookupResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (lookupResult.isSingletonStream()) {
				if (lookupResult == Globals.FALSE) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					return arg;
				}
			} else {
				return lookupResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new Object[]{arg}));
			}
			break;
		// Same keep-unless-`FALSE` step as label 24, here for the frame captured by label 15.
		case 14 :
			if (arg != Globals.FALSE) {
				result = (Flowable)state[0];
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 13 :
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = InvokeEmptyContinuation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		// Same keep-unless-`FALSE` step: `state[0]` is the frame to keep.
		case 12 :
			if (arg != Globals.FALSE) {
				result = (Flowable)state[0];
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 11 :
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = RunIterations(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 10 :
			result = AddContinuationBinding((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 9 :
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = Evaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 8 :
			result = EvaluateFirstOperand((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 7 :
			result = AddExpressionBinding((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		// `arg` is not read here. The step resumes `EvaluateSegmentSequence` on the list after the
		// element held in `state[0]`, using the saved frame `state[2]`.
		case 6 :
			result = EvaluateSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
		case 5 :
			result = BindSegmentOperands((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 4 :
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = EvaluateVariant(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 3 :
			result = EvaluateSingle((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		case 2 :
			result = BindValue((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		// Like label 6: `arg` is ignored, and the step continues `InterleaveSegments` past the
		// element in `state[0]` with the frame saved in `state[2]`.
		case 1 :
			result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
		case 0 :
			result = BindSegment((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Flowable)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
		}
		return result;
	}
/// <summary>
/// Chooses which rule `apply` runs. It is copied unchanged by `getcopy`.
/// </summary>
public int closureid = 0;
/// <summary>
/// The `globals` parameter is not stored, so `getcopy` can pass null.
/// </summary>
public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base (env) { closureid = cid; }
/// <summary>
/// `args` are the call arguments. `exp` decides how results and failures are reported:
/// `CallXOperator` asks for every match and an empty stream on failure.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null;
Flowable match = null;
switch(closureid) {
// Rules 7, 5, 8, 2, 1 and 0 follow one pattern. A normal call runs the body once with the first
// matched frame. A `CallXOperator` call flatmaps every frame through the label that repeats the
// body step.
case 7 :
match = ApplyMatchToExpression(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp != SymbolCatalog.CallXOperator) {
result = InvokeEmptyContinuation(env.adjoin((Frame)match.getHead()), globals);
} else {
// Label 13 rebuilds the environment from each frame's head and calls `InvokeEmptyContinuation`,
// matching the direct branch above.
result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new Object[]{globals}));
}
}
break;
// Rules 6, 4 and 3 have no `CallXOperator` branch, so they always use only the first matched
// frame.
case 6 :
match = ExtractFirstOperand(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
result = UpdateFlagAndReturn(env.adjoin((Frame)match.getHead()), globals);
}
break;
case 5 :
match = EvaluateCompoundHead(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp != SymbolCatalog.CallXOperator) {
result = RunIterations(env.adjoin((Frame)match.getHead()), globals);
} else {
result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[]{globals}));
}
}
break;
case 4 :
match = ExtractOperand(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
result = ReturnBoundValue(env.adjoin((Frame)match.getHead()), globals);
}
break;
case 3 :
match = BindThreeArguments(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
result = DefineMemoizedResult(env.adjoin((Frame)match.getHead()), globals);
}
break;
case 8 :
match = SolveSequence(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp != SymbolCatalog.CallXOperator) {
result = ExecuteRuleBody(env.adjoin((Frame)match.getHead()), globals);
} else {
result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new Object[]{globals}));
}
}
break;
case 2 :
match = EvaluateSequence(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp != SymbolCatalog.CallXOperator) {
result = InitializeDefinitions(env.adjoin((Frame)match.getHead()), globals);
} else {
result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new Object[]{globals}));
}
}
break;
case 1 :
match = EvaluateThenContinue(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp != SymbolCatalog.CallXOperator) {
result = Evaluate(env.adjoin((Frame)match.getHead()), globals);
} else {
result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{globals}));
}
}
break;
case 0 :
match = EvaluateBody(args, env, globals);
if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp != SymbolCatalog.CallXOperator) {
result = EvaluateVariant(env.adjoin((Frame)match.getHead()), globals);
} else {
result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{globals}));
}
}
break;
}
// A failed match is reported after the switch. Under `CallXOperator` the answer is an empty
// stream, a symbol `exp` is returned as the result, and any other `exp` raises
// `OutOfTheLanguageException`. For a `closureid` outside 0..8, `match` stays null and the method
// returns null.
if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp == SymbolCatalog.CallXOperator) {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else if (exp is SymbolAtom) {
result = exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
return result;
}
/// <summary>
/// The copy keeps the rule selection and binds it to a different environment.
/// </summary>
public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new RuleClosure(closureid, env, null);
}
#region SchMatcherFunc
[Serializable] public partial class EnvironmentMatcher : SchMatcherFunc {
/// <summary>
/// This environment is stored by the constructor; the matching methods use the `env` parameter
/// passed to each call instead.
/// </summary>
private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
public EnvironmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) { env = e; }
/// <summary>
/// Accepts only a compound whose functor is `AmpDimList` and matches its argument list. Anything
/// else yields the empty stream, meaning no match.
/// </summary>
public Flowable MatchExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimList)) != null) {
return MatchSegmentFromCompound(((Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Globals)globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Begins the modifier segment at the first argument, so the segment starts out empty.
/// </summary>
public Flowable MatchSegmentFromCompound(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return MatchSegmentLoop(exp, exp, cframe, env, globals);
}
/// <summary>
/// `iseg` is where the segment starts and `exp` is the cursor. Elements of type `VbModifier` are
/// consumed greedily, and the rest of the list goes to `MatchRestSegment`.
/// </summary>
public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Flowable matches = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
// The segment object is bound into `cframe` before the loop. Later `setEnd` calls lengthen the
// bound segment without adding a new binding.
SegmentAtom seg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, (Flowable)seg));
// Trace for (a b c) where a and b are modifiers: a passes, cursor (b c), segment [a]; b passes,
// cursor (c), segment [a b]; c fails, and (c) is matched as the rest.
while (exp != Compound.nil) {
if ((matches = MatchTypeCheck(exp.car, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
exp = exp.cdr;
if (matches.isSingletonStream()) {
frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead();
} else {
// Several frames from the type check hand the remaining list to label 4 of this matcher, with
// `iseg`, `env` and `globals` captured.
return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{exp, iseg, env, globals}));
}
} else {
// The first non-modifier ends the segment. Matching continues from that element with the frame
// that carries the `Modifiers` binding.
return MatchRestSegment(exp, cframe, env, globals);
}
// Runs only after a successful check, so the segment always ends just past the last modifier
// consumed.
seg.setEnd(exp);
}
return MatchRestSegment(exp, cframe, env, globals);
}
/// <summary>
/// Acts as a filter: the frame is returned unchanged when `exp` has type `VbModifier`, and there is
/// no match otherwise.
/// </summary>
public Flowable MatchTypeCheck(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!AMHelper.isType(SymbolCatalog.VbModifier, exp, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchRestSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return MatchInterleaveLoop(exp, exp, cframe, env, globals);
}
/// <summary>
/// Searches the list left to right for an element accepted by `MatchFirstElement`. The elements
/// skipped before it form the segment bound to `PrevDim`.
/// </summary>
public Flowable MatchInterleaveLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The frame without the `PrevDim` binding is kept for the promise, so later positions start from
// the frame as it was on entry.
Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
Flowable matches = null;
SegmentAtom seg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PrevDim, (Flowable)seg));
while (exp != Compound.nil) {
// For (p q r) where only r matches: p fails, segment [p]; q fails, segment [p q]; r matches with
// `PrevDim` = [p q].
if ((matches = MatchFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Results at this position are interleaved with a deferred search of later positions (label 3).
// The search stays lazy, and no single position can starve the others.
return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new Object[]{exp, iseg, startFrame, env, globals}));
}
exp = exp.cdr;
seg.setEnd(exp);
}
// The cursor is nil here, so this call always returns the empty stream.
return MatchFirstElement(exp, cframe, env, globals);
}
/// <summary>
/// Matches the current element as a declaration. Each resulting frame then goes to label 2 with the
/// elements after it.
/// </summary>
public Flowable MatchFirstElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil) {
return MatchHeadOfExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds every element from `exp` to the end of the list to `RestDim`.
/// </summary>
public Flowable BindRestSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return BindEmptySegment(exp, exp, cframe, env, globals);
}
public Flowable BindEmptySegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// `iseg` is not used, and the segment always runs to `Compound.nil`. The returned value is the
// frame with the `RestDim` binding added.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestDim, (Flowable)new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Accepts only a compound whose functor is `AmpConstDecl` and matches its arguments through
/// `MatchFromSegment`. Any other element gives no match.
/// </summary>
public Flowable MatchHeadOfExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpConstDecl)) != null) {
return MatchFromSegment(((Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Globals)globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
}
#endregion
}
}
