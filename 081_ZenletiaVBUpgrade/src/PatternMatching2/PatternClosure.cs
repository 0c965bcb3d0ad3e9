/*
 * Matches an s-expression against one fixed nested shape, one method per level, and yields a
 * stream of frames holding the bindings made along the way. Each method checks a single level: a
 * functor symbol through WfeHelper.wfeFunctorCheckExpression, a list length, a segment atom, or
 * equality with a fixed name. On success it hands the inner part to the next method with the same
 * frame, env and globals. Any failed check returns KStream.theEmptyStream as the no-match result,
 * while a fully matched leaf returns the current Frame itself as the Flowable result. Where a form
 * has several operands, the first is matched directly and flatmap passes each resulting frame to a
 * GenericInternalFunction carrying the remaining operands, env and globals.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching2 {
	public partial class PatternClosure : ClosureAtom { /*kablok(p1s1^y12)*/
		/// <summary>
		/// Entry point for matching a whole expression; it delegates straight to
		/// EvaluateSpecialForm with the caller's frame.
		/// </summary>
		public Flowable EvaluateBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateSpecialForm(exp, cframe, env, globals);
		}
		/// <summary>
		/// When the functor check succeeds, its result is cast to Compound and its cdr holds the
		/// operands after the DefListSymbol head. Any other head gives no match.
		/// </summary>
		public Flowable EvaluateSpecialForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DefListSymbol)) != null) { // /*p1s1v6*/ 
			return EvaluateOperands(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Expects at least two operands: an empty SegmentAtom first, then exactly one more. For
		/// example, with operands (emptySeg seg), the first passes the emptiness test, exp advances
		/// to (seg), and seg goes on to EvaluateSegment.
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) { // /*p1s1v9*/ 
			// A non-segment or a non-empty segment in first position rejects the whole form.
			if(!((exp.car is SegmentAtom) && ((SegmentAtom)exp.car).isEmpty())) { // /*p1s2v1*/ 
			return KStream.theEmptyStream; //** NOMATCH
			}
			// Steps past the empty segment, so the single-element check below applies to the
			// operands after it.
			exp = exp.cdr; // /*p1s2v1*/ 
			}
			else {
			return KStream.theEmptyStream; //** NOMATCH
			}
			// Exactly one operand must remain; zero or two or more give no match.
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) { // /*p2s1v6*/ 
			return EvaluateSegment(exp.car, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Only a SegmentAtom is accepted here; its segmentValue list is matched next.
		/// </summary>
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp is SegmentAtom) { // /*p1s1v8bg*/ 
			return EvaluateSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// The segment must hold exactly one element, which must be a DefSymbol form.
		/// </summary>
		public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) { // /*p2s1v6*/ 
			return EvaluateCheckedForm(exp.car, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Strips the DefSymbol head and passes its operands on for binding and matching.
		/// </summary>
		public Flowable EvaluateCheckedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DefSymbol)) != null) { // /*p1s1v3*/ 
			return BindFirstAndEvaluateRest(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Binds the first operand and then matches the second with EvaluateLeadingForm. Any
		/// operands after that are left to the continuation tagged 57, which runs once per frame
		/// the second operand yields. With no operands at all, nothing is bound.
		/// </summary>
		public Flowable BindFirstAndEvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) { // /*p1s1v8*/ 
			// addBinding's result is assigned back to cframe, so only the frames passed further
			// down this chain carry the VarSymbol binding. The first operand is cast to Flowable,
			// so it must be one at run time.
			cframe = cframe.addBinding(new Binding(CommonSymbols.VarSymbol, (Flowable)exp.car)); // /*p1s1v8b*/ 
			exp = exp.cdr; // /*p1s1v8b*/ 
			}
			else {
			return KStream.theEmptyStream; //** NOMATCH
			}
			// A DefSymbol form with only one operand has nothing to match after the binding and
			// fails.
			if(exp != Compound.nil) { // /*p1s1v8bh*/ 
			return EvaluateLeadingForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 57, new Object[]{exp.cdr, env, globals}));	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Accepts a one-element list and requires that element to be a FuncallSymbol form.
		/// </summary>
		public Flowable EvaluateSingleCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) { // /*p2s1v6*/ 
			return EvaluateAlternateForm2(exp.car, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable EvaluateAlternateForm2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.FuncallSymbol)) != null) { // /*p1s1v4*/ 
			return EvaluateChainedRest(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// The first operand must match EvaluateGuardForm. The remaining operands go to the
		/// continuation tagged 56 for each frame that match produces.
		/// </summary>
		public Flowable EvaluateChainedRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) { // /*p1s1v8*/ 
			return EvaluateGuardForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 56, new Object[]{exp.cdr, env, globals}));	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Accepts a one-element list whose element is an IdSymbol form naming ToInt32Name.
		/// </summary>
		public Flowable EvaluateFlowOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) { // /*p2s1v6*/ 
			return EvaluateFlowForm(exp.car, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable EvaluateFlowForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null) { // /*p1s1v4*/ 
			return ReturnFrameIfQuoted(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Succeeds only for a single operand equal (by equalp) to
		/// TeeChartMappingNames.ToInt32Name. The frame is returned unchanged, since nothing new is
		/// bound.
		/// </summary>
		public Flowable ReturnFrameIfQuoted(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(TeeChartMappingNames.ToInt32Name)) { // /*p1s1v6*/ 
			return cframe;	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Requires a FuncallSymbol form with exactly one operand, which must be a DotSymbol form.
		/// </summary>
		public Flowable EvaluateGuardForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.FuncallSymbol)) != null) { // /*p1s1v4*/ 
			return EvaluateGuardOperand(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable EvaluateGuardOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) { // /*p1s1v6*/ 
			return EvaluateGuardedCall(exp.car, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable EvaluateGuardedCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null) { // /*p1s1v3*/ 
			return EvaluateGuardedRest(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// The first operand of the DotSymbol form is checked against the frame's binding. The rest
		/// go to the continuation tagged 55.
		/// </summary>
		public Flowable EvaluateGuardedRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) { // /*p1s1v8*/ 
			return EvaluateTailCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 55, new Object[]{exp.cdr, env, globals}));	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Accepts a one-element list whose element is an IdSymbol form naming GetHdcName.
		/// </summary>
		public Flowable EvaluateTailOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) { // /*p2s1v6*/ 
			return EvaluateTailForm(exp.car, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable EvaluateTailForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null) { // /*p1s1v4*/ 
			return MatchTailBinding(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Succeeds only for a single operand equal to TeeChartMappingNames.GetHdcName, and returns
		/// the frame unchanged.
		/// </summary>
		public Flowable MatchTailBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(TeeChartMappingNames.GetHdcName)) { // /*p1s1v6*/ 
			return cframe;	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable EvaluateTailCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null) { // /*p1s1v4*/ 
			return MatchFrameBinding(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Unlike the fixed-name checks, this compares the single operand with the first value
		/// already bound to GlobalVarSymbol in the current frame. The outcome therefore depends on
		/// bindings made earlier in the match.
		/// </summary>
		public Flowable MatchFrameBinding(Compound exp, Frame cframe, Environment env, Globals globals) {

			if((exp != Compound.nil) && (exp.cdr == Compound.nil) &&  /*p1s1v6 */
			cframe.getBinding(CommonSymbols.GlobalVarSymbol).firstValue().equalp(exp.car)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Requires a LongSymbol form; ReturnFrameIfEnd2 then accepts it only when it has no
		/// operands.
		/// </summary>
		public Flowable EvaluateLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.LongSymbol)) != null) { // /*p1s1v1*/ 
			return ReturnFrameIfEnd2(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable ReturnFrameIfEnd2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) { // /*p1s3v1*/ 
			return cframe;	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Requires an AssignOperatorSymbol form whose operand list is non-empty.
		/// </summary>
		public Flowable EvaluateLoopForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AssignOperatorSymbol)) != null) { // /*p1s1v6*/ 
			return EvaluateLoopRest(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// The first operand is matched with MatchBoundValueSexp. The rest go to the continuation
		/// tagged 54 for each frame it yields.
		/// </summary>
		public Flowable EvaluateLoopRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) { // /*p1s1v8*/ 
			return MatchBoundValueSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 54, new Object[]{exp.cdr, env, globals}));	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Accepts a one-element list whose element is a FuncallSymbol form with at least one
		/// operand.
		/// </summary>
		public Flowable EvaluateLoopOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) { // /*p2s1v6*/ 
			return EvaluateLoopCall(exp.car, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable EvaluateLoopCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.FuncallSymbol)) != null) { // /*p1s1v4*/ 
			return EvaluateLoopChain(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// The first operand must match EvaluateMatchForm. The remaining operands go to the
		/// continuation tagged 53.
		/// </summary>
		public Flowable EvaluateLoopChain(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) { // /*p1s1v8*/ 
			return EvaluateMatchForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 53, new Object[]{exp.cdr, env, globals}));	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Accepts a one-element list whose element is an IdSymbol form naming ToInt32Name.
		/// </summary>
		public Flowable EvaluateSequenceOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) { // /*p2s1v6*/ 
			return EvaluateSequenceForm(exp.car, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		public Flowable EvaluateSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null) { // /*p1s1v4*/ 
			return ReturnFrameIfMatched(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Succeeds only for a single operand equal to TeeChartMappingNames.ToInt32Name, and
		/// returns the frame unchanged.
		/// </summary>
		public Flowable ReturnFrameIfMatched(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(TeeChartMappingNames.ToInt32Name)) { // /*p1s1v6*/ 
				return cframe;
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
		/// <summary>
		/// Requires a FuncallSymbol head and passes its operands to MatchFirstAlternative.
		/// </summary>
		public Flowable EvaluateMatchForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.FuncallSymbol)) != null) { // /*p1s1v4*/ 
			return MatchFirstAlternative(((Compound)exp).cdr, cframe, env, globals);	
			}
			return KStream.theEmptyStream; //** NOMATCH
		}
	}
}
