/*
 * Matches rule patterns against parsed expression trees and yields a stream of binding frames: a
 * Frame on its own is returned as a single result, and KStream.theEmptyStream means no match. Each
 * Match method checks one shape and either returns the frame, returns the empty stream, or hands
 * the remaining work on. Where more work follows, a first result stream is combined with a
 * GenericInternalFunction or GenericPromise that carries a numeric method id and an object array
 * of captured values. The frame passed in is extended only through addBinding, and the result of
 * that call is used from then on.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures16 { 
public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	#region Scheme


	/// <summary>
	/// Walks a list of assignments: the head goes to MatchAssignment, and the tail goes along with
	/// id 48. A nil list yields the empty stream, not an empty success.
	/// </summary>
	public Flowable MatchAssignmentList(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ != Compound.nil))
		{
			Flowable first__ = (MatchAssignment(exp__.car, cframe, env, globals));
			SegmentMatchClosure this__ = this;
			int methodId__ = 48;
			// The tail, env and globals are captured here; the current frame is not, so later
			// steps work from the frames that the head's match yields.
			object[] env__ = new object[]{exp__.cdr, env, globals};
			return first__.flatmap(new GenericInternalFunction(this__, methodId__, env__));
} else {
			return KStream.theEmptyStream;
}
	}

	public Flowable MatchSegment1(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		return (ScanSegment1(exp__, exp__, cframe, env, globals));
	}

	/// <summary>
	/// Binds S1 to a segment that starts at iseg__ and grows as exp__ advances, then looks for the
	/// first position where the rest of the list matches as extended-mode assignments. For (a b c),
	/// S1 starts empty at (a b c); if no match is found there, exp__ becomes (b c) and S1 covers a,
	/// and so on.
	/// </summary>
	public Flowable ScanSegment1(Compound exp__, Compound iseg__, Frame cframe, Environment env, Globals globals)
	{
		// The frame is kept before S1 is bound, so the deferred retry below starts from a frame
		// without that binding.
		Frame cframe_ = cframe;
		Flowable sexp1__ = null;
		SegmentAtom sexp__ = new SegmentAtom(iseg__, exp__);
		cframe = cframe.addBinding(new Binding(((Atom)RuleSymbols.S1), sexp__));
		while (exp__ != Compound.nil)
		{
			// The first non-empty result stops the scan; later start positions are left to the
			// promise built below.
			if ((sexp1__ = MatchExtModeAssignmentList(exp__, cframe, env, globals)) != KStream.theEmptyStream)
			{
				SegmentMatchClosure this__ = this;
				int methodId__ = 47;
				// The current position, the segment start and the frame without S1 are captured,
				// so the retry can resume the scan from here.
				object[] env__ = new object[]{exp__, iseg__, cframe_, env, globals};
				return sexp1__.interleave(new GenericPromise(this__, methodId__, env__));
			}
			exp__ = exp__.cdr;
			// The S1 binding refers to sexp__, so moving its end here changes the segment that the
			// next attempt sees.
			sexp__.setEnd(exp__);
		}
		// When the loop ends, exp__ is nil, so this call returns KStream.theEmptyStream.
		return (MatchExtModeAssignmentList(exp__, cframe, env, globals));
	}

	/// <summary>
	/// Same walk as MatchAssignmentList, but each element goes to MatchExtModeAssignment and the
	/// tail is passed on with id 46.
	/// </summary>
	public Flowable MatchExtModeAssignmentList(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ != Compound.nil))
		{
			Flowable first__ = (MatchExtModeAssignment(exp__.car, cframe, env, globals));
			SegmentMatchClosure this__ = this;
			int methodId__ = 46;
			object[] env__ = new object[]{exp__.cdr, env, globals};
			return first__.flatmap(new GenericInternalFunction(this__, methodId__, env__));
} else {
			return KStream.theEmptyStream;
}
	}

	public Flowable MatchSegment2(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		return (BindSegment2(exp__, exp__, cframe, env, globals));
	}

	/// <summary>
	/// Binds S2 to the segment from exp__ to the end of the list, so it always succeeds with
	/// exactly one frame.
	/// </summary>
	public Flowable BindSegment2(Compound exp__, Compound iseg__, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(((Atom)RuleSymbols.S2), new SegmentAtom(exp__, ((Compound)Compound.nil))));
	}

	/// <summary>
	/// Runs the assign-op check first; each frame it yields is passed on, with the expression
	/// itself captured, under id 45.
	/// </summary>
	public Flowable MatchExtModeAssignment(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		Flowable first__ = null;
		first__ = (MatchExtModeAssignOp(exp__, cframe, env, globals));
		Flowable stream__ = first__;
		SegmentMatchClosure this__ = this;
		int methodId__ = 45;
		object[] env__ = new object[]{exp__, env, globals};
		return stream__.flatmap(new GenericInternalFunction(this__, methodId__, env__));
	}

	/// <summary>
	/// Records the whole matched expression under ExtModeAssignment in the frame that the
	/// sub-matches built.
	/// </summary>
	public Flowable BindExtModeAssignment(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(((Atom)RuleSymbols.ExtModeAssignment), exp__));
		return cframe;
	}

	public Flowable MatchExtModeAssignOp(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		// A non-null result is cast to Compound, and its cdr is taken as the argument list; null
		// means the functor did not match.
		if ((exp__ = WfeHelper.wfeFunctorCheckExpression(exp__, RuleSymbols.AssignOp)) != null)
		{
			return (MatchExtModeAssignArgs(((Compound)exp__).cdr, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	/// <summary>
	/// Matches the first argument as a target, then hands the rest of the arguments on under id 44.
	/// </summary>
	public Flowable MatchExtModeAssignArgs(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ != Compound.nil))
		{
			Flowable stream__ = (MatchExtModeTarget(exp__.car, cframe, env, globals));
			SegmentMatchClosure this__ = this;
			int methodId__ = 44;
			object[] env__ = new object[]{exp__.cdr, env, globals};
			return stream__.flatmap(new GenericInternalFunction(this__, methodId__, env__));
} else {
			return KStream.theEmptyStream;
}
	}

	public Flowable MatchExtModeValueArg(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		// Succeeds only for a list of exactly one element: nil and lists with two or more elements
		// give the empty stream.
		if (!((exp__ == Compound.nil) || (exp__.cdr != Compound.nil)))
		{
			return (MatchExtModeValue(exp__.car, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	/// <summary>
	/// Only boolean values are tried; each frame they yield goes on with the value under id 43.
	/// </summary>
	public Flowable MatchExtModeValue(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		Flowable first__ = null;
		first__ = (MatchBooleanValue(exp__, cframe, env, globals));
		Flowable stream__ = first__;
		SegmentMatchClosure this__ = this;
		int methodId__ = 43;
		object[] env__ = new object[]{exp__, env, globals};
		return stream__.flatmap(new GenericInternalFunction(this__, methodId__, env__));
	}

	/// <summary>
	/// Stores the matched value under ExtModeValue in the frame.
	/// </summary>
	public Flowable BindExtModeValue(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(((Atom)RuleSymbols.ExtModeValue), exp__));
		return cframe;
	}

	/// <summary>
	/// MatchTrue gives the first stream; the other alternative is wrapped in a GenericPromise (id
	/// 42) with the unchanged frame and joined by interleave.
	/// </summary>
	public Flowable MatchBooleanValue(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		Frame cframe_ = cframe;
		Flowable first__ = null;
		first__ = (MatchTrue(exp__, cframe, env, globals));
		Flowable stream__ = first__;
		SegmentMatchClosure this__ = this;
		int methodId__ = 42;
		object[] env__ = new object[]{exp__, cframe_, env, globals};
		return stream__.interleave(new GenericPromise(this__, methodId__, env__));
	}

	/// <summary>
	/// Succeeds with the unchanged frame only when exp__ is equalp to Globals.FALSE.
	/// </summary>
	public Flowable MatchFalse(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp__.equalp(Globals.FALSE)))
		{
			return KStream.theEmptyStream;
}
		return cframe;
	}

	/// <summary>
	/// Succeeds with the unchanged frame only when exp__ is equalp to Globals.TRUE; no binding is
	/// added.
	/// </summary>
	public Flowable MatchTrue(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp__.equalp(Globals.TRUE)))
		{
			return KStream.theEmptyStream;
}
		return cframe;
	}

	public Flowable MatchExtModeTarget(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ = WfeHelper.wfeFunctorCheckExpression(exp__, RuleSymbols.DotKey)) != null)
		{
			return (MatchExtModeTargetArgs(((Compound)exp__).cdr, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	/// <summary>
	/// Needs exactly two arguments. The first must equal the first value bound to CurrControl in
	/// the frame, and the second goes to MatchExtModeId.
	/// </summary>
	public Flowable MatchExtModeTargetArgs(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		// If the frame has no CurrControl binding, getBinding is still called here, because the
		// nil test is made first only for exp__.
		if (!(((exp__ == Compound.nil) || !cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp__.car))))
		{
			exp__ = exp__.cdr;
}
		else
		{
			return KStream.theEmptyStream;
}
		// After the control argument is dropped, exactly one argument must remain; for (c x) this
		// passes x on.
		if (!(((exp__ == Compound.nil) || !((exp__.cdr == Compound.nil)))))
		{
			return (MatchExtModeId(exp__.car, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	public Flowable MatchExtModeId(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ = WfeHelper.wfeFunctorCheckExpression(exp__, RuleSymbols.IdKey)) != null)
		{
			return (MatchExtModeIdArgs(((Compound)exp__).cdr, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	public Flowable MatchExtModeIdArgs(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		// Succeeds only for a single argument that is equalp to the cached compound; the frame
		// comes back unchanged.
		if (((((exp__ == Compound.nil) || (exp__.cdr != Compound.nil))) || !exp__.car.equalp(((Compound)CompoundCache.z1257361))))
		{
			return KStream.theEmptyStream;
}		return cframe;
	}

	/// <summary>
	/// Mirrors MatchExtModeAssignment for plain assignments, continuing under id 41.
	/// </summary>
	public Flowable MatchAssignment(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		Flowable first__ = null;
		first__ = (MatchAssignOp(exp__, cframe, env, globals));
		Flowable stream__ = first__;
		SegmentMatchClosure this__ = this;
		int methodId__ = 41;
		object[] env__ = new object[]{exp__, env, globals};
		return stream__.flatmap(new GenericInternalFunction(this__, methodId__, env__));
	}

	public Flowable BindAssignment(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(((Atom)RuleSymbols.Assignment), exp__));
		return cframe;
	}

	public Flowable MatchAssignOp(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ = WfeHelper.wfeFunctorCheckExpression(exp__, RuleSymbols.AssignOp)) != null)
		{
			return (MatchAssignArgs(((Compound)exp__).cdr, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	/// <summary>
	/// The first argument goes to z1257677; the remaining arguments go on under id 40.
	/// </summary>
	public Flowable MatchAssignArgs(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ != Compound.nil))
		{
			Flowable stream__ = (z1257677(exp__.car, cframe, env, globals));
			SegmentMatchClosure this__ = this;
			int methodId__ = 40;
			object[] env__ = new object[]{exp__.cdr, env, globals};
			return stream__.flatmap(new GenericInternalFunction(this__, methodId__, env__));
} else {
			return KStream.theEmptyStream;
}
	}

	/// <summary>
	/// Requires a one-element list; its element is tried against the target forms.
	/// </summary>
	public Flowable MatchSingleTarget(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		if (!((exp__ == Compound.nil) || !((exp__.cdr == Compound.nil))))
		{
			return (MatchTargetAlternatives(exp__.car, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	/// <summary>
	/// The dot form is tried first; the other alternative is deferred in a GenericPromise (id 39)
	/// with the original frame and merged by interleave.
	/// </summary>
	public Flowable MatchTargetAlternatives(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		Frame cframe_ = cframe;
		Flowable first__ = null;
		first__ = (MatchDotTarget(exp__, cframe, env, globals));
		Flowable stream__ = first__;
		SegmentMatchClosure this__ = this;
		int methodId__ = 39;
		object[] env__ = new object[]{exp__, cframe_, env, globals};
		return stream__.interleave(new GenericPromise(this__, methodId__, env__));
	}

	/// <summary>
	/// Delegates straight to MatchIdTarget with the same frame.
	/// </summary>
	public Flowable MatchIdAlternative(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		return (MatchIdTarget(exp__, cframe, env, globals));
	}

	public Flowable MatchIdTarget(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ = WfeHelper.wfeFunctorCheckExpression(exp__, RuleSymbols.IdKey)) != null)
		{
			return (MatchIdTargetArgs(((Compound)exp__).cdr, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	public Flowable MatchIdTargetArgs(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		// Needs one argument that is equalp to the cached compound; any other shape gives the
		// empty stream.
		if (((((exp__ == Compound.nil) || (exp__.cdr != Compound.nil))) || !exp__.car.equalp(((Compound)CompoundCache.m257692))))
		{
			return KStream.theEmptyStream;
}		return cframe;
	}

	public Flowable MatchDotTarget(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ = WfeHelper.wfeFunctorCheckExpression(exp__, RuleSymbols.DotKey)) != null)
		{
			return (MatchDotTargetArgs(((Compound)exp__).cdr, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	/// <summary>
	/// The first argument goes to m257686; the remaining arguments go on under id 38.
	/// </summary>
	public Flowable MatchDotTargetArgs(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		if ((exp__ != Compound.nil))
		{
			Flowable stream__ = (m257686(exp__.car, cframe, env, globals));
			SegmentMatchClosure this__ = this;
			int methodId__ = 38;
			object[] env__ = new object[]{exp__.cdr, env, globals};
			return stream__.flatmap(new GenericInternalFunction(this__, methodId__, env__));
} else {
			return KStream.theEmptyStream;
}
	}

	/// <summary>
	/// Accepts only a one-element list and matches its element as an IdKey form.
	/// </summary>
	public Flowable MatchSingleDotMember(Compound exp__, Frame cframe, Environment env, Globals globals)
	{
		if (!((exp__ == Compound.nil) || !((exp__.cdr == Compound.nil))))
		{
			return (MatchDotMemberId(exp__.car, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	public Flowable MatchDotMemberId(Sexp exp__, Frame cframe, Environment env, Globals globals)
	{
		// The arguments of the IdKey form are passed to m257688; a different functor yields the
		// empty stream.
		if ((exp__ = WfeHelper.wfeFunctorCheckExpression(exp__, RuleSymbols.IdKey)) != null)
		{
			return (m257688(((Compound)exp__).cdr, cframe, env, globals));
} else {
			return KStream.theEmptyStream;
}
	}

	#endregion
}
}
