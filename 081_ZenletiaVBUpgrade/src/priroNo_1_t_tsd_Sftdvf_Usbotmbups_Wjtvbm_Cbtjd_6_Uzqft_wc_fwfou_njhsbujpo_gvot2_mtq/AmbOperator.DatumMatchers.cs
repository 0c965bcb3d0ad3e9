/*
 * Matches string-shaped forms by splitting their characters at an underscore, and builds small
 * binding frames for a few other list shapes. Each matcher returns KStream.theEmptyStream on
 * failure. On success it returns a Frame, which serves as a one-result stream, or a stream joined
 * through interleave or flatmap to a deferred continuation. The string path first checks the
 * functor, then that there is exactly one argument, then that it is a StringAtom, and then
 * searches for a split point. That search binds ComName to the characters before an underscore and
 * EvenName to those after it, and succeeds only when the part after holds no further underscore.
 * MatchFunctorHead repeats that search on the first argument of a CallSymbol form, and separate
 * methods bind Params, X or Exp to a list in a frame.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
public partial class AmbOperator : ClosureAtom
{
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// A null from wfeFunctorCheckExpression means the form is not an IdSymbol form, so the
		// match fails; otherwise its argument list (the cdr) is matched.
		if (ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)), null))
			return KStream.theEmptyStream;
		return EvaluateSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Requires exactly one argument. An empty list fails, and so does a list whose cdr is not
		// nil, which has two or more elements. So (id "a_b") passes on, while (id) and (id "a"
		// "b") do not.
		if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return KStream.theEmptyStream;
		return EvaluateStringAtom(exp.car, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			return KStream.theEmptyStream;
		// Only a StringAtom can match; its characters become a Compound list of char atoms that
		// the split search walks, so "ab_c" becomes four cells.
		return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The segment start and the current position both begin at the first character, so ComName
		// begins empty.
		return MatchEllipsisSequence(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Tries each split point from left to right. ComName is bound to temp__3 before the loop, and
	/// setEnd moves the end of that same object as exp advances, so the binding seen by
	/// SkipLeadingMarker covers the characters skipped so far. Trace "a_b": at "a"
	/// SkipLeadingMarker fails, exp moves to "_b" and ComName covers "a"; there the underscore is
	/// consumed, EvenName covers "b", and the frame is returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The caller's frame, without ComName, is what the deferred continuation receives, not the
		// extended frame.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp1 = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp__2 = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom temp__3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ComName, temp__3));

		while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			// At the first split point that yields results, those results are returned at once.
			// They are interleaved with a promise that carries exp, iseg and the unextended frame,
			// and the remaining split points are not walked in this loop.
			if (!ReferenceEquals((temp__2 = SkipLeadingMarker(exp, cframe, env, globals)), KStream.theEmptyStream))
			{
				return temp__2.interleave(new GenericPromise(this, 24, new object[] { exp, iseg, temp1, env, globals }));
			}

			exp = exp.cdr;
			temp__3.setEnd(exp);
		}

		// Reached when no position produced a match, including an empty string; SkipLeadingMarker
		// fails on nil, so this yields the empty stream.
		return SkipLeadingMarker(exp, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Succeeds only when the current character equals the underscore char atom; anything else,
		// or the end of the list, fails.
		if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(CachedConstants.CharAtomUnderscore))
			exp = exp.cdr;
		else
			return KStream.theEmptyStream;

		// The characters after the underscore are passed as both start and current position, so
		// EvenName starts just after it. "a_" gives an empty EvenName and still matches.
		return MatchSequenceTail(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Extends EvenName over characters that are not underscores. Meeting an underscore sends
	/// control to AcceptEndOfList at a non-nil position, which fails. So "a_b_c" cannot split at
	/// its first underscore, and the outer loop moves on to the second, giving ComName "a_b" and
	/// EvenName "c".
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp__4 = null;
		// MatchSingleDatum receives this frame, taken before EvenName was added, while both end
		// checks use cframe, which carries ComName and EvenName.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp5 = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom temp__6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EvenName, temp__6));

		while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			if (!ReferenceEquals((temp__4 = MatchSingleDatum(exp.car, temp5, env, globals)), KStream.theEmptyStream))
			{
				exp = exp.cdr;

				// MatchSingleDatum returns the frame it was given, so the singleton branch is the
				// usual one and temp5 simply takes that frame. A stream with several results would
				// go to flatmap with a continuation carrying the advanced position, iseg, env and
				// globals.
				if (temp__4.isSingletonStream())
					temp5 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp__4.getHead();
				else
					return temp__4.flatmap(new GenericInternalFunction(this, 23, new object[] { exp, iseg, env, globals }));
			}
			else
				return AcceptEndOfList(exp, cframe, env, globals);

			// Moves the end of EvenName past the character just accepted; because the SegmentAtom
			// object is shared, the frame built earlier sees the change.
			temp__6.setEnd(exp);
		}

		// The list is exhausted here, so AcceptEndOfList returns cframe with both ComName and
		// EvenName bound.
		return AcceptEndOfList(exp, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Inverts MatchLiteralDatum: an underscore yields the empty stream and any other datum
		// yields cframe unchanged. This makes it a "not underscore" test that adds no bindings.
		if (!ReferenceEquals(MatchLiteralDatum(exp, cframe, env, globals), KStream.theEmptyStream))
			return KStream.theEmptyStream;

		return cframe;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Succeeds only at the end of the list, returning the frame unchanged.
		if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return cframe;

		return KStream.theEmptyStream;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Uses equalp against the cached underscore char atom, not reference identity as the
		// list-end checks do.
		if (!exp.equalp(CachedConstants.CharAtomUnderscore))
			return KStream.theEmptyStream;

		return cframe;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Entry for a CallSymbol form; a null from wfeFunctorCheckExpression fails the match,
		// otherwise the arguments after the head are matched.
		if (ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)), null))
			return KStream.theEmptyStream;
		return MatchArgumentsSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentsSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// At least one argument is required; a call form with none yields the empty stream.
		if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable xtmp0 = MatchFunctorHead(exp.car, cframe, env, globals);
			// Each frame produced for the first argument goes to flatmap with a continuation
			// holding the remaining arguments, env and globals; the frame itself is not in that
			// captured array.
			return xtmp0.flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
		}

		return KStream.theEmptyStream;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Binds Params to a SegmentAtom running from exp to nil, covering every remaining element
		// with no test on them. When exp is nil the segment is empty and the match still succeeds.
		return BindRemainingSegment(exp, exp, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Applies the same three checks as the IdSymbol entry path (functor, exactly one argument,
		// StringAtom) to a single argument taken from a call form.
		if (ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)), null))
			return KStream.theEmptyStream;
		return MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return KStream.theEmptyStream;
		return MatchStringElement(exp.car, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			return KStream.theEmptyStream;
		return MatchCharSequence2(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starts the character split search with ComName empty, as MatchSegmentList does.
		return MatchCharSegment(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Works like MatchEllipsisSequence. It binds ComName to the characters before the first split
	/// point that yields results, and interleaves those results with a promise. temp13 keeps the
	/// frame without ComName for that promise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp13 = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp__14 = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom temp__15 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ComName, temp__15));

		while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			if (!ReferenceEquals((temp__14 = MatchCharAfterMarker(exp, cframe, env, globals)), KStream.theEmptyStream))
			{
				return temp__14.interleave(new GenericPromise(this, 21, new object[] { exp, iseg, temp13, env, globals }));
			}

			exp = exp.cdr;
			temp__15.setEnd(exp);
		}

		// MatchCharAfterMarker fails on nil, so an argument string with no usable underscore
		// yields the empty stream.
		return MatchCharAfterMarker(exp, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharAfterMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Consumes one underscore; the characters after it are where EvenName starts.
		if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(CachedConstants.CharAtomUnderscore))
			exp = exp.cdr;
		else
			return KStream.theEmptyStream;

		return MatchCharSequenceTail(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Mirrors MatchSequenceTail. Non-underscore characters extend EvenName through the shared
	/// temp__18. The match succeeds only if the list ends before another underscore, and the end
	/// check uses cframe, which carries both ComName and EvenName.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp__16 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp17 = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom temp__18 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EvenName, temp__18));

		while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			if (!ReferenceEquals((temp__16 = MatchCharDatum(exp.car, temp17, env, globals)), KStream.theEmptyStream))
			{
				exp = exp.cdr;

				// MatchCharDatum returns its input frame on success, so temp17 normally stays the
				// frame from before EvenName was bound.
				if (temp__16.isSingletonStream())
					temp17 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp__16.getHead();
				else
					return temp__16.flatmap(new GenericInternalFunction(this, 20, new object[] { exp, iseg, env, globals }));
			}
			else
				return AcceptCharEnd(exp, cframe, env, globals);

			// Keeps the EvenName segment in step with the position just advanced past.
			temp__18.setEnd(exp);
		}

		return AcceptCharEnd(exp, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// An underscore fails; any other character returns cframe unchanged.
		if (!ReferenceEquals(MatchCharLiteral(exp, cframe, env, globals), KStream.theEmptyStream))
			return KStream.theEmptyStream;

		return cframe;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptCharEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Accepts only at the end of the character list.
		if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return cframe;

		return KStream.theEmptyStream;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The one place in this chain where a character's value is tested.
		if (!exp.equalp(CachedConstants.CharAtomUnderscore))
			return KStream.theEmptyStream;

		return cframe;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternWithEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starting from the empty PairFrame means the result holds only X, with no bindings from a
		// caller.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp19 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return BindWholeSegment(exp, exp, temp19, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// X covers every element of exp up to nil, and is empty when exp is nil.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateSelfClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Returns a new AmbOperator built with the constant 1 and the given env and globals; that
		// instance is the single result.
		return new AmbOperator(1, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		// Matches only a one-element list: (a) gives a new frame binding Exp to a, while () and (a
		// b) give the empty stream.
		if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, exp.car));
			return frame;
		}

		return KStream.theEmptyStream;
	}
}
}
