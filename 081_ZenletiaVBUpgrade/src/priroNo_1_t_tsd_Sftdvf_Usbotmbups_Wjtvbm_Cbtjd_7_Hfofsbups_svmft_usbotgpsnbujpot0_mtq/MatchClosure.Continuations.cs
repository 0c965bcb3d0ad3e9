/*
 * Resumes suspended steps of a stream-producing evaluator that works over frames and environments.
 * A caller packs the values a later step needs into an object array, pairs it with an integer
 * label, and later calls call with that label and a result value arg. The switch maps each label
 * to one continuation method of this partial class and unpacks the array in a fixed slot order, so
 * whoever creates a label and this switch must agree on slot order and casts. Some labels take arg
 * as a frame, some extend this.env with the frame at arg's head, some ignore arg and step along a
 * list held in state, and some treat arg as a test that passes a prepared stream or yields the
 * empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.utils;

using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	 public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	
		/// <summary>
		/// Entry point for every resumption of this closure: label picks the step, state holds the
		/// values captured when that step was deferred, and arg carries the result it was waiting
		/// for. Two slot layouts recur. In the four-slot form, state[0] is a Compound, state[1] an
		/// Environment and state[2] the Globals, with the frame taken from arg. In the five-slot
		/// form, state holds two Compounds, a Frame, an Environment and the Globals, and arg is not
		/// read. Casts fail with an InvalidCastException if a slot holds the wrong type.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
		{
			// Stays null if label matches no case, so the method returns null for such a label.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			// Used only by the test cases, to hold whether arg differs from Globals.FALSE.
			bool pathB = false;
			// Labels 0 to 60 each appear once. The numbers carry no order of their own beyond the
			// promise chains below, where each case schedules the label one lower.
			switch (label) {
				// Shape shared by 60, 57, 53 and 27: arg is a list whose head is a Frame, and
				// state holds only the Globals in slot 0.
				case 60: 
				
				// The extended environment is written to a shared field on InternalFunction and
				// read back on the next line. Any other code that reads that field sees the value
				// from the latest adjoin.
				InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				
				// The continuation runs in this.env extended by the received frame, not in an
				// environment taken from state.
				answer = this.AssembleMatchResult(
					InternalFunction.addjoinresult, 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;

				// Five-slot step that advances along a list: state[0].cdr drops the element just
				// handled. For example, if state[0] holds (p q r), MatchSegmentSequence receives
				// (q r). The frame comes from state[2], so arg is ignored here. Compare label 25,
				// which calls the four-argument form of the same name.
				case 59: 
				
				answer = this.MatchSegmentSequence(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step: the frame produced by the step that finished arrives as arg and
				// is cast directly to Frame, with the remaining list, environment and Globals
				// restored from state.
				case 58: 
				
				answer = this.MatchTail(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Same adjoin shape as label 60, but continues into BuildReplacementTemplate.
				case 57: 
				
				InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				
				answer = this.BuildReplacementTemplate(
					InternalFunction.addjoinresult, 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;

				// Four-slot step, with arg as the frame.
				case 56: 
				
				answer = this.MatchEachPatternItem(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Four-slot step, with arg as the frame.
				case 55: 
				
				answer = this.MatchRestBinding(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Test shape shared by labels 54, 31, 30, 28 and 15. The only captured value is a
				// stream prepared before the test ran, and arg is the test's result.
				case 54: 
				
				// Anything other than Globals.FALSE, including any non-boolean result, counts as
				// passing.
				pathB = (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
				if (pathB == false) {
					// A failed test returns at once with the empty stream, skipping the shared
					// return at the end of the method.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					// On success the stored stream is returned as is. It is not re-evaluated, so
					// its contents were fixed when the continuation was created.
					answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				break;

				// Adjoin shape as in label 60, continuing into BuildRuleQuery.
				case 53: 
				
				InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				
				answer = this.BuildRuleQuery(
					InternalFunction.addjoinresult, 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;

				// Five-slot list step: SubstituteSegments receives the tail of state[0] together
				// with state[1], the saved frame, environment and Globals.
				case 52: 
				
				answer = this.SubstituteSegments(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step: EvaluateSegments resumes with the frame from arg.
				case 51: 
				
				answer = this.EvaluateSegments(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for EvaluateSegmentsFrom. Label 51 is its four-slot partner.
				case 50: 
				
				answer = this.EvaluateSegmentsFrom(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for StreamSegments.
				case 49: 
				
				answer = this.StreamSegments(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for StreamSegmentsFrom. Label 49 is its four-slot partner.
				case 48: 
				
				answer = this.StreamSegmentsFrom(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for BindSegment.
				case 47: 
				
				answer = this.BindSegment(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for ChainSegments.
				case 46: 
				
				answer = this.ChainSegments(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for MapSegments.
				case 45: 
				
				answer = this.MapSegments(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for MapSegmentsFrom.
				case 44: 
				
				answer = this.MapSegmentsFrom(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for ZipSegments.
				case 43: 
				
				answer = this.ZipSegments(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for ZipSegmentsFrom.
				case 42: 
				
				answer = this.ZipSegmentsFrom(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for AppendSegment.
				case 41: 
				
				answer = this.AppendSegment(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for FilterSegments.
				case 40: 
				
				answer = this.FilterSegments(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for ReduceSegments.
				case 39: 
				
				answer = this.ReduceSegments(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Unlike most four-slot steps, state[0] is cast only to Sexp, so it may be an atom
				// as well as a Compound. Labels 32, 29, 20 and 17 share this form.
				case 38: 
				
				answer = this.AddFrameBinding(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for EvaluateSegment.
				case 37: 
				
				answer = this.EvaluateSegment(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for EvaluateSegmentList.
				case 36: 
				
				answer = this.EvaluateSegmentList(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for EvaluateSegmentWithTail.
				case 35: 
				
				answer = this.EvaluateSegmentWithTail(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for BindSegment2.
				case 34: 
				
				answer = this.BindSegment2(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Four-slot step for BindArgumentList.
				case 33: 
				
				answer = this.BindArgumentList(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Sexp-slot step, as in label 38, with the frame from arg.
				case 32: 
				
				answer = this.BindPatternFrame(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Same pass-or-empty test as label 54.
				case 31: 
				
				pathB = (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
				if (pathB == false) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				break;

				// Same pass-or-empty test as label 54.
				case 30: 
				
				pathB = (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
				if (pathB == false) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				break;

				// Sexp-slot step, as in label 38, for BindQuotedExpression.
				case 29: 
				
				answer = this.BindQuotedExpression(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Same pass-or-empty test as label 54.
				case 28: 
				
				pathB = (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
				if (pathB == false) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				break;

				// Adjoin shape as in label 60, continuing into EvaluateGuardedRule.
				case 27: 
				
				InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				
				answer = this.EvaluateGuardedRule(
					InternalFunction.addjoinresult, 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;

				// Five-slot list step for MatchSequenceSegments.
				case 26: 
				
				answer = this.MatchSequenceSegments(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-argument form of MatchSegmentSequence, with the frame from arg. Label 59
				// uses the five-argument form with the advanced list.
				case 25: 
				
				answer = this.MatchSegmentSequence(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for MatchSegmentSequenceSegments.
				case 24: 
				
				answer = this.MatchSegmentSequenceSegments(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for MatchSegmentRest.
				case 23: 
				
				answer = this.MatchSegmentRest(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Layout with four state slots: two Compounds, then the environment and Globals,
				// with the frame from arg placed third in the call. Label 14 uses the same layout.
				case 22: 
				
				answer = this.MatchSegmentRestSegments(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;

				// Five-slot list step for MatchSegmentBinding.
				case 21: 
				
				answer = this.MatchSegmentBinding(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Sexp-slot step for BindSexpression.
				case 20: 
				
				answer = this.BindSexpression(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Four-slot step for EvaluateTail.
				case 19: 
				
				answer = this.EvaluateTail(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Four-slot step for BindLeadingPair.
				case 18: 
				
				answer = this.BindLeadingPair(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Sexp-slot step for BindMatchedSexp.
				case 17: 
				
				answer = this.BindMatchedSexp(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// The frame is restored from state[1] rather than taken from arg, so the value
				// passed in is ignored. The four slots match those used by the promise chains
				// below.
				case 16: 
				
				answer = this.RequireFirstKeyword(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;

				// Same pass-or-empty test as label 54.
				case 15: 
				
				pathB = (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
				if (pathB == false) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				break;

				// Same two-Compound layout as label 22, continuing into MatchPairSegments.
				case 14: 
				
				answer = this.MatchPairSegments(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;

				// Start of a deferred chain 13, 12, 11, 10, 9 over one shared four-value state of
				// expression, frame, environment and Globals. Each link computes one dispatch
				// stream now and hands the rest to a promise for the next lower label. The result
				// is DispatchFifth interleaved with a promise of DispatchFourth, which in turn is
				// interleaved with a promise of DispatchThird, and so on down to DispatchFirst.
				case 13: 
				
				// Only this dispatch is computed when label 13 runs. The later dispatches run only
				// once the promise below is forced.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fifthStream = this.DispatchFifth(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
				
				// The promise carries this closure, label 12 and a new array with the same four
				// values in the same slot order, which is the layout case 12 reads.
				answer = fifthStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new System.Object[] 
					{
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
					}));
				break;

				// Second link: computes DispatchFourth and defers label 11.
				case 12: 
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourthStream = this.DispatchFourth(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
				
				// Copies the four captured values into a fresh array for the next link. The layout
				// must stay aligned with case 11.
				answer = fourthStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new System.Object[] 
					{
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
					}));
				break;

				// Third link: computes DispatchThird and defers label 10.
				case 11: 
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdStream = this.DispatchThird(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
				
				answer = thirdStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new System.Object[] 
					{
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
					}));
				break;

				// Fourth link: computes DispatchSecond and defers label 9.
				case 10: 
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondStream = this.DispatchSecond(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
				
				answer = secondStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new System.Object[] 
					{
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
					}));
				break;

				// End of the chain: DispatchFirst's stream is returned without interleave, so no
				// further promise is created.
				case 9: 
				
				answer = this.DispatchFirst(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;

				// Parallel chain 8, 7, 6, 5, 4 over the same four-value state, using the Alt
				// dispatch methods in the same fifth-to-first order as labels 13 to 9.
				case 8: 
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fifthAltStream = this.DispatchFifthAlt(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
				
				// Defers label 7 with the same four captured values. If slots are added here, the
				// matching case must change too.
				answer = fifthAltStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new System.Object[] 
					{
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
					}));
				break;

				// Second link of the Alt chain: computes DispatchFourthAlt and defers label 6.
				case 7: 
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourthAltStream = this.DispatchFourthAlt(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
				
				answer = fourthAltStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new System.Object[] 
					{
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
					}));
				break;

				// Third link of the Alt chain: computes DispatchThirdAlt and defers label 5.
				case 6: 
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdAltStream = this.DispatchThirdAlt(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
				
				answer = thirdAltStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new System.Object[] 
					{
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
					}));
				break;

				// Fourth link of the Alt chain: computes DispatchSecondAlt and defers label 4.
				case 5: 
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondAltStream = this.DispatchSecondAlt(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
				
				answer = secondAltStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new System.Object[] 
					{
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
					}));
				break;

				// End of the Alt chain: DispatchFirstAlt's stream is the innermost result, with no
				// promise after it.
				case 4: 
				
				answer = this.DispatchFirstAlt(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;

				// Five-slot list step for ResolveSegmentLoop. With state[0] holding one element,
				// the loop receives the tail of that single pair.
				case 3: 
				
				answer = this.ResolveSegmentLoop(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for BindSegmentEntry.
				case 2: 
				
				answer = this.BindSegmentEntry(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

				// Five-slot list step for EvaluateExpressionLoop, stepping one element past
				// state[0].
				case 1: 
				
				answer = this.EvaluateExpressionLoop(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;

				// Four-slot step for BindRestSegment, with the frame from arg.
				case 0: 
				
				answer = this.BindRestSegment(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
					(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;


			}
			// Every case that breaks returns its stream here. Only the test cases can return
			// earlier, and a label outside 0 to 60 returns null.
			return answer;
		}
	}
}
