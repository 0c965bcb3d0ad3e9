/*
 * Matches s-expression patterns against a rule's form and yields a stream of frames: an empty
 * KStream means no match, and a returned Frame is one match. Segment atoms are split into a head,
 * which is bound to CurrControl, and one remaining form. That form must be a Seq, AssignOp, DotKey
 * or IdKey functor, checked by WfeHelper, before its arguments are walked. Segment variables S0,
 * S1 and S2 are bound to SegmentAtom ranges of the argument list. The Interleave methods try each
 * split point of a list and merge the first non-empty match stream with a GenericPromise carrying
 * their position.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures16 {
	public partial class SegmentMatchClosure:ClosureAtom {
		/// <summary>
		/// Anything other than a SegmentAtom gives no matches; otherwise its list of elements is
		/// matched.
		/// </summary>
		public Flowable ExpandSegmentAtom( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp is SegmentAtom ) {
				return ExpandSingleBinding(((SegmentAtom) exp).segmentValue() , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The list must hold exactly two elements. The first is bound to CurrControl, and the
		/// frame must carry that binding before ExpandFunctorArguments runs. The second must be a
		/// Seq form. For (h x), h is bound and x is passed on; () or (h x y) yields the empty
		/// stream.
		/// </summary>
		public Flowable ExpandSingleBinding( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			bool ifTest12690932 = exp ==Compound.nil;
			if ( ! ifTest12690932) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.CurrControl, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			ifTest12690932 = exp ==Compound.nil || !(exp.cdr ==Compound.nil);
			if ( ! ifTest12690932) {
				return ExpandFunctorArguments(exp.car , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFunctorArguments( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			// wfeFunctorCheckExpression gives null when exp is not headed by the functor;
			// otherwise the result is cast to Compound and its cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp , RuleSymbols.Seq )) != null) {
				return ExpandSegmentList(((Compound)exp).cdr , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegmentList( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			return InterleaveSegments(exp, exp , cframe , env , globals );
		}
		/// <summary>
		/// S0 is bound once to seg, and setEnd then moves seg's end, so S0 in cframe grows without
		/// rebinding. For (a b c), S0 spans nothing while a is tried, then (a) while b is tried,
		/// then (a b) while c is tried. The first position whose FlatmapElements stream is
		/// non-empty returns at once.
		/// </summary>
		public Flowable InterleaveSegments( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
			// The frame from before S0 was bound is kept so the promise starts again from it.
			Frame ichurchFrame = cframe;
			Flowable matchStream;
			SegmentAtom seg = new SegmentAtom(iseg , exp );
			for (cframe = cframe.addBinding(new Binding(RuleSymbols.S0, seg)); exp != Compound.nil; exp =(Compound)exp.cdr, seg.setEnd(exp)) {
				if ((matchStream = FlatmapElements(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// The promise holds the current position, the list start and the unbound
					// frame; interleave merges its results with matchStream.
					return matchStream.interleave(new GenericPromise(this,  63, new Object[]{exp, iseg, ichurchFrame, env, globals}));
				}
			}
			// Here exp is nil, so this returns the empty stream.
			return FlatmapElements(exp, cframe, env, globals);
		}
		public Flowable FlatmapElements( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp !=Compound.nil) {
				// The head must be an AssignOp form. The rest of the list, env and globals go into
				// a GenericInternalFunction that flatmap applies to the head's results.
				return ExpandSplicedForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,  62, new Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandTailSegments( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			return BindSegmentTail(exp, exp , cframe , env , globals );
		}
		public Flowable BindSegmentTail( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
			// S1 spans from exp to the end of the list, because the end argument is nil. The
			// assignment only changes the local parameter, and the new frame is the single result.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.S1, new SegmentAtom(exp , (Compound)Compound.nil )));
		}
		public Flowable ExpandSplicedForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp , RuleSymbols.AssignOp )) != null) {
				return FlatmapSpliced(((Compound)exp).cdr , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable FlatmapSpliced( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp !=Compound.nil) {
				// Each argument of the AssignOp form must be a DotKey form. The remaining
				// arguments travel in the GenericInternalFunction through flatmap.
				return ExpandMatchedForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,  61, new Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSingleElement( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			// The list must hold exactly one element; the empty list and longer lists give no
			// matches.
			if ( ! (exp ==Compound.nil || exp.cdr !=Compound.nil)) {
				return FlatmapExpandedElement(exp.car , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable FlatmapExpandedElement( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			Flowable left = null;
			// Only a TRUE exp gives a frame here. The promise in InterleaveConditional adds the
			// other results, and flatmap then continues with the same exp.
			left = InterleaveConditional(exp , cframe , env , globals );
			return left.flatmap(new GenericInternalFunction(this,  60, new Object[]{exp, env, globals}));
		}
		public Flowable BindPlainValue( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			// Binds Mode to exp and returns the extended frame as the one result.
			cframe = cframe.addBinding(new Binding(RuleSymbols.Mode, exp));
			return cframe;
		}
		public Flowable InterleaveConditional( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			Frame ichurchFrame = cframe;
			Flowable left = null;
			left = RequireTrue(exp , cframe , env , globals );
			return left.interleave(new GenericPromise(this,  59, new Object[]{exp, ichurchFrame, env, globals}));
		}
		/// <summary>
		/// equalp is used rather than reference equality, so any value equalp to FALSE passes.
		/// </summary>
		public Flowable RequireFalse( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if ( ! exp.equalp(Globals.FALSE )) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable RequireTrue( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if ( ! exp.equalp(Globals.TRUE )) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ExpandMatchedForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp , RuleSymbols.DotKey )) != null) {
				return MatchBindingHead(((Compound)exp).cdr , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchBindingHead( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			// The first argument of the DotKey form must equal the first value bound to
			// CurrControl, which ExpandSingleBinding or BindHeadThenExpand bound earlier. With no
			// such binding, getBinding's behaviour decides what happens.
			bool ifTest12690932 = exp ==Compound.nil || !cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car);
			if ( ! ifTest12690932) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			// After the head, exactly one form must remain, and it must be an IdKey form.
			ifTest12690932 = exp ==Compound.nil || !(exp.cdr ==Compound.nil);
			if ( ! ifTest12690932) {
				return ExpandPairForm(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandPairForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp , RuleSymbols.IdKey )) != null) {
				return RequireMarkerSymbol(((Compound)exp).cdr , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable RequireMarkerSymbol( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			// Succeeds only for a one-element argument list whose element is equalp to
			// CompoundCache.MarkerSymbol. The frame is returned unchanged, so this is a test and
			// binds nothing.
			if ( ! (exp ==Compound.nil || exp.cdr !=Compound.nil || !exp.car.equalp(CompoundCache.MarkerSymbol ))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as ExpandSegmentAtom, but the Seq arguments are matched through
		/// InterleaveSegmentForms and EvaluateQuery.
		/// </summary>
		public Flowable ExpandAtomSegments( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp is SegmentAtom ) {
				return BindHeadThenExpand(((SegmentAtom) exp).segmentValue() , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Follows the same two-element rule as ExpandSingleBinding: the head goes to CurrControl
		/// and the single remaining form is passed on.
		/// </summary>
		public Flowable BindHeadThenExpand( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			bool ifTest12690932 = exp ==Compound.nil;
			if ( ! ifTest12690932) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.CurrControl, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			ifTest12690932 = exp ==Compound.nil || !(exp.cdr ==Compound.nil);
			if ( ! ifTest12690932) {
				return ExpandFunctorSegment(exp.car , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFunctorSegment( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp , RuleSymbols.Seq )) != null) {
				return ExpandFunctorForms(((Compound)exp).cdr , cframe , env , globals );
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFunctorForms( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			return InterleaveSegmentForms(exp, exp , cframe , env , globals );
		}
		/// <summary>
		/// Scans split points the same way as InterleaveSegments, with S0 as the growing prefix,
		/// but each suffix is tried with EvaluateQuery.
		/// </summary>
		public Flowable InterleaveSegmentForms( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
			Frame ichurchFrame = cframe;
			Flowable matchStream;
			SegmentAtom seg = new SegmentAtom(iseg , exp );
			for (cframe = cframe.addBinding(new Binding(RuleSymbols.S0, seg)); exp != Compound.nil; exp =(Compound)exp.cdr, seg.setEnd(exp)) {
				if ((matchStream = FlatmapSegmentForms(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return matchStream.interleave(new GenericPromise(this,  58, new Object[]{exp, iseg, ichurchFrame, env, globals}));
				}
			}
			return FlatmapSegmentForms(exp, cframe, env, globals);
		}
		public Flowable FlatmapSegmentForms( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp !=Compound.nil) {
				// EvaluateQuery is applied to the first element of the suffix, and the
				// GenericInternalFunction carries the rest.
				return EvaluateQuery(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,  57, new Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandQuotedForms( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			return InterleaveQuotedForms(exp, exp , cframe , env , globals );
		}
		/// <summary>
		/// Like InterleaveSegments, but the growing prefix is bound to S1, and suffixes are tried
		/// with EvaluateAnd.
		/// </summary>
		public Flowable InterleaveQuotedForms( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
			Frame ichurchFrame = cframe;
			Flowable matchStream;
			SegmentAtom seg = new SegmentAtom(iseg , exp );
			for (cframe = cframe.addBinding(new Binding(RuleSymbols.S1, seg)); exp != Compound.nil; exp =(Compound)exp.cdr, seg.setEnd(exp)) {
				if ((matchStream = FlatmapQuotedForms(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return matchStream.interleave(new GenericPromise(this,  56, new Object[]{exp, iseg, ichurchFrame, env, globals}));
				}
			}
			return FlatmapQuotedForms(exp, cframe, env, globals);
		}
		public Flowable FlatmapQuotedForms( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp !=Compound.nil) {
				// EvaluateAnd's results are flatmapped with a function holding the rest of the
				// suffix.
				return EvaluateAnd(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,  55, new Object[]{exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSpliceSegments( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			return BindSpliceSegments(exp, exp , cframe , env , globals );
		}
		public Flowable BindSpliceSegments( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
			// S2 is bound to the whole of exp through to the end of the list; iseg is not used.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.S2, new SegmentAtom(exp , (Compound)Compound.nil )));
		}
	}
}
