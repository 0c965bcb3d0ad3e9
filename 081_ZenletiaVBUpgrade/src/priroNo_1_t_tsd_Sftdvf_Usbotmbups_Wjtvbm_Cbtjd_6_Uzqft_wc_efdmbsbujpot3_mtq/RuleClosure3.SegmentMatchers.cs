/*
 * Pattern-matching steps for a rule closure over s-expression lists. Each step returns either a
 * Frame of bindings as its Flowable result, or KStream.theEmptyStream for failure. Entry steps
 * pass a form through WfeHelper.wfeFunctorCheckExpression and hand its argument list down a chain
 * of narrower steps. Segment steps bind a SegmentAtom marking a start and an end cell inside the
 * input list. If nothing is bound yet under the segment symbol, they bind a new segment and widen
 * it cell by cell; if one is bound, the input must repeat its elements exactly.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
	public partial class RuleClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Succeeds only when nothing is left. For the nil compound it returns the incoming frame
		/// unchanged; any remaining element, as in (x), yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The test is reference equality against the shared nil instance, like every
			// end-of-list test in these steps.
			if ((Object)exp == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Goes on only when wfeFunctorCheckExpression returns non-null for SymbolCatalog.m82350; a
		/// null from the check gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.m82350))) != null)
			{
				// The accepted expression is cast to a Compound, and only its cdr (the list after
				// the functor) goes on to MatchSegmentBody.
				return MatchSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Chooses the segment mode by whether the frame already holds a value for
		/// SymbolCatalog.m82346. A value means an earlier step fixed the segment and this input
		/// must repeat it; no value means a new segment is bound here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((Object)(cframe.getValue(SymbolCatalog.m82346)) != null)
			{
				return MatchSegmentFixed(exp, cframe, env, globals);
			}
			else
			{
				// exp is passed twice: once as the moving position and once as the fixed start of
				// the new segment.
				return this.MatchSegmentRepeated(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds a new segment starting at iseg and grows it one cell per pass, trying to finish
		/// the match after each growth.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRepeated(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Frame from before the segment binding, kept for the deferred alternative built
			// below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame redSaveCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			// Start and end are both exp at first, so the segment begins empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82346, seg));
			while ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Each pass tries to finish the match at the current position; on failure, the
				// position and the segment end both advance one cell.
				if ((Object)(flow = MatchRemainder(exp, cframe, env, globals)) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// When the remainder matches, the result is interleaved with a promise holding
					// the current position, the segment start and the saved frame. Later
					// alternatives are therefore produced only when the stream is forced.
					return flow.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), (17), new Object[] {
					exp,
					iseg,
					redSaveCframe,
					env,
					globals})));
				}
				// For input (a b c), the end moves to (b c), then (c), then nil, so after the loop
				// the segment covers a, b and c.
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Reached with exp at nil, so MatchRemainder succeeds with the frame bound to the
			// segment object whose end is now nil.
			return MatchRemainder(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the input against the segment already bound under m82346, element by element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFixed(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iEnd = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = null;
			// getBinding is used without a null check; MatchSegmentBody calls this only after
			// getValue found a value for the same symbol.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = cframe.getBinding(SymbolCatalog.m82346).firstValue();
			if (value is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)value;
				iEnd = segment.getEnd();
				iseg = segment.getStart();
			}
			else
			{
				// Any other kind of value under the segment symbol stops matching with an
				// exception rather than a failed stream.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks the bound segment from its start up to, but not including, its end cell,
			// compared by reference; elements are compared with equalp in order.
			while ((Object)(iseg) != (Object)(iEnd)) {
				if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					if ((!exp.car.equalp(iseg.car)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// Input that runs out first fails: a bound segment of a and b against input
					// (a) reaches nil after one step.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				iseg = iseg.cdr;
				exp = exp.cdr;
			}
			// Nothing may remain after the repeated elements. With the segment a b, input (a b)
			// succeeds and (a b d) fails in MatchSegmentEnd.
			return MatchSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Final check of the fixed path: the frame comes back unchanged only for nil input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((Object)(exp) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Completion test inside the widening loop of MatchSegmentRepeated; only nil input
		/// succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((Object)(exp) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for forms that pass the functor check against SymbolCatalog.ParseKey; the argument
		/// list goes to MatchSingleElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.ParseKey))) != null)
			{
				return MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Requires exactly one argument: an empty list, or a list with a second cell such as
			// (x y), fails before the element is looked at.
			if (((Object)(exp) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((Object)(exp.cdr) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchSexpElement(exp.car, cframe, env, globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The single argument must itself pass the functor check for SymbolCatalog.z182923;
			// its arguments become the sequence handed to MatchSegmentSequence.
			if ((Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.z182923))) != null)
			{
				return MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts the flattening walk with the sequence as both the current position and the
			// segment start.
			return this.MatchSegmentFlatten(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches successive list elements with MatchElement2 while recording the matched prefix
		/// as a segment, then passes the first rejected element and what follows to
		/// MatchSequenceTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// redcFrame carries the bindings produced by element matches and starts without the
			// segment binding; cframe receives the segment binding and is what the tail step gets.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame redcFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The segment under SymbolCatalog.z182363 starts empty and is widened after each
			// element that matches, so it covers the matched prefix.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182363, segExp));
			while ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Each element is matched against redcFrame, so bindings from earlier elements
				// carry forward. Once that frame holds an m82346 value, MatchSegmentHead takes the
				// fixed path and later elements must repeat that segment.
				if ((Object)(res = MatchElement2(exp.car, redcFrame, env, globals)) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if ((res).isSingletonStream())
					{
						// A single result is unwrapped and becomes the frame for the next element,
						// keeping the walk inside this loop.
						redcFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)(res).getHead());
					}
					else
					{
						// With several results, the rest of the walk is deferred: flatmap applies
						// a continuation carrying the already advanced position, the segment
						// start, env and globals to each result frame.
						return res.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), (16), new Object[] {
						exp,
						iseg,
						env,
						globals})));
					}
				}
				else
				{
					// The first rejected element ends the segment. That element and the rest go to
					// MatchSequenceTail with cframe, the frame holding the segment binding, not
					// the frames built by earlier element matches.
					return MatchSequenceTail(exp, cframe, env, globals);
				}
				// Runs only after a single-result match, since both other branches return.
				segExp.setEnd(exp);
			}
			// If every element matched, exp is nil here and MatchSequenceTail returns the empty
			// stream, so this walk yields results only when some element is rejected.
			return MatchSequenceTail(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Forwards the element unchanged to MatchSexpHead.
			return this.MatchSexpHead(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// For non-empty input, the first element must pass MatchSexpPrefix, and each resulting
			// frame is passed with the rest of the list, env and globals to a flatmap
			// continuation; empty input fails.
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchSexpPrefix(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), (15), new Object[] {
				exp.cdr,
				env,
				globals})));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first three list elements to SymbolCatalog.z183065, m82608 and m82866 in that
		/// order, failing as soon as the list runs short, then binds whatever remains as a segment.
		/// For (p q r s t) the symbols get p, q and r and the rest covers s and t; (p q) fails at
		/// the third check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z183065, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82608, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82866, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The rest may be nil, which gives an empty segment.
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds SymbolCatalog.z182245 to a segment running from exp to nil, the whole
			// remaining list, and returns the extended frame as the result; this step has no
			// failure branch.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182245, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Accepts a form that passes the functor check for SymbolCatalog.z183219, and, through
			// MatchPrefixEnd, only when it has no arguments.
			if ((Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.z183219))) != null)
			{
				return MatchPrefixEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An argument list with any element fails; an empty one returns the frame unchanged.
			if ((Object)(exp) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Same functor check as MatchSegmentCall against SymbolCatalog.m82350, but it
			// continues into the Alt segment steps used by the flattening walk.
			if ((Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.m82350))) != null)
			{
				return MatchSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Mirror of MatchSegmentBody: a value already under m82346 selects the fixed
			// comparison; otherwise a new segment is bound.
			if ((Object)(cframe.getValue(SymbolCatalog.m82346)) != null)
			{
				return MatchSegmentFixedAlt(exp, cframe, env, globals);
			}
			else
			{
				return this.MatchSegmentRepeatedAlt(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same widening loop as MatchSegmentRepeated, but it ends in MatchSequenceEnd and uses a
		/// different deferred call for further alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRepeatedAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame redSaveCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82346, seg));
			while ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if ((Object)(flow = MatchSequenceEnd(exp, cframe, env, globals)) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// As in MatchSegmentRepeated, the promise captures the frame from before the
					// segment binding, along with the position and segment start.
					return flow.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), (14), new Object[] {
					exp,
					iseg,
					redSaveCframe,
					env,
					globals})));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// With exp at nil, returns the frame whose m82346 segment spans from iseg to the end
			// of the list.
			return MatchSequenceEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same element-by-element comparison as MatchSegmentFixed, finishing in MatchAltEnd; a
		/// non-segment value under m82346 throws the same exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFixedAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iEnd = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = cframe.getBinding(SymbolCatalog.m82346).firstValue();
			if (value is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)value;
				iEnd = segment.getEnd();
				iseg = segment.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Reference walk to the bound end cell; a mismatch under equalp, or input that ends
			// early, fails.
			while ((Object)(iseg) != (Object)(iEnd)) {
				if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					if ((!exp.car.equalp(iseg.car)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				iseg = iseg.cdr;
				exp = exp.cdr;
			}
			return MatchAltEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when no input remains after the repeated segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((Object)(exp) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same nil test as MatchRemainder, used as the completion check of the Alt widening loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((Object)(exp) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
