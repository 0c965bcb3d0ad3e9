/*
 * Matches an argument list against a pattern that looks for one element which is itself a compound
 * whose first item is Symbols.AndOperator or Symbols.AndAlsoOperator, given bare or as a typed
 * expression, and then rewrites the list around that element. closureid picks one of four parallel
 * method families (Expand, Collect, Unfold, Splice); they differ only in their call labels and in
 * the operator the rewrite applies. Matching passes a Frame of bindings through streams: the
 * Segments loop binds S1 to the prefix before the candidate element, the Frame step binds S2 to
 * what follows it, and inside the element Func2 takes its head and S3 its remaining items.
 * Continuations are GenericInternalFunction and GenericPromise objects that carry a label and a
 * state array; they return through call, which dispatches on that label. apply runs the match,
 * then builds the rewrite in the closure's environment adjoined with a successful frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
/// <summary>
/// Each family owns six call labels: Splice uses 0 to 5, Unfold 6 to 11, Collect 12 to 17 and
/// Expand 18 to 23. Within a block, offset 0 checks for the ellipsis symbol, 1 binds the atom, 2
/// binds the tail, 3 binds the segment, 4 resumes the segment scan and 5 rewrites. Any new
/// continuation must keep this numbering in step with the switch in call.
/// </summary>
[Serializable]
public class PatternClosure8 : ClosureAtom {
	/// <summary>
	/// Starts matching from an empty frame, with the whole list as both the scan position and the
	/// start of the S1 segment.
	/// </summary>
	public Flowable BeginExpand(Compound exp, Environment env, Globals globals) {
		Frame bindings = PairFrame.nil;
		return ExpandSegments(exp, exp, bindings, env, globals);
	}
	/// <summary>
	/// Runs as label 21 after an element has matched; exp here is the list after that element, so
	/// S2 covers everything that follows it.
	/// </summary>
	public Flowable ExpandFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindExpandSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Rebuilds the list from the bound variables. S3 is crossAppended to nil and passed to Func2;
	/// that result is crossConsed onto nil and passed to ParenOperator; the result is crossConsed
	/// onto S2, and S1 is crossAppended in front of it. NotEqualsOperator is then applied to the
	/// whole. The other three Rewrite methods differ only in that outer operator.
	/// </summary>
	public Flowable RewriteExpand(Environment env, Globals globals) {
		return env.lookupVariable(Symbols.NotEqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
	}
	/// <summary>
	/// Same entry shape as BeginExpand, for closureid 2.
	/// </summary>
	public Flowable BeginCollect(Compound exp, Environment env, Globals globals) {
		Frame bindings = PairFrame.nil;
		return CollectSegments(exp, exp, bindings, env, globals);
	}
	public Flowable CollectFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindCollectSegment(exp, exp, cframe, env, globals);
	}
	public Flowable RewriteCollect(Environment env, Globals globals) {
		// Same construction as RewriteExpand, with EqualsOperator as the outer operator.
		return env.lookupVariable(Symbols.EqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
	}
	/// <summary>
	/// Same entry shape as BeginExpand, for closureid 1.
	/// </summary>
	public Flowable BeginUnfold(Compound exp, Environment env, Globals globals) {
		Frame bindings = PairFrame.nil;
		return UnfoldSegments(exp, exp, bindings, env, globals);
	}
	public Flowable UnfoldFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindUnfoldSegment(exp, exp, cframe, env, globals);
	}
	public Flowable RewriteUnfold(Environment env, Globals globals) {
		// Same construction as RewriteExpand, with BitAndOperator as the outer operator.
		return env.lookupVariable(Symbols.BitAndOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
	}
	/// <summary>
	/// Same entry shape as BeginExpand, for closureid 0.
	/// </summary>
	public Flowable BeginSplice(Compound exp, Environment env, Globals globals) {
		Frame bindings = PairFrame.nil;
		return SpliceSegments(exp, exp, bindings, env, globals);
	}
	public Flowable SpliceFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSpliceSegment(exp, exp, cframe, env, globals);
	}
	public Flowable RewriteSplice(Environment env, Globals globals) {
		// Same construction as RewriteExpand, with XorOperator as the outer operator.
		return env.lookupVariable(Symbols.XorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
	}
	#region delayed methods
	/// <summary>
	/// Tries each position of the list in turn as the matched element. At the first position whose
	/// head match is non-empty, it returns those results interleaved with a promise that resumes
	/// the scan one position later. For example, with the list (a (AndOperator x y) b) where only
	/// the second element matches, S1 ends up covering a, S2 is (b), Func2 is AndOperator and S3 is
	/// (x y).
	/// </summary>
	public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// The frame as it was before S1 is bound. The resumed scan starts from it, so each
		// position gets a fresh S1 binding instead of stacking another one on top.
		var sframe = cframe;
		Flowable iterres = null;
		// The segment runs from iseg up to the current position, so it holds the elements skipped
		// so far; at the start it is empty.
		var ieseg = new SegmentAtom(iseg, exp);
		// The binding holds this same SegmentAtom, so the later setEnd calls lengthen S1 without
		// rebinding it.
		cframe = cframe.addBinding(new Binding(Symbols.S1, ieseg));
		while (exp != Compound.nil) {
			// The comparison is by reference against the shared empty-stream instance.
			if ((iterres = ExpandHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Label 22 re-enters ExpandSegments from exp.cdr with the original iseg and
				// sframe, so later positions can also yield matches.
				return iterres.interleave(new GenericPromise(this, 22, exp, iseg, sframe, env, globals));
			}
			exp = exp.cdr;
			// The current element did not match, so it joins the S1 prefix.
			ieseg.setEnd(exp);
		}
		// Here exp is nil, so ExpandHead returns the empty stream: no position matched.
		return ExpandHead(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the element at the front of exp; every frame this produces is passed to label 21,
	/// which binds S2 to exp.cdr.
	/// </summary>
	public Flowable ExpandHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			var lift = ExpandSexp(exp.car, cframe, env, globals);
			return lift.flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// iseg is unused; S2 gets a segment from exp to the end of the list, and the extended frame is
	/// the single result.
	/// </summary>
	public Flowable BindExpandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ExpandSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// The element must pass wfeCheckExpression and is then treated as a Compound; if the check
		// returns null, this position yields no match.
		if ((exp = WfeHelper.wfeCheckExpression(exp))!=null) {
			return ExpandCompound((Compound)exp, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// An empty compound cannot match. Otherwise its first item is checked with ExpandSexpList, and
	/// label 20 binds S3 to the items after it.
	/// </summary>
	public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			var lift = ExpandSexpList(exp.car, cframe, env, globals);
			return lift.flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable ExpandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindExpandTail(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// S3 gets the rest of the compound after its head, bound the same way as S2.
	/// </summary>
	public Flowable BindExpandTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Keeps the frames for which the head is one of the two accepted symbols, and label 19 then
	/// records that head as Func2.
	/// </summary>
	public Flowable ExpandSexpList(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable lst = null;
		lst = ExpandPromise(exp, cframe, env, globals);
		var lift = lst;
		return lift.flatmap(new GenericInternalFunction(this, 19, exp, env, globals));
	}
	/// <summary>
	/// Func2 holds the head item itself, typed wrapper included when present, so the rewrite
	/// reapplies the same head to S3.
	/// </summary>
	public Flowable BindExpandAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// The literal check runs first; the ellipsis check is deferred into a promise with label 18
	/// and merged by interleave, so a head can match through either symbol.
	/// </summary>
	public Flowable ExpandPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
		var sframe = cframe;
		Flowable lst = null;
		lst = CheckExpandLiteral(exp, cframe, env, globals);
		var lift = lst;
		return lift.interleave(new GenericPromise(this, 18, exp, sframe, env, globals));
	}
	/// <summary>
	/// Succeeds when exp is AndAlsoOperator, or is a typed expression whose inner expression is;
	/// the unchanged frame serves as the single result.
	/// </summary>
	public Flowable CheckExpandEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Same test as CheckExpandEllipsis, but for AndOperator.
	/// </summary>
	public Flowable CheckExpandLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Collect counterpart of ExpandSegments; it resumes through label 16.
	/// </summary>
	public Flowable CollectSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		var sframe = cframe;
		Flowable iterres = null;
		var ieseg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.S1, ieseg));
		while (exp != Compound.nil) {
			if ((iterres = CollectHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return iterres.interleave(new GenericPromise(this, 16, exp, iseg, sframe, env, globals));
			}
			exp = exp.cdr;
			ieseg.setEnd(exp);
		}
		return CollectHead(exp, cframe, env, globals);
	}
	/// <summary>
	/// Collect counterpart of ExpandHead; label 15 binds S2.
	/// </summary>
	public Flowable CollectHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			var lift = CollectSexp(exp.car, cframe, env, globals);
			return lift.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindCollectSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable CollectSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeCheckExpression(exp))!=null) {
			return CollectCompound((Compound)exp, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Collect counterpart of ExpandCompound; label 14 binds S3, and label 13 (used by
	/// CollectSexpList) binds Func2.
	/// </summary>
	public Flowable CollectCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			var lift = CollectSexpList(exp.car, cframe, env, globals);
			return lift.flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable CollectTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindCollectTail(exp, exp, cframe, env, globals);
	}
	public Flowable BindCollectTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable CollectSexpList(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable lst = null;
		lst = CollectPromise(exp, cframe, env, globals);
		var lift = lst;
		return lift.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
	}
	public Flowable BindCollectAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// The literal check comes first, and the ellipsis check is deferred with label 12.
	/// </summary>
	public Flowable CollectPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
		var sframe = cframe;
		Flowable lst = null;
		lst = CheckCollectLiteral(exp, cframe, env, globals);
		var lift = lst;
		return lift.interleave(new GenericPromise(this, 12, exp, sframe, env, globals));
	}
	public Flowable CheckCollectEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable CheckCollectLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Unfold counterpart of ExpandSegments; it resumes through label 10.
	/// </summary>
	public Flowable UnfoldSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		var sframe = cframe;
		Flowable iterres = null;
		var ieseg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.S1, ieseg));
		while (exp != Compound.nil) {
			if ((iterres = UnfoldHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return iterres.interleave(new GenericPromise(this, 10, exp, iseg, sframe, env, globals));
			}
			exp = exp.cdr;
			ieseg.setEnd(exp);
		}
		return UnfoldHead(exp, cframe, env, globals);
	}
	/// <summary>
	/// Unfold counterpart of ExpandHead; label 9 binds S2.
	/// </summary>
	public Flowable UnfoldHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			var lift = UnfoldSexp(exp.car, cframe, env, globals);
			return lift.flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindUnfoldSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable UnfoldSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeCheckExpression(exp))!=null) {
			return UnfoldCompound((Compound)exp, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Unfold counterpart of ExpandCompound; label 8 binds S3, and label 7 (used by UnfoldSexpList)
	/// binds Func2.
	/// </summary>
	public Flowable UnfoldCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			var lift = UnfoldSexpList(exp.car, cframe, env, globals);
			return lift.flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable UnfoldTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindUnfoldTail(exp, exp, cframe, env, globals);
	}
	public Flowable BindUnfoldTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable UnfoldSexpList(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable lst = null;
		lst = UnfoldPromise(exp, cframe, env, globals);
		var lift = lst;
		return lift.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));
	}
	public Flowable BindUnfoldAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// The literal check comes first, and the ellipsis check is deferred with label 6.
	/// </summary>
	public Flowable UnfoldPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
		var sframe = cframe;
		Flowable lst = null;
		lst = CheckUnfoldLiteral(exp, cframe, env, globals);
		var lift = lst;
		return lift.interleave(new GenericPromise(this, 6, exp, sframe, env, globals));
	}
	public Flowable CheckUnfoldEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable CheckUnfoldLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Splice counterpart of ExpandSegments; it resumes through label 4.
	/// </summary>
	public Flowable SpliceSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		var sframe = cframe;
		Flowable iterres = null;
		var ieseg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.S1, ieseg));
		while (exp != Compound.nil) {
			if ((iterres = SpliceHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return iterres.interleave(new GenericPromise(this, 4, exp, iseg, sframe, env, globals));
			}
			exp = exp.cdr;
			ieseg.setEnd(exp);
		}
		return SpliceHead(exp, cframe, env, globals);
	}
	/// <summary>
	/// Splice counterpart of ExpandHead; label 3 binds S2.
	/// </summary>
	public Flowable SpliceHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			var lift = SpliceSexp(exp.car, cframe, env, globals);
			return lift.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindSpliceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable SpliceSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeCheckExpression(exp))!=null) {
			return SpliceCompound((Compound)exp, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Splice counterpart of ExpandCompound; label 2 binds S3, and label 1 (used by SpliceSexpList)
	/// binds Func2.
	/// </summary>
	public Flowable SpliceCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			var lift = SpliceSexpList(exp.car, cframe, env, globals);
			return lift.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable SpliceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSpliceTail(exp, exp, cframe, env, globals);
	}
	public Flowable BindSpliceTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable SpliceSexpList(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable lst = null;
		lst = SplicePromise(exp, cframe, env, globals);
		var lift = lst;
		return lift.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
	}
	public Flowable BindSpliceAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// The literal check comes first, and the ellipsis check is deferred with label 0.
	/// </summary>
	public Flowable SplicePromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
		var sframe = cframe;
		Flowable lst = null;
		lst = CheckSpliceLiteral(exp, cframe, env, globals);
		var lift = lst;
		return lift.interleave(new GenericPromise(this, 0, exp, sframe, env, globals));
	}
	public Flowable CheckSpliceEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable CheckSpliceLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}

	#endregion delayed methods
	/// <summary>
	/// Chooses the family in apply: 3 is Expand, 2 Collect, 1 Unfold and 0 Splice. getcopy carries
	/// it over to the copy.
	/// </summary>
	public int closureid=0;
	/// <summary>
	/// globals is not stored; only the environment goes to the base class.
	/// </summary>
	public PatternClosure8(int cid, Environment env, Globals globals) : base(env) {
		closureid=cid;
	}
	/// <summary>
	/// Resumes a continuation. For functions, arg is the frame that the previous step produced;
	/// promises carry everything they need in state, in the order their constructor received it.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
		case 23:
			// The rewrite labels take the first frame of arg and adjoin it to this closure's own
			// env, not to an environment held in state. The result is also kept in the static
			// InternalFunction.addjoinresult.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = RewriteExpand(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 22:
			// Advances past the element that was just tried; state[1] keeps the original start so
			// that S1 is rebuilt from the beginning.
			result = ExpandSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 21:
			result = ExpandFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 20:
			result = ExpandTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 19:
			result = BindExpandAtom((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 18:
			result = CheckExpandEllipsis((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			break;
		case 17:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = RewriteCollect(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 16:
			result = CollectSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 15:
			result = CollectFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 14:
			result = CollectTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 13:
			result = BindCollectAtom((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 12:
			result = CheckCollectEllipsis((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			break;
		case 11:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = RewriteUnfold(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 10:
			result = UnfoldSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 9:
			result = UnfoldFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 8:
			result = UnfoldTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 7:
			result = BindUnfoldAtom((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 6:
			result = CheckUnfoldEllipsis((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			break;
		case 5:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = RewriteSplice(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 4:
			result = SpliceSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 3:
			result = SpliceFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 2:
			result = SpliceTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 1:
			result = BindSpliceAtom((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 0:
			result = CheckSpliceEllipsis((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			break;
		}
		return result;
	}
	/// <summary>
	/// Runs the selected family's match on args; exp decides what comes back. If exp is
	/// CallXOperator, the result is a stream with one rewrite per matching frame; otherwise it is
	/// just the rewrite of the first match.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable res=null;
		switch (closureid) {
		case 3:
			res = BeginExpand(args, env, globals);
			if (res!=KStream.theEmptyStream) {
				if (exp!=Symbols.CallXOperator) {
					// Only the head frame is used, so any further matches are never looked at on
					// this path.
					result = RewriteExpand(env.adjoin((Frame)res.getHead()), globals);
				} else{
					// Label 23 rewrites each frame as the stream delivers it.
					result = res.flatmap(new GenericInternalFunction(this, 23, globals));
				}
			}
			break;
		case 2:
			res = BeginCollect(args, env, globals);
			if (res!=KStream.theEmptyStream) {
				if (exp!=Symbols.CallXOperator) {
					result = RewriteCollect(env.adjoin((Frame)res.getHead()), globals);
				} else{
					result = res.flatmap(new GenericInternalFunction(this, 17, globals));
				}
			}
			break;
		case 1:
			res = BeginUnfold(args, env, globals);
			if (res!=KStream.theEmptyStream) {
				if (exp!=Symbols.CallXOperator) {
					result = RewriteUnfold(env.adjoin((Frame)res.getHead()), globals);
				} else{
					result = res.flatmap(new GenericInternalFunction(this, 11, globals));
				}
			}
			break;
		case 0:
			res = BeginSplice(args, env, globals);
			if (res!=KStream.theEmptyStream) {
				if (exp!=Symbols.CallXOperator) {
					result = RewriteSplice(env.adjoin((Frame)res.getHead()), globals);
				} else{
					result = res.flatmap(new GenericInternalFunction(this, 5, globals));
				}
			}
			break;
		}
		// No match was found. CallXOperator gets an empty stream, a symbol is returned unchanged,
		// and anything else throws. A closureid outside 0 to 3 leaves res null, so this block is
		// skipped and null is returned.
		if (res==KStream.theEmptyStream) {
			if (exp==Symbols.CallXOperator) {
				result = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				result = exp;
			} else {
				// Any exp that is neither CallXOperator nor a SymbolAtom raises
				// OutOfTheLanguageException when nothing matches.
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	/// <summary>
	/// The copy keeps the family but binds to the given environment; the constructor ignores
	/// globals, so null is passed.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new PatternClosure8(closureid, env, null);
	}
}
}
#pragma warning restore 105
