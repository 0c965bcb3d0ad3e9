/*
 * Rewrites a list by finding, at each position, an element that is a compound headed by
 * BitXorOperator or XorOperator, and rebuilding the list around that element with a different
 * operator. apply picks one of four pipelines by closureid. Each pipeline scans the argument list
 * left to right and produces a lazy stream of frames that bind S1 to the prefix, Func2 to the
 * matched head, S3 to that compound's remaining elements and S2 to the rest of the list. A join
 * method then turns one frame into the rewritten expression, wrapping it in SubtractOperator,
 * AddOperator, ConcatOperator or ShiftRightOperator. Continuations are GenericPromise and
 * GenericInternalFunction objects that carry an integer label and a state array, and call unpacks
 * them, so each creator's state layout must match its case in call.
 */
using System;

/// <summary>
/// Closure whose behaviour is fixed by closureid alone. Its only other state is the environment
/// passed to the base ClosureAtom constructor, which call and apply read through the inherited env
/// member. The four pipelines are built the same way and differ only in their label numbers and in
/// the operator symbol their join method applies.
/// </summary>
[Serializable]
public class QueryClosure8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Entry point of the closureid 3 pipeline. It starts from the empty frame and passes the list
	/// both as the scan position and as the segment start iseg, so S1 begins and ends at the head
	/// of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EnterSegmentChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// PairFrame.nil is the empty frame; every binding in the frames this pipeline yields is
		// stacked on top of it.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return ChainSegmentsFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Scans from exp toward the end of the list for the first position whose element yields at
	/// least one frame. It returns those frames interleaved with a promise that restarts the scan
	/// one element further on. Example: for (a b (OP x y) c), if a and b yield nothing, the loop
	/// advances twice, moving S1's end each time, then matches at (OP x y); the promise later
	/// resumes the scan at (c).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		ChainSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The frame as it was before S1 is bound. The continuation receives this frame, not
		// cframe, so the restarted scan binds its own S1 instead of stacking a second S1 on this
		// one.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// One SegmentAtom serves the whole loop. It starts at iseg and setEnd moves its end as exp
		// advances, so frames returned from a position see S1 running from iseg to that position.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom psac;
		psac = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) iseg, exp);
		// S1 is bound once before the loop. Failed iterations reuse this frame because only psac's
		// end changes between them.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) psac));
		// A reference comparison with Compound.nil stops the scan at the list's tail.
		while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			// Emptiness is tested by reference to KStream.theEmptyStream, so only that shared
			// object counts as "no match here" and moves the scan on.
			if ((object) (res = EvaluateChainItems(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = res;
				var owner = this;
				// Label 22 makes call run ChainSegmentsFrom again on exp.cdr with the saved iseg
				// and entryframe, so matches further right are merged in through interleave.
				// Returning here leaves psac untouched from now on, which keeps S1 fixed in the
				// frames already produced.
				return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, 22, new object[]{exp, iseg, entryframe, env, globals}));
			}
			// Moving exp and the segment end together keeps S1 ending exactly where the next
			// candidate element starts.
			exp = exp.cdr;
			psac.setEnd(exp);
		}
		// Reached only when exp has become nil, where EvaluateChainItems returns the empty stream.
		// A list with no matching element, or an empty list, therefore yields theEmptyStream.
		return EvaluateChainItems(exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries exp.car as the matching element. For each frame it yields, the flatmap with label 21
	/// binds S2 to the part of the list after that element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateChainItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateChainItem(exp.car, cframe, env, globals);
			var owner = this;
			// The state holds exp.cdr, the list remainder after the candidate element, so
			// BindChainFrame can build S2 from it.
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 21, new object[]{exp.cdr, env, globals}));
		}
		else {
			// An empty list position cannot hold a match.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Flatmap target for label 21. exp is the list remainder saved by EvaluateChainItems, and
	/// cframe is one frame produced by the element match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindChainFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindEmptyChain(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S2 to a SegmentAtom that runs from exp to Compound.nil, which is the whole remainder
	/// of the scanned list. The extended frame is returned as the Flowable, so each input frame
	/// gives exactly one output frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindEmptyChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Passes the element through WfeHelper.wfeCheckExpression. A non-null result is cast to
	/// Compound and matched as an operator form. A null result means the element is not a candidate
	/// and gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateChainItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
			return EvaluateChainPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the compound's head (car) against the operator alternatives. For each resulting
	/// frame, label 20 binds S3 to the compound's remaining elements. Example: for (OP x y), car is
	/// OP and S3 becomes the segment (x y).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateChainPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluatePairItem(exp.car, cframe, env, globals);
			var owner = this;
			// state[0] is the compound's cdr, the operands that follow the head.
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 20, new object[]{exp.cdr, env, globals}));
		}
		else {
			// A nil compound has no head to match.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Flatmap target for label 20. exp is the compound's cdr and cframe is a frame in which the
	/// head already passed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindPairChain(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S3 to the segment from exp to nil. With a head followed by no operands, this is a
	/// segment starting at nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindPairChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Checks the head through EvaluateSingleItem. For each frame that passes, label 19 binds Func2
	/// to the head.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluatePairItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		matched = EvaluateSingleItem(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
		var owner = this;
		// state[0] is the head itself, not its cdr, because Func2 holds the operator expression.
		return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 19, new object[]{exp, env, globals}));
	}
	/// <summary>
	/// Flatmap target for label 19.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Func2 holds the head exactly as written, including any typed-expression wrapper, and not
		// the unwrapped symbol that the checks compare.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		return cframe;
	}

	/// <summary>
	/// Gives the frame when the head is BitXorOperator, interleaved with a promise (label 18) that
	/// gives it when the head is XorOperator. When the head is neither, both sides are empty and so
	/// is the result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Both alternatives test the same incoming frame. The promise stores this frame so the
		// second check does not depend on the first one's outcome.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		matched = SelectOpeningMarker(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
		var owner = this;
		// Label 18 carries exp and entryframe; call passes them to SelectClosingMarker and ignores
		// arg.
		return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, 18, new object[]{exp, entryframe, env, globals}));
	}

	/// <summary>
	/// Second alternative, reached through label 18. It accepts exp when exp equals XorOperator by
	/// equalp, or when exp is a typed expression whose inner expression equals it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		SelectClosingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The typed branch calls getExpression only after typedExpressionp has returned true,
		// which the short-circuit && guarantees.
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.XorOperator))))
		{
			// A failed test returns the shared empty stream, which the reference checks elsewhere
			// rely on.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// On success the frame passes through unchanged and is returned as a one-frame result;
		// nothing is bound here.
		return cframe;
	}

	/// <summary>
	/// First alternative: the same test as SelectClosingMarker, but against BitXorOperator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		SelectOpeningMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.BitXorOperator))))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}

	/// <summary>
	/// Builds the rewritten expression from one match. env must already contain that match's frame,
	/// so S1, S2, S3 and Func2 resolve to its bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		ApplyChainJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Reading inside out: Func2's value is applied to S3 crossAppended with nil. That result
		// is crossConsed onto nil and passed to ParenOperator. The ParenOperator result is
		// crossConsed in front of S2, S1 is crossAppended before it, and SubtractOperator is
		// applied to the whole. Example: S1 = a, Func2 = OP, S3 = x y, S2 = c gives
		// SubtractOperator over a, ParenOperator(OP(x y)), c.
		return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}

	/// <summary>
	/// Entry point of the closureid 2 pipeline, built like EnterSegmentChain with its own label
	/// numbers.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EnterOuterChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return OuterChainFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same scan as ChainSegmentsFrom: S1 tracks the prefix through one mutable SegmentAtom, and
	/// the first position with frames returns at once with a label 16 continuation.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		OuterChainFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The pre-S1 frame is saved so the continuation rebinds S1 from scratch.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom psac;
		psac = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) psac));
		// The loop ends at Compound.nil; reaching it means no position matched.
		while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			if ((object) (res = EvaluateOuterItems(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = res;
				var owner = this;
				// Label 16 resumes OuterChainFrom at exp.cdr with the original iseg and
				// entryframe.
				return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, 16, new object[]{exp, iseg, entryframe, env, globals}));
			}
			// Advancing exp and setEnd together keeps S1 ending before the next candidate.
			exp = exp.cdr;
			psac.setEnd(exp);
		}
		// exp is nil here, so this always returns the empty stream.
		return EvaluateOuterItems(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches exp.car. Label 15 then binds S2 to what follows it in the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateOuterItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateOuterItem(exp.car, cframe, env, globals);
			var owner = this;
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 15, new object[]{exp.cdr, env, globals}));
		}
		else {
			// An empty position cannot match.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Flatmap target for label 15; exp is the list remainder after the matched element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindOuterFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindOuterEmpty(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S2 to the segment from exp to Compound.nil, one output frame per input frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindOuterEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Only elements for which wfeCheckExpression returns non-null are matched, cast to Compound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateOuterItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
			return EvaluateOuterPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the head. Label 14 binds S3 to the operands after it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateOuterPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateOuterPairItem(exp.car, cframe, env, globals);
			var owner = this;
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 14, new object[]{exp.cdr, env, globals}));
		}
		else {
			// A nil compound gives no frames.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Flatmap target for label 14; exp is the compound's cdr.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindOuterPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindOuterPairChain(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S3 to the operand segment ending at Compound.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindOuterPairChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Checks the head. Label 13 binds Func2 to it for each passing frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateOuterPairItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		matched = EvaluateOuterSingle(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
		var owner = this;
		return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 13, new object[]{exp, env, globals}));
	}
	/// <summary>
	/// Flatmap target for label 13; Func2 keeps any typed-expression wrapper on the head.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindOuterSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		return cframe;
	}

	/// <summary>
	/// BitXorOperator alternative first, then XorOperator through the label 12 promise, both
	/// against entryframe.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateOuterSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		matched = SelectOuterOpening(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
		var owner = this;
		return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, 12, new object[]{exp, entryframe, env, globals}));
	}

	/// <summary>
	/// XorOperator alternative for this pipeline, reached through label 12.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		SelectOuterClosing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.XorOperator))))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}

	/// <summary>
	/// BitXorOperator alternative for this pipeline.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		SelectOuterOpening(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.BitXorOperator))))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}

	/// <summary>
	/// Same construction as ApplyChainJoin, but the outermost operator applied is AddOperator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		ApplyOuterJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The list passed to AddOperator is S1, then ParenOperator applied to Func2's result on
		// S3, then S2.
		return env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}

	/// <summary>
	/// Entry point of the closureid 1 pipeline, built like EnterSegmentChain with its own labels.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EnterMiddleChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return MiddleChainFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Prefix scan as in ChainSegmentsFrom; psac is not moved again after a position yields frames,
	/// because the method returns at once.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MiddleChainFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The saved pre-S1 frame lets the label 10 continuation start with a clean S1.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom psac;
		psac = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) psac));
		while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			// Any stream other than the shared empty one counts as a match at this position.
			if ((object) (res = EvaluateMiddleItems(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = res;
				var owner = this;
				// Label 10 continues the scan at exp.cdr with the same segment start.
				return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, 10, new object[]{exp, iseg, entryframe, env, globals}));
			}
			// The segment end follows exp so that S1 covers every skipped element.
			exp = exp.cdr;
			psac.setEnd(exp);
		}
		// Reached with exp nil, giving theEmptyStream.
		return EvaluateMiddleItems(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches exp.car. Label 9 then binds S2 to the rest of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateMiddleItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateMiddleItem(exp.car, cframe, env, globals);
			var owner = this;
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 9, new object[]{exp.cdr, env, globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Flatmap target for label 9.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindMiddleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindMiddleEmpty(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S2 to the list remainder up to Compound.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindMiddleEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Elements that wfeCheckExpression maps to null are skipped with the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateMiddleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
			return EvaluateMiddlePair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the head. Label 8 binds S3 to the operands.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateMiddlePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateMiddlePairItem(exp.car, cframe, env, globals);
			var owner = this;
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 8, new object[]{exp.cdr, env, globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Flatmap target for label 8; exp is the compound's cdr.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindMiddlePairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindMiddlePairChain(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S3 to the operand segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindMiddlePairChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Label 7 binds Func2 to the head for each frame that passes the operator check.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateMiddlePairItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		matched = EvaluateMiddleSingle(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
		var owner = this;
		return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 7, new object[]{exp, env, globals}));
	}
	/// <summary>
	/// Flatmap target for label 7.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindMiddleSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		return cframe;
	}

	/// <summary>
	/// Interleaves the BitXorOperator check with a label 6 promise for the XorOperator check.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateMiddleSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		matched = SelectMiddleOpening(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
		var owner = this;
		return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, 6, new object[]{exp, entryframe, env, globals}));
	}

	/// <summary>
	/// XorOperator alternative, reached through label 6; the frame passes through unchanged on
	/// success.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		SelectMiddleClosing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.XorOperator))))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}

	/// <summary>
	/// BitXorOperator alternative; on failure it returns the shared empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		SelectMiddleOpening(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.BitXorOperator))))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}

	/// <summary>
	/// Same construction as ApplyChainJoin, with ConcatOperator as the outermost operator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		ApplyMiddleJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}

	/// <summary>
	/// Entry point of the closureid 0 pipeline, built like EnterSegmentChain with its own labels.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EnterInnerChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return InnerChainFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Prefix scan as in ChainSegmentsFrom, using label 4 to resume after the first position that
	/// matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		InnerChainFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The frame before S1 is bound; the continuation restarts from it.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom psac;
		psac = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) psac));
		while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			// Tests the current position with a reference check against the shared empty stream.
			if ((object) (res = EvaluateInnerItems(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = res;
				var owner = this;
				// Label 4 resumes InnerChainFrom one element further right.
				return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, 4, new object[]{exp, iseg, entryframe, env, globals}));
			}
			// exp and the S1 end move forward together.
			exp = exp.cdr;
			psac.setEnd(exp);
		}
		// exp is nil here, so the result is theEmptyStream.
		return EvaluateInnerItems(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches exp.car. Label 3 binds S2 to the rest of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateInnerItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateInnerItem(exp.car, cframe, env, globals);
			var owner = this;
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 3, new object[]{exp.cdr, env, globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Flatmap target for label 3.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindInnerFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindInnerEmpty(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S2 to the list remainder ending at Compound.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindInnerEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// A null result from wfeCheckExpression rejects the element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateInnerItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
			return EvaluateInnerPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the head. Label 2 binds S3 to the operands after it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateInnerPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (! ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateInnerPairItem(exp.car, cframe, env, globals);
			var owner = this;
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 2, new object[]{exp.cdr, env, globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Flatmap target for label 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindInnerPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindInnerPairChain(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S3 to the operand segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindInnerPairChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Label 1 binds Func2 to the head for every frame that passes.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateInnerPairItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		matched = EvaluateInnerSingle(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
		var owner = this;
		return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 1, new object[]{exp, env, globals}));
	}
	/// <summary>
	/// Flatmap target for label 1; the head is bound as written.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindInnerSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		return cframe;
	}

	/// <summary>
	/// BitXorOperator check interleaved with a label 0 promise for the XorOperator check.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		EvaluateInnerSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame entryframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		matched = SelectInnerOpening(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
		var owner = this;
		return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, 0, new object[]{exp, entryframe, env, globals}));
	}

	/// <summary>
	/// XorOperator alternative, reached through label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		SelectInnerClosing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.XorOperator))))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}

	/// <summary>
	/// BitXorOperator alternative.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		SelectInnerOpening(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.BitXorOperator))))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}

	/// <summary>
	/// Same construction as ApplyChainJoin, with ShiftRightOperator as the outermost operator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		ApplyInnerJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.ShiftRightOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}

	/// <summary>
	/// Dispatcher for every continuation this class creates, receiving the label and state array it
	/// was built with. Labels come in groups of six per pipeline: join, resume scan, bind S2, bind
	/// S3, bind Func2 and second operator alternative. Closureid 3 uses 23–18, closureid 2 uses
	/// 17–12, closureid 1 uses 11–6 and closureid 0 uses 5–0. Flatmap labels take the upstream
	/// frame from arg, while promise labels ignore arg. A label outside 0–23 matches no case and
	/// leaves res null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		switch (label) {
		case 23: 
		{
			// The frame is taken from arg's head and adjoined to the closure's env. The result is
			// stored in the shared static InternalFunction.addjoinresult and then read back for
			// ApplyChainJoin. state[0] is the globals that apply saved.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
			res = ApplyChainJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		}

		break;
		case 22: 
		{
			// Resumes the scan one element past the saved position state[0], keeping the original
			// segment start state[1] and the pre-S1 frame state[2].
			res = ChainSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr ,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] ,(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		}

		break;
		case 21: 
		{
			// state[0] is the list remainder after the matched element; arg is one frame from the
			// element match.
			res = BindChainFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 20: 
		{
			// state[0] is the matched compound's cdr, the source for S3.
			res = BindPairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 19: 
		{
			// state[0] is the head expression that Func2 will hold.
			res = BindSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 18: 
		{
			// Second operator check on the frame saved in state[1]; arg plays no part.
			res = SelectClosingMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		}

		break;
		case 17: 
		{
			// Join step for closureid 2, using the same shared static as label 23.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
			res = ApplyOuterJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		}

		break;
		case 16: 
		{
			// Scan continuation for closureid 2, with the same state layout as label 22.
			res = OuterChainFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr ,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] ,(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		}

		break;
		case 15: 
		{
			// S2 binding for closureid 2.
			res = BindOuterFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 14: 
		{
			// S3 binding for closureid 2.
			res = BindOuterPairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 13: 
		{
			// Func2 binding for closureid 2.
			res = BindOuterSingle((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 12: 
		{
			// XorOperator alternative for closureid 2.
			res = SelectOuterClosing((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		}

		break;
		case 11: 
		{
			// Join step for closureid 1.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
			res = ApplyMiddleJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		}

		break;
		case 10: 
		{
			// Scan continuation for closureid 1.
			res = MiddleChainFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr ,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] ,(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		}

		break;
		case 9: 
		{
			// S2 binding for closureid 1.
			res = BindMiddleFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 8: 
		{
			// S3 binding for closureid 1.
			res = BindMiddlePairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 7: 
		{
			// Func2 binding for closureid 1.
			res = BindMiddleSingle((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 6: 
		{
			// XorOperator alternative for closureid 1.
			res = SelectMiddleClosing((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		}

		break;
		case 5: 
		{
			// Join step for closureid 0.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
			res = ApplyInnerJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		}

		break;
		case 4: 
		{
			// Scan continuation for closureid 0.
			res = InnerChainFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr ,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] ,(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
		}

		break;
		case 3: 
		{
			// S2 binding for closureid 0.
			res = BindInnerFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 2: 
		{
			// S3 binding for closureid 0.
			res = BindInnerPairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 1: 
		{
			// Func2 binding for closureid 0.
			res = BindInnerSingle((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		}

		break;
		case 0: 
		{
			// XorOperator alternative for closureid 0.
			res = SelectInnerClosing((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] ,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		}

		break;
		}
		// Holds whatever the matched case produced, or null for an unmatched label.
		return res;
	}

	/// <summary>
	/// Selects the pipeline in apply and getcopy: 3 applies SubtractOperator, 2 AddOperator, 1
	/// ConcatOperator and 0 ShiftRightOperator. For any other value no case runs and frames stays
	/// null.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// cid becomes closureid and env goes to the base closure; nothing else is kept.
	/// </summary>
	public QueryClosure8(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Runs the pipeline chosen by closureid over args. exp sets how many matches are used. With
	/// CallXOperator, every frame is rewritten through a flatmap continuation, giving a stream of
	/// results. With anything else, only the head of the frame stream is rewritten and returned
	/// directly. Example: with two matching elements and exp not CallXOperator, a single rewrite
	/// comes back.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
		switch (closureid) {
		// Each case has the same shape; only the entry method, the join method and the join label
		// change.
		case 3:
		{
			frames = EnterSegmentChain(args, env, globals);
			// Frames other than the shared empty stream mean at least one match. The no-match
			// cases are handled after the switch.
			if ((object) frames != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// CallXOperator is recognised by reference identity only.
				if ((object) exp != (object) Symbols.CallXOperator) {
					// The first frame is adjoined to the closure's env so the join resolves S1,
					// S2, S3 and Func2 from this match.
					res = ApplyChainJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
				}
				else {
					var owner = this;
					// Label 23 carries only globals; call takes the frame from each element and
					// env from the closure.
					res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 23, new object[]{globals}));
				}
			}
		}

		break;
		case 2:
		{
			frames = EnterOuterChain(args, env, globals);
			if ((object) frames != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if ((object) exp != (object) Symbols.CallXOperator) {
					res = ApplyOuterJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
				}
				else {
					var owner = this;
					res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 17, new object[]{globals}));
				}
			}
		}

		break;
		case 1:
		{
			frames = EnterMiddleChain(args, env, globals);
			if ((object) frames != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if ((object) exp != (object) Symbols.CallXOperator) {
					res = ApplyMiddleJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
				}
				else {
					var owner = this;
					res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 11, new object[]{globals}));
				}
			}
		}

		break;
		case 0:
		{
			frames = EnterInnerChain(args, env, globals);
			if ((object) frames != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if ((object) exp != (object) Symbols.CallXOperator) {
					res = ApplyInnerJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
				}
				else {
					var owner = this;
					res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, 5, new object[]{globals}));
				}
			}
		}

		break;
		}
		// Runs for any pipeline whose scan found nothing.
		if ((object) frames == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			if ((object) exp == (object) Symbols.CallXOperator) {
				// With CallXOperator, no match gives an empty result stream instead of an error.
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
				// A symbol exp is returned unchanged as the result.
				res = exp;
			}
			else {
				// Any other exp is rejected when no element matched.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		// When a match was found, res is the join result or the stream of join results.
		return res;
	}

	/// <summary>
	/// Gives a new closure with the same closureid bound to the given env. globals is passed as
	/// null, and the constructor does not keep it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new QueryClosure8(closureid, env, null);
	}
}
