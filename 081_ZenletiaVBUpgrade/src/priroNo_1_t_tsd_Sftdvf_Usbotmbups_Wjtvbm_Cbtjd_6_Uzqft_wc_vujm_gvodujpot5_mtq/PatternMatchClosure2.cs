/*
 * Implements a closure with four clauses, chosen by closureid. Each clause first matches the
 * incoming argument list into a binding frame and, on success, runs its body in env extended by
 * that frame. Clauses 0 and 2 accept any single argument and yield FALSE. Clause 1 accepts a
 * single argument that passes an isType test and keeps it only when an applied call returns a term
 * with functor m50014. Clause 3 binds its argument, computes and forces a value, then searches the
 * segment argument of another applied result for a matching element. Lazy continuations re-enter
 * through call by small integer labels, and a failed head match falls through to the tail of
 * apply.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	#region Closure PatternMatchClosure2
	/// <summary>
	/// Instances differ only by closureid and the env given to the base; getcopy rebuilds one over
	/// another env.
	/// </summary>
	[Serializable]
	public class PatternMatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Head match for clause 3. It succeeds only on a one-element argument list whose element
		/// passes AMHelper.isType with m50434, returning a fresh frame that binds m49716 to that
		/// element. An empty list, a longer list or a failed type test gives theEmptyStream, which
		/// apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting from PairFrame.nil means the frame holds only this clause's binding; apply
			// adjoins it to env.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.m50434, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49716, exp.car));
					return cframe;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of clause 3. Builds the list (value of m49716, value of m50408) with crossCons,
		/// applies the value of z150407 to it and forces every solution before binding the result
		/// to m50406. The define must come before HasSolution, which looks m50406 up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAndForceSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(SymbolCatalog.m50406, env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons(env.lookupVariable(SymbolCatalog.m50408).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			return HasSolution(env, globals);
		}

		/// <summary>
		/// Applies the value of m50148 to (value of m49716, value of m50406) and keeps only the
		/// first solution via getHead, then matches that term against the m50148 pattern. Any
		/// non-empty match yields TRUE, otherwise FALSE; the frames found are not returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfelement = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons(env.lookupVariable(SymbolCatalog.m50406).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable intResult = null;
			// Starting from an empty frame means MatchArgumentList binds m49716 from the returned
			// term itself, not from env.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame intFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((intResult = MatchExpression(wfelement, intFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else
			{
				intResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null unless the term has functor m50148, so
		/// only such terms pass their argument list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments: the first is bound to m49716 and the second must be the
		/// last. Example: args (x s) bind m49716=x and go on with s, while (x) or (x s t) give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49716, exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return MatchSegmentArgument(exp.car, cframe, env, globals);
		}

		/// <summary>
		/// The second argument must be a SegmentAtom, whose elements are then scanned as a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Cursor and segment start both begin at the first element, so the prefix segment starts
		/// out empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each position of the segment in turn for an element that matches. maxseg spans
		/// from iseg up to the cursor exp and is bound to m50426; each non-matching element moves
		/// the cursor one step and stretches maxseg over it. On the first match, the result is
		/// interleaved with a label 3 promise that resumes the search from the next element, so
		/// later solutions are produced lazily.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame before the m50426 binding is kept so that the resumed search binds its own
			// new prefix segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ires = null;
			// setEnd below changes this atom in place, and the frame bound to it sees the change;
			// changes stop once a match returns.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom maxseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50426, maxseg));
			// Example: for segment (a b c) where only b matches, a fails and the cursor moves to
			// (b c) with maxseg covering (a). Then b matches, giving m50426=(a), and the promise
			// later resumes from (c).
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((ires = MatchRemainingElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return ires.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, iseg, fr, env, globals));
				else
				{
					exp = exp.cdr;
					maxseg.setEnd(exp);
				}
			}
			// Reached only when the cursor is nil. MatchRemainingElements returns theEmptyStream
			// for nil, so a segment with no matching element yields no frames.
			return MatchRemainingElements(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the cursor and then, through flatmap with label 2, binds the
		/// elements after it in each resulting frame. An empty cursor gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchElement(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through label 2 with the frame from MatchElement; exp is the list after the
		/// matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The SegmentAtom runs from exp to Compound.nil, covering the whole rest of the list bound
		/// to z150153; after b matches in (a b c) it holds (c). The returned frame serves as the
		/// single-solution stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150153, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// An element must itself be an m50148 term; its arguments go to MatchEqualityPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
				return MatchEqualityPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments, the first equalp to the value already bound to m49716 in
		/// this frame; on success, z150413 is bound to the second. Example: with m49716=x, an
		/// element with args (x v) binds z150413=v, while (y v) or (x) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualityPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (cframe.getBinding(SymbolCatalog.m49716).firstValue().equalp(exp.car))
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150413, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Head match for clause 2: accepts exactly one argument and binds nothing, returning an
		/// empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return frame;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of clause 2: yields FALSE whatever env holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NeverMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Head match for clause 1: takes a one-element list whose element passes
		/// MatchTypedVariable. ApplyMatchResult then filters the frame, so this returns either
		/// frames that satisfy the body check or theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ApplyMatchResult(MatchTypedVariable(exp.car, frame, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates the body in env extended by the match frame; matchresult must be a Frame, as
		/// MatchTypedVariable returns. An empty body result gives empty. A singleton result keeps
		/// matchresult unless it is FALSE. A result with more values is flatmapped through label 0,
		/// which applies the same test per value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				flowable = null;
				if ((flowable = EvaluateClauseBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (flowable.isSingletonStream())
					if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						flowable = matchresult;
					else
						flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					flowable = flowable.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
				return flowable;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckFormulaHolds(env, globals);
		}

		/// <summary>
		/// Binds z150097 to the argument when AMHelper.isType with z150099 accepts it; otherwise
		/// there is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.z150099, exp, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150097, exp));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormulaHolds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes m49784 and the value of z149785 to MUtils.the_sexecuting, applies the result
			// to the one-element list (value of z150097) and keeps the first solution. The outcome
			// is TRUE if that term has functor m50014 with exactly one argument, else FALSE.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfelement = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable intResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame intFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((intResult = MatchFormulaCall(wfelement, intFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else
			{
				intResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormulaCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50014)) != null)
				return ReturnFrameIfSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument returns the frame unchanged; zero, two or more give
			// theEmptyStream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of clause 1 when exp is not EndMarker, and of the label 1 continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlwaysTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}

		/// <summary>
		/// Head match for clause 0: the same one-argument check as clause 2, with an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return frame;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of clause 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlwaysFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Re-entry point for deferred work. The label picks the continuation to run, and state
		/// holds the values given to the GenericPromise or GenericInternalFunction constructor, in
		/// that order. arg is the stream value passed in, used by labels 0, 1 and 2.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			switch(label)
			{
				case 3:
					// Label 3, the promise from MatchSegmentElements: state is [cursor, segment
					// start, earlier frame, env, globals]. Resuming from cursor.cdr skips the
					// element that just matched.
					flow = MatchSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 2:
					// Label 2, the flatmap in MatchRemainingElements: state is [list after the
					// matched element, env, globals], and arg is a frame from MatchElement.
					flow = BindSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 1:
					// Label 1, the flatmap in clause 1 at EndMarker: adjoins the head of each
					// frame to env and yields TRUE for it; state[0] is globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					flow = AlwaysTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					// Label 0, the flatmap in ApplyMatchResult: state[0] is the match frame, which
					// is kept for each body value that is not FALSE and dropped for FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						flow = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}
			return flow;
		}

		/// <summary>
		/// Selects which clause apply runs; set by the constructor.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; every method receives it per call.
		/// </summary>
		public PatternMatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		:
			base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the clause chosen by closureid. Its head match turns args into a frame, and on
		/// success the body runs in env adjoined with the head of that result. exp serves as the
		/// fallback when no clause matched: EndMarker yields theEmptyStream, a SymbolAtom is
		/// returned as is, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(closureid)
			{
				case 3:
					result = MatchSingleVariable(args, env, globals);
					// MatchSingleVariable returns a single frame, so its head is the whole match.
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						flow = RunAndForceSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
					break;
				case 2:
					result = MatchEmptyPattern(args, env, globals);
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						flow = NeverMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
					break;
				case 1:
					result = MatchPredicate(args, env, globals);
					// Clause 1: an ordinary call yields one TRUE once any frame survives. With
					// EndMarker, each surviving frame becomes a TRUE through label 1, so the
					// caller gets one result per frame.
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.EndMarker)
							flow = AlwaysTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
						else
							flow = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
					break;
				case 0:
					result = MatchNoArguments(args, env, globals);
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						flow = AlwaysFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
					break;
				default:
					break;
			}
			// result is theEmptyStream only when the head match failed, which for clause 1
			// includes a body check that rejected every frame.
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolCatalog.EndMarker)
					flow = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					// A non-EndMarker fallback must be a symbol; any other value throws.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						flow = exp;
					else
						throw new OutOfTheLanguageException(exp);
				}
			return flow;
		}

		/// <summary>
		/// Builds a new instance with the same closureid over the given env; the null globals is
		/// ignored by the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternMatchClosure2(closureid, env, null);
		}

	}
	#endregion

}
