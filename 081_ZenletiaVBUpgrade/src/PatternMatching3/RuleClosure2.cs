/*
 * Rewrites argument lists by pattern matching: apply picks one of four rules by closureid, matches
 * the arguments into a lazy stream of binding frames, and runs that rule's body in the closure's
 * environment extended with a matching frame. Matching is written in continuation-passing style.
 * Each matcher returns either KStream.theEmptyStream or a frame stream, and the next step is
 * attached with flatmap or interleave through a GenericInternalFunction or GenericPromise that
 * carries a numeric label and a state array back into call. Segment variables are matched by
 * trying split points left to right, so shorter prefixes come first and later ones are produced
 * lazily. The body is run either for the first frame only or, when the caller passes
 * Callxoperator, for every frame.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// call is the single re-entry point for every continuation built here, so each label passed to
	/// a GenericInternalFunction or GenericPromise needs a case in call that reads the same state
	/// layout it was given.
	/// </summary>
	[System.Serializable]
	public class RuleClosure2: ClosureAtom {
		/// <summary>
		/// Matcher for rule 3. The first argument is bound whole as Type and must be a TypeMarker
		/// form whose only argument is LabelName; the second is bound as Name. S0 is any run before
		/// a (VbProp BackStyleName Integer0 x) element, which binds DefaultFlag1. S1 is any run
		/// before a (VbProp BackColorName _ y) element, which binds DefaultFlag2. S2 is the rest.
		/// An empty argument list yields the empty stream.
		/// </summary>
		public Flowable EvaluateRuleBody(Compound exp, Environment env, Globals globals)
		{
			Frame internalEnvFrame = PairFrame.nil;
			if (exp != Compound.nil) {
				// Label 21 receives each frame produced for the first argument and continues with
				// the remaining arguments, which is why exp.cdr travels in the state array.
				return BindGoalHead(exp.car, internalEnvFrame, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the first remaining argument and starts the S0 segment search on what
		/// follows; with no argument left the match fails.
		/// </summary>
		public Flowable BindRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return EvaluateGoalSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Enumerates splits for segment S0, which covers iseg up to exp. The first position where
		/// EvaluateGoals succeeds gives the first answers. Example: for (a b g c) where only g
		/// matches, a and b fail, S0 becomes (a b) and matching continues from g. The promise with
		/// label 20 resumes the search at exp.cdr from the original frame, so matches with a longer
		/// S0 come later in the same stream.
		/// </summary>
		public Flowable EvaluateGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialcframe = cframe;
			Flowable inneranswer = null;
			SegmentAtom temporalsegment = new SegmentAtom(iseg, exp);
			// The bound SegmentAtom is widened in place by setEnd while positions fail. Once a
			// match returns, this object is no longer changed, and a resumed search builds a new
			// one, so each answer keeps its own segment end.
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, temporalsegment));
			while (exp != Compound.nil) {
				// Failure is detected by identity comparison with the shared empty stream, here
				// and throughout this class.
				if ((inneranswer = EvaluateGoals(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return inneranswer.interleave(new GenericPromise(this, 20, new object[]{exp, iseg, initialcframe, env, globals}));
				}
				else {
					exp = exp.cdr;
					temporalsegment.setEnd(exp);
				}
			}
			// Reached only after every position failed; with exp at nil this returns the empty
			// stream, so a segment with no following match gives no answers.
			return EvaluateGoals(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the current element against the BackStyle form. Label 19 then searches for the
		/// S1 segment in the remaining elements, using the frame that now holds DefaultFlag1.
		/// </summary>
		public Flowable EvaluateGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchGoalList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentGoalsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split enumeration as EvaluateGoalSegment, but binds S1 and looks for the BackColor
		/// form; label 18 resumes one position later.
		/// </summary>
		public Flowable EvaluateSegmentGoalsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialcframe = cframe;
			Flowable inneranswer = null;
			SegmentAtom temporalsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, temporalsegment));
			while (exp != Compound.nil) {
				if ((inneranswer = EvaluateGoal(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return inneranswer.interleave(new GenericPromise(this, 18, new object[]{exp, iseg, initialcframe, env, globals}));
				}
				else {
					exp = exp.cdr;
					temporalsegment.setEnd(exp);
				}
			}
			return EvaluateGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the BackColor element, then label 17 binds everything after it to S2; S2 has no
		/// condition, so the step succeeds whenever the element matches.
		/// </summary>
		public Flowable EvaluateGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchGoalFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 is the whole remainder up to nil and may be empty; iseg does not take part.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a VbProp functor form, since wfeFunctorCheckExpression gives null
		/// otherwise; the form's arguments after the functor are passed on.
		/// </summary>
		public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return MatchThreePartForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly three arguments. The first must equal BackColorName, the second is not
		/// checked, and the third is bound as DefaultFlag2. The extended frame is the result.
		/// </summary>
		public Flowable MatchThreePartForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3) {
				bool match;
				match = exp.car.equalp(SexpressionAtomTable.BackColorName);
				if (!match) {
					return KStream.theEmptyStream;
				}
				else {
					exp = exp.cdr;
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(ParserSymbols.DefaultFlag2, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchGoalList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return MatchAssertForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly three arguments: BackStyleName, then Integer0, then any value bound as
		/// DefaultFlag1; any other shape fails.
		/// </summary>
		public Flowable MatchAssertForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3) {
				bool match;
				match = exp.car.equalp(SexpressionAtomTable.BackStyleName);
				if (!match) {
					return KStream.theEmptyStream;
				}
				else {
					exp = exp.cdr;
					match = exp.car.equalp(SexpressionAtomTable.Integer0);
					if (!match) {
						return KStream.theEmptyStream;
					}
					else {
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(ParserSymbols.DefaultFlag1, exp.car));
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Type is bound to the whole argument before its shape is checked. Label 16 then tests it,
		/// so a frame whose Type has the wrong shape is dropped, not returned.
		/// </summary>
		public Flowable BindGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Type, exp)).flatmap(new GenericInternalFunction(this, 16, new object[]{exp, env, globals}));
		}
		public Flowable EvaluateHeadSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeadFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null) {
				return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a tail of exactly one element equal to LabelName; nil, longer tails or another
		/// atom fail.
		/// </summary>
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.LabelName)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for rule 3, evaluated in env extended with the match frame. It applies
		/// VbObjectMarker to (Type Name S0... S1... (VbProp BackColorName WfcTransparentColor
		/// FALSE) S2...). crossAppend splices segment values and crossCons adds single items. As a
		/// result, the matched BackStyle and BackColor elements are left out, and one new BackColor
		/// form is placed between S1 and S2.
		/// </summary>
		public Flowable RunQueryBody(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.BackColorName.crossCons(env.lookupVariable(ParserSymbols.WfcTransparentColor).crossCons(Globals.FALSE.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Matcher for rule 2. The first argument must be (TypeMarker LabelName) and is bound as
		/// Type, and the second is bound as Name. S0 is the run before a (VbProp BackStyleName
		/// Integer0 x) element, which binds DefaultFlag1, and S1 is everything after it.
		/// </summary>
		public Flowable EvaluateAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame internalEnvFrame = PairFrame.nil;
			if (exp != Compound.nil) {
				return BindAlternativeHead(exp.car, internalEnvFrame, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the next argument and starts the S0 search after it; an empty list fails.
		/// </summary>
		public Flowable EvaluateAlternativeHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return EvaluateAlternativeSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as EvaluateGoalSegment; label 13 resumes from exp.cdr with the
		/// original frame.
		/// </summary>
		public Flowable EvaluateAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialcframe = cframe;
			Flowable inneranswer = null;
			SegmentAtom temporalsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, temporalsegment));
			while (exp != Compound.nil) {
				if ((inneranswer = EvaluateAlternativeGoals(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return inneranswer.interleave(new GenericPromise(this, 13, new object[]{exp, iseg, initialcframe, env, globals}));
				}
				else {
					exp = exp.cdr;
					temporalsegment.setEnd(exp);
				}
			}
			return EvaluateAlternativeGoals(exp, cframe, env, globals);
		}
		/// <summary>
		/// After the BackStyle element matches, label 12 binds S1 to the rest without further
		/// condition.
		/// </summary>
		public Flowable EvaluateAlternativeGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchAlternativeGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateAlternativeSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchAlternativeGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return MatchAlternativeForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same three-argument check as MatchAssertForm: BackStyleName, Integer0, then
		/// DefaultFlag1.
		/// </summary>
		public Flowable MatchAlternativeForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3) {
				bool match;
				match = exp.car.equalp(SexpressionAtomTable.BackStyleName);
				if (!match) {
					return KStream.theEmptyStream;
				}
				else {
					exp = exp.cdr;
					match = exp.car.equalp(SexpressionAtomTable.Integer0);
					if (!match) {
						return KStream.theEmptyStream;
					}
					else {
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(ParserSymbols.DefaultFlag1, exp.car));
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Type is bound first and label 11 checks its shape afterwards, as in BindGoalHead.
		/// </summary>
		public Flowable BindAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Type, exp)).flatmap(new GenericInternalFunction(this, 11, new object[]{exp, env, globals}));
		}
		public Flowable MatchAlternativeSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null) {
				return CheckAlternativeTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a tail of exactly one element equal to LabelName.
		/// </summary>
		public Flowable CheckAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.LabelName)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for rule 2. It applies VbObjectMarker to (Type Name S0... (VbProp BackColorName
		/// WfcTransparentColor DefaultFlag1) S1...). The matched BackStyle element is thus replaced
		/// in place by a BackColor form that carries the element's third argument.
		/// </summary>
		public Flowable RunAlternativeBody(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.BackColorName.crossCons(env.lookupVariable(ParserSymbols.WfcTransparentColor).crossCons(env.lookupVariable(ParserSymbols.DefaultFlag1).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Matcher for rule 1. The first argument is tried against two shapes. Label 9 binds the
		/// second argument as Name and keeps the frame only if IsString accepts it. Label 8 then
		/// binds the remaining arguments as FontProp.
		/// </summary>
		public Flowable EvaluateDisjunction(Compound exp, Environment env, Globals globals)
		{
			Frame internalEnvFrame = PairFrame.nil;
			if (exp != Compound.nil) {
				return EvaluateConjunctionHead(exp.car, internalEnvFrame, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the next argument and filters the frame through ApplyNegationResult; an
		/// empty argument list fails.
		/// </summary>
		public Flowable EvaluateNegation(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return ApplyNegationResult(BindNegationGoal(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateNegationSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNegationSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindNegationSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.FontProp, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Keeps matchresult only when IsString, applied to the Name value, answers something other
		/// than FALSE. A non-FALSE singleton returns matchresult unchanged. A FALSE singleton or an
		/// empty stream gives the empty stream. A longer stream is mapped through label 7, which
		/// yields matchresult once for each non-FALSE answer.
		/// </summary>
		public Flowable ApplyNegationResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			else {
				Flowable join = null;
				// matchresult is cast to Frame here, so this step relies on BindNegationGoal
				// returning a Frame.
				join = LookupNegationGoal(env.adjoin((Frame)matchresult), globals);
				if (join == KStream.theEmptyStream) {
					join = KStream.theEmptyStream;
				}
				else {
					if (join.isSingletonStream()) {
						if (join != Globals.FALSE) {
							join = matchresult;
						}
						else {
							join = KStream.theEmptyStream;
						}
					}
					else {
						join = join.flatmap(new GenericInternalFunction(this, 7, new object[]{matchresult}));
					}
				}
				return join;
			}
		}
		public Flowable LookupNegationGoal(Environment env, Globals globals)
		{
			// Calls IsString with a one-element argument list holding the Name value.
			return env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.Name).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindNegationGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp));
			return cframe;
		}
		/// <summary>
		/// Interleaves two shapes for the first argument, both starting from the same frame.
		/// (TypeMarker FontName2) is tried at once. Through the promise with label 6, the code also
		/// tries (TypeDotMarker (IdMarker v) (IdMarker FontName2)), where v must have type
		/// VbFontQualificationSpecialCase.
		/// </summary>
		public Flowable EvaluateConjunctionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame initialcframe = cframe;
			Flowable inneranswer = null;
			inneranswer = MatchSimpleGoal(exp, cframe, env, globals);
			return inneranswer.interleave(new GenericPromise(this, 6, new object[]{exp, initialcframe, env, globals}));
		}
		public Flowable MatchConjunctionSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchConjunctionFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchConjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// For a TypeDotMarker form, its arguments are checked in turn by
			// EvaluateConjunctionTail.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null) {
				return EvaluateConjunctionTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the form must be an IdMarker form holding a value of the required
		/// type; label 5 then requires exactly one more argument.
		/// </summary>
		public Flowable EvaluateConjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchTypedGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain, and it must be (IdMarker FontName2).
		/// </summary>
		public Flowable CheckConjunctionCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchConjunctionGoal(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchConjunctionGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return CheckConjunctionTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckConjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.FontName2)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTypedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null) {
				return CheckTypedGoal(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckTypedGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Besides requiring a single element, this asks AMHelper.isType whether that element
			// has type VbFontQualificationSpecialCase in env.
			if (exp != Compound.nil && exp.cdr == Compound.nil && AMHelper.isType(ParserSymbols.VbFontQualificationSpecialCase, exp.car, env, globals)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSimpleGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null) {
				return CheckSimpleTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a tail of exactly one element equal to FontName2.
		/// </summary>
		public Flowable CheckSimpleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.FontName2)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for rule 1. FontProperties is defined in env as ProcessFontProps applied to the
		/// FontProp segment. The definition must come first because SolveFirstGoal reads
		/// FontProperties from the same env.
		/// </summary>
		public Flowable RunQueryWithGoals(Environment env, Globals globals)
		{
			env.defineVariable(ParserSymbols.FontProperties, env.lookupVariable(ParserSymbols.ProcessFontProps).apply(env.lookupVariable(ParserSymbols.FontProp).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			return SolveFirstGoal(env, globals);
		}
		/// <summary>
		/// If the head of FontProperties is a segment containing a DefaultFontName form with no
		/// arguments, the result is UnsupportedFont applied to an empty list. Otherwise the result
		/// is VbProp applied to (Name (NewMarker (TypeMarker FontTypeText) FontProperties...)
		/// FALSE).
		/// </summary>
		public Flowable SolveFirstGoal(Environment env, Globals globals)
		{
			Sexp firstelement = env.lookupVariable(ParserSymbols.FontProperties).getHead();
			Flowable innervalue = null;
			Frame initialframe = PairFrame.nil;
			if ((innervalue = MatchSegmentGoal(firstelement, initialframe, env, globals)) != KStream.theEmptyStream) {
				// Only the first answer's frame is adjoined. It binds S0 and S1 around the found
				// element, but the UnsupportedFont call receives no arguments.
				env = env.adjoin((Frame)innervalue.getHead());
				return env.lookupVariable(ParserSymbols.UnsupportedFont).apply(Compound.nil, null, globals);
			}
			else {
				innervalue = PairFrame.nil;
				env = env.adjoin((Frame)innervalue.getHead());
				// In this branch the variables come from env alone; no bindings from the segment
				// search are used.
				Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
				Flowable name = env.lookupVariable(ParserSymbols.Name);
				Flowable newMarker = env.lookupVariable(ParserSymbols.NewMarker);
				Flowable typeMarker = env.lookupVariable(ParserSymbols.TypeMarker);
				// UnsetCompound74 is a shared static one-element list (FontTypeText), built on
				// first use and reused by later calls.
				if ((object)SexpressionAtomTable.UnsetCompound74 == null) {
					SexpressionAtomTable.UnsetCompound74 = new Compound(SexpressionAtomTable.FontTypeText, Compound.nil);
				}
				return vbProp.apply(name.crossCons(newMarker.apply(typeMarker.apply(SexpressionAtomTable.UnsetCompound74, null, globals).crossCons(env.lookupVariable(ParserSymbols.FontProperties).crossAppend(Compound.nil)), null, globals).crossCons(Globals.FALSE.crossCons(Compound.nil))), null, globals);
			}
		}
		/// <summary>
		/// Only a SegmentAtom head is searched; any other head fails, which sends SolveFirstGoal to
		/// the VbProp branch.
		/// </summary>
		public Flowable MatchSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) {
				return EvaluateSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as EvaluateGoalSegment over the segment's elements, binding S0 to the
		/// prefix; label 4 resumes one position later.
		/// </summary>
		public Flowable EvaluateSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialcframe = cframe;
			Flowable inneranswer = null;
			SegmentAtom temporalsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, temporalsegment));
			while (exp != Compound.nil) {
				if ((inneranswer = EvaluateGoalSeries(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return inneranswer.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, initialcframe, env, globals}));
				}
				else {
					exp = exp.cdr;
					temporalsegment.setEnd(exp);
				}
			}
			return EvaluateGoalSeries(exp, cframe, env, globals);
		}
		/// <summary>
		/// When the DefaultFontName element matches, label 3 binds S1 to everything after it.
		/// </summary>
		public Flowable EvaluateGoalSeries(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The element must be a DefaultFontName form, and CheckSegmentTail then requires it to
		/// have no arguments.
		/// </summary>
		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DefaultFontName)) != null) {
				return CheckSegmentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matcher for rule 0. The first argument must be (TypeMarker DataFormatName). The second
		/// must be a VbProp form with at least two arguments: the first binds Type, the second
		/// FormatType and the rest Flag. Label 0 then binds any remaining rule arguments as
		/// FormatProps.
		/// </summary>
		public Flowable EvaluateRuleHeadList(Compound exp, Environment env, Globals globals)
		{
			Frame internalEnvFrame = PairFrame.nil;
			if (exp != Compound.nil) {
				return MatchRuleGoalList(exp.car, internalEnvFrame, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateRuleGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return MatchRuleFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateRuleSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.FormatProps, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null) {
				return MatchRuleForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Here Type is the first argument of the VbProp form, not the first rule argument as in
		/// the other rules; fewer than two arguments fails.
		/// </summary>
		public Flowable MatchRuleForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.FormatType, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindRuleTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Flag, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchRuleGoalList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null) {
				return CheckRuleTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a tail of exactly one element equal to DataFormatName.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.DataFormatName)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for rule 0: applies VbProp to (DataFormatName FormatType FALSE). The frame's other
		/// bindings are not used.
		/// </summary>
		public Flowable RunAssertQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.DataFormatName.crossCons(env.lookupVariable(ParserSymbols.FormatType).crossCons(Globals.FALSE.crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Resumes a continuation created in this class. label picks the next step, and state holds
		/// the values captured when the continuation was built. arg is the stream element handed in
		/// by flatmap, which is a frame for matcher steps. Labels 22, 15, 10 and 2 run the bodies
		/// of rules 3, 2, 1 and 0 for one element in the all-answers mode.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable answer = null;
			switch (label) {
				case 22:
					// The extended environment is built from the closure's env field, stored in
					// the static InternalFunction.addjoinresult, and read back on the next line.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					answer = RunQueryBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 21:
					answer = BindRuleHead((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Promise labels 20, 18, 13, 6 and 4 ignore arg and restart the search from their
				// saved state, so their state arrays hold the original frame rather than a matched
				// one.
				case 20:
					answer = EvaluateGoalSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 19:
					answer = EvaluateSegmentGoals((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 18:
					answer = EvaluateSegmentGoalsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 17:
					answer = EvaluateTailSegment((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 16:
					answer = EvaluateHeadSegment((Sexp)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 15:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					answer = RunAlternativeBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 14:
					answer = EvaluateAlternativeHead((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 13:
					answer = EvaluateAlternativeSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 12:
					answer = EvaluateAlternativeSegments((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					answer = MatchAlternativeSexp((Sexp)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					answer = RunQueryWithGoals(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 9:
					answer = EvaluateNegation((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					answer = EvaluateNegationSegments((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Filter step for ApplyNegationResult: each non-FALSE IsString answer yields the
				// saved match frame, and FALSE yields no answer.
				case 7:
					if (arg != Globals.FALSE) {
						answer = (Flowable) state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				case 6:
					answer = MatchConjunctionSexp((Sexp)state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 5:
					answer = CheckConjunctionCompound((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					answer = EvaluateSegmentList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3:
					answer = EvaluateGoalTail((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					answer = RunAssertQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					answer = EvaluateRuleGoals((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					answer = EvaluateRuleSegments((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return answer;
		}
		/// <summary>
		/// Selects which of the four rules apply runs; the constructor sets it and getcopy carries
		/// it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env goes to the base closure.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals): base(env){
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the rule chosen by closureid. When exp is not Callxoperator, only the
		/// first matching frame is used and the body runs at once. With Callxoperator, every frame
		/// is mapped lazily through the body's label. Example: rule 3 with two valid S0 splits
		/// gives one body result in the first mode and a stream of two in the second.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable lazyresult = null;
			
			switch (closureid) {
				case 3:
					lazyresult = EvaluateRuleBody(args, env, globals);
					if (lazyresult != KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) {
							result = RunQueryBody(env.adjoin((Frame)lazyresult.getHead()), globals);
						}
						else {
							result = lazyresult.flatmap(new GenericInternalFunction(this, 22, new object[]{globals}));
						}
					}
					break;
				case 2:
					lazyresult = EvaluateAlternatives(args, env, globals);
					if (lazyresult != KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) {
							result = RunAlternativeBody(env.adjoin((Frame)lazyresult.getHead()), globals);
						}
						else {
							result = lazyresult.flatmap(new GenericInternalFunction(this, 15, new object[]{globals}));
						}
					}
					break;
				case 1:
					lazyresult = EvaluateDisjunction(args, env, globals);
					if (lazyresult != KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) {
							result = RunQueryWithGoals(env.adjoin((Frame)lazyresult.getHead()), globals);
						}
						else {
							result = lazyresult.flatmap(new GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
					break;
				case 0:
					lazyresult = EvaluateRuleHeadList(args, env, globals);
					if (lazyresult != KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) {
							result = RunAssertQuery(env.adjoin((Frame)lazyresult.getHead()), globals);
						}
						else {
							result = lazyresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					break;
			}
			// When the match fails, Callxoperator mode returns the empty stream. Otherwise a
			// SymbolAtom exp is returned unchanged, and any other value raises
			// OutOfTheLanguageException.
			if (lazyresult == KStream.theEmptyStream) {
				if (exp == ParserSymbols.Callxoperator) {
					return KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						return exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the rule id but uses the given env; passing null for globals has no
		/// effect because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure2(closureid, env, null);
		}
	}
}
