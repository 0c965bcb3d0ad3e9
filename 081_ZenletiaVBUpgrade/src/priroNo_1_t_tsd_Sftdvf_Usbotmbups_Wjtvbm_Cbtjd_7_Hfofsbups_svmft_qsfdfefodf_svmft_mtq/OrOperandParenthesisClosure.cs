/*
 * Rewrites an argument list by finding one element that is a call headed by the Or or OrElse
 * operator, wrapping that call in ParenOperator, and applying one of four outer operators
 * (pre-decrement, pre-increment, not or subtract) chosen by closureid. Each family has its own
 * chain of methods. The leading-segment scan binds S1, the head check binds Func2, the call's
 * remaining elements become S3 and the list tail after the call becomes S2. Every step returns a
 * stream of frames that the next step extends through flatmap or interleave, with deferred steps
 * encoded as integer labels that call dispatches back into these methods. apply runs the chosen
 * chain and then builds the result from either the first frame or every frame.
 */
using System;

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// A closure atom whose closureid picks the rule family, with env coming from the ClosureAtom
	/// base. The labels handed to call are grouped in blocks of six: Subtract 0–5, Not 6–11,
	/// PreIncrement 12–17 and PreDecrement 18–23. Within a block, offset 0 tries the OrElse
	/// alternative, 1 binds Func2, 2 binds S3, 3 binds S2, 4 resumes the position scan and 5 builds
	/// the result for one frame.
	/// </summary>
	[System.Serializable]
	public class OrOperandParenthesisClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for closureid 3. It passes exp as both the scan position and the segment
		/// start, so the leading segment S1 begins empty at the head of the list. A nil argument
		/// list skips the scan loop and yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every candidate frame starts with no bindings, and each later step only adds to it
			// through addBinding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchPreDecrementLeadingSegment(exp, exp, result, env, globals);
		}
		
		
		/// <summary>
		/// Tries each position of the list in turn as the place of the Or call, binding everything
		/// before that position as S1. For (a b (Or x y) c), assuming a and b do not match, the
		/// first match is at the third cell with S1 covering a b. Only the first matching position
		/// is explored eagerly; later positions are left to the promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame as it was before S1 is added, so that resuming the scan at a later
			// position can bind a fresh S1 instead of stacking a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame 	origCFRAME = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 	result = null;
			// The segment runs from iseg up to, but not including, exp; on the first call both are
			// the same cell, so S1 starts empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
			// Each element is tried at most once in this loop, and every skipped element becomes
			// part of S1.
			while(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// As soon as one position yields frames, they are returned interleaved with a
				// promise under label 22 that holds exp, iseg and the frame without S1; call then
				// restarts this scan at exp.cdr, so matches at later positions also reach the
				// stream.
				if((result = MatchPreDecrementOrCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, exp, iseg, origCFRAME, env, globals));
				// Moves on to the next cell when the current element produced no frame.
				exp = exp.cdr;
				// setEnd is called on the same SegmentAtom object that was passed into the S1
				// binding, widening it to end just before the new candidate cell. After a and b
				// are skipped, it ends at the cell holding (Or x y).
				seg.setEnd(exp);
			}
			// exp is nil here, so MatchPreDecrementOrCall returns the empty stream; a list in
			// which no element matches yields no frames.
			return MatchPreDecrementOrCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Treats exp.car as the candidate Or call. exp.cdr travels under label 21 to
		/// MatchPreDecrementTrailing, which binds S2 on every frame the candidate produces. A nil
		/// list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOrCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return 
				MatchPreDecrementOrExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, exp.cdr, env, globals));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 21, with the frame produced by the element match as cframe
		/// and the list tail after the matched element as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPreDecrementTrailing(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds S2 to a segment running from exp to the end of the list, covering every element
		/// after the matched call. It may be empty; in the (a b (Or x y) c) example it is (c). The
		/// extended frame is returned as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPreDecrementTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Passes the candidate element through WfeHelper.wfeCheckExpression. A null return rules
		/// the element out with the empty stream; any other return value is cast to Compound, so it
		/// must be one or the cast throws InvalidCastException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOrExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!= null)
			return 
				MatchPreDecrementOrParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals); 
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Splits the candidate call into its head (exp.car), which must be an Or or OrElse
		/// operator, and its remaining elements (exp.cdr), which label 20 binds as S3 on each frame
		/// the head check accepts. An empty compound yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOrParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return 
				MatchPreDecrementOrFunction(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, exp.cdr, env, globals));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 20, with cframe being a frame on which the head check has
		/// already bound Func2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOrArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPreDecrementOrArguments(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds S3 to the elements after the call's head, running to the end of that call. For (Or
		/// x y) that is (x y); for a call with no arguments the segment is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPreDecrementOrArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Runs the operator check on the head first; Func2 is bound only on frames the check
		/// yields, through label 19 that carries the head itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOrFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable introWfeUquiv_Node_ = null;
			 introWfeUquiv_Node_ = MatchPreDecrementOrOperators(exp, cframe, env, globals);
			return introWfeUquiv_Node_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, exp, env, globals));
		}
		
		/// <summary>
		/// Binds Func2 to the head exactly as it appeared, typed wrapper included, so the rebuilt
		/// call keeps the original head whether it was Or or OrElse.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPreDecrementOrFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Offers two alternatives for the head. OrOperator is tested now, while OrElseOperator is
		/// deferred through a promise under label 18 that carries the head and the unchanged frame;
		/// a head matching neither yields an empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOrOperators(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame 	origCFRAME = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable introWfeUquiv_Node_ = null;
			 introWfeUquiv_Node_ = MatchPreDecrementOrOperator(exp, cframe, env, globals);
			return introWfeUquiv_Node_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, exp, origCFRAME, env, globals));
		}
		
		/// <summary>
		/// Accepts the head when it equals OrElseOperator directly, or when it is a typed
		/// expression whose wrapped expression equals it. On success the frame is returned
		/// unchanged as a one-frame result, and nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOrElseOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((  exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))))	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Same test as the OrElse check, but against OrOperator; it is the alternative tried first
		/// in MatchPreDecrementOrOperators.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreDecrementOrOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((  exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))))	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Expects env to be the closure environment adjoined with a matched frame, so that S1, S2,
		/// S3 and Func2 all resolve. Func2 is applied to the S3 list, the result is wrapped as a
		/// one-element list and passed to ParenOperator, that result is consed in front of the S2
		/// list, and S1 is appended before it. With S1=(a b), Func2=Or, S3=(x y) and S2=(c),
		/// PreDecrementOperator receives (a b Paren(Or(x y)) c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPreDecrementResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				env.lookupVariable(Symbols.PreDecrementOperator).apply(
				 env.lookupVariable(Symbols.S1).crossAppend(
				  env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Entry point for closureid 2. It follows the pre-decrement chain step for step, differing
		/// only in its labels 12–17 and in the outer operator that BuildPreIncrementResult applies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchPreIncrementLeadingSegment(exp, exp, result, env, globals);
		}
		
		
		/// <summary>
		/// Position scan for pre-increment. It binds S1 to the elements before the candidate and
		/// resumes through label 16 after the first matching position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept free of S1 so that the label 16 resumption can bind its own leading segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame 	origCFRAME = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 	result = null;
			// The segment starts empty, since iseg and exp name the same cell on the first call.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
			// Positions are visited left to right, and only the first one that yields frames is
			// expanded before returning.
			while(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// Label 16 carries exp, iseg and the frame without S1; call case 16 restarts the
				// scan one cell further on with the same segment start.
				if((result = MatchPreIncrementOrCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, exp, iseg, origCFRAME, env, globals));
				exp = exp.cdr;
				// Widens the SegmentAtom already passed to the S1 binding so it ends just before
				// the next candidate cell.
				seg.setEnd(exp);
			}
			// The loop only ends with exp at nil, so this call returns the empty stream.
			return MatchPreIncrementOrCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Candidate is exp.car; the tail exp.cdr is kept under label 15 so each resulting frame
		/// gets S2 bound to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementOrCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return 
				MatchPreIncrementOrExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp.cdr, env, globals));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 15, with the frame from the element match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPreIncrementTrailing(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// S2 covers everything after the matched element up to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPreIncrementTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// A null result from wfeCheckExpression rejects the element; otherwise the returned value
		/// is used as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementOrExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!= null)
			return 
				MatchPreIncrementOrParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals); 
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Head goes to the operator check and the call's remaining elements go under label 14 to
		/// become S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementOrParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return 
				MatchPreIncrementOrFunction(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp.cdr, env, globals));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementOrArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPreIncrementOrArguments(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// S3 runs from the first element after the head to the end of the call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPreIncrementOrArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Func2 is bound through label 13 only after the head passes the Or or OrElse test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementOrFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable introWfeUquiv_Node_ = null;
			 introWfeUquiv_Node_ = MatchPreIncrementOrOperators(exp, cframe, env, globals);
			return introWfeUquiv_Node_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp, env, globals));
		}
		
		/// <summary>
		/// Stores the head as written, so BuildPreIncrementResult applies the same operator that
		/// was matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPreIncrementOrFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// OrOperator is tried immediately; the OrElseOperator test waits behind a label 12 promise
		/// holding the head and the original frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementOrOperators(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame 	origCFRAME = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable introWfeUquiv_Node_ = null;
			 introWfeUquiv_Node_ = MatchPreIncrementOrOperator(exp, cframe, env, globals);
			return introWfeUquiv_Node_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, exp, origCFRAME, env, globals));
		}
		
		/// <summary>
		/// Returns the frame unchanged when the head is OrElseOperator, bare or inside a typed
		/// expression; otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementOrElseOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((  exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))))	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Returns the frame unchanged when the head is OrOperator, bare or inside a typed
		/// expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreIncrementOrOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((  exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))))	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Same rebuilding as BuildPreDecrementResult: S1, then the ParenOperator-wrapped Func2
		/// call over S3, then S2. The whole list is passed to PreIncrementOperator instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPreIncrementResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				env.lookupVariable(Symbols.PreIncrementOperator).apply(
				 env.lookupVariable(Symbols.S1).crossAppend(
				  env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Entry point for closureid 1, with labels 6–11 and NotOperator as the outer operator. An
		/// empty argument list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchNotLeadingSegment(exp, exp, result, env, globals);
		}
		
		
		/// <summary>
		/// Leading-segment scan for the not rule. Elements skipped before the first match become
		/// S1, and label 10 resumes from the cell after that match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Held without S1 so the label 10 resumption starts from the same bindings this call
			// received.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame 	origCFRAME = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 	result = null;
			// S1 begins as an empty segment at the list head and grows as positions are skipped.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
			while(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The first matching position's frames are returned at once, and the promise under
				// label 10 supplies matches at later positions.
				if((result = MatchNotOrCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, iseg, origCFRAME, env, globals));
				exp = exp.cdr;
				// Extends the SegmentAtom passed into the S1 binding to end at the new candidate
				// cell.
				seg.setEnd(exp);
			}
			// Reached only when exp is nil, where MatchNotOrCall returns the empty stream.
			return MatchNotOrCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 9 carries the tail after the candidate so that S2 is bound on each frame the
		/// candidate yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOrCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return 
				MatchNotOrExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNotTrailing(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// S2 is the rest of the list after the matched element, from exp to the end.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The element qualifies only if wfeCheckExpression returns non-null; that value is then
		/// cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOrExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!= null)
			return 
				MatchNotOrParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals); 
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// The head must pass the operator check; exp.cdr goes under label 8 to become S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOrParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return 
				MatchNotOrFunction(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOrArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNotOrArguments(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// S3 holds the arguments of the matched call, from after its head to its end.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotOrArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Binding of Func2 happens through label 7 on each frame the operator check accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOrFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable introWfeUquiv_Node_ = null;
			 introWfeUquiv_Node_ = MatchNotOrOperators(exp, cframe, env, globals);
			return introWfeUquiv_Node_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp, env, globals));
		}
		
		/// <summary>
		/// Func2 keeps the head, typed wrapper included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotOrFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// Interleaves the immediate OrOperator test with the OrElseOperator test deferred under
		/// label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOrOperators(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame 	origCFRAME = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable introWfeUquiv_Node_ = null;
			 introWfeUquiv_Node_ = MatchNotOrOperator(exp, cframe, env, globals);
			return introWfeUquiv_Node_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, origCFRAME, env, globals));
		}
		
		/// <summary>
		/// Accepts a bare or typed OrElseOperator head without adding bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOrElseOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((  exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))))	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Accepts a bare or typed OrOperator head without adding bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOrOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((  exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))))	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Builds NotOperator over S1, the ParenOperator-wrapped Func2 call on S3, and S2, in that
		/// order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNotResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				env.lookupVariable(Symbols.NotOperator).apply(
				 env.lookupVariable(Symbols.S1).crossAppend(
				  env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Entry point for closureid 0, with labels 0–5 and EscapedSubtractOperator as the outer
		/// operator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSubtractLeadingSegment(exp, exp, result, env, globals);
		}
		
		
		/// <summary>
		/// Leading-segment scan for the subtract rule, resuming through label 4 after the first
		/// matching position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame without S1 is what label 4 carries, so each resumed scan binds exactly one
			// S1.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame 	origCFRAME = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 	result = null;
			// Empty segment at first, because iseg and exp are the same cell.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
			while(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The frames from the first matching position are returned with the label 4
				// promise interleaved for later positions.
				if((result = MatchSubtractOrCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, iseg, origCFRAME, env, globals));
				exp = exp.cdr;
				// Widens the S1 SegmentAtom to end at the new candidate cell.
				seg.setEnd(exp);
			}
			// exp is nil here, so the result is the empty stream.
			return MatchSubtractOrCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 3 holds the tail after the candidate for the S2 binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return 
				MatchSubtractOrExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSubtractTrailing(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// S2 spans from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubtractTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Rejects the element with the empty stream when wfeCheckExpression returns null, and
		/// otherwise casts its result to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!= null)
			return 
				MatchSubtractOrParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals); 
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Label 2 carries the call's arguments so they are bound as S3 after the head check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return 
				MatchSubtractOrFunction(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSubtractOrArguments(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// S3 runs from just after the head to the end of the call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubtractOrArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Label 1 binds Func2 on each frame that passes the operator check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable introWfeUquiv_Node_ = null;
			 introWfeUquiv_Node_ = MatchSubtractOrOperators(exp, cframe, env, globals);
			return introWfeUquiv_Node_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, env, globals));
		}
		
		/// <summary>
		/// Func2 is the head as written, so the rebuilt call keeps Or or OrElse as matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubtractOrFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe =  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
			return cframe;
		}
		
		/// <summary>
		/// OrOperator first, with OrElseOperator deferred under label 0 using the unchanged frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrOperators(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame 	origCFRAME = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable introWfeUquiv_Node_ = null;
			 introWfeUquiv_Node_ = MatchSubtractOrOperator(exp, cframe, env, globals);
			return introWfeUquiv_Node_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, origCFRAME, env, globals));
		}
		
		/// <summary>
		/// Accepts a bare or typed OrElseOperator head and returns the frame as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrElseOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((  exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))))	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Accepts a bare or typed OrOperator head and returns the frame as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((  exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))))	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Builds EscapedSubtractOperator over S1, the ParenOperator-wrapped Func2 call on S3, and
		/// S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSubtractResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 
				env.lookupVariable(Symbols.EscapedSubtractOperator).apply(
				 env.lookupVariable(Symbols.S1).crossAppend(
				  env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Runs the deferred step for a label passed to GenericInternalFunction or GenericPromise
		/// in this class; each case reads state in the order the values followed the label. Flatmap
		/// labels take the current frame from arg. The resumption and OrElse labels take their
		/// frame from state and do not read arg. An unlisted label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
				switch(label)
				{
					case 23 :
					// Label 23 is created in apply with only globals, so state[0] is globals. The
					// frame from arg.getHead() is adjoined to the closure env, stored in the
					// static InternalFunction.addjoinresult, and read straight back for the build.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return 
						BuildPreDecrementResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					
					// Resumes the pre-decrement scan one cell after the previous match, with the
					// original segment start and the frame that lacks S1.
					case 22 :
				return MatchPreDecrementLeadingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				
				case 21 :
				// The frame produced by the element match arrives as arg; state[0] is the list
				// tail that becomes S2.
				return MatchPreDecrementTrailing(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 20 :
				// state[0] holds the call's elements after its head, which become S3 on the frame
				// in arg.
				return MatchPreDecrementOrArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 19 :
				// state[0] is the head to bind as Func2 on the frame in arg.
				return BindPreDecrementOrFunction(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 18 :
				// The OrElse alternative uses the frame saved in state[1], the one that existed
				// before the OrOperator test.
				return MatchPreDecrementOrElseOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				
				case 17 :
					// Cases 17 to 12 mirror cases 23 to 18 for the pre-increment chain, in the
					// same order.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return 
						BuildPreIncrementResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					
					case 16 :
				return MatchPreIncrementLeadingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				
				case 15 :
				return MatchPreIncrementTrailing(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 14 :
				return MatchPreIncrementOrArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 13 :
				return BindPreIncrementOrFunction(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 12 :
				return MatchPreIncrementOrElseOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				
				case 11 :
					// Cases 11 to 6 mirror the same six steps for the not chain.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return 
						BuildNotResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					
					case 10 :
				return MatchNotLeadingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				
				case 9 :
				return MatchNotTrailing(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 8 :
				return MatchNotOrArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 7 :
				return BindNotOrFunction(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 6 :
				return MatchNotOrElseOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				
				case 5 :
					// Cases 5 to 0 mirror the same six steps for the subtract chain.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return 
						BuildSubtractResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					
					case 4 :
				return MatchSubtractLeadingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				
				case 3 :
				return MatchSubtractTrailing(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 2 :
				return MatchSubtractOrArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 1 :
				return BindSubtractOrFunction(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				
				case 0 :
				return MatchSubtractOrElseOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
		}
		// Only reached for a label with no case.
		return null;
		}
		/// <summary>
		/// Selects the family that apply runs: 3 is pre-decrement, 2 pre-increment, 1 not and 0
		/// subtract.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Passes env to the base class and records the family; the globals argument is not stored.
		/// </summary>
		public OrOperandParenthesisClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the family chosen by closureid and rewrites the list. exp is
		/// compared by reference with Symbols.CallXOperator to choose between one result and a
		/// stream of results.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable imresult = null;
			
			// Any closureid outside 0–3 leaves imresult and result null, so the fallback below is
			// skipped and apply returns null.
			switch(closureid) {
				case 3 :
					// If any frame matched and exp is not CallXOperator, only the first frame
					// (getHead) is adjoined and rebuilt, giving a single rewrite. With
					// CallXOperator, every frame is flatmapped through label 23, so each match
					// position and each Or or OrElse alternative gives its own rewrite.
					if((imresult = MatchPreDecrementArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						if (exp != Symbols.CallXOperator) result =
							BuildPreDecrementResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)imresult.getHead()), globals);
						else result = 
							imresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, globals));
					}
					break;
					
				case 2 :
					// Pre-increment counterpart of the branch above, using label 17 for the stream
					// case.
					if((imresult = MatchPreIncrementArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						if (exp != Symbols.CallXOperator) result =
							BuildPreIncrementResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)imresult.getHead()), globals);
						else result = 
							imresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, globals));
					}
					break;
					
				case 1 :
					// Not counterpart, using label 11 for the stream case.
					if((imresult = MatchNotArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						if (exp != Symbols.CallXOperator) result =
							BuildNotResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)imresult.getHead()), globals);
						else result = 
							imresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, globals));
					}
					break;
					
				case 0 :
					// Subtract counterpart, using label 5 for the stream case.
					if((imresult = MatchSubtractArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						if (exp != Symbols.CallXOperator) result =
							BuildSubtractResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)imresult.getHead()), globals);
						else result = 
							imresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
					}
					break;
			}
			
			// When nothing matched, a CallXOperator request gets the empty stream and a SymbolAtom
			// exp is returned unchanged. Any other exp raises OutOfTheLanguageException.
			if(imresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if(exp == Symbols.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						result = exp;
					else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			// Either a built result, a stream of results, the empty stream, or exp itself.
			return result;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid bound to a new environment. It passes null for
		/// globals, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new OrOperandParenthesisClosure(closureid,env,null);
		}
	}
}
