/*
 * Splits a string, taken as a character list, around a marker element and yields frames binding
 * the part before it as Bindings and the part after it as Values. EvaluateSegments grows the
 * Bindings segment until EvaluateAfterMarker finds the marker, and EvaluateAllSegments accepts the
 * rest only if it has no further marker. With M as the marker, a b M c d gives Bindings a b and
 * Values c d, while a M b M c matches only at the last marker.
 */
using System ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime.utils ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq {
	public partial class RuleClosure: ClosureAtom {
		public Flowable EvaluateHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only a one-element list is accepted, and its single element is evaluated; anything
			// else yields the empty stream.
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			return EvaluateExpression(exp.car, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom)
			return EvaluateSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateSegments(exp, exp, cframe, env, globals);
		}
		
		public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame old_cframe = cframe;
			Flowable head = null;
			// The segment starts at iseg and ends before exp, and setEnd below moves that end one
			// element forward per step.
			SegmentAtom segBindings = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(PatternSymbols.Bindings, segBindings));
			
			while (exp != Compound.nil) {
				if ((head = EvaluateAfterMarker(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// A match here is returned, and further results are deferred in a promise
					// carrying this position, the segment start and the frame from before the
					// Bindings binding.
					return head.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, old_cframe, env, globals }));
				}
				exp = exp.cdr;
				segBindings.setEnd(exp);
			}
			
			// Here exp is nil, so this yields the empty stream.
			return EvaluateAfterMarker(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateAfterMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil) && (exp.car.equalp(SyntaxConstants.Marker)))
			exp = exp.cdr;
			else
			return KStream.theEmptyStream;
			
			return EvaluateAllSegments(exp, exp, cframe, env, globals);
		}
		
		public Flowable EvaluateAllSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable head = null;
			Frame cframe_for_body = cframe;
			
			SegmentAtom segBindings = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(PatternSymbols.Values, segBindings));
			
			while (exp != Compound.nil) {
				// CheckMarkerPresent yields the empty stream when the element is the marker, so
				// ordinary elements take this branch and a second marker ends the search with no
				// frame.
				if ((head = CheckMarkerPresent(exp.car, cframe_for_body, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (head.isSingletonStream()) {
						cframe_for_body = (Frame) head.getHead();
					} else {
						return head.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
				} else {
					return FinishEvaluation(exp, cframe, env, globals);
				}
				segBindings.setEnd(exp);
			}
			
			return FinishEvaluation(exp, cframe, env, globals);
		}
		
		public Flowable CheckMarkerPresent(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (MatchMarker2(exp, cframe, env, globals) != KStream.theEmptyStream)
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable FinishEvaluation(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			return cframe;
			else
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchMarker2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SyntaxConstants.Marker)))
			return KStream.theEmptyStream;
			return cframe;
		}
	}
}
