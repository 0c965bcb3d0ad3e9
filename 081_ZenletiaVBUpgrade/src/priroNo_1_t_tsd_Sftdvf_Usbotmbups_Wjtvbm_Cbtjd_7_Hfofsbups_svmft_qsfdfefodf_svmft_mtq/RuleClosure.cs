/*
 * Rewrites an argument list by finding an element that is a list headed by one of two marker
 * symbols, then rebuilding the whole list around that element under another operator. apply picks
 * one of four matcher families by closureid. Each family scans the list position by position and
 * yields a lazy Flowable of frames binding S1 (prefix), S2 (suffix), Func2 (inner head) and S3
 * (inner arguments). The steps are chained through flatmap and interleave with
 * GenericInternalFunction and GenericPromise objects, each carrying an integer label and a state
 * array. call() routes each label back to the right method, and the family's Apply*PatternRule
 * reads the four bindings from env adjoined with a frame.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq	{
	[System.Serializable]
	public class RuleClosure	: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom	{
		
		/// <summary>
		/// Entry point for family 3. It starts from the empty frame PairFrame.nil, with the segment
		/// start and the current position both at the list head, so S1 begins as an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSequenceFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of exp in turn, keeping S1 bound to the segment from iseg up to the
		/// current position. At the first position whose element matches, it returns that
		/// position's frames interleaved with a deferred search of the later positions (label 22).
		/// Earlier positions produced theEmptyStream, so no frame is lost by moving past them.
		/// Example: exp = (p (H r s) t), H equal to AndOperator, p failing the match; the loop
		/// advances once, S1 becomes (p), and the frames for (H r s) are returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Frame as it was before S1 is bound. The deferred search restarts from it, so it adds
			// its own S1 binding rather than stacking a second one on this frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temporaryFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fls = null;
			// One SegmentAtom backs the S1 binding for every position tried in this call, and
			// setEnd below moves its end in place. The method returns as soon as a position
			// matches, so the end stops moving once frames are handed out; each resumed search
			// builds a new SegmentAtom.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom jarg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// S1 is bound once, before the loop. Advancing the position only moves jarg's end, and
			// every frame MatchFirstElement builds extends this cframe.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, jarg));
			// An empty exp skips the loop and reaches the final call, which yields theEmptyStream.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// theEmptyStream is compared by reference as the failure marker; any other
				// Flowable is treated as a match at this position.
				if ((fls = MatchFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 22 resumes MatchSequenceFrom at exp.cdr with the same iseg and the
					// saved frame. The search of later positions is thus held in a GenericPromise
					// instead of run now.
					return fls.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, exp, iseg, temporaryFrame, env, globals));
				}
				// After k failed positions, exp has moved k elements and jarg's end with it, so S1
				// covers the first k elements.
				exp = exp.cdr;
				jarg.setEnd(exp);
			}
			// The loop ends only with exp at nil, so this call always returns theEmptyStream: no
			// position matched.
			return MatchFirstElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at the current position as a marker-headed list. For each resulting
		/// frame, S2 is bound to the elements after it through label 21, which carries exp.cdr. A
		/// nil exp gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchExpressionElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 21. The frame arriving from the element match gets S2 bound to the
		/// suffix that begins at exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Adds a binding of S2 to the segment from exp up to Compound.nil, which is the rest of
		/// the outer list after the matched element. The extended frame is returned directly as the
		/// Flowable result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Passes the element to WfeHelper.wfeCheckExpression. A null result rejects it with
		/// theEmptyStream; otherwise the returned value, not the original element, is cast to
		/// Compound and its elements are matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCompoundElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the inner list's first element as its head, then binds S3 to the inner list's
		/// remaining elements through label 20. An empty inner list gives theEmptyStream, so ()
		/// never matches. Example: for (H r s) the head is H and S3 becomes (r s).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchRepeatedElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 20; exp here is the inner list after its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindSegmentAtEnd(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the segment from exp to the end of the inner list and returns the extended
		/// frame as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Keeps the frame only when the head is one of this family's two marker symbols. Each
		/// surviving frame then gets Func2 bound to the head through label 19, so the head's own
		/// form, typed or not, is what the rule later applies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isel = null;
			isel = MatchElementWithRest(exp, cframe, env, globals);
			return isel.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, exp, env, globals));
		}
		
		/// <summary>
		/// Target of label 19: returns the incoming frame extended with Func2 bound to the head
		/// expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Combines both head tests. The AndOperator test runs now; the AndAlsoOperator test is
		/// deferred through label 18 with the same incoming frame, and the two streams are
		/// interleaved.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementWithRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temporaryFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyselfeval = null;
			keyselfeval = MatchDotMarker(exp, cframe, env, globals);
			return keyselfeval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, exp, temporaryFrame, env, globals));
		}
		
		/// <summary>
		/// Second head test, reached through label 18. The frame passes through unchanged when exp
		/// equals Symbols.AndAlsoOperator, directly or as the expression inside a typed expression;
		/// otherwise theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// && binds tighter than ||, so this reads: exp equals the symbol, or exp is typed and
			// its inner expression equals it. getExpression is only called once typedExpressionp()
			// is true.
			if (!(exp.equalp(Symbols.AndAlsoOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// First head test, shaped like MatchEllipsisMarker but checking Symbols.AndOperator. It
		/// adds no binding; it only keeps or drops the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp.equalp(Symbols.AndOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Builds the rewritten form from an environment holding S1, S2, S3 and Func2. Func2 is
		/// applied to S3's elements, and ParenOperator is applied to a one-element list of that
		/// result. The wrapped value is placed after S1's elements and before S2's, and
		/// BitXorOperator is applied to the whole list. For the (p (H r s) t) example:
		/// BitXorOperator over p, ParenOperator of H applied to (r s), then t.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(Symbols.BitXorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry point for family 2. It runs the same search as MatchSequence through the Alt
		/// methods, starting from PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchAltSequenceFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Position scan for family 2. Prefix handling matches MatchSequenceFrom: S1 is bound once
		/// to jarg, whose end follows the scan. The deferred search uses label 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temporaryFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fls = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom jarg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, jarg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((fls = MatchAltFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 16 continues from exp.cdr with the original iseg and the frame saved
					// before S1 was bound.
					return fls.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, exp, iseg, temporaryFrame, env, globals));
				}
				exp = exp.cdr;
				// Keeps S1 equal to the elements skipped so far.
				jarg.setEnd(exp);
			}
			// Always theEmptyStream here, since exp has reached nil.
			return MatchAltFirstElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries the element at exp and binds S2 to the suffix through label 15; nil gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchAltExpressionElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 15 for family 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindAltSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment from exp to the end of the outer list and returns the extended
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Runs the element through WfeHelper.wfeCheckExpression. Null rejects it; otherwise the
		/// returned value is matched as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltExpressionElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchAltCompoundElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the inner head, then binds S3 to the inner arguments through label 14. An empty
		/// inner list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltCompoundElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchAltRepeatedElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 14 for family 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltCompoundFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindAltSegmentAtEnd(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to exp through the end of the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegmentAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Head test followed by the Func2 binding through label 13, as in MatchRepeatedElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltRepeatedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isel = null;
			isel = MatchAltElementWithRest(exp, cframe, env, globals);
			return isel.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp, env, globals));
		}
		
		/// <summary>
		/// Target of label 13: binds Func2 to the head expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Interleaves the AndOperator test with the AndAlsoOperator test, which is deferred
		/// through label 12. Both see the same incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltElementWithRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temporaryFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyselfeval = null;
			keyselfeval = MatchAltDotMarker(exp, cframe, env, globals);
			return keyselfeval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, exp, temporaryFrame, env, globals));
		}
		
		/// <summary>
		/// AndAlsoOperator test, plain or inside a typed expression. It checks the same symbol as
		/// family 3's MatchEllipsisMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltEllipsisMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp.equalp(Symbols.AndAlsoOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// AndOperator test for family 2, identical in logic to MatchDotMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltDotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp.equalp(Symbols.AndOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same shape as ApplyPatternRule, built from S1, Func2 applied to S3, and S2, but
		/// BitOrOperator is applied to the rebuilt list. That operator is the only difference
		/// between families 3 and 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltPatternRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(Symbols.BitOrOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry point for family 1. It runs the Optional methods from PairFrame.nil, with S1
		/// starting empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchOptionalSequenceFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Position scan for family 1, with the same S1 handling as MatchSequenceFrom; later
		/// positions are deferred through label 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temporaryFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fls = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom jarg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, jarg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((fls = MatchOptionalFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 10 restarts the scan one element past the matched position, from the
					// frame saved before S1 was bound.
					return fls.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, iseg, temporaryFrame, env, globals));
				}
				exp = exp.cdr;
				// Moves the prefix end so S1 still covers every skipped element.
				jarg.setEnd(exp);
			}
			// Reached only with exp at nil, so the result is theEmptyStream.
			return MatchOptionalFirstElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries the element at exp; label 9 then binds S2 to the elements after it. nil gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchOptionalExpressionElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 9 for family 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindOptionalSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment from exp to the outer list's end and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// WfeHelper.wfeCheckExpression gates the element; a null result rejects it, and any other
		/// result is matched as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalExpressionElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchOptionalCompoundElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the inner head, then binds S3 to the inner arguments through label 8. An empty
		/// inner list yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalCompoundElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchOptionalRepeatedElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 8 for family 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalCompoundFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindOptionalSegmentAtEnd(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to exp through the end of the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalSegmentAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Head test followed by the Func2 binding through label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalRepeatedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isel = null;
			isel = MatchOptionalElementWithRest(exp, cframe, env, globals);
			return isel.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp, env, globals));
		}
		
		/// <summary>
		/// Target of label 7: binds Func2 to the head expression as written, including any typed
		/// wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Interleaves the OrOperator test with the OrElseOperator test, deferred through label 6;
		/// both start from the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalElementWithRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temporaryFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyselfeval = null;
			keyselfeval = MatchOptionalDotMarker(exp, cframe, env, globals);
			return keyselfeval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, temporaryFrame, env, globals));
		}
		
		/// <summary>
		/// OrElseOperator test, plain or inside a typed expression; the frame passes through
		/// unchanged or theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEllipsisMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp.equalp(Symbols.OrElseOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// OrOperator test for family 1. This symbol, together with OrElseOperator, is what
		/// separates families 1 and 0 from families 3 and 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalDotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp.equalp(Symbols.OrOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same shape as ApplyPatternRule, but PostDecrementOperator is applied to the list built
		/// from S1, the ParenOperator-wrapped Func2 call on S3, and S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOptionalPatternRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry point for family 0. It runs the Segment methods from PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Position scan for family 0, sharing MatchSequenceFrom's S1 handling; later positions are
		/// deferred through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temporaryFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fls = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom jarg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, jarg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((fls = MatchSegmentFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 4 resumes at exp.cdr with the original iseg and the frame saved before
					// S1 was bound.
					return fls.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, iseg, temporaryFrame, env, globals));
				}
				exp = exp.cdr;
				// Extends the prefix by the element just rejected.
				jarg.setEnd(exp);
			}
			// exp is nil here, so this returns theEmptyStream.
			return MatchSegmentFirstElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries the element at exp; label 3 then binds S2 to the suffix. nil gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 3 for family 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment from exp to the outer list's end and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Passes the element through WfeHelper.wfeCheckExpression; null rejects it, and the
		/// returned value is matched as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchSegmentElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the inner head, then binds S3 to the inner arguments through label 2; an empty
		/// inner list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentRepeated(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 2 for family 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindSegmentCompoundFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to exp through the end of the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentCompoundFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Head test followed by the Func2 binding through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRepeated(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isel = null;
			isel = MatchSegmentWithRest(exp, cframe, env, globals);
			return isel.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, env, globals));
		}
		
		/// <summary>
		/// Target of label 1: binds Func2 to the head expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Interleaves the OrOperator test with the OrElseOperator test, deferred through label 0;
		/// both see the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentWithRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temporaryFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyselfeval = null;
			keyselfeval = MatchSegmentDot(exp, cframe, env, globals);
			return keyselfeval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, temporaryFrame, env, globals));
		}
		
		/// <summary>
		/// OrElseOperator test, plain or inside a typed expression; it checks the same symbol as
		/// MatchOptionalEllipsisMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEllipsis(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp.equalp(Symbols.OrElseOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// OrOperator test for family 0, the same check family 1 makes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp.equalp(Symbols.OrOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same shape as ApplyPatternRule, but PostIncrementOperator is applied to the rebuilt
		/// list; this operator is all that separates family 0 from family 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegmentPatternRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Runs every continuation created in this class. label is the number given when the
		/// GenericInternalFunction or GenericPromise was built, state holds the values given after
		/// it in the same order, and arg is the value fed in by flatmap. Reordering constructor
		/// arguments or renumbering a label requires the matching change here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Labels come in groups of six per family: 23 to 18 for family 3, 17 to 12 for family
			// 2, 11 to 6 for family 1 and 5 to 0 for family 0. Within a group the roles run in the
			// same order: apply rule, resume scan, bind S2, bind S3, bind Func2, second head test.
			switch (label)
				{
					case 23:
						// Used when apply received Symbols.CallXOperator. Each match's frame,
						// taken from arg.getHead(), is adjoined to this closure's own env and
						// stored in the static InternalFunction.addjoinresult before the rule
						// reads it; state[0] is the globals given at creation.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
							res = ApplyPatternRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
					case 22:
							// Resumes the scan one element past the position that matched.
							// state[2] is the frame saved before that scan bound S1, so the new
							// scan binds S1 afresh.
							res = MatchSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
					case 21:
							// arg is a frame from the element match, and state[0] is the outer
							// list after the matched element.
							res = MatchSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 20:
							// arg is a frame from the head test, and state[0] is the inner list
							// after its head.
							res = MatchCompoundFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 19:
							// state[0] is the head expression to bind as Func2 onto the incoming
							// frame.
							res = BindSingleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 18:
							// Deferred second head test. It is built by GenericPromise, so the
							// frame comes from state[1], not from arg.
							res = MatchEllipsisMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
					case 17:
						// Family 2 counterpart of label 23, feeding ApplyAltPatternRule.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
							res = ApplyAltPatternRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
					case 16:
							// Family 2 resumed scan; state layout matches label 22.
							res = MatchAltSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
					case 15:
							// Family 2 suffix binding; arg is the frame.
							res = MatchAltSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 14:
							// Family 2 inner-argument binding; arg is the frame.
							res = MatchAltCompoundFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 13:
							// Family 2 Func2 binding; arg is the frame.
							res = BindAltSingleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 12:
							// Family 2 deferred AndAlsoOperator test, frame from state[1].
							res = MatchAltEllipsisMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
					case 11:
						// Family 1 counterpart of label 23, feeding ApplyOptionalPatternRule.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
							res = ApplyOptionalPatternRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
					case 10:
							// Family 1 resumed scan with the layout of label 22.
							res = MatchOptionalSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
					case 9:
							// Family 1 suffix binding onto the frame in arg.
							res = MatchOptionalSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 8:
							// Family 1 inner-argument binding onto the frame in arg.
							res = MatchOptionalCompoundFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 7:
							// Family 1 Func2 binding onto the frame in arg.
							res = BindOptionalSingleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 6:
							// Family 1 deferred OrElseOperator test, frame from state[1].
							res = MatchOptionalEllipsisMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
					case 5:
						// Family 0 counterpart of label 23, feeding ApplySegmentPatternRule.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
							res = ApplySegmentPatternRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
					case 4:
							// Family 0 resumed scan with the layout of label 22.
							res = MatchSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
					case 3:
							// Family 0 suffix binding onto the frame in arg.
							res = MatchSegmentSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 2:
							// Family 0 inner-argument binding onto the frame in arg.
							res = MatchSegmentCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 1:
							// Family 0 Func2 binding onto the frame in arg.
							res = BindSegmentSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 0:
							// Family 0 deferred OrElseOperator test, frame from state[1].
							res = MatchSegmentEllipsis(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}
			// A label with no case reaches here with res still null.
			return res;
		}
		/// <summary>
		/// Selects the matcher family in apply. Only 0 to 3 have cases, and getcopy carries the
		/// value into copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to ClosureAtom, and its env field is what apply and call read when adjoining
		/// match frames.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid = cid;
		}

		/// <summary>
		/// Runs this closure's rule on args. When matching succeeds and exp is
		/// Symbols.CallXOperator, every match is rewritten through flatmap. For any other exp, only
		/// the first match's frame, taken with getHead and adjoined to env, is rewritten. With no
		/// match, CallXOperator gives theEmptyStream, a SymbolAtom exp is returned as is, and
		/// anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sexpr = null;
			{
				// An id outside 0 to 3 matches no case. sexpr then stays null, which is not
				// theEmptyStream, so the fallback below is skipped and null is returned.
				switch (closureid)
				{
					case 3:
						// Family 3 search over the whole args list, from an empty frame.
						sexpr = MatchSequence(args, env, globals);
						// Only the shared theEmptyStream instance counts as no match.
						if (sexpr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							// Any exp other than Symbols.CallXOperator takes this branch, so later
							// matches in the stream are never requested.
							if (exp != Symbols.CallXOperator)
							{
								res = ApplyPatternRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sexpr.getHead()), globals);
							}
							else
							{
								// Label 23 rewrites each match in turn; the function's state holds
								// only globals.
								res = sexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, globals));
							}
						}
					break;
					case 2:
						// Family 2: same control flow as case 3, with the Alt matcher and rule and
						// label 17.
						sexpr = MatchAltSequence(args, env, globals);
						if (sexpr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							if (exp != Symbols.CallXOperator)
							{
								res = ApplyAltPatternRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sexpr.getHead()), globals);
							}
							else
							{
								res = sexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, globals));
							}
						}
					break;
					case 1:
						// Family 1: same control flow, with the Optional matcher and rule and
						// label 11.
						sexpr = MatchOptionalSequence(args, env, globals);
						if (sexpr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							if (exp != Symbols.CallXOperator)
							{
								res = ApplyOptionalPatternRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sexpr.getHead()), globals);
							}
							else
							{
								res = sexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, globals));
							}
						}
					break;
					case 0:
						// Family 0: same control flow, with the Segment matcher and rule and label
						// 5.
						sexpr = MatchSegmentRule(args, env, globals);
						if (sexpr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							if (exp != Symbols.CallXOperator)
							{
								res = ApplySegmentPatternRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)sexpr.getHead()), globals);
							}
							else
							{
								res = sexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
							}
						}
					break;
				}
				// Applies to every family, and only when its matcher returned theEmptyStream. No
				// branch above has set res in that case.
				if (sexpr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// A CallXOperator caller gets an empty stream rather than a value or an
					// exception.
					if (exp == Symbols.CallXOperator)
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// exp arrives as a Flowable; a SymbolAtom passes through unchanged as the
						// result of an unmatched call.
						if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
							res = exp;
						}
						else
						{
							// Any other unmatched exp is reported with the exception carrying that
							// exp.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
			}
			// Holds the rewritten form, a stream of rewrites, theEmptyStream, the passed-through
			// symbol, or null for an unknown id.
			return res;
		}

		/// <summary>
		/// Makes a new closure of the same family, bound to the given environment, which its apply
		/// and call will then read; null is passed for globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new RuleClosure(this.closureid, env, null);
		}
		
	}
}
