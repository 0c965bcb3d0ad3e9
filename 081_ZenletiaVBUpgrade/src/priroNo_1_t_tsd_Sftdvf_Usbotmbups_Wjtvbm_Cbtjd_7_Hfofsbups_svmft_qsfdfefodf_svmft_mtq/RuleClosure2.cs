/*
 * Rewrites an argument list by finding one element whose head is a comparison-style operator,
 * splitting the list around that element and rebuilding it through an outer operator chosen by
 * closureid. apply picks one of four rule families, Zero to Three. Each family scans the list and
 * binds the elements before the match to S1 and the elements after it to S2. It also binds the
 * matched element's head to Func2 and that element's remaining items to S3. Matches come back as
 * lazy streams of frames, and each continuation is a numbered label that a GenericPromise or
 * GenericInternalFunction carries back into call with its saved state array. ApplyRule then reads
 * the four bindings from the closure's environment extended with a match frame and builds the new
 * expression.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Serialization covers closureid together with the state held by the ClosureAtom base.
	/// </summary>
	[System.Serializable]
	public class RuleClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for family Three, called from apply when closureid is 3. It starts from the
		/// empty frame PairFrame.nil and passes the argument list both as the segment start and as
		/// the scan position, so the first candidate is tried with an empty S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateSegmentsThree(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches exp, a suffix of the list that starts at iseg, for the first position whose
		/// element matches; the elements from iseg up to that position become S1. For the list (a b
		/// (&lt; x y) c), the scan tries a with S1 = (), then b with S1 = (a), then succeeds at
		/// (&lt; x y) with S1 = (a b). Positions after a match are not searched here but through a
		/// promise, so later matches are produced only when the result stream is forced that far.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// tread keeps the frame as it was before S1 is bound. The label 34 promise rebuilds
			// from it, so the resumed search adds a fresh S1 binding instead of stacking a second
			// one on a frame that already names the old segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tread = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ein = null;
			// The segment runs from iseg up to the current position exp. On entry from
			// EvaluateAllThree both are the same list, so the segment starts out empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// S1 is bound once, before the loop. Later iterations widen this same SegmentAtom in
			// place with setEnd, and every frame built from cframe sees the new end without
			// another binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
			// Each pass treats the element at exp as the candidate match; the loop ends when the
			// suffix runs out.
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// ein is compared by reference with theEmptyStream; any other stream counts as at
				// least one match at this position.
				if (! ((ein = EvaluateSequenceThree(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Returns the matches at this position interleaved with a promise for label
					// 34. In call, that label restarts EvaluateSegmentsThree at exp.cdr, with iseg
					// as the start and tread as the base frame. seg is not touched after this
					// return, so the frames already in ein keep S1 ending just before the matched
					// element.
					return ein.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 34, new object[] { exp, iseg, tread, env, globals }));
				}
				// On no match, step past the rejected element.
				exp = exp.cdr;
				// Widen the bound segment to the new position, so the element just rejected
				// becomes the last element of S1 for the next try.
				seg.setEnd(exp);
			}
			// exp is Compound.nil here, so EvaluateSequenceThree returns theEmptyStream; reaching
			// this line means no element of the scanned suffix matched.
			return EvaluateSequenceThree(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests exp.car as the matched element. EvaluateCheckedThree yields frames that fix Func2
		/// and S3 from that element, and label 33 then binds S2 in each of those frames to the
		/// elements after it. A nil exp gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The state array holds exp.cdr, env and globals in that order; case 33 reads them
				// as state[0] to state[2] and takes the frame from arg.
				return EvaluateCheckedThree(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 33: binds S2 in a frame produced by EvaluateCheckedThree by passing exp
		/// twice to BindSegmentThree.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentThree(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to a segment running from exp to Compound.nil, the rest of the list after the
		/// matched element. In the list (a b (&lt; x y) c) this is (c); when the match is the last
		/// element, S2 is an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding's result is returned directly as the Flowable result. The assignment to
			// cframe changes only the local parameter, not the frame the caller holds.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Gates an element before it is taken apart. wfeCheckExpression returns either an
		/// expression or null, and only a non-null result goes on to EvaluateListThree.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is replaced by whatever wfeCheckExpression returns, so the later steps work on
			// that value rather than on the element as it sat in the list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				// The checked value is cast to Compound here, because EvaluateListThree takes it
				// apart into a head and a tail.
				return EvaluateListThree((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				// A null check result means this element cannot be the match, so the scan in
				// EvaluateSegmentsThree moves on to the next element.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits a checked element into its head and its remaining items. The head must pass the
		/// operator matchers through EvaluateFlatThree. Label 32 then binds S3 to the remaining
		/// items in each resulting frame. An empty compound gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The state array holds exp.cdr, the items after the head, for case 32.
				return EvaluateFlatThree(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 32: binds S3 in each frame whose head matched, with exp being the items
		/// after the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainderThree(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 to the segment from exp to the end of the checked element; for the element
		/// (&lt; x y) that is (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Runs the operator matchers on the head. Label 31 then binds Func2 to that head in every
		/// frame the matchers produce.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nik = null;
			nik = EvaluateInterleavedThree(exp, cframe, env, globals);
			// exp here is the head itself, not a list, so label 31 stores it as Func2 unchanged.
			return nik.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Target of label 31. Func2 is bound to the head exactly as it appeared, so a typed
		/// expression that wraps the operator is kept together with its wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The binding goes on the frame the matcher returned, which already carries S1 from
			// the scan.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		/// <summary>
		/// Tries the head against six operator matchers in a fixed order. LessOperator runs first;
		/// promise labels 30, 29, 28, 27 and 26 then run GreaterOperator, LessOrEqualOperator,
		/// GreaterOrEqualOperator, IsOperator and TypeOfIsOperator. Each later matcher runs only
		/// when the interleaved stream is forced that far.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cnipt holds the incoming frame so the promise can hand every later matcher the same
			// frame that the LessOperator test received.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cnipt = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nik = null;
			nik = MatchKeywordSixThree(exp, cframe, env, globals);
			// The state array is exp, cnipt, env and globals; cases 30 to 26 pass it on unchanged
			// to each step.
			return nik.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 30, new object[] { exp, cnipt, env, globals }));
		}
		/// <summary>
		/// Matches when the head equals TypeOfIsOperator, either as a bare expression or as the
		/// inner expression of a typed expression. On success it adds no bindings and returns the
		/// incoming frame as the result; otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOneThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The conditional expression acts as an or: equalp on exp itself, otherwise
			// typedExpressionp followed by equalp on getExpression(). The && means getExpression
			// is called only on an expression that reports itself as typed.
			if (! (exp.equalp(Symbols.TypeOfIsOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same two-way test as MatchKeywordOneThree, for IsOperator; reached through label 27.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwoThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.IsOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test for GreaterOrEqualOperator; reached through label 28.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThreeThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.GreaterOrEqualOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test for LessOrEqualOperator; reached through label 29.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.LessOrEqualOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test for GreaterOperator; reached through label 30.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFiveThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.GreaterOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test for LessOperator. EvaluateInterleavedThree calls it directly, so it is the
		/// first matcher tried for family Three.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSixThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.LessOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds the rewritten expression for family Three from the bindings in env, which must
		/// resolve S1, S2, S3 and Func2, as a match frame adjoined by apply or by label 35
		/// provides. Func2 is applied to S3's items. That result is wrapped as a one-element list
		/// and given to ParenOperator. The ParenOperator result is consed in front of S2, S1 is
		/// appended before it, and ConcatOperator is applied to the whole list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// With S1 = (a b), Func2 = <, S3 = (x y) and S2 = (c), ConcatOperator receives a, b,
			// the ParenOperator result for < applied to (x y), and then c. Every apply call here
			// passes null as its second argument.
			return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point for family Two, called from apply when closureid is 2. It has the same shape
		/// as EvaluateAllThree but is wired to the Two chain and to labels 16 to 25.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateSegmentsTwo(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the list for family Two. Each rejected position is absorbed into S1. The first
		/// position that matches returns its matches interleaved with a promise for label 24, which
		/// restarts the scan one element later from tread.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame before S1 is bound, saved for the label 24 promise so the restarted scan gets
			// its own S1 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tread = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ein = null;
			// The segment is empty at first; it is bound as S1 once and widened in place by setEnd
			// below.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A reference comparison with theEmptyStream decides whether the element at exp
				// matched.
				if (! ((ein = EvaluateSequenceTwo(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Only matches at this position are computed now; the rest of the list is
					// searched when label 24 is forced.
					return ein.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, new object[] { exp, iseg, tread, env, globals }));
				}
				// Skip the rejected element and widen S1 to include it.
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this yields theEmptyStream.
			return EvaluateSequenceTwo(exp, cframe, env, globals);
		}
		/// <summary>
		/// Per-position test for family Two: exp.car goes through EvaluateCheckedTwo, and label 23
		/// binds S2 in each resulting frame to exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateCheckedTwo(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 23; binds S2 through BindSegmentTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentTwo(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 becomes everything after the matched element, from exp to Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Gate for family Two: only a non-null result of wfeCheckExpression is taken apart, after
		/// a cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateListTwo((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head goes to EvaluateFlatTwo; label 22 then binds S3 to the remaining items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateFlatTwo(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 22; binds S3 through BindRemainderTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainderTwo(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S3 spans exp to the end of the checked element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Head matching for family Two, followed by label 21, which binds Func2 in every frame
		/// that matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nik = null;
			nik = EvaluateInterleavedTwo(exp, cframe, env, globals);
			return nik.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Target of label 21: Func2 holds the matched head as given, typed wrapper included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		/// <summary>
		/// Six-way matcher chain for family Two. It starts with LessOperator and continues through
		/// promise labels 20 down to 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Incoming frame kept so every later matcher in the chain receives it unchanged.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cnipt = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nik = null;
			nik = MatchKeywordSixTwo(exp, cframe, env, globals);
			return nik.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] { exp, cnipt, env, globals }));
		}
		/// <summary>
		/// TypeOfIsOperator test for family Two; label 16 runs it as the last matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOneTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.TypeOfIsOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// IsOperator test for family Two; reached through label 17.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwoTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.IsOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// GreaterOrEqualOperator test for family Two; reached through label 18.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThreeTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.GreaterOrEqualOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// LessOrEqualOperator test for family Two; reached through label 19.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.LessOrEqualOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// GreaterOperator test for family Two; reached through label 20.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFiveTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.GreaterOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// LessOperator test for family Two, called first by EvaluateInterleavedTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSixTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.LessOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds family Two's result the same way ApplyRuleThree does, but the outer operator
		/// looked up is ShiftRightOperator. With the example bindings, ShiftRightOperator receives
		/// a, b, the ParenOperator result for &lt; over (x y), and c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.ShiftRightOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point for family One, called from apply when closureid is 1; wired to the One
		/// chain and to labels 6 to 15.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateSegmentsOne(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the list for family One with the same prefix-growing walk as the other families;
		/// the first match returns its frames interleaved with a promise for label 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without S1, saved for the label 14 restart.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tread = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ein = null;
			// Empty segment at first; it is widened in place as elements are rejected.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Any stream other than theEmptyStream means the element at exp matched.
				if (! ((ein = EvaluateSequenceOne(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return ein.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { exp, iseg, tread, env, globals }));
				}
				// Move past the rejected element and make it the last element of S1.
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this yields theEmptyStream.
			return EvaluateSequenceOne(exp, cframe, env, globals);
		}
		/// <summary>
		/// Per-position test for family One; label 13 binds S2 in each resulting frame to exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateCheckedOne(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 13; binds S2 through BindSegmentOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentOne(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 is the segment from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Gate for family One: a null result from wfeCheckExpression rejects the element, anything
		/// else is cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateListOne((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head goes to EvaluateFlatOne; label 12 then binds S3 to the remaining items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateFlatOne(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 12; binds S3 through BindRemainderOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainderOne(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S3 spans exp to the end of the checked element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Head matching for family One, followed by label 11, which binds Func2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nik = null;
			nik = EvaluateInterleavedOne(exp, cframe, env, globals);
			return nik.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Target of label 11: Func2 is bound to the head as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		/// <summary>
		/// Six-way matcher chain for family One, starting with LessOperator and continuing through
		/// promise labels 10 down to 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cnipt = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nik = null;
			nik = MatchKeywordSixOne(exp, cframe, env, globals);
			return nik.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, cnipt, env, globals }));
		}
		/// <summary>
		/// TypeOfIsOperator test for family One; label 6 runs it as the last matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOneOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.TypeOfIsOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// IsOperator test for family One; reached through label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwoOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.IsOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// GreaterOrEqualOperator test for family One; reached through label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThreeOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.GreaterOrEqualOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// LessOrEqualOperator test for family One; reached through label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.LessOrEqualOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// GreaterOperator test for family One; reached through label 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFiveOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.GreaterOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// LessOperator test for family One, called first by EvaluateInterleavedOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSixOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.LessOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds family One's result like the other ApplyRule methods, with ShiftLeftOperator as
		/// the outer operator applied to S1, the parenthesised Func2-over-S3 result and S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.ShiftLeftOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point for family Zero, called from apply when closureid is 0; wired to labels 0 to
		/// 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateSegmentsZero(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the list for family Zero; the first match returns its frames interleaved with a
		/// promise for label 4, which restarts the scan one element later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without S1, saved for the label 4 restart.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tread = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ein = null;
			// Empty segment at first; it is widened in place as elements are rejected.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Any stream other than theEmptyStream means the element at exp matched.
				if (! ((ein = EvaluateSequenceZero(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return ein.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, tread, env, globals }));
				}
				// Move past the rejected element and make it the last element of S1.
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this yields theEmptyStream.
			return EvaluateSequenceZero(exp, cframe, env, globals);
		}
		/// <summary>
		/// Per-position test for family Zero; label 3 binds S2 in each resulting frame to exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateCheckedZero(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 3; binds S2 through BindSegmentZero.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentZero(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 is the segment from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Gate for family Zero: a null result from wfeCheckExpression rejects the element,
		/// anything else is cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateListZero((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head goes to EvaluateFlatZero; label 2 then binds S3 to the remaining items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateFlatZero(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 2; binds S3 through BindRemainderZero.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainderZero(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S3 spans exp to the end of the checked element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Head matching for family Zero, followed by label 1, which binds Func2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nik = null;
			nik = EvaluateInterleavedZero(exp, cframe, env, globals);
			return nik.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Target of label 1: Func2 is bound to the head as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		/// <summary>
		/// Family Zero's chain has two matchers. EqualsOperator is tried first here, and
		/// NotEqualsOperator follows through the label 0 promise. No comparison operators from the
		/// other families are tested.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cnipt = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nik = null;
			nik = MatchKeywordTwoZero(exp, cframe, env, globals);
			return nik.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, cnipt, env, globals }));
		}
		/// <summary>
		/// NotEqualsOperator test, the second and last matcher of family Zero; reached through
		/// label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOneZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.NotEqualsOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// EqualsOperator test, called first by EvaluateInterleavedZero.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwoZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (exp.equalp(Symbols.EqualsOperator) ? true : (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds family Zero's result like the other ApplyRule methods, with PostDecrementOperator
		/// as the outer operator applied to S1, the parenthesised Func2-over-S3 result and S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Dispatches every continuation created in this class. label picks the step; state is the
		/// array saved when the promise or function was created; arg is the stream element for
		/// flatmap continuations. Promise labels (34, 30 to 26, 24, 20 to 16, 14, 10 to 6, 4 and 0)
		/// ignore arg. Flatmap labels (35, 33 to 31, 25, 23 to 21, 15, 13 to 11, 5 and 3 to 1) read
		/// it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Stays null if label matches no case below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable finretadd1 = null;
			switch (label)
			{
				case 35 : 
				{
					// Used when apply received CallXOperator. Each match from res arrives as arg,
					// the frame is taken from arg.getHead() and adjoined to the closure's env, and
					// ApplyRuleThree builds one result from it. addjoinresult is a static field on
					// InternalFunction shared by every instance, so its value is read on the next
					// line before anything else can replace it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// state[0] is the globals that apply saved when it created the label 35
					// function.
					finretadd1 = ApplyRuleThree(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 34 : 
				{
					// Resumes the family Three scan one element after the position that last
					// matched. state[0] is that position, so its cdr is the new suffix; state[1]
					// is the list start; state[2] is the frame without S1.
					finretadd1 = EvaluateSegmentsThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 33 : 
				{
					// state[0] is the list after the matched element; arg is a frame produced by
					// EvaluateCheckedThree.
					finretadd1 = EvaluateFrameThree((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 32 : 
				{
					// state[0] holds the items after the head; arg is a frame with Func2 already
					// bound.
					finretadd1 = EvaluateTailThree((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 31 : 
				{
					// state[0] is the head itself; arg is a frame returned by the matcher chain.
					finretadd1 = BindExpressionThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 30 : 
				{
					// Second matcher of family Three, GreaterOperator, interleaved with a promise
					// for label 29. The four-element state is passed on unchanged, so every
					// matcher sees the same head and frame.
					finretadd1 = MatchKeywordFiveThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 29, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 29 : 
				{
					// Third matcher, LessOrEqualOperator, followed by label 28.
					finretadd1 = MatchKeywordFourThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 28 : 
				{
					// Fourth matcher, GreaterOrEqualOperator, followed by label 27.
					finretadd1 = MatchKeywordThreeThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 27, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 27 : 
				{
					// Fifth matcher, IsOperator, followed by label 26.
					finretadd1 = MatchKeywordTwoThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 26, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 26 : 
				{
					// Last matcher of family Three, TypeOfIsOperator; no further promise is
					// created, so the chain ends here.
					finretadd1 = MatchKeywordOneThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 25 : 
				{
					// Family Two's CallXOperator path: adjoin the frame from each match to env and
					// build its result with ApplyRuleTwo. It uses the same shared static field as
					// label 35.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					finretadd1 = ApplyRuleTwo(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 24 : 
				{
					// Resumes the family Two scan one element after state[0], keeping the list
					// start and the frame without S1.
					finretadd1 = EvaluateSegmentsTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 23 : 
				{
					// Binds S2 in a frame from EvaluateCheckedTwo; state[0] is the list after the
					// matched element.
					finretadd1 = EvaluateFrameTwo((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 22 : 
				{
					// Binds S3 in a frame whose head matched; state[0] holds the items after the
					// head.
					finretadd1 = EvaluateTailTwo((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 21 : 
				{
					// Binds Func2 to the head in state[0] for a frame the matcher chain returned.
					finretadd1 = BindExpressionTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 20 : 
				{
					// GreaterOperator for family Two, then label 19.
					finretadd1 = MatchKeywordFiveTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 19 : 
				{
					// LessOrEqualOperator for family Two, then label 18.
					finretadd1 = MatchKeywordFourTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 18 : 
				{
					// GreaterOrEqualOperator for family Two, then label 17.
					finretadd1 = MatchKeywordThreeTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 17 : 
				{
					// IsOperator for family Two, then label 16.
					finretadd1 = MatchKeywordTwoTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 16 : 
				{
					// TypeOfIsOperator ends the family Two chain without a further promise.
					finretadd1 = MatchKeywordOneTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 15 : 
				{
					// Family One's CallXOperator path: adjoin the frame from each match to env and
					// build its result with ApplyRuleOne.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					finretadd1 = ApplyRuleOne(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 14 : 
				{
					// Resumes the family One scan one element after state[0].
					finretadd1 = EvaluateSegmentsOne(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 13 : 
				{
					// Binds S2 in a frame from EvaluateCheckedOne.
					finretadd1 = EvaluateFrameOne((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 12 : 
				{
					// Binds S3 in a frame whose head matched.
					finretadd1 = EvaluateTailOne((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 11 : 
				{
					// Binds Func2 to the head in state[0].
					finretadd1 = BindExpressionOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 10 : 
				{
					// GreaterOperator for family One, then label 9.
					finretadd1 = MatchKeywordFiveOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 9 : 
				{
					// LessOrEqualOperator for family One, then label 8.
					finretadd1 = MatchKeywordFourOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 8 : 
				{
					// GreaterOrEqualOperator for family One, then label 7.
					finretadd1 = MatchKeywordThreeOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 7 : 
				{
					// IsOperator for family One, then label 6.
					finretadd1 = MatchKeywordTwoOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 6 : 
				{
					// TypeOfIsOperator ends the family One chain.
					finretadd1 = MatchKeywordOneOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 5 : 
				{
					// Family Zero's CallXOperator path: adjoin the frame from each match to env
					// and build its result with ApplyRuleZero.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					finretadd1 = ApplyRuleZero(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 4 : 
				{
					// Resumes the family Zero scan one element after state[0].
					finretadd1 = EvaluateSegmentsZero(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 3 : 
				{
					// Binds S2 in a frame from EvaluateCheckedZero.
					finretadd1 = EvaluateFrameZero((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 2 : 
				{
					// Binds S3 in a frame whose head matched.
					finretadd1 = EvaluateTailZero((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 1 : 
				{
					// Binds Func2 to the head in state[0].
					finretadd1 = BindExpressionZero((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 0 : 
				{
					// NotEqualsOperator, the second and last matcher of family Zero; no further
					// promise follows it.
					finretadd1 = MatchKeywordOneZero((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
			}
			return finretadd1;
		}
		
		/// <summary>
		/// Selects the rule family that apply runs (0 to 3); getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Passes env to the ClosureAtom base; that env is the one apply hands to the EvaluateAll
		/// and ApplyRule methods and the one call adjoins match frames to.
		/// </summary>
		public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the family chosen by closureid over args. If at least one match exists, exp sets
		/// the mode: CallXOperator rewrites every match lazily through the family's apply-all
		/// label, and any other exp rewrites only the first match. With no match, CallXOperator
		/// gives the empty stream, a SymbolAtom exp is returned itself, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable finretadd2 = null;
			// res stays null when no case runs, which keeps the no-match handling at the end from
			// running.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// For a closureid outside 0 to 3 no case runs, res stays null, the final empty check
			// is false, and null is returned.
			switch (closureid)
			{
				case 3 : 
				{
					// Family Three scans args with the closure's own env and a fresh empty frame.
					res = EvaluateAllThree(args, env, globals);
					// A reference comparison with theEmptyStream; any other stream has at least
					// one match.
					if (! (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// CallXOperator is compared by reference, so only that exact object
						// selects the rewrite-all path.
						if (! (exp == Symbols.CallXOperator))
						{
							// Only res.getHead(), the first match, is adjoined to env; on this
							// path the promise for later matches is never forced.
							finretadd2 = ApplyRuleThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
						}
						else
						{
							// flatmap sends every match through label 35, so each match yields its
							// own rewritten expression; globals travels in the state array.
							finretadd2 = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[] { globals }));
						}
					}
					break;
				}
				
				case 2 : 
				{
					// Family Two scans args.
					res = EvaluateAllTwo(args, env, globals);
					if (! (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (! (exp == Symbols.CallXOperator))
						{
							// First match only, rewritten with ShiftRightOperator as the outer
							// operator.
							finretadd2 = ApplyRuleTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
						}
						else
						{
							// Every match goes through label 25.
							finretadd2 = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { globals }));
						}
					}
					break;
				}
				
				case 1 : 
				{
					// Family One scans args.
					res = EvaluateAllOne(args, env, globals);
					if (! (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (! (exp == Symbols.CallXOperator))
						{
							// First match only, rewritten with ShiftLeftOperator as the outer
							// operator.
							finretadd2 = ApplyRuleOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
						}
						else
						{
							// Every match goes through label 15.
							finretadd2 = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { globals }));
						}
					}
					break;
				}
				
				case 0 : 
				{
					// Family Zero scans args.
					res = EvaluateAllZero(args, env, globals);
					if (! (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (! (exp == Symbols.CallXOperator))
						{
							// First match only, rewritten with PostDecrementOperator as the outer
							// operator.
							finretadd2 = ApplyRuleZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
						}
						else
						{
							// Every match goes through label 5.
							finretadd2 = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
						}
					}
					break;
				}
				
			}
			// Runs when the chosen family's scan found nothing; theEmptyStream is compared by
			// reference, like the checks above.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// In rewrite-all mode, no match simply gives no results.
				if (exp == Symbols.CallXOperator)
				{
					finretadd2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// In first-match mode, exp decides whether no match is acceptable.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// The symbol itself is returned as the result.
						finretadd2 = exp;
					}
					else
					{
						// Any other expression that no rule matched raises
						// OutOfTheLanguageException carrying that expression.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return finretadd2;
		}
		/// <summary>
		/// Creates a closure with the same closureid over the given env, so the copy runs the same
		/// rule family against a different environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}
	}
}
