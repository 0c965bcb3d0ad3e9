/*
 * Pattern matchers that walk parsed s-expressions and return a stream of binding frames, where the
 * shared empty stream means no match and a bare extended frame is a single successful match. Each
 * Match method checks one layer, either a functor form or an argument list, then hands the inner
 * part to the next matcher. Multi-step argument lists are chained with flatmap and numbered
 * continuations that carry the remaining tail, env and globals. The two Scan methods try every
 * position of a Seq body and bind SymbolS0 to the prefix before the matching element, deferring
 * the remaining positions in a promise. Together they recognise an assignment whose target is a
 * Dot over a ValInArray over a Dot ending in the SeriesName id, with the CustomVertAxisName id as
 * the member.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.PatternMatching2 {
    public partial class PatternClosure : ClosureAtom {
		/// <summary>
		/// Only a SegmentAtom can match; its list value is unpacked for the head binding, and any
		/// other expression gives the empty stream.
		/// </summary>
		public Flowable MatchAnythingSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return BindAnythingHead(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two elements: the first is bound to AnythingSymbol and the second must be
		/// a Seq form, so both a one-element and a three-element list fail.
		/// </summary>
		public Flowable BindAnythingHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool noMatch = exp == Compound.nil;
			if (!noMatch) {
				cframe = cframe.addBinding(new Binding(CommonSymbols.AnythingSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			 else {
				return KStream.theEmptyStream;
			}
			// After the head is consumed, the remainder must hold exactly one element.
			noMatch = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!noMatch) {
				return MatchSeqForm(exp.car, cframe, env, globals);
			}
			 else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSeqForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression returns null on mismatch, so the null test filters the
			// form and its cdr gives the Seq arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.SeqSymbol)) != null) {
				return MatchSeqBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSeqBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ScanSeqAssignments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds a position in the Seq body where an assignment form matches, with iseg fixed at
		/// the body start and exp as the current position. Example: for a body of (a b X c), where
		/// only X matches, exp steps past a and b, setEnd stretches S0 to cover (a b), and the
		/// match at X is then returned.
		/// </summary>
		public Flowable ScanSeqAssignments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The frame from before S0 is bound is kept so the deferred alternative starts without
			// this binding.
			Frame preFrame = cframe;
			Flowable result = null;
			SegmentAtom newSeg = new SegmentAtom(iseg, exp);
			// The bound segment is the same object that setEnd updates below, so S0 always
			// reflects the current prefix.
			cframe = cframe.addBinding(new Binding(CommonSymbols.SymbolS0, (Flowable)(newSeg)));
			while (exp != Compound.nil) {
				result = MatchAssignmentAt(exp, cframe, env, globals);
				// Reference comparison with the shared empty-stream instance is how a failed
				// attempt is detected.
				if (result != KStream.theEmptyStream) {
					// The first match found is returned at once, interleaved with a promise
					// holding this position, the body start and preFrame, so later positions are
					// explored only when the stream is pulled further.
					return result.interleave(new GenericPromise(this, 33, new System.Object[]{exp, iseg, preFrame, env, globals}));
				}
				exp = exp.cdr;
				newSeg.setEnd(exp);
			}
			// The loop exits only when exp is nil, and MatchAssignmentAt yields the empty stream
			// on nil.
			return MatchAssignmentAt(exp, cframe, env, globals);
		}
		public Flowable MatchAssignmentAt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// The element at this position must be an assign-operator form, and each frame it
				// yields is passed with the element's tail to the numbered continuation.
				return MatchAssignOperatorForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRestSegmentFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SymbolS1 to the segment from exp to the end of the list, and the extended frame is
		/// itself the one result; iseg is not read.
		/// </summary>
		public Flowable BindRestSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(CommonSymbols.SymbolS1, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchAssignOperatorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AssignOperatorSymbol)) != null) {
				return MatchAssignTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first assignment argument must match the axis Dot form, and the remaining arguments
		/// go to the continuation.
		/// </summary>
		public Flowable MatchAssignTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchAxisDotForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on exactly one remaining argument, which is bound to VarSymbol.
		/// </summary>
		public Flowable BindAssignedVar(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(CommonSymbols.VarSymbol, (Flowable)(exp.car)));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAxisDotForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null) {
				return MatchAxisDotOwner(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The owner of the axis Dot must be a ValInArray form, and the remaining Dot arguments go
		/// to the continuation.
		/// </summary>
		public Flowable MatchAxisDotOwner(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchValInArrayForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Dot must have exactly one member argument left, and it must be an Id form.
		/// </summary>
		public Flowable MatchAxisMemberArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchAxisIdForm(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAxisIdForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null) {
				return MatchCustomVertAxisName(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCustomVertAxisName(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds without new bindings only when the Id has one argument that is equalp to
			// the CustomVertAxisName constant.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(TeeChartMappingNames.CustomVertAxisName)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValInArrayForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.ValInArraySymbol)) != null) {
				return MatchValInArrayTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first ValInArray argument must be the series Dot form, and the rest are passed to
		/// the continuation.
		/// </summary>
		public Flowable MatchValInArrayTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchSeriesDotForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must remain, and it is bound to IndexSymbol.
		/// </summary>
		public Flowable BindIndexArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(CommonSymbols.IndexSymbol, (Flowable)(exp.car)));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSeriesDotForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null) {
				return MatchSeriesDotArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two Dot arguments: the first is bound to ChartSymbol, and the second must
		/// be an Id naming SeriesName.
		/// </summary>
		public Flowable MatchSeriesDotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool noMatch = exp == Compound.nil;
			if (!noMatch) {
				cframe = cframe.addBinding(new Binding(CommonSymbols.ChartSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			 else {
				return KStream.theEmptyStream;
			}
			noMatch = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!noMatch) {
				return MatchSeriesIdForm(exp.car, cframe, env, globals);
			}
			 else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSeriesIdForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null) {
				return MatchSeriesName(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSeriesName(Compound exp, Frame cframe, Environment env, Globals globals) {
			// A one-argument Id equalp to the SeriesName constant matches, and the frame is
			// returned unchanged.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(TeeChartMappingNames.SeriesName)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFlatMapSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchFlatMapSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first segment element is matched by FlatMapForm, and each resulting frame continues
		/// with the rest of the segment.
		/// </summary>
		public Flowable MatchFlatMapSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return FlatMapForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument is accepted, and it must be a Seq form.
		/// </summary>
		public Flowable MatchSingleSeqArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchSegmentSeqForm(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentSeqForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.SeqSymbol)) != null) {
				return MatchSegmentSeqBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentSeqBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ScanSeqSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same position scan as ScanSeqAssignments, including the shared S0 prefix and
		/// the deferred promise, but tests each position with ExpectSegmentSequence.
		/// </summary>
		public Flowable ScanSeqSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame preFrame = cframe;
			Flowable result = null;
			SegmentAtom newSeg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CommonSymbols.SymbolS0, (Flowable)(newSeg)));
			while (exp != Compound.nil) {
				result = MatchSegmentSequenceAt(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream) {
					return result.interleave(new GenericPromise(this, 27, new System.Object[]{exp, iseg, preFrame, env, globals}));
				}
				exp = exp.cdr;
				newSeg.setEnd(exp);
			}
			return MatchSegmentSequenceAt(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentSequenceAt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return ExpectSegmentSequence(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the evaluation with the segment start and the current position both set to the
		/// head of exp.
		/// </summary>
		public Flowable EvaluateSegmentSequenceFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateSegmentSequence(exp, exp, cframe, env, globals);
		}
	}
}
