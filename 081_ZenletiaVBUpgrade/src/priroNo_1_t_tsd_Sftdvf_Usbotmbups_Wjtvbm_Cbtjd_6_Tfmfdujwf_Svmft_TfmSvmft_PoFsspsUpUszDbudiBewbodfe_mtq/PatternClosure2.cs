/*
 * Implements four pattern-matching closures, chosen by closureid, that match an argument list and
 * then evaluate a result in the closure environment extended with the match bindings. A matcher
 * returns KStream.theEmptyStream for no match or a frame stream. apply adjoins the first frame, or
 * under CallXOperator maps every frame through call. The matcher reached through EvaluateHead
 * searches split points of a segment's elements: each accepted split is interleaved with a
 * GenericPromise that resumes one element later, deferring the alternatives. Each element test is
 * AMHelper.isType against InvalidStatRule or OnErrorResumeNextBlockFinalizer, combined through
 * interleave and mostly used negated.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq {
	/// <summary>
	/// Dispatches through closureid in apply and through numeric labels in call. Each
	/// GenericInternalFunction or GenericPromise built here names a label that call must map back
	/// to the right method, reading the same state layout.
	/// </summary>
	[Serializable()]
	public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Only a one-element argument list passes; its single element is passed on with an empty
		/// PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.@cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				
				return this.EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp.@car)), accframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The element must be a SegmentAtom; its segmentValue list is what the split search
			// walks. Anything else fails.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				
				return this.EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// The search starts with iseg equal to exp, so the first segment it binds is empty.
			return this.InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point of the list from exp onward, binding VoidStat1 to the elements
		/// from iseg up to the current point. For (a b c) it first tries with VoidStat1 empty. On
		/// failure it moves to (b c) and extends the segment to (a). The first success is returned
		/// interleaved with a promise for the later split points.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// accframe keeps the frame from before VoidStat1 is added, so a resumed search binds
			// VoidStat1 afresh instead of on top of the old binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable accValue = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom valueFrame = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.VoidStat1, valueFrame));
			while (((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (((object) (accValue = this.EvaluateSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					
					// Label 7 calls this method again with exp.cdr, the same iseg and the frame
					// from before the binding.
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) accValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, iseg, accframe, env, globals}));
				}
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.@cdr);
				// setEnd moves the segment's end to the new split point, so valueFrame now covers
				// one more element.
				valueFrame.setEnd(exp);
				
			}
			// exp is nil here, and EvaluateSequence returns the empty stream for nil, so running
			// out of split points gives no further matches.
			return this.EvaluateSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only if the element at the split point passes neither type check: a non-empty
		/// InterleaveHead result rejects it. The element is consumed without a binding, and the
		/// search continues on the rest through InterleaveRest. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (! (this.InterleaveHead(exp.@car, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.@cdr);
				
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.InterleaveRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Second level of the split search over the list left after EvaluateSequence. It binds
		/// VoidStat2 to the elements from iseg up to the current point and mirrors
		/// InterleaveSegments. Label 6 resumes at exp.cdr from the frame before VoidStat2 was
		/// bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable accValue = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom valueFrame = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.VoidStat2, valueFrame));
			while (((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (((object) (accValue = this.FlatMapFirst(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) accValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {exp, iseg, accframe, env, globals}));
				}
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.@cdr);
				valueFrame.setEnd(exp);
				
			}
			// exp is nil here, and FlatMapFirst returns the empty stream for nil.
			return this.FlatMapFirst(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the element at exp to pass neither type check. Each resulting frame then goes
		/// to label 5, which runs BindSequentially over the elements after it with iseg set to exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				
				return this.RequireHeadFrame(exp.@car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp.@cdr, exp, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Walks the elements from exp while each passes neither type check, threading the frame
		/// through accframe. At the first element that passes a check, or at the end of the list,
		/// it binds VoidStat3 on cframe to the remaining elements. For (x y S), where only S passes
		/// a check, x and y are walked and VoidStat3 becomes the segment (S).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequentially(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable accValue = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = cframe;
			while (((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (((object) (accValue = this.RequireFrame(exp.@car, accframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					
					return this.BindSegment(exp, cframe, env, globals);
				}
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.@cdr);
				// A singleton result is unwrapped so the loop continues in place. Otherwise the
				// rest of the walk moves into a flatmap with label 4, so every frame is carried
				// forward with the remaining list.
				if (accValue.isSingletonStream()) {
					accframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) accValue.getHead());
				} else {
					
					return accValue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp, iseg, env, globals}));
				}
			}
			return this.BindSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Negated test: returns cframe unchanged when InterleaveSexp yields nothing, meaning exp
		/// is neither InvalidStatRule nor OnErrorResumeNextBlockFinalizer. It returns the empty
		/// stream when exp is either one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (this.InterleaveSexp(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same negated test as RequireFrame, but built on InterleaveFirst.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (this.InterleaveFirst(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return this.AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds VoidStat3 to a segment from exp to the end of the list; when exp is nil the
		/// segment is empty. iseg is not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.VoidStat3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Runs the InvalidStatRule check now and defers the OnErrorResumeNextBlockFinalizer check
		/// as label 3. The two are combined with interleave, and the frame from before the check is
		/// captured for the promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable accValue = null;
			accValue = this.CheckAtomShape(exp, cframe, env, globals);
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) accValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, accframe, env, globals}));
		}
		
		/// <summary>
		/// Returns cframe as a one-frame match when exp satisfies isType for
		/// OnErrorResumeNextBlockFinalizer; CheckListType and CheckSegmentType run the same test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.OnErrorResumeNextBlockFinalizer, exp, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// InvalidStatRule counterpart of CheckAtomType, with the same body as CheckAtomPattern and
		/// CheckAtomValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomShape(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.InvalidStatRule, exp, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Pairs CheckAtomPattern with label 2 (CheckListType), the same combination of tests as
		/// InterleaveSexp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable accValue = null;
			accValue = this.CheckAtomPattern(exp, cframe, env, globals);
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) accValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {exp, accframe, env, globals}));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckListType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.OnErrorResumeNextBlockFinalizer, exp, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.InvalidStatRule, exp, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Pairs CheckAtomValue with label 1 (CheckSegmentType); EvaluateSequence uses it to test
		/// the element at each split point.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable accValue = null;
			accValue = this.CheckAtomValue(exp, cframe, env, globals);
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) accValue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, accframe, env, globals}));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.OnErrorResumeNextBlockFinalizer, exp, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.InvalidStatRule, exp, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Result builder for closure 3: it ignores the environment that carries the match bindings
		/// and returns Globals.TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Matches exactly one argument and binds it as Code: (x) succeeds, while () and (x y)
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.@cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				accframe = accframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Code, exp.car));
				
				return accframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result builder for closure 2: it ignores its inputs and returns Globals.FALSE, so a
		/// one-argument call answers false.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Needs at least one argument. The first is bound as Expr, and the rest, possibly empty,
		/// is bound as the PrevComments segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				accframe = accframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Expr, exp.car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.@cdr);
				
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindRestSegment(exp, exp, accframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// iseg is not used; the segment always runs from exp to the end of the list.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.PrevComments, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Tests PrevComments with IsEmptySegment. When the head of that result is Globals.FALSE,
		/// the comments go to SeqKeyword with their elements spliced in by crossAppend; otherwise
		/// Segment is called with no arguments. The chosen value is joined by crossAppend to a list
		/// of ParamDirective's result followed by Expr, and LambdaArrow is applied to the whole
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return env.lookupVariable(OnErrorSymbols.LambdaArrow).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.PrevComments).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(OnErrorSymbols.PrevComments).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : env.lookupVariable(OnErrorSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossAppend(env.lookupVariable(OnErrorSymbols.ParamDirective).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(OnErrorSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Matches a list of exactly two elements. The first must satisfy isType for
		/// InvalidStatRule and is bound as Stat; the second must be an empty SegmentAtom. Any other
		/// length fails before either element is checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame accframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.InvalidStatRule, exp.car, env, globals)) {
					accframe = accframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Stat, exp.car));
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.@cdr);
				if ((exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp.car).isEmpty()) {
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.@cdr);
				return accframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// RemKeyword is applied to (Stat), and its result is wrapped as a one-element list for
			// SeqKeyword. That value heads a three-element list, followed by ParamDirective's
			// result and SeqKeyword applied to no arguments. LambdaArrow receives that list.
			return env.lookupVariable(OnErrorSymbols.LambdaArrow).apply(env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(OnErrorSymbols.RemKeyword).apply(env.lookupVariable(OnErrorSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(OnErrorSymbols.ParamDirective).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Selects the matcher in apply: 3 for the segment search, 2 for a single argument, 1 for
		/// head and rest, 0 for the two-element pair. Any other value makes apply return null,
		/// because ret stays null and so skips the fallback.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env reaches the base class.
		/// </summary>
		public PatternClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher. Labels 8 and 0 adjoin one frame from a CallXOperator flatmap
		/// and build the result for closures 3 and 1. Labels 7 and 6 resume the two split searches
		/// at exp.cdr, and 5 and 4 run BindSequentially from a frame. Labels 3, 2 and 1 are the
		/// deferred second type checks. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @out = null;
			
			switch (label) {
				case 8: {
					// addjoinresult is a static slot on InternalFunction, written here and read on
					// the next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					
					@out = this.ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				}
				case 7: {
					@out = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).@cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
				}
				case 6: {
					@out = this.InterleaveRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).@cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
				}
				case 5: {
					// state from FlatMapFirst is {list after the checked element, the list
					// starting at that element, env, globals}; arg is the frame to continue from.
					@out = this.BindSequentially(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				}
				case 4: {
					// state from BindSequentially is {remaining list, iseg, env, globals}; the
					// call is the same as for label 5.
					@out = this.BindSequentially(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				}
				case 3: {
					@out = this.CheckAtomType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				}
				case 2: {
					@out = this.CheckListType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				}
				case 1: {
					@out = this.CheckSegmentType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
				}
				case 0: {
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					
					@out = this.BuildAppendPlan(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				}
			}
			return @out;
		}
		
		/// <summary>
		/// args is the list to match. exp decides between one result and a stream of results by
		/// comparison with CallXOperator, and is returned or rejected when nothing matches.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exprestore = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (this.closureid) {
				case 3: {
					
					ret = this.EvaluateHead(args, this.env, globals);
					// Closure 3 answers TRUE once per match under CallXOperator, and a single TRUE
					// otherwise.
					if (ret != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != OnErrorSymbols.CallXOperator) {
							
							exprestore = this.ReturnTrue(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead())), globals);
						} else {
							
							exprestore = ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {globals}));
						}
					}
					break;
				}
				case 2: {
					
					// Closure 2 has no CallXOperator branch, since its matcher returns one frame
					// at most.
					ret = this.BindFirstArgument(args, this.env, globals);
					if (ret != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						
						exprestore = this.ReturnFalse(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead())), globals);
					}
					break;
				}
				case 1: {
					
					ret = this.BindArguments(args, this.env, globals);
					if (ret != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != OnErrorSymbols.CallXOperator) {
							
							exprestore = this.BuildAppendPlan(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead())), globals);
						} else {
							
							exprestore = ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals}));
						}
					}
					break;
				}
				case 0: {
					
					ret = this.MatchPairPattern(args, this.env, globals);
					if (ret != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						
						exprestore = this.BuildPairPlan(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead())), globals);
					}
					break;
				}
			}
			// No match: an empty stream under CallXOperator, exp itself when it is a symbol, and
			// otherwise an OutOfTheLanguageException.
			if (ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == OnErrorSymbols.CallXOperator) {
					
					exprestore = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					
					exprestore = exp;
				} else {
					
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return exprestore;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			
			// The copy keeps closureid and binds to the given env; the constructor does not use
			// globals.
			return new PatternClosure2(this.closureid, env, null);
		}
	}
	
}
