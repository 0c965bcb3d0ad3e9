/*
 * Matches an argument list against a pattern made of a prefix, one operator expression and a
 * suffix, and rebuilds the list around that expression. Four parallel pipelines, chosen by
 * closureid in apply, differ only in the operator whose function wraps the rebuilt list and in
 * their continuation labels. Each pipeline scans list positions, checks an element with
 * WfeHelper.wfeCheckExpression, requires its head to be one of ten assignment-operator symbols,
 * and records the bindings S1, Func2, S3 and S2 in a Frame. Deferred steps are objects that carry
 * a numeric label and captured state and re-enter this class through call, so frames come out
 * lazily as an interleaved stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	/// <summary>
	/// A closure whose apply runs one of four matchers over its arguments. The matchers are written
	/// in continuation-passing style: each deferred step is a GenericPromise or
	/// GenericInternalFunction holding this instance, a label and the values it captured, and call
	/// switches on that label to resume the step. Labels 42 to 55 belong to the StartMatch
	/// pipeline, 28 to 41 to Copy2, 14 to 27 to Copy3 and 0 to 13 to Copy4. A new step therefore
	/// needs a free label and a matching case in call.
	/// </summary>
	[Serializable]
	public class PatternMatchClosure : ClosureAtom {
		/// <summary>
		/// Begins a match with an empty frame. The list is passed twice: once as the scan position
		/// and once as the fixed start of the prefix segment S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSegmentList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of exp in turn as the place of the operator expression, with iseg
		/// fixed at the list start. The first position whose MatchSequence is non-empty returns at
		/// once, interleaved with a label 54 promise that resumes the scan one cell further on, so
		/// later positions are explored only when the stream is forced. Example: for (a E1 b E2),
		/// where E1 and E2 match and a does not, the first frame has S1 = (a) and S2 = (b E2), and
		/// the promise later yields S1 = (a E1 b) and S2 = ().
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame as received, before S1 is bound. The label 54 promise resumes from it, so
			// the next position binds its own S1 instead of stacking a second one on top of this
			// one.
			Frame tempCframe = cframe;
			Flowable tempResult;
			// The prefix segment runs from iseg and ends at exp. It starts empty because exp
			// equals iseg on entry.
			SegmentAtom oseg = new SegmentAtom(iseg, exp);
			// The frame keeps a reference to oseg, so later setEnd calls change what S1 denotes in
			// this frame.
			cframe = cframe.addBinding(new Binding(Symbols.S1, oseg));
			// Each pass tests one position, and the scan stops at the first position that yields
			// any frame.
			while (!(exp == Compound.nil))
			{
				// Emptiness is tested by reference against KStream.theEmptyStream, which is the
				// value every failing step here returns.
				if ((tempResult = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returning here stops any further setEnd calls, so the frames in tempResult
					// keep the prefix exactly as it stood at this position.
					return tempResult.interleave(new GenericPromise(this, 54, exp, iseg, tempCframe, env, globals));
				}
				// No match at this position: move one cell on and widen the prefix so it now
				// covers the rejected element.
				exp = exp.cdr;
				oseg.setEnd(exp);
			}
			// exp is nil here, and MatchSequence returns the empty stream for nil, so a list with
			// no matching element yields no frames.
			return MatchSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at the current position as an operator expression. For each frame
		/// that produces, label 53 then binds S2 to the cells after that element. An empty exp
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 53, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for label 53. exp is the list after the matched element, and cframe is the
		/// frame produced by the element match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment from exp to the end of the list and returns the extended frame
		/// as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts an element only when WfeHelper.wfeCheckExpression returns non-null, then matches
		/// the returned value as a list whose head must be an operator. A null result rejects the
		/// element with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checked value replaces exp and is cast to Compound, so a non-null value that is
			// not a Compound would throw InvalidCastException.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchExpressionList((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the head of the inner list against the operator alternatives, then binds S3 to
		/// the remaining arguments through label 52. An empty inner list matches nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 52, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for label 52, reached with a frame that already has Func2 bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to everything after the operator in the inner list; for example, (x y) when the
		/// list is (op x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Tests the element against the ten operator symbols. For each frame that passes, label 51
		/// binds Func2 to the element itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tempResult = null;
			tempResult = MatchAlternative(exp, cframe, env, globals);
			return tempResult.flatmap(new GenericInternalFunction(this, 51, exp, env, globals));
		}
		
		/// <summary>
		/// Func2 holds the element as written, so a typed-expression wrapper around the operator
		/// stays in the binding. BuildMatchResult later looks up Func2 and calls apply on whatever
		/// it holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Starts the chain of ten marker tests. MatchMarkerTen runs now, and a label 50 promise
		/// carries the rest, which call unrolls as labels 50 down to 42, testing markers Nine down
		/// to One. Each test returns either the unchanged frame or the empty stream, so the
		/// combined stream holds one copy of the frame for each symbol test the element passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tempCframe = cframe;
			Flowable tempResult;
			tempResult = MatchMarkerTen(exp, cframe, env, globals);
			// The promise captures the original frame, so every alternative starts from the same
			// bindings.
			return tempResult.interleave(new GenericPromise(this, 50, exp, tempCframe, env, globals));
		}
		
		/// <summary>
		/// Last alternative in the StartMatch chain, reached through label 42. The element passes
		/// if it equals BitOrAssignOperator, or if it is a typed expression whose inner expression
		/// equals that symbol. On success the frame is returned unchanged as the result; no binding
		/// is added here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// && binds tighter than ||, so getExpression is called only once typedExpressionp has
			// returned true.
			if (!(exp.equalp(Symbols.BitOrAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Ninth alternative, reached through label 43; it applies the same test to
		/// BitXorAssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitXorAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Eighth alternative, through label 44, for BitAndAssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitAndAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Seventh alternative, through label 45, for ShiftRightAssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.ShiftRightAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Sixth alternative, through label 46, for ShiftLeftAssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerFive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.ShiftLeftAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Fifth alternative, through label 47, for SubtractAssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerSix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.SubtractAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Fourth alternative, through label 48, for AddAssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerSeven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.AddAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Third alternative, through label 49, for DivideAssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerEight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.DivideAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Second alternative, through label 50, for MultiplyAssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerNine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.MultiplyAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// First alternative tested. MatchAlternative calls it directly rather than through a
		/// label, and it matches AssignOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.AssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Rebuilds the list from the bindings in env. The Func2 value is applied to S3 as a list,
		/// and that result is wrapped in a one-element list and passed to the ParenOperator
		/// function. The wrapped value is consed onto S2, S1 is appended in front, and the whole
		/// list goes to the PreIncrementOperator function. Example: for args (a b E c) with E = (op
		/// x y), S1 = (a b), Func2 = op, S3 = (x y) and S2 = (c), so PreIncrementOperator receives
		/// (a b P c), where P is ParenOperator applied to the result of op on (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Copy2 pipeline, used when closureid is 2. It matches exactly as StartMatch does, but it
		/// resumes through labels 28 to 41 and builds its result with NotOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartMatchCopy2(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSegmentListCopy2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as MatchSegmentList. Its resume promise uses label 40, which re-enters with
		/// the cdr of the captured position and the frame from before S1 was bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentListCopy2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempCframe = cframe;
			Flowable tempResult;
			SegmentAtom oseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, oseg));
			while (!(exp == Compound.nil))
			{
				if ((tempResult = MatchSequenceCopy2(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tempResult.interleave(new GenericPromise(this, 40, exp, iseg, tempCframe, env, globals));
				}
				exp = exp.cdr;
				// Widening the shared segment also widens the S1 binding already held in cframe.
				oseg.setEnd(exp);
			}
			return MatchSequenceCopy2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element-then-tail step for Copy2; label 39 binds S2 to the cells after the matched
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceCopy2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchExpressionCopy2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailCopy2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentCopy2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the rest of the outer list after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentCopy2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rejects elements for which WfeHelper.wfeCheckExpression returns null and treats any
		/// other result as the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionCopy2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchExpressionListCopy2((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Once the head passes an alternative, label 38 binds S3. An empty inner list yields no
		/// frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionListCopy2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchElementCopy2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegmentCopy2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegmentCopy2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S3 becomes the arguments that follow the operator in the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentCopy2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Label 37 binds Func2 to the element once an alternative passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCopy2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tempResult = null;
			tempResult = MatchAlternativeCopy2(exp, cframe, env, globals);
			return tempResult.flatmap(new GenericInternalFunction(this, 37, exp, env, globals));
		}
		
		/// <summary>
		/// Binds Func2 to the element as written, including any typed-expression wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtomCopy2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Tests MatchMarkerTwenty now; label 36 starts the deferred chain that runs Nineteen down
		/// to Eleven.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeCopy2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tempCframe = cframe;
			Flowable tempResult;
			tempResult = MatchMarkerTwenty(exp, cframe, env, globals);
			return tempResult.interleave(new GenericPromise(this, 36, exp, tempCframe, env, globals));
		}
		
		/// <summary>
		/// Final Copy2 alternative, reached through label 28. It ends the chain with no further
		/// promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerEleven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitOrAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwelve(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitXorAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitAndAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerFourteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.ShiftRightAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerFifteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.ShiftLeftAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerSixteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.SubtractAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerSeventeen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.AddAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerEighteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.DivideAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerNineteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.MultiplyAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// First Copy2 alternative, run directly by MatchAlternativeCopy2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwenty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.AssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Same construction as BuildMatchResult, except that the outer function is the one bound
		/// to NotOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResultCopy2(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Copy3 pipeline, used when closureid is 1. It uses labels 14 to 27 and takes its outer
		/// function from EscapedSubtractOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartMatchCopy3(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSegmentListCopy3(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Position scan for Copy3. A hit returns at once, and label 26 resumes at the next cell
		/// with a fresh prefix segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentListCopy3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempCframe = cframe;
			Flowable tempResult;
			SegmentAtom oseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, oseg));
			while (!(exp == Compound.nil))
			{
				if ((tempResult = MatchSequenceCopy3(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tempResult.interleave(new GenericPromise(this, 26, exp, iseg, tempCframe, env, globals));
				}
				exp = exp.cdr;
				oseg.setEnd(exp);
			}
			return MatchSequenceCopy3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element, then binds S2 through label 25.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceCopy3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchExpressionCopy3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailCopy3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentCopy3(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S2 covers every cell after the matched element, up to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentCopy3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Only a non-null result from WfeHelper.wfeCheckExpression is matched further; it is cast
		/// to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionCopy3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchExpressionListCopy3((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Head alternatives first, then label 24 binds S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionListCopy3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchElementCopy3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegmentCopy3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegmentCopy3(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S3 is the inner list with its operator head removed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentCopy3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Label 23 binds Func2 after the alternative chain succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCopy3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tempResult = null;
			tempResult = MatchAlternativeCopy3(exp, cframe, env, globals);
			return tempResult.flatmap(new GenericInternalFunction(this, 23, exp, env, globals));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtomCopy3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Tests MatchMarkerThirty now; label 22 defers markers TwentyNine down to TwentyOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeCopy3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tempCframe = cframe;
			Flowable tempResult;
			tempResult = MatchMarkerThirty(exp, cframe, env, globals);
			return tempResult.interleave(new GenericPromise(this, 22, exp, tempCframe, env, globals));
		}
		
		/// <summary>
		/// Final Copy3 alternative, reached through label 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentyOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitOrAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentyTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitXorAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentyThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitAndAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentyFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.ShiftRightAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentyFive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.ShiftLeftAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentySix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.SubtractAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentySeven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.AddAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentyEight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.DivideAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwentyNine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.MultiplyAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// First Copy3 alternative, called directly by MatchAlternativeCopy3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.AssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Same construction as BuildMatchResult, with the EscapedSubtractOperator function as the
		/// outer call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResultCopy3(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.EscapedSubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Copy4 pipeline, used when closureid is 0. It uses labels 0 to 13 and takes its outer
		/// function from ModuloOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartMatchCopy4(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSegmentListCopy4(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Position scan for Copy4; label 12 resumes the scan at the next cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentListCopy4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempCframe = cframe;
			Flowable tempResult;
			SegmentAtom oseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, oseg));
			while (!(exp == Compound.nil))
			{
				if ((tempResult = MatchSequenceCopy4(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tempResult.interleave(new GenericPromise(this, 12, exp, iseg, tempCframe, env, globals));
				}
				exp = exp.cdr;
				oseg.setEnd(exp);
			}
			return MatchSequenceCopy4(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element, then binds S2 through label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceCopy4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchExpressionCopy4(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailCopy4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentCopy4(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the remainder of the outer list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentCopy4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Elements rejected by WfeHelper.wfeCheckExpression produce the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionCopy4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchExpressionListCopy4((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Head alternatives first, then label 10 binds S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionListCopy4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				return MatchElementCopy4(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegmentCopy4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegmentCopy4(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the inner list after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentCopy4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Label 9 binds Func2 after the alternative chain succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementCopy4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tempResult = null;
			tempResult = MatchAlternativeCopy4(exp, cframe, env, globals);
			return tempResult.flatmap(new GenericInternalFunction(this, 9, exp, env, globals));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtomCopy4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Tests MatchMarkerForty now; label 8 defers markers ThirtyNine down to ThirtyOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeCopy4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tempCframe = cframe;
			Flowable tempResult;
			tempResult = MatchMarkerForty(exp, cframe, env, globals);
			return tempResult.interleave(new GenericPromise(this, 8, exp, tempCframe, env, globals));
		}
		
		/// <summary>
		/// Final Copy4 alternative, reached through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtyOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitOrAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtyTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitXorAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtyThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitAndAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtyFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.ShiftRightAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtyFive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.ShiftLeftAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtySix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.SubtractAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtySeven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.AddAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtyEight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.DivideAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerThirtyNine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.MultiplyAssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// First Copy4 alternative, called directly by MatchAlternativeCopy4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerForty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.AssignOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Same construction as BuildMatchResult, with the ModuloOperator function as the outer
		/// call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResultCopy4(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Resumes a deferred step. label selects the step, and state holds the values captured
		/// when the promise or function was built, in constructor order. arg carries the value
		/// handed over by flatmap, which is a Frame for the binding steps. Unknown labels yield
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result;
			switch(label) {
			// Label 55 builds one result per frame in the CallX path. The frame at the head of arg
			// is adjoined to the closure's env, stored in InternalFunction.addjoinresult and used
			// as the lookup environment; state[0] is the Globals captured in apply.
			case 55:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = BuildMatchResult(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			// Resumes the position scan at the next cell. The state holds the position, the list
			// start, the frame from before S1 was bound, env and globals.
			case 54:
				result = MatchSegmentList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			// state[0] is the list after the matched element, and arg is the frame from the
			// element match.
			case 53:
				result = MatchTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// state[0] is the inner list after its head; arg already has Func2 bound.
			case 52:
				result = MatchRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// state[0] is the element that passed an alternative.
			case 51:
				result = BindSingleAtom((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// Labels 50 down to 43 each test one marker and defer the next. The state is element,
			// frame, env and globals, and it is passed on unchanged.
			case 50:
				result = MatchMarkerNine((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 49, state[0], state[1], state[2], state[3]));
				break;
			case 49:
				result = MatchMarkerEight((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 48, state[0], state[1], state[2], state[3]));
				break;
			case 48:
				result = MatchMarkerSeven((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 47, state[0], state[1], state[2], state[3]));
				break;
			case 47:
				result = MatchMarkerSix((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 46, state[0], state[1], state[2], state[3]));
				break;
			case 46:
				result = MatchMarkerFive((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 45, state[0], state[1], state[2], state[3]));
				break;
			case 45:
				result = MatchMarkerFour((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 44, state[0], state[1], state[2], state[3]));
				break;
			case 44:
				result = MatchMarkerThree((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 43, state[0], state[1], state[2], state[3]));
				break;
			case 43:
				result = MatchMarkerTwo((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 42, state[0], state[1], state[2], state[3]));
				break;
			// End of the chain: no promise follows MatchMarkerOne.
			case 42:
				result = MatchMarkerOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			// Labels 41 down to 28 mirror 55 down to 42 for the Copy2 pipeline.
			case 41:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = BuildMatchResultCopy2(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 40:
				result = MatchSegmentListCopy2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 39:
				result = MatchTailCopy2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 38:
				result = MatchRestSegmentCopy2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 37:
				result = BindSingleAtomCopy2((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 36:
				result = MatchMarkerNineteen((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 35, state[0], state[1], state[2], state[3]));
				break;
			case 35:
				result = MatchMarkerEighteen((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 34, state[0], state[1], state[2], state[3]));
				break;
			case 34:
				result = MatchMarkerSeventeen((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 33, state[0], state[1], state[2], state[3]));
				break;
			case 33:
				result = MatchMarkerSixteen((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 32, state[0], state[1], state[2], state[3]));
				break;
			case 32:
				result = MatchMarkerFifteen((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 31, state[0], state[1], state[2], state[3]));
				break;
			case 31:
				result = MatchMarkerFourteen((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 30, state[0], state[1], state[2], state[3]));
				break;
			case 30:
				result = MatchMarkerThirteen((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 29, state[0], state[1], state[2], state[3]));
				break;
			case 29:
				result = MatchMarkerTwelve((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 28, state[0], state[1], state[2], state[3]));
				break;
			case 28:
				result = MatchMarkerEleven((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			// Labels 27 down to 14 mirror the same steps for Copy3.
			case 27:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = BuildMatchResultCopy3(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 26:
				result = MatchSegmentListCopy3(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 25:
				result = MatchTailCopy3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 24:
				result = MatchRestSegmentCopy3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 23:
				result = BindSingleAtomCopy3((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 22:
				result = MatchMarkerTwentyNine((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 21, state[0], state[1], state[2], state[3]));
				break;
			case 21:
				result = MatchMarkerTwentyEight((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 20, state[0], state[1], state[2], state[3]));
				break;
			case 20:
				result = MatchMarkerTwentySeven((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 19, state[0], state[1], state[2], state[3]));
				break;
			case 19:
				result = MatchMarkerTwentySix((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 18, state[0], state[1], state[2], state[3]));
				break;
			case 18:
				result = MatchMarkerTwentyFive((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 17, state[0], state[1], state[2], state[3]));
				break;
			case 17:
				result = MatchMarkerTwentyFour((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 16, state[0], state[1], state[2], state[3]));
				break;
			case 16:
				result = MatchMarkerTwentyThree((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 15, state[0], state[1], state[2], state[3]));
				break;
			case 15:
				result = MatchMarkerTwentyTwo((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 14, state[0], state[1], state[2], state[3]));
				break;
			case 14:
				result = MatchMarkerTwentyOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			// Labels 13 down to 0 mirror the same steps for Copy4.
			case 13:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = BuildMatchResultCopy4(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 12:
				result = MatchSegmentListCopy4(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 11:
				result = MatchTailCopy4((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 10:
				result = MatchRestSegmentCopy4((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 9:
				result = BindSingleAtomCopy4((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 8:
				result = MatchMarkerThirtyNine((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, state[0], state[1], state[2], state[3]));
				break;
			case 7:
				result = MatchMarkerThirtyEight((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, state[0], state[1], state[2], state[3]));
				break;
			case 6:
				result = MatchMarkerThirtySeven((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 5, state[0], state[1], state[2], state[3]));
				break;
			case 5:
				result = MatchMarkerThirtySix((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 4, state[0], state[1], state[2], state[3]));
				break;
			case 4:
				result = MatchMarkerThirtyFive((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 3, state[0], state[1], state[2], state[3]));
				break;
			case 3:
				result = MatchMarkerThirtyFour((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2, state[0], state[1], state[2], state[3]));
				break;
			case 2:
				result = MatchMarkerThirtyThree((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 1, state[0], state[1], state[2], state[3]));
				break;
			case 1:
				result = MatchMarkerThirtyTwo((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, state[0], state[1], state[2], state[3]));
				break;
			case 0:
				result = MatchMarkerThirtyOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			// Any label not listed yields null.
			default:
				result = null;
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Chooses the pipeline that apply runs: 3 for StartMatch, 2 for Copy2, 1 for Copy3 and 0
		/// for Copy4. The constructor sets it, and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores the pipeline id and hands the environment to the base class; the globals argument
		/// is not kept.
		/// </summary>
		public PatternMatchClosure(int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the chosen matcher over args. exp serves as both mode and fallback. When it is
		/// Symbols.CallXOperator, each matching frame is turned into a result lazily; otherwise
		/// only the first frame is used. When nothing matches, CallX mode returns the empty stream,
		/// a SymbolAtom exp is returned as is, and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rs = null;
			Flowable resultarg = null;
			bool cond;
			// Any other closureid runs no matcher and leaves resultarg and rs null.
			switch(closureid) {
			case 3:
				resultarg = StartMatch(args, env, globals);
				cond = resultarg !=  KStream.theEmptyStream;
				if (cond)
				{
					cond = exp ==  Symbols.CallXOperator;
					if (!cond)
					{
						// The head frame is adjoined to the closure's env so the build step can
						// look up S1, Func2, S3 and S2. Later matches in the stream are never
						// forced.
						rs = BuildMatchResult(env.adjoin((Frame) resultarg.getHead()), globals);
					}
					else
					{
						// Label 55 builds a result for each frame the stream yields.
						rs = resultarg.flatmap(new GenericInternalFunction(this, 55, globals));
					}
				}
				break;
			case 2:
				resultarg = StartMatchCopy2(args, env, globals);
				cond = resultarg !=  KStream.theEmptyStream;
				if (cond)
				{
					cond = exp ==  Symbols.CallXOperator;
					if (!cond)
					{
						rs = BuildMatchResultCopy2(env.adjoin((Frame) resultarg.getHead()), globals);
					}
					else
					{
						rs = resultarg.flatmap(new GenericInternalFunction(this, 41, globals));
					}
				}
				break;
			case 1:
				resultarg = StartMatchCopy3(args, env, globals);
				cond = resultarg !=  KStream.theEmptyStream;
				if (cond)
				{
					cond = exp ==  Symbols.CallXOperator;
					if (!cond)
					{
						rs = BuildMatchResultCopy3(env.adjoin((Frame) resultarg.getHead()), globals);
					}
					else
					{
						rs = resultarg.flatmap(new GenericInternalFunction(this, 27, globals));
					}
				}
				break;
			case 0:
				resultarg = StartMatchCopy4(args, env, globals);
				cond = resultarg !=  KStream.theEmptyStream;
				if (cond)
				{
					cond = exp ==  Symbols.CallXOperator;
					if (!cond)
					{
						rs = BuildMatchResultCopy4(env.adjoin((Frame) resultarg.getHead()), globals);
					}
					else
					{
						rs = resultarg.flatmap(new GenericInternalFunction(this, 13, globals));
					}
				}
				break;
			}
			// No frame was found, so the outcome now depends on exp alone.
			cond = resultarg ==  KStream.theEmptyStream;
			if (cond)
			{
				cond = exp !=  Symbols.CallXOperator;
				if (!cond)
				{
					// CallX mode reports a failed match as the empty stream.
					rs = KStream.theEmptyStream;
				}
				else
				{
					cond = exp is SymbolAtom;
					if (cond)
					{
						// A symbol exp is handed back as the result when nothing matched.
						rs = exp;
					}
					else
					{
						// Any other exp that reaches here is rejected with
						// OutOfTheLanguageException, which carries exp.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rs;
		}
		
		/// <summary>
		/// Creates a closure with the same closureid over another environment. The constructor does
		/// not use globals, so passing null changes nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure(closureid, env, null);
		}
		
	}
}
