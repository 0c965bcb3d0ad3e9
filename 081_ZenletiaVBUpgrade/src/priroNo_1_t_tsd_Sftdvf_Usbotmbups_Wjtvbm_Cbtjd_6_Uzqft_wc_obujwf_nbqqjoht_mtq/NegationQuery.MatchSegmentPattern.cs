/*
 * Matches s-expression patterns against a term by returning lazy streams of frames: a frame
 * (itself a Flowable) is one success, and KStream.theEmptyStream is failure. Functor tests go
 * through WfeHelper.wfeFunctorCheckExpression, which yields the matched compound, and its cdr is
 * then matched as an argument list. Segment matchers bind a SegmentAtom in the frame and mutate
 * its end while scanning, so later steps read the current prefix through that binding. The binding
 * made under ModifierAtom by MatchRepeatedSegment is the one MatchSegmentElements2 later reads
 * back, so that binding must exist before the comparison step runs. Further work is chained with
 * flatmap, or with interleave over a deferred GenericPromise.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq{
	[Serializable]
	public partial class NegationQuery : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Fails unless exp is a form headed by PercentVariableListAtom, then hands its argument
		/// list on to be checked against the segment already bound in the frame.
		/// </summary>
		public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			object checkPattern;
			if ((checkPattern = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentVariableListAtom))!=null) {
				return MatchSegmentPatternTail(((Compound)checkPattern).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentElements2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires ModifierAtom to be bound to a SegmentAtom and checks that exp begins with
		/// exactly that segment, element by element via equalp. For example, with the segment (x y)
		/// and exp (x y z), x and y match and (z) is left for MatchSingleSegmentElement.
		/// </summary>
		public Flowable MatchSegmentElements2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound _iend6 = null;
			Compound _icur6 = null;
			Sexp result = cframe.getBinding(Symbols.ModifierAtom).firstValue();
			// A missing or non-segment binding is a hard error rather than an empty stream, so
			// this step needs a matcher that binds ModifierAtom to have run first.
			if ((bool)(!(result is SegmentAtom))) throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment") ;
			{
				SegmentAtom def = (SegmentAtom)result;
				_iend6 = def.getEnd();
				_icur6 = def.getStart();
			}
			// The walk stops at the segment's end cell by reference, so start and end must be
			// cells of the same list; an empty segment compares nothing.
			while ((bool)(_icur6 != _iend6)) {
				if ((bool)(exp != Compound.nil)) {
					if ((bool)(!exp.car.equalp(_icur6.car))) {
						return KStream.theEmptyStream;
					}
				} else {
					return KStream.theEmptyStream;
				}
				_icur6 = _icur6.cdr;
				exp = exp.cdr;
			}
			return MatchSingleSegmentElement(exp, cframe, env, globals);
		}
		public Flowable MatchSingleSegmentElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element is left after the prefix; zero or two or more
			// elements fail.
			if (((bool)(exp != Compound.nil&&(bool)(exp.cdr == Compound.nil)))) {
				return MatchSequencePattern(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The single remaining element must itself be a form headed by PercentVariableAtom.
		/// </summary>
		public Flowable MatchSequencePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			object checkPattern;
			if ((checkPattern = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentVariableAtom))!=null) {
				return MatchSequenceTail(((Compound)checkPattern).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must match the bound variable name; the remaining arguments, env and
		/// globals are carried into the flatmapped function, which runs once per frame it yields.
		/// </summary>
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((bool)(exp != Compound.nil)) {
				Flowable outEval;
				outEval = this.MatchVariablePattern(exp.car, cframe, env, globals);
				return outEval.flatmap(((InternalFunction)(new GenericInternalFunction(this, 11, new Object[]{exp.cdr, env, globals}))));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a one-element list, binds that element under Type2Atom, and lets the guard
		/// decide whether the frame survives.
		/// </summary>
		public Flowable MatchSingleElementPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((bool)(exp != Compound.nil&&(bool)(exp.cdr == Compound.nil)))) {
				return this.ProcessMatchResult(this.BindCurrentElement(exp.car, cframe, env, globals), env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates the guard in env extended with the candidate frame; an empty guard result
		/// fails, and a non-empty one passes the frame through as the match result.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable _stream;
			if ((bool)(matchresult == KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			} else {
				{
					_stream = null;
					_stream = this.EvaluateNotMatchGuard(env.adjoin(((Frame)matchresult)), globals);
				}
				if ((bool)(_stream == KStream.theEmptyStream)) {
					_stream = KStream.theEmptyStream;
				} else {
					// A single-valued guard is decided at once: anything other than Globals.FALSE
					// keeps matchresult, FALSE drops it.
					if ((bool)(_stream.isSingletonStream())) {
						if ((bool)(_stream != Globals.FALSE)) {
							_stream = matchresult;
						} else {
							_stream = KStream.theEmptyStream;
						}
					} else {
						// A guard with several values is flatmapped with the candidate frame
						// carried along, so each guard value is handled separately.
						_stream = _stream.flatmap(((InternalFunction)(new GenericInternalFunction(this, 10, new Object[]{matchresult}))));
					}
				}
				return _stream;
			}
		}
		/// <summary>
		/// Yields TRUE only when the value bound to Type2Atom passes IsVbNumericTypeAtom and is not
		/// equal under EqualQueryAtom to the one bound to Type1Atom; a non-numeric Type2 or equal
		/// types give FALSE.
		/// </summary>
		public Flowable EvaluateNotMatchGuard(Environment env, Globals globals)
		{
			Flowable JavaTailReturn;
			if ((bool)(env.lookupVariable(Symbols.IsVbNumericTypeAtom).apply(env.lookupVariable(Symbols.Type2Atom).crossCons(((Flowable)Compound.nil)),((Flowable)null),globals).getHead() != Globals.FALSE)) {
				if ((bool)(env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.Type1Atom).crossCons(env.lookupVariable(Symbols.Type2Atom).crossCons(((Flowable)Compound.nil))),((Flowable)null),globals).getHead() != Globals.FALSE)) {
					JavaTailReturn = Globals.FALSE;
					return JavaTailReturn;
				} else JavaTailReturn = Globals.TRUE;
			} else JavaTailReturn = Globals.FALSE;
			return JavaTailReturn;
		}
		/// <summary>
		/// Returns the frame from addBinding as a one-result stream; the Bind* methods below follow
		/// the same shape with other symbols.
		/// </summary>
		public Flowable BindCurrentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Type2Atom, exp)) ;
			return cframe;
		}
		public Flowable MatchVariablePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			object checkPattern;
			if ((checkPattern = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentVarAtom))!=null) {
				return MatchBoundValue(((Compound)checkPattern).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when there is exactly one argument and it equals
		/// the value bound to VariableNameAtom.
		/// </summary>
		public Flowable MatchBoundValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((bool)(exp != Compound.nil&&(bool)(exp.cdr == Compound.nil&&(bool)(cframe.getBinding(Symbols.VariableNameAtom).firstValue().equalp(exp.car)))))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each frame from the PercentStructureAtom match is flatmapped with exp, env and globals
		/// carried along.
		/// </summary>
		public Flowable MatchRestOfSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable overstrand = null;
			overstrand = this.MatchAlternativeSegment(exp, cframe, env, globals);
			return overstrand.flatmap(((InternalFunction)(new GenericInternalFunction(this, 9, new Object[]{exp, env, globals}))));
		}
		public Flowable BindCurrentSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Struct1Atom, exp)) ;
			return cframe;
		}
		public Flowable MatchAlternativeSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			object checkPattern;
			if ((checkPattern = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentStructureAtom))!=null) {
				return MatchSegmentFromStart(((Compound)checkPattern).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of exp into a leading segment and a rest, shortest segment first. For
		/// (a b c) the segment is tried as (), (a), (a b) and (a b c), stopping at the first split
		/// whose rest matches.
		/// </summary>
		public Flowable MatchSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origframe = cframe;
			Flowable substream = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			// segatom is the same object that is bound in cframe, so extending its end below also
			// changes what the binding holds.
			cframe = cframe.addBinding(new Binding(Symbols.AttrsAtom, segatom)) ;
			while (exp != Compound.nil) {
				if ((substream = this.MatchSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// The first successful split is returned at once, and the deferred promise is
					// interleaved with it; the promise gets the current position, the segment
					// start and the frame from before the segment was bound.
					return substream.interleave(((Forzable)(new GenericPromise(this, 8, new Object[]{exp, iseg, origframe, env, globals}))));
				}
				exp = exp.cdr;
				// Grows the segment by one cell so that it always ends where the untried rest
				// begins.
				segatom.setEnd(exp);
			}
			// Here exp is nil and MatchSegmentTail fails on nil, so a segment covering the whole
			// list never succeeds in this method.
			return this.MatchSegmentTail(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the head element, filters it through ProcessSegmentMatchResult, then flatmaps
			// the remaining elements onward.
			if ((bool)(exp != Compound.nil)) {
				Flowable evalpredicate;
				evalpredicate = this.ProcessSegmentMatchResult(this.BindSegmentElement(exp.car, cframe, env, globals), env, globals);
				return evalpredicate.flatmap(((InternalFunction)(new GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}))));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentRunAlternate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentRunWithEnd(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works like MatchSegmentRun, but binds the growing segment under VariablesListAtom and
		/// tests each rest with MatchSegmentChain.
		/// </summary>
		public Flowable MatchSegmentRunWithEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origframe = cframe;
			Flowable substream = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.VariablesListAtom, segatom)) ;
			while (exp != Compound.nil) {
				if ((substream = this.MatchSegmentChain(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return substream.interleave(((Forzable)(new GenericPromise(this, 6, new Object[]{exp, iseg, origframe, env, globals}))));
				}
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			return this.MatchSegmentChain(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// As in MatchSegmentTail, an empty rest fails, so the last segment tried by
			// MatchSegmentRunWithEnd never matches.
			if ((bool)(exp != Compound.nil)) {
				Flowable evalpredicate;
				evalpredicate = this.MatchFirstSegmentElement(exp.car, cframe, env, globals);
				return evalpredicate.flatmap(((InternalFunction)(new GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals}))));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentRestFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest3(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentRest3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds RestStruct1Atom to a segment running from exp to the end of the list, i.e.
			// every remaining element.
			return cframe = cframe.addBinding(new Binding(Symbols.RestStruct1Atom, new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// The element is first matched as a PercentVariableListAtom form; each frame from that
		/// match is then flatmapped with the element itself carried along.
		/// </summary>
		public Flowable MatchFirstSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable overstrand = null;
			overstrand = this.MatchElementFunctor(exp, cframe, env, globals);
			return overstrand.flatmap(((InternalFunction)(new GenericInternalFunction(this, 4, new Object[]{exp, env, globals}))));
		}
		public Flowable BindElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Variable1Atom, exp)) ;
			return cframe;
		}
		public Flowable MatchElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			object checkPattern;
			if ((checkPattern = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentVariableListAtom))!=null) {
				return MatchElementArguments(((Compound)checkPattern).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRepeatedSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Since MatchLastSegmentElement accepts only a one-element rest, the only split that can
		/// succeed binds every argument but the last. For (x y v) the segment () with rest (x y v)
		/// fails, (x) with rest (y v) fails, and (x y) with rest (v) is tried.
		/// </summary>
		public Flowable MatchRepeatedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origframe = cframe;
			Flowable substream = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			// This ModifierAtom binding is the segment that MatchSegmentElements2 compares against
			// later.
			cframe = cframe.addBinding(new Binding(Symbols.ModifierAtom, segatom)) ;
			while (exp != Compound.nil) {
				if ((substream = this.MatchLastSegmentElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return substream.interleave(((Forzable)(new GenericPromise(this, 3, new Object[]{exp, iseg, origframe, env, globals}))));
				}
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			return this.MatchLastSegmentElement(exp, cframe, env, globals);
		}
		public Flowable MatchLastSegmentElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element must remain; the final call after the loop passes nil and so
			// always fails here.
			if (((bool)(exp != Compound.nil&&(bool)(exp.cdr == Compound.nil)))) {
				return this.MatchFinalElement(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFinalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			object checkPattern;
			// That last element must be a PercentVariableAtom form, whose arguments are matched
			// next.
			if ((checkPattern = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentVariableAtom))!=null) {
				return this.MatchFinalElementArguments(((Compound)checkPattern).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
