/*
 * Rewrites an argument list by pattern matching. It searches the list for an element that is
 * itself a list headed by AndOperator or AndAlsoOperator, either directly or as a typed
 * expression. It binds the elements before that element to S1, the elements after it to S2, the
 * inner head to Func2 and the rest of the inner list to S3, then builds a new expression from
 * those bindings. The four variants chosen by closureid share this search and differ only in the
 * operator the rebuilt form is finally passed to. Matching yields lazy streams of frames: each
 * deferred step is a GenericPromise or GenericInternalFunction that carries a label and a state
 * array, and call routes that label back to the right method.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// A closure atom whose behaviour is chosen by closureid. Each instance is the target of its
	/// own promises and internal functions, so every label passed to them must match a case in
	/// call.
	/// </summary>
	[System.Serializable]
	public class SegmentPatternClosure : ClosureAtom
	{
		
		/// <summary>
		/// Selects the variant. 3 is primary (CastAsOperator), 2 secondary (CastOperator), 1
		/// tertiary (PreDecrementOperator) and 0 final (PreIncrementOperator). It is set by the
		/// constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Starts on an empty frame with both the scan position and the segment start at the head
		/// of args, so S1 begins as an empty prefix.
		/// </summary>
		public Flowable StartPrimaryMatch(Compound exp, Environment env, Globals globals)
		{
			Frame Rf_2 = PairFrame.nil;
			return RunPrimarySegmentLoop ( exp,  exp,  Rf_2,  env,  globals ) ;
		}
		/// <summary>
		/// Scans exp one position at a time for the first element that yields frames. iseg stays
		/// fixed at the start of the original list, so S1 always spans from iseg up to, but not
		/// including, the current position. At the first position that matches, it returns those
		/// frames interleaved with a label 22 promise that restarts the scan one element later, so
		/// later matches are produced only as alternatives. Example: for (p q (And r)), if p and q
		/// yield nothing, S1 grows to [p], then [p q], and the match is found with S1 = [p q].
		/// </summary>
		public Flowable RunPrimarySegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// This is the frame before S1 is bound. The resume promise restarts from it, so the
			// restarted scan binds a single S1 of its own instead of adding a second one on top.
			Frame memory_2 = cframe;
			Flowable result_2 = null;
			// One SegmentAtom is bound once and then mutated by setEnd as exp advances, so the S1
			// binding already in cframe follows the scan without rebinding.
			SegmentAtom segment_pos_1 = new SegmentAtom(iseg, exp);
			cframe = (Frame) cframe.addBinding(new Binding(Symbols.S1, (Flowable) segment_pos_1));
			while (!(exp == Compound.nil))
			{
				// The result is compared by reference with the shared empty stream, so any other
				// stream counts as a match and stops the scan here.
				if ((result_2 = MatchPrimaryItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result_2.interleave(new GenericPromise(this, 22, new object[]{exp, iseg, memory_2, env, globals}));
				
				exp = exp.cdr;
				// Stepping past an element that did not match widens the prefix to include it.
				segment_pos_1.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream, meaning no position matched.
			return MatchPrimaryItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries the element at the current position. Every frame it yields goes through label 21,
		/// which binds S2 to the elements after that position. An empty list yields nothing.
		/// </summary>
		public Flowable MatchPrimaryItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
				return MatchPrimaryElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindPrimaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPrimaryTailFrame ( exp,  exp,  cframe,  env,  globals ) ;
		}
		/// <summary>
		/// S2 is the segment from exp to the end of the list, which is everything after the matched
		/// element.
		/// </summary>
		public Flowable BindPrimaryTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(Symbols.S2, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Only an element for which WfeHelper.wfeCheckExpression returns non-null is examined, and
		/// that result is treated as a Compound. A null result gives no match at this position.
		/// </summary>
		public Flowable MatchPrimaryElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchPrimaryElementList((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the head of the inner list against the operators, then binds S3 through label
		/// 20. An empty inner list gives no match.
		/// </summary>
		public Flowable MatchPrimaryElementList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
				return MatchPrimarySequence(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindPrimaryEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPrimaryEndFrame ( exp,  exp,  cframe,  env,  globals ) ;
		}
		/// <summary>
		/// S3 is the segment from exp to the end of the inner list, which holds the operands that
		/// followed the matched head.
		/// </summary>
		public Flowable BindPrimaryEndFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(Symbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Runs the two operator checks. For each frame that passes, label 19 binds Func2 to the
		/// head itself, so the resolver reuses the exact operator that matched.
		/// </summary>
		public Flowable MatchPrimarySequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable two_2 = null;
			two_2 = InterleavePrimaryResults(exp, cframe, env, globals);
			return two_2.flatmap((InternalFunction)new GenericInternalFunction(this, 19, new object[]{exp, env, globals}));
		}
		public Flowable BindPrimaryAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// AndOperator is tested now. AndAlsoOperator is deferred in a label 18 promise over the
		/// frame as it was on entry. The two streams are interleaved, so a head may match either
		/// operator.
		/// </summary>
		public Flowable InterleavePrimaryResults(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame memory_2 = cframe;
			Flowable result_2 = null;
			result_2 = CheckPrimaryKeyword(exp, cframe, env, globals);
			return result_2.interleave(new GenericPromise(this, 18, new object[]{exp, memory_2, env, globals}));
		}
		/// <summary>
		/// Passes the frame through unchanged when exp is AndAlsoOperator or a typed expression
		/// whose inner expression is AndAlsoOperator. Otherwise it returns the empty stream.
		/// </summary>
		public Flowable CheckPrimaryMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && (exp.getExpression()).equalp(Symbols.AndAlsoOperator)) ) )
				return KStream.theEmptyStream;
			
			return cframe;
		}
		/// <summary>
		/// Applies the same pass-or-empty test, but for AndOperator.
		/// </summary>
		public Flowable CheckPrimaryKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && (exp.getExpression()).equalp(Symbols.AndOperator)) ) )
				return KStream.theEmptyStream;
			
			return cframe;
		}
		/// <summary>
		/// Builds the replacement from the bindings visible in env. Func2 is applied to the S3
		/// elements, ParenOperator is applied to that result, and crossAppend and crossCons combine
		/// it with the S1 prefix and the S2 suffix. The resulting list goes to CastAsOperator.
		/// Example: for (p (And x y) q) the bindings are S1 = [p], Func2 = And, S3 = [x y] and S2 =
		/// [q].
		/// </summary>
		public Flowable ResolvePrimaryResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Secondary variant, closureid 2. It uses the same search as the primary one, with labels
		/// 12 to 17.
		/// </summary>
		public Flowable StartSecondaryMatch(Compound exp, Environment env, Globals globals)
		{
			Frame Rf_2 = PairFrame.nil;
			return RunSecondarySegmentLoop ( exp,  exp,  Rf_2,  env,  globals ) ;
		}
		/// <summary>
		/// Same scan as RunPrimarySegmentLoop, except the resume promise uses label 16 so the
		/// restart stays within this variant.
		/// </summary>
		public Flowable RunSecondarySegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame memory_2 = cframe;
			Flowable result_2 = null;
			SegmentAtom segment_pos_1 = new SegmentAtom(iseg, exp);
			cframe = (Frame) cframe.addBinding(new Binding(Symbols.S1, (Flowable) segment_pos_1));
			while (!(exp == Compound.nil))
			{
				if ((result_2 = MatchSecondaryItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result_2.interleave(new GenericPromise(this, 16, new object[]{exp, iseg, memory_2, env, globals}));
				
				exp = exp.cdr;
				segment_pos_1.setEnd(exp);
			}
			return MatchSecondaryItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Frames found at this position go through label 15 to bind S2.
		/// </summary>
		public Flowable MatchSecondaryItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
				return MatchSecondaryElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSecondaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSecondaryTailFrame ( exp,  exp,  cframe,  env,  globals ) ;
		}
		/// <summary>
		/// Binds S2 to everything after the matched element.
		/// </summary>
		public Flowable BindSecondaryTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(Symbols.S2, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Gives no match when WfeHelper.wfeCheckExpression returns null.
		/// </summary>
		public Flowable MatchSecondaryElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchSecondaryElementList((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Frames for the inner head go through label 14 to bind S3.
		/// </summary>
		public Flowable MatchSecondaryElementList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
				return MatchSecondarySequence(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSecondaryEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSecondaryEndFrame ( exp,  exp,  cframe,  env,  globals ) ;
		}
		/// <summary>
		/// Binds S3 to the operands after the inner head.
		/// </summary>
		public Flowable BindSecondaryEndFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(Symbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Label 13 binds Func2 to the matched head.
		/// </summary>
		public Flowable MatchSecondarySequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable two_2 = null;
			two_2 = InterleaveSecondaryResults(exp, cframe, env, globals);
			return two_2.flatmap((InternalFunction)new GenericInternalFunction(this, 13, new object[]{exp, env, globals}));
		}
		public Flowable BindSecondaryAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// AndAlsoOperator is deferred under label 12.
		/// </summary>
		public Flowable InterleaveSecondaryResults(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame memory_2 = cframe;
			Flowable result_2 = null;
			result_2 = CheckSecondaryKeyword(exp, cframe, env, globals);
			return result_2.interleave(new GenericPromise(this, 12, new object[]{exp, memory_2, env, globals}));
		}
		public Flowable CheckSecondaryMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && (exp.getExpression()).equalp(Symbols.AndAlsoOperator)) ) )
				return KStream.theEmptyStream;
			
			return cframe;
		}
		public Flowable CheckSecondaryKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && (exp.getExpression()).equalp(Symbols.AndOperator)) ) )
				return KStream.theEmptyStream;
			
			return cframe;
		}
		/// <summary>
		/// Same construction as ResolvePrimaryResult, except the outer operator is CastOperator.
		/// </summary>
		public Flowable ResolveSecondaryResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Tertiary variant, closureid 1, using labels 6 to 11.
		/// </summary>
		public Flowable StartTertiaryMatch(Compound exp, Environment env, Globals globals)
		{
			Frame Rf_2 = PairFrame.nil;
			return RunTertiarySegmentLoop ( exp,  exp,  Rf_2,  env,  globals ) ;
		}
		/// <summary>
		/// Same scan as the primary one, resuming under label 10.
		/// </summary>
		public Flowable RunTertiarySegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame memory_2 = cframe;
			Flowable result_2 = null;
			SegmentAtom segment_pos_1 = new SegmentAtom(iseg, exp);
			cframe = (Frame) cframe.addBinding(new Binding(Symbols.S1, (Flowable) segment_pos_1));
			while (!(exp == Compound.nil))
			{
				if ((result_2 = MatchTertiaryItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result_2.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, memory_2, env, globals}));
				
				exp = exp.cdr;
				segment_pos_1.setEnd(exp);
			}
			return MatchTertiaryItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 9 binds S2 for each frame found here.
		/// </summary>
		public Flowable MatchTertiaryItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
				return MatchTertiaryElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindTertiaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTertiaryTailFrame ( exp,  exp,  cframe,  env,  globals ) ;
		}
		public Flowable BindTertiaryTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(Symbols.S2, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchTertiaryElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchTertiaryElementList((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 8 binds S3 for each frame of the inner head.
		/// </summary>
		public Flowable MatchTertiaryElementList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
				return MatchTertiarySequence(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindTertiaryEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTertiaryEndFrame ( exp,  exp,  cframe,  env,  globals ) ;
		}
		public Flowable BindTertiaryEndFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(Symbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Label 7 binds Func2.
		/// </summary>
		public Flowable MatchTertiarySequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable two_2 = null;
			two_2 = InterleaveTertiaryResults(exp, cframe, env, globals);
			return two_2.flatmap((InternalFunction)new GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
		}
		public Flowable BindTertiaryAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// AndAlsoOperator is deferred under label 6.
		/// </summary>
		public Flowable InterleaveTertiaryResults(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame memory_2 = cframe;
			Flowable result_2 = null;
			result_2 = CheckTertiaryKeyword(exp, cframe, env, globals);
			return result_2.interleave(new GenericPromise(this, 6, new object[]{exp, memory_2, env, globals}));
		}
		public Flowable CheckTertiaryMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && (exp.getExpression()).equalp(Symbols.AndAlsoOperator)) ) )
				return KStream.theEmptyStream;
			
			return cframe;
		}
		public Flowable CheckTertiaryKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && (exp.getExpression()).equalp(Symbols.AndOperator)) ) )
				return KStream.theEmptyStream;
			
			return cframe;
		}
		/// <summary>
		/// Same construction as ResolvePrimaryResult, except the outer operator is
		/// PreDecrementOperator.
		/// </summary>
		public Flowable ResolveTertiaryResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.PreDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Final variant, closureid 0, using labels 0 to 5.
		/// </summary>
		public Flowable StartFinalMatch(Compound exp, Environment env, Globals globals)
		{
			Frame Rf_2 = PairFrame.nil;
			return RunFinalSegmentLoop ( exp,  exp,  Rf_2,  env,  globals ) ;
		}
		/// <summary>
		/// Same scan as the primary one, resuming under label 4.
		/// </summary>
		public Flowable RunFinalSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame memory_2 = cframe;
			Flowable result_2 = null;
			SegmentAtom segment_pos_1 = new SegmentAtom(iseg, exp);
			cframe = (Frame) cframe.addBinding(new Binding(Symbols.S1, (Flowable) segment_pos_1));
			while (!(exp == Compound.nil))
			{
				if ((result_2 = MatchFinalItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result_2.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, memory_2, env, globals}));
				
				exp = exp.cdr;
				segment_pos_1.setEnd(exp);
			}
			return MatchFinalItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 3 binds S2 for each frame found here.
		/// </summary>
		public Flowable MatchFinalItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
				return MatchFinalElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindFinalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFinalTailFrame ( exp,  exp,  cframe,  env,  globals ) ;
		}
		public Flowable BindFinalTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(Symbols.S2, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFinalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchFinalElementList((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 2 binds S3 for each frame of the inner head.
		/// </summary>
		public Flowable MatchFinalElementList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil )
				return MatchFinalSequence(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindFinalEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFinalEndFrame ( exp,  exp,  cframe,  env,  globals ) ;
		}
		public Flowable BindFinalEndFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(Symbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Label 1 binds Func2.
		/// </summary>
		public Flowable MatchFinalSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable two_2 = null;
			two_2 = InterleaveFinalResults(exp, cframe, env, globals);
			return two_2.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		public Flowable BindFinalAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// AndAlsoOperator is deferred under label 0.
		/// </summary>
		public Flowable InterleaveFinalResults(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame memory_2 = cframe;
			Flowable result_2 = null;
			result_2 = CheckFinalKeyword(exp, cframe, env, globals);
			return result_2.interleave(new GenericPromise(this, 0, new object[]{exp, memory_2, env, globals}));
		}
		public Flowable CheckFinalMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && (exp.getExpression()).equalp(Symbols.AndAlsoOperator)) ) )
				return KStream.theEmptyStream;
			
			return cframe;
		}
		public Flowable CheckFinalKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! ( exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && (exp.getExpression()).equalp(Symbols.AndOperator)) ) )
				return KStream.theEmptyStream;
			
			return cframe;
		}
		/// <summary>
		/// Same construction as ResolvePrimaryResult, except the outer operator is
		/// PreIncrementOperator.
		/// </summary>
		public Flowable ResolveFinalResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for every promise and internal function this class creates.
		/// label picks the variant and step: 23–18 primary, 17–12 secondary, 11–6 tertiary and 5–0
		/// final. state holds the values captured when the continuation was made, and arg is the
		/// output of the previous stage. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rs = null;
			switch (label)
			{
				// Used when apply receives CallXOperator. It extends the closure's own env with
				// the matched frame at arg's head and resolves in that environment. The adjoined
				// environment passes through the static InternalFunction.addjoinresult.
				case 23:
			InternalFunction.addjoinresult = env.adjoin((Frame) (Frame) arg.getHead());
			rs = ResolvePrimaryResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				// Resumes the scan one element past the position that last matched, keeping the
				// original segment start and the frame from before S1 was bound.
				case 22:
			rs = RunPrimarySegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
				// arg here is a frame produced by the element match, now extended with S2.
				case 21:
			rs = BindPrimaryTail((Compound) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 20:
			rs = BindPrimaryEnd((Compound) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 19:
			rs = BindPrimaryAtom((Sexp) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				// The marker check uses the entry frame saved in state and ignores arg.
				case 18:
			rs = CheckPrimaryMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
					
				// The secondary labels mirror the primary ones: 17 resolves, 16 resumes, 15 binds
				// S2, 14 binds S3, 13 binds Func2 and 12 checks AndAlsoOperator.
				case 17:
			InternalFunction.addjoinresult = env.adjoin((Frame) (Frame) arg.getHead());
			rs = ResolveSecondaryResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				case 16:
			rs = RunSecondarySegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
				case 15:
			rs = BindSecondaryTail((Compound) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 14:
			rs = BindSecondaryEnd((Compound) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 13:
			rs = BindSecondaryAtom((Sexp) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 12:
			rs = CheckSecondaryMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
					
				// The tertiary labels follow the same order from 11 down to 6.
				case 11:
			InternalFunction.addjoinresult = env.adjoin((Frame) (Frame) arg.getHead());
			rs = ResolveTertiaryResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				case 10:
			rs = RunTertiarySegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
				case 9:
			rs = BindTertiaryTail((Compound) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 8:
			rs = BindTertiaryEnd((Compound) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 7:
			rs = BindTertiaryAtom((Sexp) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 6:
			rs = CheckTertiaryMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
					
				// The final labels follow the same order from 5 down to 0.
				case 5:
			InternalFunction.addjoinresult = env.adjoin((Frame) (Frame) arg.getHead());
			rs = ResolveFinalResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				case 4:
			rs = RunFinalSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
				case 3:
			rs = BindFinalTail((Compound) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 2:
			rs = BindFinalEnd((Compound) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 1:
			rs = BindFinalAtom((Sexp) state[0], (Frame) (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 0:
			rs = CheckFinalMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
					
					default:
					break;
			}
			return rs;
		}
		
		/// <summary>
		/// Only env reaches the base class and cid selects the variant; globals is not kept.
		/// </summary>
		public SegmentPatternClosure(int cid, Environment env, Globals globals) : base(env) 
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the selected variant's search over args. With CallXOperator as exp, every match is
		/// resolved through flatmap and that stream is returned. Otherwise only the first frame is
		/// resolved. With no match, CallXOperator yields the empty stream, a SymbolAtom exp is
		/// returned as itself, and anything else throws OutOfTheLanguageException. A closureid
		/// outside 0–3 leaves result and ret null, so apply returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable result = null;
			switch (this.closureid)
			{
				case 3:
			result = StartPrimaryMatch(args, this.env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							// getHead takes only the first frame of the match stream.
							ret = ResolvePrimaryResult(this.env.adjoin((Frame) (Frame) result.getHead()), globals);
						} else 
						{
							{
								// Returning here skips the break and the no-match handling below.
								return result.flatmap(new GenericInternalFunction(this, 23, new object[]{globals}));
							}
						}
					}
					break;
					
				case 2:
			result = StartSecondaryMatch(args, this.env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							ret = ResolveSecondaryResult(this.env.adjoin((Frame) (Frame) result.getHead()), globals);
						} else 
						{
							{
								return result.flatmap(new GenericInternalFunction(this, 17, new object[]{globals}));
							}
						}
					}
					break;
					
				case 1:
			result = StartTertiaryMatch(args, this.env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							ret = ResolveTertiaryResult(this.env.adjoin((Frame) (Frame) result.getHead()), globals);
						} else 
						{
							{
								return result.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
							}
						}
					}
					break;
					
				case 0:
			result = StartFinalMatch(args, this.env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							ret = ResolveFinalResult(this.env.adjoin((Frame) (Frame) result.getHead()), globals);
						} else 
						{
							{
								return result.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
							}
						}
					}
					break;
					
					default:
					break;
			}
			// After a successful match outside CallX, result is non-empty, so this block is
			// skipped and ret already holds the resolved value.
			if (result == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				} else 
				{
					// A symbol that does not match is handed back unchanged instead of raising an
					// error.
					if (exp is SymbolAtom)
					{
						ret = exp;
					} else 
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Copies the same variant onto another environment. globals can be null because the
		/// constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentPatternClosure(this.closureid, env, null);
		}
	}
	
}
