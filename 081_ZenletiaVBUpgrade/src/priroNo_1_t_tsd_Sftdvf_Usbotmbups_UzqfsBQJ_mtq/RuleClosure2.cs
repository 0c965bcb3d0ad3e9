/*
 * Implements four rule closures, chosen by closureid; apply matches the argument list against a
 * one-argument pattern, binds that argument in a fresh frame, and evaluates the rule body in the
 * closure environment adjoined with that frame. Rule 2 is the largest: it fetches a form through
 * the GetType lookup, destructures it in stages, and searches a list of entries for one whose
 * value equals a computed name, setting Result to true on success. Matchers return either a frame
 * or KStream.theEmptyStream. Stages that can yield several frames continue through flatmap or
 * interleave callbacks, which re-enter call with a numeric label and saved state. When no pattern
 * matches, apply falls back to the call expression, an empty stream or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	[System.Serializable]
	public class RuleClosure2 : ClosureAtom
	{
/// <summary>
/// Pattern for rule 3: accepts exactly one argument, so (x) matches while () and (x y) yield the
/// empty stream, and binds it to ModuleName.
/// </summary>
public Flowable MatchNegatedGoal(Compound exp, Environment env, Globals globals)
{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolCatalog.ModuleName, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
}
public Flowable EvaluateNegation(Environment env, Globals globals)
{
			Flowable result;
			// Calls GetHash(ModuleName, SharedFileModules) and feeds the result to IsNull, then
			// inverts the answer: any IsNull result other than FALSE gives FALSE, and FALSE gives
			// TRUE.
			if (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.ModuleName).crossCons(env.lookupVariable(SymbolCatalog.SharedFileModules).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				result = Globals.FALSE;
			} else {
				result = Globals.TRUE;
			}
			return result;
}
/// <summary>
/// Pattern for rule 2: exactly one argument, bound to CompleteName2.
/// </summary>
public Flowable MatchSingleGoal(Compound exp, Environment env, Globals globals)
{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolCatalog.CompleteName2, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
}
/// <summary>
/// Result is defined as FALSE before the match chain runs, and only MarkSolved flips it to TRUE.
/// Forcing all solutions makes the whole chain run before Result is read.
/// </summary>
public Flowable EvaluateAssertion(Environment env, Globals globals)
{
			((Sexp) env.defineVariable(SymbolCatalog.Result, Globals.FALSE)).forceAllSolutions();
			ExpandFirstGoal(env, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
}
public Flowable ExpandFirstGoal(Environment env, Globals globals)
{
			// The CompleteNameToDot form of CompleteName2 is passed to the GetType lookup over
			// SymbolTableGlobal, and the head of the answer is the form matched next.
			Sexp goal = MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.CompleteNameToDot).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable toRet = null;
			Frame initial = PairFrame.nil;
			// Only the first frame from the match is adjoined, so later solutions of this stage
			// are not explored.
			if ((toRet = ExpandFirstClause(goal, initial, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame) toRet.getHead());
				return ExpandSecondGoal(env, globals);
			}
			return Compound.nil;
}
/// <summary>
/// Second stage: applies the GetType lookup to the form bound as SymbolTt and matches the answer
/// against the TypeDefinitionArrow pattern. This stage binds Rest to the entries and SymbolX to the
/// whole form.
/// </summary>
public Flowable ExpandSecondGoal(Environment env, Globals globals)
{
			Sexp goal = MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.SymbolTt).crossCons(Compound.nil), null, globals).getHead();
			Flowable toRet = null;
			Frame initial = PairFrame.nil;
			if ((toRet = ExpandGoalFirst(goal, initial, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame) toRet.getHead());
				return ExpandRemainingGoals(env, globals);
			}
			return Compound.nil;
}
/// <summary>
/// SingleName must be defined here, before MarkSolved, because EvaluateSubstitution compares each
/// candidate entry value against it.
/// </summary>
public Flowable ExpandRemainingGoals(Environment env, Globals globals)
{
			((Sexp) env.defineVariable(SymbolCatalog.SingleName, env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return MarkSolved(env, globals);
}
public Flowable MarkSolved(Environment env, Globals globals)
{
			Sexp condition = env.lookupVariable(SymbolCatalog.Rest).getHead();
			Flowable toRet= null;
			Frame initial = PairFrame.nil;
			// The first element of Rest is expected to be a SegmentAtom; anything else gives the
			// empty stream, and Result stays FALSE.
			if ((toRet = MatchSegmentGoal(condition, initial, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame) toRet.getHead());
				// Result is set only after a matching entry is found; the frame adjoined here is
				// the first successful one.
				return env.setVariable(SymbolCatalog.Result, Globals.TRUE);
			}
			return Compound.nil;
}
public Flowable MatchSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			if (exp is SegmentAtom) {
				return MatchSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
}
/// <summary>
/// Starts the segment search with the prefix start and the cursor both at the head of the list.
/// </summary>
public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
{
			return InterleaveSegmentGoals(exp, exp, cframe, env, globals);
}
/// <summary>
/// Searches for an element that matches ExpandGoalSequence, with SymbolS1 bound to the elements
/// before it. For (a b c) where only b matches: a fails, the prefix becomes (a), b succeeds with
/// SymbolS2 bound to (c), and the promise later retries from (c) with prefix (a b).
/// </summary>
public Flowable InterleaveSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
			Frame iCframe = cframe;
			Flowable toRet = null;
			SegmentAtom cSegment = new SegmentAtom  (iseg, exp);
			// The binding holds cSegment itself, so each setEnd call below widens the prefix for
			// the next attempt without adding a new binding.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, cSegment));
			while (exp != Compound.nil) {
				if ((toRet = (ExpandGoalSequence(exp, cframe, env, globals))) != KStream.theEmptyStream) {
					// Found solutions come first, interleaved with a lazy resumption (label 7)
					// that restarts from the next element using the frame as it was on entry.
					return toRet.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, iCframe, env, globals }));
				} else {
					exp = exp.cdr;
				cSegment.setEnd(exp);
			}
			}
			// Reached with exp at nil, where ExpandGoalSequence returns the empty stream.
			return ExpandGoalSequence(exp, cframe, env, globals);
}
/// <summary>
/// Matches the current element as an Epair form, then binds the elements after it to SymbolS2
/// through label 6.
/// </summary>
public Flowable ExpandGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
			if (exp != Compound.nil) {
			return (ExpandFunctorGoal(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
}
public Flowable MatchSequenceGoals(Compound exp, Frame cframe, Environment env, Globals globals)
{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
}
/// <summary>
/// SymbolS2 covers everything from exp to the end of the list; iseg is not used.
/// </summary>
public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS2, new SegmentAtom  (exp, Compound.nil)));
}
/// <summary>
/// Null from wfeFunctorCheckExpression means exp is not an Epair form; otherwise its arguments (the
/// cdr) are matched.
/// </summary>
public Flowable ExpandFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) {
				return ExpandFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
}
public Flowable ExpandFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
			if (exp != Compound.nil) {
			// The first argument is bound to EnumValueName and kept only if it equals SingleName.
			// The remaining arguments then continue through label 5.
			return (ResolveMatchResult(BindHeadExpression(exp.car, cframe, env, globals), env, globals)).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
}
/// <summary>
/// After the value, exactly one more argument must remain, and it must itself be an Epair form.
/// </summary>
public Flowable MatchTailGoals(Compound exp, Frame cframe, Environment env, Globals globals)
{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				return ExpandTailFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
}
public Flowable ExpandTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) {
				return ExpandTailArguments(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
}
/// <summary>
/// The nested form's first argument must be a TypeType form; any arguments after it are handled by
/// MatchChainedGoals through label 4.
/// </summary>
public Flowable ExpandTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
			if (exp != Compound.nil) {
			return (ExpandFunctorHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
}
public Flowable MatchChainedGoals(Compound exp, Frame cframe, Environment env, Globals globals)
{
			return ChainGoalSequence(exp, exp, cframe, env, globals);
}
/// <summary>
/// Walks the remaining elements, threading the frame through each one. A step with several frames
/// hands off to flatmap with label 3, which resumes the walk on the rest of the list for each
/// frame.
/// </summary>
public Flowable ChainGoalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
			Flowable toRet = null;
			Frame current = cframe;
			while (exp != Compound.nil) {
				// A failed element ends the chain through FinishChain with a non-nil exp, which
				// yields the empty stream.
				if ((toRet = PassThroughFrame(exp.car, current, env, globals)) == KStream.theEmptyStream) {
					return FinishChain(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!toRet.isSingletonStream()) {
					return toRet.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
				}
				current = (Frame) toRet.getHead();
			}
			return FinishChain(exp, cframe, env, globals);
}
/// <summary>
/// Accepts any element and returns the frame unchanged, so every trailing element is allowed.
/// </summary>
public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			return cframe;
}
public Flowable FinishChain(Compound exp, Frame cframe, Environment env, Globals globals)
{
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
}
/// <summary>
/// Requires a TypeType form whose single argument becomes EnumName.
/// </summary>
public Flowable ExpandFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null) {
				return BindFirstTerm(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
}
public Flowable BindFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.EnumName, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
}
/// <summary>
/// Runs the equality test in the environment extended by the match frame. The match frame itself is
/// returned when the test is not FALSE; the test's own value is not returned.
/// </summary>
public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
{
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			Flowable toRet = null;
			toRet = EvaluateSubstitution(env.adjoin((Frame) matchresult), globals);
			if (toRet == KStream.theEmptyStream) {
				toRet = KStream.theEmptyStream;
			} else if (toRet.isSingletonStream()) {
				if (toRet != Globals.FALSE) {
					toRet = matchresult;
				} else {
					toRet = KStream.theEmptyStream;
				}
			} else {
				toRet = toRet.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
			}
			return toRet;
}
/// <summary>
/// Calls IsEqual(EnumValueName, SingleName); both must be bound in env.
/// </summary>
public Flowable EvaluateSubstitution(Environment env, Globals globals)
{
			return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.EnumValueName).crossCons(env.lookupVariable(SymbolCatalog.SingleName).crossCons(Compound.nil)), null, globals);
}
public Flowable BindHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.EnumValueName, exp));
			return cframe;
}
/// <summary>
/// Matches the TypeDefinitionArrow pattern, then binds SymbolX to the whole form for each resulting
/// frame through label 1.
/// </summary>
public Flowable ExpandGoalFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			Flowable toRet = null;
			toRet = ExpandHeadFunctor(exp, cframe, env, globals);
			return toRet.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
}
public Flowable BindTailVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp));
			return cframe;
}
public Flowable ExpandHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDefinitionArrow)) != null) {
				return MatchHeadTail(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
}
public Flowable MatchHeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
			// The first argument must equal EnumKeyword; it is dropped, and the rest of the list
			// is bound as a segment.
			if (!(exp == Compound.nil || !exp.car.equalp(TyperConstants.EnumKeyword))) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindTailSegment(exp, exp, cframe, env, globals);
}
public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
			// Rest is bound to a SegmentAtom running from after EnumKeyword to the end of the
			// list, which MarkSolved later reads.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom  (exp, Compound.nil)));
}
/// <summary>
/// Matches a TypeType form with one argument bound to SymbolT, then binds SymbolTt to the whole
/// form through label 0 so the next stage can look it up.
/// </summary>
public Flowable ExpandFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			Flowable toRet = null;
			toRet = ExpandClauseFunctor(exp, cframe, env, globals);
			return toRet.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
}
public Flowable BindMarkerVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolTt, exp));
			return cframe;
}
public Flowable ExpandClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null) {
				return BindClauseSingle(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
}
public Flowable BindClauseSingle(Compound exp, Frame cframe, Environment env, Globals globals)
{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolT, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
}
public Flowable MatchTypeGoal(Compound exp, Environment env, Globals globals)
{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				// Rule 1 also requires the argument to be of type VbUserType; a one-argument call
				// of another type still yields the empty stream.
				if (AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals)) {
					frame = frame.addBinding(new Binding(SymbolCatalog.TypeSym, (Flowable) exp.car));
				} else {
					return KStream.theEmptyStream;
				}
			return frame;
			}
			return KStream.theEmptyStream;
}
public Flowable ReduceOptimizedGoal(Environment env, Globals globals)
{
			// Evaluates TypeSym against the optimized environment and passes the result to IsEnum.
			return env.lookupVariable(SymbolCatalog.IsEnum).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
}
/// <summary>
/// Rule 0 accepts one argument of type RString and binds it as CompleteName2.
/// </summary>
public Flowable MatchRuleType(Compound exp, Environment env, Globals globals)
{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				if (AMHelper.isType(SymbolCatalog.RString, exp.car, env, globals)) {
					frame = frame.addBinding(new Binding(SymbolCatalog.CompleteName2, (Flowable) exp.car));
				} else {
					return KStream.theEmptyStream;
				}
			return frame;
			}
			return KStream.theEmptyStream;
}
public Flowable ExpandRuleStep(Environment env, Globals globals)
{
			((Sexp) env.defineVariable(SymbolCatalog.TypeSym, env.lookupVariable(SymbolCatalog.CompleteNameToTypeDot).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IsEnum).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(Compound.nil), null, globals);
}
/// <summary>
/// Continuation entry for flatmap, interleave and promise callbacks: label selects the resumed
/// step, state holds the arguments saved when the callback was created, and arg is the frame or
/// value produced by the previous stage.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
			case 7:
				res = InterleaveSegmentGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 6:
				res = MatchSequenceGoals((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 5:
				res = MatchTailGoals((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 4:
				res = MatchChainedGoals((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 3:
				res = ChainGoalSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				break;
			// Filter step for ResolveMatchResult: each non-FALSE equality result passes through
			// the saved match frame, and each FALSE result drops it.
			case 2:
				if (arg != Globals.FALSE) {
					res = (Flowable) state[0];
				} else {
					return KStream.theEmptyStream;
				}
				break;
			case 1:
				res = BindTailVariable((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 0:
				res = BindMarkerVariable((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return res;
}
/// <summary>
/// Selects which of the rules apply runs.
/// </summary>
public int closureid = 0;
public RuleClosure2(int cid, Environment env, Globals globals) : base (env)
{
			closureid = cid;
}
/// <summary>
/// On a match, only the first frame from the pattern is adjoined before the rule body runs.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable toRet = null;
			Flowable res = null;
			switch (this.closureid)
			{
			case 3:
				res = MatchNegatedGoal(args, env, globals);
				if (res != KStream.theEmptyStream) {
					toRet = EvaluateNegation(env.adjoin((Frame) res.getHead()), globals);
				}
				break;
			case 2:
				res = MatchSingleGoal(args, env, globals);
				if (res != KStream.theEmptyStream) {
					toRet = EvaluateAssertion(env.adjoin((Frame) res.getHead()), globals);
				}
				break;
			case 1:
				res = MatchTypeGoal(args, env, globals);
				if (res != KStream.theEmptyStream) {
					toRet = ReduceOptimizedGoal(env.adjoin((Frame) res.getHead()), globals);
				}
				break;
			case 0:
				res = MatchRuleType(args, env, globals);
				if (res != KStream.theEmptyStream) {
					toRet = ExpandRuleStep(env.adjoin((Frame) res.getHead()), globals);
				}
				break;
			}
			// A failed match returns the empty stream when the call came through CallXOperator.
			// Otherwise a symbol expression is returned as-is, and any other expression raises
			// OutOfTheLanguageException.
			if (res == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
					toRet = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						toRet = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return toRet;
}
/// <summary>
/// Rebinds the same rule to another environment; closureid is kept so apply dispatches identically.
/// </summary>
public override ClosureAtom getcopy(Environment env)
		{
			return (new RuleClosure2(this.closureid, env, null));
}
}
}
