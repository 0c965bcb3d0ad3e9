/*
 * Matches nested s-expression forms against fixed shapes and returns a stream of binding frames,
 * one for each way the shape fits. Each chain first checks that a form's functor is a given marker
 * symbol and takes its argument list. It then tries every split point of that list: the leading
 * part is bound as a SegmentAtom under one of the S-symbols, and the remainder goes to the next
 * matcher. Failure is KStream.theEmptyStream, compared by reference; success is a frame, which
 * these methods return directly as a Flowable. Once one split succeeds, the later split points are
 * wrapped in a GenericPromise and interleaved with the matches found so far, and element-then-rest
 * steps chain through flatmap with a GenericInternalFunction continuation.
 */
using System;
using System.ComponentModel.Design;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures25
{
	public partial class CompiledClosure: ClosureAtom
	{
		/// <summary>
		/// Binds S10 to all of exp without any matching step, and returns the extended frame as the
		/// result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is passed as both the list and the segment start, as every one-line entry
			// wrapper here does.
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment ends at Compound.nil, so it spans every remaining element; for (a b) it
			// covers both a and b.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S10, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Entry for a PropLetMarker form: its arguments are searched for a split whose remainder
		/// is exactly one SeqMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp does not pass the PropLetMarker
			// check; otherwise its result replaces exp and is read as a Compound.
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PropLetMarker))) != null)
			{
				// The cdr drops the functor and leaves the argument list; the cast throws
				// InvalidCastException if that tail is not a Compound.
				return MatchSequenceEntries(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)exp).cdr), cframe, env, globals);
			}
			else
			{
				// The shared empty stream is the failure value that every caller tests by
				// reference.
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEntries(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSequenceSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split of exp into a prefix, bound to S6, and a remainder that
		/// MatchLastElement must accept, returning the first non-empty result joined with a
		/// deferred search over the later splits.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			// startFrame keeps the frame from before this level's binding, because cframe is
			// replaced below and the deferred search must begin without S6 bound.
			startFrame = cframe;
			matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			// The segment runs from iseg up to exp; on entry both are the same cell, so it starts
			// empty.
			segment = new SegmentAtom(iseg, exp);
			// The binding holds this segment object itself, so the setEnd calls below widen what
			// S6 shows in cframe without building a new frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S6, segment));
			while (exp != Compound.nil)
			{
				// Any result other than the empty stream, whether a frame or a longer stream,
				// means this split point matched.
				if ((object)((matches = MatchLastElement(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					// The promise captures the current exp, iseg and the pre-binding startFrame
					// rather than cframe, so the later split points are not computed here but
					// interleaved on demand.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 56, new System.Object[]{ exp, iseg, startFrame, env, globals}));
				}
				// Each step moves one element from the remainder into the segment: for (a b c) the
				// segment grows from empty to (a), (a b), (a b c) while the remainder shrinks to
				// (b c), (c), nil.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// After the loop exp is nil and the segment covers the whole list; MatchLastElement
			// rejects nil, so this returns the empty stream.
			return MatchLastElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts exp only when it holds exactly one element, such as (x) but not () or (x y), and
		/// passes that element on as a candidate SeqMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp) != (object)Compound.nil && ((object)(exp).cdr) == (object)Compound.nil)
			{
				return MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a SeqMarker form and continues with its argument list; any other expression
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker))) != null)
			{
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the S7 split search over a SeqMarker form's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search as MatchSequenceSegments but bound to S7; here the remainder need not
		/// be one element, since MatchPrefixThenRest checks only its first element and hands the
		/// rest to a continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			startFrame = cframe;
			matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = new SegmentAtom(iseg, exp);
			// A fresh segment per call means each deferred resumption binds its own S7 instead of
			// widening one that earlier results already hold.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S7, segment));
			while (exp != Compound.nil)
			{
				if ((object)((matches = MatchPrefixThenRest(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					// Only the first successful split is returned directly; the rest wait in the
					// promise built from startFrame.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 55, new System.Object[]{ exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				// The segment's end follows exp, so the S7 binding always shows exactly the
				// elements skipped so far.
				segment.setEnd(exp);
			}
			return MatchPrefixThenRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the remainder's first element as a GotoMarker form, then flatmaps each resulting
		/// frame through the continuation; an empty remainder fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp) != (object)Compound.nil)
			{
				// exp.cdr is captured before matching, so for a remainder (g s1 s2) whose g is the
				// GotoMarker form, the continuation gets (s1 s2) together with env and globals.
				return MatchTailOfFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 54, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the S8 split search over exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOrderedSegmentsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search binding S8, where each remainder must begin with a LabelMarker form that
		/// MatchTrailingPattern accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			startFrame = cframe;
			matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = new SegmentAtom(iseg, exp);
			// As in the other split loops, S8 is bound once and then widened in place by setEnd.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S8, segment));
			while (exp != Compound.nil)
			{
				if ((object)((matches = MatchTrailingPattern(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					// Deferred resumption starts from startFrame, so S8 is rebound there instead
					// of kept from this frame.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 53, new System.Object[]{ exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// With exp at nil, MatchTrailingPattern returns the empty stream, so a list with no
			// fitting split yields no frames.
			return MatchTrailingPattern(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the first element as a LabelMarker form and flatmaps each resulting frame
		/// through the continuation, which receives the elements after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp) != (object)Compound.nil)
			{
				// For (l s1) where l is the LabelMarker form, the continuation gets (s1); for (l)
				// it gets Compound.nil.
				return MatchCarOfPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 52, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds S9 to all of exp, from exp to the list end, and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As with S10, the segment ends at Compound.nil, so it always reaches the end of the
			// list.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S9, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a LabelMarker form only when its single argument equals the current value of X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCarOfPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.LabelMarker))) != null)
			{
				// The argument list after the functor goes to the single-value test; the cast
				// throws if that tail is not a Compound.
				return ReturnFrameIfSingleMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns cframe unchanged as a one-frame result when exp has exactly one element and that
		/// element is equalp to the first value bound to X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfSingleMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length test runs first, so an empty or longer argument list fails before X's
			// binding is read.
			if ((object)(exp) != (object)Compound.nil && ((object)(exp).cdr) == (object)Compound.nil && cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a GotoMarker form only when its single argument equals the current value of X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailOfFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.GotoMarker))) != null)
			{
				return ReturnFrameIfMatchingTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test as ReturnFrameIfSingleMatch: one argument that is equalp to X's first bound
		/// value gives cframe, else the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMatchingTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For X bound to L, an argument list (L) matches but (L M) and () do not.
			if ((object)(exp) != (object)Compound.nil && ((object)(exp).cdr) == (object)Compound.nil && cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for a PropSetMarker form: its arguments are split so that the remainder is exactly
		/// one SeqMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorWithStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PropSetMarker))) != null)
			{
				// The PropSetMarker form's arguments become the list that MatchStartSegments
				// splits under S1.
				return MatchStartSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchStartSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search binding S1 over the PropSetMarker arguments, where each remainder must be a
		/// single SeqMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			startFrame = cframe;
			matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = new SegmentAtom(iseg, exp);
			// S1 is bound once here; setEnd below changes which prefix it shows at each attempt.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, segment));
			while (exp != Compound.nil)
			{
				// MatchStartTail accepts only a one-element remainder, so at most the last split
				// point can succeed in a single pass.
				if ((object)((matches = MatchStartTail(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					// Later split points are deferred and rebuilt from startFrame, which lacks the
					// S1 binding.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 51, new System.Object[]{ exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, and MatchStartTail rejects nil, so this returns the empty stream.
			return MatchStartTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires exactly one element and hands it to MatchStartElement; (x) passes, () and (x y)
		/// do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp) != (object)Compound.nil && ((object)(exp).cdr) == (object)Compound.nil)
			{
				return MatchStartElement(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a SeqMarker form and searches its arguments with the S2 split loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker))) != null)
			{
				// The SeqMarker arguments become the list for MatchBodySegments; the cast throws
				// if they are not a Compound.
				return MatchBodySequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the S2 split search over exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBodySegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search binding S2, where each remainder must start with an element
		/// MatchBodyElement accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			startFrame = cframe;
			matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = new SegmentAtom(iseg, exp);
			// The prefix bound to S2 holds the elements before the point where body matching
			// begins.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2, segment));
			while (exp != Compound.nil)
			{
				// A non-empty result from MatchBodyTail ends the loop; the splits after it are
				// left for the promise.
				if ((object)((matches = MatchBodyTail(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					// The promise receives startFrame, so resuming does not inherit this call's S2
					// binding.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 50, new System.Object[]{ exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchBodyTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the first element with MatchBodyElement and flatmaps each resulting frame
		/// through a continuation that receives the remaining elements; an empty list fails at
		/// once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp) != (object)Compound.nil)
			{
				// exp.cdr, env and globals are fixed when the continuation is built; the frame
				// itself arrives from each flatmap step.
				return MatchBodyElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 49, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the S3 split search over exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBodySegmentsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search binding S3, where each remainder is handed to MatchBodyRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			startFrame = cframe;
			matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = new SegmentAtom(iseg, exp);
			// S3 is bound once and widened in place, as in every split loop here.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S3, segment));
			while (exp != Compound.nil)
			{
				// The first split whose remainder MatchBodyRest accepts is returned joined with
				// the deferred later splits.
				if ((object)((matches = MatchBodyRest(exp, cframe, env, globals))) != (object)KStream.theEmptyStream)
				{
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 48, new System.Object[]{ exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchBodyRest(exp, cframe, env, globals);
		}
	}
}
