/*
 * Matches s-expression lists against fixed patterns and turns the bindings into result streams,
 * where KStream.theEmptyStream means no match and a Frame stands for one successful set of
 * bindings. Scanning methods bind a SegmentAtom into the frame, grow its end one cell at a time
 * with setEnd, and at each position try a completion step; the first non-empty result is
 * interleaved with a GenericPromise holding the same arguments and the frame from before the
 * segment binding. Frames are extended only through addBinding and handed down each call chain.
 * ExecuteMatcher runs BuildMatchFrames, stores its result under IfCodeSymbol and then builds a
 * nested template that reads that variable, so it has to be defined first.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
public partial class SegmentMatchClosure :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
		/// <summary>
		/// Scans exp for a segment bound under ImpSymbol, returning the first non-empty completion
		/// interleaved with a promise, or the completion at the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAndInterleave( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame as it was before the segment binding, so the deferred promise
			// receives the unextended frame rather than the one holding seg.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe__ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// The segment starts empty: both its start (iseg) and its end (exp) are the same cell.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding is added once, before the loop; after this only seg.setEnd is called as
			// the scan advances.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ImpSymbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				// CompleteRemainingMatch succeeds only when exp is nil, and the loop runs only
				// while exp is not nil, so this test yields the empty stream at every loop step; a
				// non-empty result is passed to interleave with a GenericPromise carrying this
				// closure, a numeric tag, exp, iseg, the saved frame, env and globals.
				if (!((res = CompleteRemainingMatch(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, exp, iseg, cframe__, env, globals));
				// Steps one cell and moves the segment end with it, so the segment covers iseg up
				// to but not including exp; for (a b c), after the first step the segment is (a)
				// and exp is (b c).
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Here exp is nil, so this returns the frame with the segment covering the whole list,
			// for (a b c) the segment (a b c); an empty list gives an empty segment and still
			// succeeds.
			return CompleteRemainingMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks that exp starts with exactly the elements of the segment already bound under
		/// ImpSymbol and that nothing follows; for a bound (a b), exp (a b) gives the frame while
		/// (a b c) and (a) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment2( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segEnd = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segStart = null;
			// Reads the first value of the ImpSymbol binding; anything other than a SegmentAtom
			// raises matcher error #3055.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(SymbolRegistry.ImpSymbol).firstValue();
			if (!(boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)boundValue;
			segEnd = sa.getEnd();
			segStart = sa.getStart();
		
			// Walks the bound segment by reference from its start cell until it reaches its end
			// cell, comparing each car with the matching car of exp using equalp.
			while (segStart != segEnd ) {
				// exp running out before the segment ends counts as a mismatch.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
					if (!(exp.car.equalp(segStart.car))) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				} else {
			
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				segStart = segStart.cdr;
				exp = exp.cdr;
			}
			// The remainder of exp left after the segment must be nil for the match to succeed.
			return this.CompleteMatchWithFrame(exp, cframe, env, globals);
		}

		/// <summary>
		/// Yields the frame when exp is nil, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteMatchWithFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Yields the frame only when exp is nil; MatchSegmentAndInterleave uses this as its
		/// per-position completion.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteRemainingMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression accepts exp against
		/// AttributeListMarkerSymbol; the returned expression's cdr, cast to Compound, is then
		/// matched as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPatternSegment( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AttributeListMarkerSymbol)) != null)
					return DispatchSegmentMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr, cframe, env, globals);
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSegmentMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null value under AttSymbol makes the next match compare against that stored
			// segment; otherwise a new segment is scanned, starting at exp.
			if (cframe.getValue(SymbolRegistry.AttSymbol) != null)
		 	/* The segment has been previously bound */
				return MatchBoundSegmentForward(exp, cframe, env, globals);
			else
			return MatchSegmentForward(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans exp for a segment under AttSymbol in the same way MatchSegmentAndInterleave does
		/// under ImpSymbol, but with CompleteMatchTail as the completion step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForward( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved so the promise receives the frame from before the AttSymbol binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe__ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Empty segment from exp to exp, bound once and then widened through setEnd.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AttSymbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				// CompleteMatchTail needs exp to be nil, so no position inside the loop matches; a
				// non-empty result is passed to interleave together with a promise that carries
				// the current arguments.
				if (!((res = CompleteMatchTail(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, exp, iseg, cframe__, env, globals));
				// Widens the segment by one element, keeping its end at the current exp.
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so the frame is returned with the segment covering the whole list.
			return CompleteMatchTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Same element-by-element comparison as MatchBoundSegment2, but against the segment stored
		/// under AttSymbol and finished by CompleteForwardMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentForward( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segEnd = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segStart = null;
			// The AttSymbol binding must hold a SegmentAtom; any other value throws error #3055.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(SymbolRegistry.AttSymbol).firstValue();
			if (!(boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)boundValue;
			segEnd = sa.getEnd();
			segStart = sa.getStart();
		
			// Compares cars with equalp until the bound segment's end cell is reached by
			// reference.
			while (segStart != segEnd ) {
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
					if (!(exp.car.equalp(segStart.car))) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				} else {
			
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				segStart = segStart.cdr;
				exp = exp.cdr;
			}
			// The match succeeds only when exp has nothing left after the segment.
			return this.CompleteForwardMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Yields the frame for an exhausted exp, otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteForwardMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Yields the frame only when exp is nil; MatchSegmentForward uses it as its completion
		/// step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteMatchTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedPattern( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Continues only when wfeFunctorCheckExpression accepts exp against SeqSymbol; the cdr
			// of its result is the list to scan.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqSymbol)) != null)
					return StartSegmentMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr, cframe, env, globals);
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Uses the list head as both segment start and scan position, so the leading segment
			// begins empty.
			return MatchLeadingSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds under EwisSetSymbol a leading segment of all elements before the last, and matches
		/// the last element on its own; for (a b c) the test fails at (a b c) and (b c) and reaches
		/// (c) with the segment set to (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe__ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EwisSetSymbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				// MatchSingleElement succeeds only on a one-element list, so only the final
				// position can produce a result; that result is passed to interleave with a
				// promise carrying the current exp, iseg and the saved frame.
				if (!((res = MatchSingleElement(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
					return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, exp, iseg, cframe__, env, globals));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// After the loop exp is nil, which MatchSingleElement rejects; an empty list, or one
			// whose last element fails, gives the empty stream.
			return MatchSingleElement(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one remaining element and matches that element against the method
			// pattern.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchPatternFunctor(exp.car, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Continues only when wfeFunctorCheckExpression accepts the element against
			// MethodMarkerSymbol, then passes the cdr of its result on for positional binding.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol)) != null)
					return BindThreeElementPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr, cframe, env, globals);
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least four elements: it skips the first two, binds the third and the fourth,
		/// and passes the rest on; for (p q r s t u), SetArgsSymbol gets r, SetStmtSymbol gets s
		/// and the rest is (t u).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeElementPattern( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first two elements are skipped unbound, but each must be present or the match
			// fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The third element is bound under SetArgsSymbol; BuildMatchFrames later reads the
				// head of this variable.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SetArgsSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The fourth element is bound under SetStmtSymbol, which ExecuteMatcher places in
				// the If branch of its template.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SetStmtSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Any rest, including an empty one, is accepted as the trailing segment.
			return BindRestSegment2(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment2( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Modifiers1Symbol to a segment from exp to nil, covering all remaining elements
			// or none, and returns the extended frame as the single result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
		}

		/// <summary>
		/// Defines IfCodeSymbol as the result of BuildMatchFrames and calls forceAllSolutions on
		/// it, then builds a template that looks that variable up, so the definition must come
		/// before the lookups.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatcher( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.IfCodeSymbol, this.BuildMatchFrames(env, globals))).forceAllSolutions();
			// The nesting is Segment applied to SetPropertyMarker applied to Attributes followed
			// by one Seq entry, which wraps If applied to the list IfCode, SetStmt and ElseMarker
			// applied to LetStmt; crossCons and crossAppend build each argument list, and nil ends
			// each one.
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.SetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossAppend(env.lookupVariable(SymbolRegistry.SeqSymbol).apply(env.lookupVariable(SymbolRegistry.IfSymbol).apply(env.lookupVariable(SymbolRegistry.IfCodeSymbol).crossCons(env.lookupVariable(SymbolRegistry.SetStmtSymbol).crossCons(env.lookupVariable(SymbolRegistry.ElseMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.LetStmtSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Matches the head of SetArgsSymbol, extends env with the first resulting frame and builds
		/// a call expression that reads names from that frame; without a match it builds only the
		/// call, with no And/Not check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchFrames( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the SetArgsSymbol value is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.SetArgsSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Matching starts from the empty PairFrame, so the frame that results holds only
			// bindings from this match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first solution is used: its head is cast to Frame and adjoined to env, so
			// the lookups below resolve against it.
			if ((res = MatchHeadPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
				// The one-element list holding IsReferenceMethodName is built on first use and
				// stored in WellKnownAtoms.CachedCompound04, so later calls reuse the same list.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound isReferenceArgs = WellKnownAtoms.CachedCompound04;
				if (isReferenceArgs == null) {
					isReferenceArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.IsReferenceMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					WellKnownAtoms.CachedCompound04 = isReferenceArgs;
				}
				// Same lazy caching for the list holding StringKeyword in CachedCompound03, which
				// only the success branch needs.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound stringKeywordArgs = WellKnownAtoms.CachedCompound03;
				if (stringKeywordArgs == null) {
					stringKeywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.StringKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					WellKnownAtoms.CachedCompound03 = stringKeywordArgs;
				}
				// Builds And over two parts: Call of IdMarker(IsReference) with one Param wrapping
				// IdMarker of a generated case-sensitive value string, and Not of TypeofIs
				// comparing a second generated string's IdMarker with UserType(StringKeyword).
				return env.lookupVariable(SymbolRegistry.AndSymbol).apply(env.lookupVariable(SymbolRegistry.CallSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(isReferenceArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.GenerateCaseSensitiveValueStringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NotSymbol).apply(env.lookupVariable(SymbolRegistry.TypeofIsSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.GenerateCaseSensitiveValueStringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.UserTypeSymbol).apply(stringKeywordArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else {
				// Without a match, env is still extended with a frame taken from the empty
				// PairFrame before the lookups below.
				res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound isReferenceArgs = WellKnownAtoms.CachedCompound04;
				if (isReferenceArgs == null) {
					isReferenceArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.IsReferenceMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					WellKnownAtoms.CachedCompound04 = isReferenceArgs;
				}
				// Only the Call part of the success template is built here, with no And and no
				// type check.
				return env.lookupVariable(SymbolRegistry.CallSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(isReferenceArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.GenerateCaseSensitiveValueStringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}

		/// <summary>
		/// Continues only when wfeFunctorCheckExpression accepts exp against ArgsMarkerSymbol, then
		/// passes the cdr of its result to EvaluateClosure with the given frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgsMarkerSymbol)) != null)
					return EvaluateClosure((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr, cframe, env, globals);
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
