/*
 * Matches an argument list against one fixed pattern and, on a match, rebuilds it through
 * operators looked up in the environment. A list matches when it splits into a prefix S1, then one
 * compound element whose head is ShiftLeftOperator or ShiftRightOperator (bare or wrapped in a
 * typed expression), then a tail S2. The compound's head is bound to Func2 and its remaining items
 * to S3. apply picks one of four matching chains by closureid; the chains match the same way and
 * differ only in the outer operator their Apply...Lookup method calls. Each step returns a
 * Flowable of frames, and steps chain through flatmap and interleave using GenericInternalFunction
 * and GenericPromise objects that call back into call by integer label.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
/// <summary>
/// One closure type serves all four chains. closureid 3, 2, 1 and 0 selects the Primary, Secondary,
/// Tertiary and Quaternary chain in apply. The labels handled in call belong to those chains in the
/// same order: 23 to 18, 17 to 12, 11 to 6, and 5 to 0. Every label used when building a callback
/// in one chain must be handled by the matching case in call.
/// </summary>
[System.Serializable]
public class QueryClosure11 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
#pragma warning disable 0219
		
	/// <summary>
	/// Entry for closureid 3. It starts from the empty frame PairFrame.nil and passes exp as both
	/// the current position and the segment start. Because both point at the same cell, the first
	/// split tried gives S1 an empty prefix.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartPrimaryQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return ContinuePrimaryQuery(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Searches split points from exp onward. S1 covers iseg up to (not including) exp, and the
	/// rest starting at exp must satisfy ConjoinPrimaryRest. At the first split that yields frames,
	/// it returns those frames, interleaved with a label-22 continuation. The continuation is
	/// packaged with its state and only runs when call(22) is invoked. For (a b c), S1 is tried as
	/// (), then (a), then (a b).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinuePrimaryQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// This is the frame before S1 is added, so the continuation builds a fresh S1 binding on
		// this base instead of stacking a second S1 on top of the first.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retr = null;
		
		// The segment runs from iseg to exp. On the first call both are the same cell, so it
		// starts empty; after each failed split it grows by one element through setEnd.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// S1 is bound once per call. The loop below moves the end of this same SegmentAtom object
		// rather than adding a new binding for every split.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, s));
		
		while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// An attempt counts as failed only when it returns theEmptyStream, which is what every
			// failing step in this class returns.
			if((retr = ConjoinPrimaryRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				// The saved state holds the unadvanced exp, the segment start iseg and the pre-S1
				// frame. call(22) applies .cdr itself, so the resumed search starts one element
				// later with a new S1 segment.
				return retr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[] { exp, iseg, mycframe, env, globals }));
			}
			else
			{
				// This step advances the split by one and stretches S1 to end at the new position.
				// With the list (a b c), S1 goes from () to (a) and exp becomes (b c).
				exp = exp.cdr;
				// setEnd only runs after an attempt produced no frames. A successful attempt
				// returns at once, so this call never moves s after handing out a stream built
				// with it.
				s.setEnd(exp);
			}
		}
		// At this point exp is nil, so this returns theEmptyStream. S1 therefore never takes the
		// whole list, because the matched element must follow it. An empty argument list skips the
		// loop and fails here directly.
		return ConjoinPrimaryRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the element at exp.car. For each frame that match produces, label 21 binds S2 to
	/// everything after that element. A nil position yields theEmptyStream, so a list with nothing
	/// left never matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinPrimaryRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// exp.cdr goes into the label-21 state because the flatmap callback receives only the
			// frame as its argument.
			return CheckPrimaryExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	/// <summary>
	/// Reached from label 21. It is given the tail after the matched element and the frame produced
	/// for that element, and uses the tail as the segment start.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartPrimaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindPrimaryBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S2 to the segment from exp to the end of the list. The extended frame is returned as
	/// the result. For (x (op a b) y z) with the second element matched, S2 is (y z); if the
	/// matched element was last, S2 is empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrimaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
	}
	/// <summary>
	/// Passes the candidate element through WfeHelper.wfeCheckExpression. A null result rejects the
	/// element with theEmptyStream. Otherwise exp now holds the returned value, which is cast to
	/// Compound and taken apart by ExpandPrimaryCompound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPrimaryExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
		{
			return ExpandPrimaryCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	/// <summary>
	/// Requires a non-empty compound. Its first item must pass CheckPrimarySexp, and label 20
	/// extends each resulting frame by binding S3 to the items after the first. For (op a b), op is
	/// checked and S3 becomes (a b). An empty compound yields theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPrimaryCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// exp.cdr is stored in the state because the label-20 callback only receives the frame
			// built from checking exp.car.
			return CheckPrimarySexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	/// <summary>
	/// Reached from label 20 with the compound's items after its head. It passes them on as both
	/// the position and the segment start.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartPrimaryReturn (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindPrimaryReturn(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S3 to the segment from exp to nil, which is the whole remainder of the matched
	/// compound. S3 is empty when the compound held only its head.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrimaryReturn (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
	}
	/// <summary>
	/// Runs the operator guard on the compound's head. For each frame the guard yields, label 19
	/// binds Func2 to that head. As a result, Func2 records which operator matched, including any
	/// typed wrapper around it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPrimarySexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
		flag = ConjoinPrimaryGuard(exp, cframe, env, globals);
		
		return flag.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
	}
	/// <summary>
	/// Binds Func2 to the head item exactly as it appeared, typed or bare, and returns the extended
	/// frame as the result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPrimaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// Accepts the head if it is ShiftLeftOperator, which is tested now, or ShiftRightOperator,
	/// which is tested later by label 18 through a GenericPromise. The two outcomes are merged with
	/// interleave. Neither test adds bindings, so mycframe equals cframe and both tests see the
	/// same frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinPrimaryGuard (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
		flag = CheckPrimaryPredicate(exp, cframe, env, globals);
		
		return flag.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, mycframe, env, globals }));
	}
	/// <summary>
	/// Returns the incoming frame unchanged when exp equals ShiftRightOperator, or is a typed
	/// expression whose inner expression equals it. Otherwise it returns theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPrimaryTrue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// typedExpressionp is tested before getExpression, so the inner expression is only read
		// from typed expressions.
		if(!(exp.equalp(Symbols.ShiftRightOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator))))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		return cframe;
	}
	/// <summary>
	/// Same test as CheckPrimaryTrue, but for ShiftLeftOperator. This is the branch that
	/// ConjoinPrimaryGuard evaluates immediately.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPrimaryPredicate (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(!(exp.equalp(Symbols.ShiftLeftOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator))))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		return cframe;
	}
	/// <summary>
	/// Builds the result from a matched frame's bindings, so the caller must first adjoin that
	/// frame to env. From the inside out: S3's value goes to Func2's apply, and that result is
	/// consed onto nil and handed to ParenOperator's apply. Its result is consed onto S2, S1 is
	/// appended in front, and the whole is passed to BitNotOperator's apply. For a match of (x (op
	/// a b) y), the shape is BitNot over x, Paren of op applied to (a b), then y.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPrimaryLookup (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}
	/// <summary>
	/// Entry for closureid 2. Like StartPrimaryQuery, it starts from PairFrame.nil with an empty S1
	/// segment at the head of exp.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSecondaryQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return ContinueSecondaryQuery(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Uses the same split search as ContinuePrimaryQuery. Label 16 is the continuation that
	/// resumes one element later, using the frame saved before S1 was bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSecondaryQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retr = null;
		
		// S1 starts empty and is stretched by setEnd after each split that yields no frames.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, s));
		
		while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if((retr = ConjoinSecondaryRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				// Only the first successful split is examined here. The remaining splits wait
				// until call(16) runs.
				return retr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { exp, iseg, mycframe, env, globals }));
			}
			else
			{
				exp = exp.cdr;
				s.setEnd(exp);
			}
		}
		// exp is nil here, so this returns theEmptyStream. S1 is never allowed to cover the whole
		// list, and an empty list never matches.
		return ConjoinSecondaryRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches exp.car and, through label 15, binds S2 to the tail after it. A nil position gives
	/// theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinSecondaryRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return CheckSecondaryExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSecondaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindSecondaryBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S2 to everything from exp to the end of the argument list, and returns the extended
	/// frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
	}
	/// <summary>
	/// A null result from wfeCheckExpression rejects the element. Any other result is cast to
	/// Compound and expanded.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondaryExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
		{
			return ExpandSecondaryCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	/// <summary>
	/// Checks the compound's head with CheckSecondarySexp. Label 14 then binds the remaining items
	/// to S3. An empty compound gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondaryCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return CheckSecondarySexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSecondaryReturn (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindSecondaryReturn(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// S3 is the rest of the matched compound, and is empty if only the head was present.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondaryReturn (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
	}
	/// <summary>
	/// Applies the guard to the head. Label 13 then binds Func2 to that same head for each passing
	/// frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondarySexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
		flag = ConjoinSecondaryGuard(exp, cframe, env, globals);
		
		return flag.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
	}
	/// <summary>
	/// Binds Func2 to the head item as it appeared and returns the frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// Tests ShiftLeftOperator now and ShiftRightOperator through the label-12 promise, merging the
	/// two with interleave.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinSecondaryGuard (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
		flag = CheckSecondaryPredicate(exp, cframe, env, globals);
		
		return flag.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] { exp, mycframe, env, globals }));
	}
	/// <summary>
	/// Passes the frame through unchanged when exp is ShiftRightOperator, bare or as the inner
	/// expression of a typed expression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondaryTrue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(!(exp.equalp(Symbols.ShiftRightOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator))))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		return cframe;
	}
	/// <summary>
	/// Passes the frame through unchanged when exp is ShiftLeftOperator, bare or typed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondaryPredicate (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(!(exp.equalp(Symbols.ShiftLeftOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator))))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		return cframe;
	}
	/// <summary>
	/// Same construction as ApplyPrimaryLookup, except the outermost call goes to the value bound
	/// to CastAsOperator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondaryLookup (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}
	/// <summary>
	/// Entry for closureid 1. It starts from PairFrame.nil with an empty S1 segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTertiaryQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return ContinueTertiaryQuery(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same split search as the other chains, resuming through label 10. The saved frame excludes
	/// S1, so the resumed call binds S1 afresh.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueTertiaryQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retr = null;
		
		// S1 runs from iseg to exp and grows one element per failed split.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, s));
		
		while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if((retr = ConjoinTertiaryRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				// Later splits are only tried when call(10) runs.
				return retr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, mycframe, env, globals }));
			}
			else
			{
				exp = exp.cdr;
				s.setEnd(exp);
			}
		}
		// Reached with exp nil, so this returns theEmptyStream.
		return ConjoinTertiaryRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches exp.car; label 9 binds S2 to the tail after it. A nil position gives theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinTertiaryRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return CheckTertiaryExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTertiaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindTertiaryBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S2 to the segment from exp to the end of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTertiaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
	}
	/// <summary>
	/// A null result from wfeCheckExpression rejects the element; any other result is cast to
	/// Compound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTertiaryExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
		{
			return ExpandTertiaryCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	/// <summary>
	/// Checks the compound's head; label 8 binds the rest of the compound to S3.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTertiaryCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return CheckTertiarySexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTertiaryReturn (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindTertiaryReturn(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S3 to the rest of the matched compound, which may be empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTertiaryReturn (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
	}
	/// <summary>
	/// Applies the guard to the head; label 7 then binds Func2 to that head.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTertiarySexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
		flag = ConjoinTertiaryGuard(exp, cframe, env, globals);
		
		return flag.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTertiaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// Tests ShiftLeftOperator now and ShiftRightOperator through the label-6 promise, merged with
	/// interleave.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinTertiaryGuard (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
		flag = CheckTertiaryPredicate(exp, cframe, env, globals);
		
		return flag.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, mycframe, env, globals }));
	}
	/// <summary>
	/// Succeeds with the unchanged frame only for ShiftRightOperator, bare or typed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTertiaryTrue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(!(exp.equalp(Symbols.ShiftRightOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator))))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		return cframe;
	}
	/// <summary>
	/// Succeeds with the unchanged frame only for ShiftLeftOperator, bare or typed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTertiaryPredicate (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(!(exp.equalp(Symbols.ShiftLeftOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator))))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		return cframe;
	}
	/// <summary>
	/// Same construction as ApplyPrimaryLookup, with CastOperator as the outermost call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTertiaryLookup (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}
	/// <summary>
	/// Entry for closureid 0. It starts from PairFrame.nil with an empty S1 segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuaternaryQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return ContinueQuaternaryQuery(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same split search as the other chains, resuming through label 4 from the frame saved before
	/// S1 was bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueQuaternaryQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retr = null;
		
		// S1 starts empty and grows by one element per failed split.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, s));
		
		while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if((retr = ConjoinQuaternaryRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				// Later splits wait until call(4) runs.
				return retr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, mycframe, env, globals }));
			}
			else
			{
				exp = exp.cdr;
				s.setEnd(exp);
			}
		}
		// Reached with exp nil, so this returns theEmptyStream.
		return ConjoinQuaternaryRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches exp.car; label 3 binds S2 to the tail after it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinQuaternaryRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return CheckQuaternaryExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuaternaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindQuaternaryBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S2 to the segment from exp to the end of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuaternaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
	}
	/// <summary>
	/// A null result from wfeCheckExpression rejects the element; any other result is cast to
	/// Compound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQuaternaryExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
		{
			return ExpandQuaternaryCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	/// <summary>
	/// Checks the compound's head; label 2 binds the rest of the compound to S3.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuaternaryCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return CheckQuaternarySexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		}
		else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuaternaryReturn (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindQuaternaryReturn(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S3 to the rest of the matched compound, which may be empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuaternaryReturn (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		
	}
	/// <summary>
	/// Applies the guard to the head; label 1 then binds Func2 to that head.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQuaternarySexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
		flag = ConjoinQuaternaryGuard(exp, cframe, env, globals);
		
		return flag.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddQuaternaryBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// Tests ShiftLeftOperator now and ShiftRightOperator through the label-0 promise, merged with
	/// interleave.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinQuaternaryGuard (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
		flag = CheckQuaternaryPredicate(exp, cframe, env, globals);
		
		return flag.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, mycframe, env, globals }));
	}
	/// <summary>
	/// Succeeds with the unchanged frame only for ShiftRightOperator, bare or typed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQuaternaryTrue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(!(exp.equalp(Symbols.ShiftRightOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator))))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		return cframe;
	}
	/// <summary>
	/// Succeeds with the unchanged frame only for ShiftLeftOperator, bare or typed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQuaternaryPredicate (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(!(exp.equalp(Symbols.ShiftLeftOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator))))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else
		return cframe;
	}
	/// <summary>
	/// Same construction as ApplyPrimaryLookup, with PreDecrementOperator as the outermost call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyQuaternaryLookup (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.PreDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}
	/// <summary>
	/// Runs the callback registered under label. Flatmap callbacks receive the current frame in arg
	/// and their saved values in state. Promise callbacks (labels 22, 18, 16, 12, 10, 6, 4, 0)
	/// ignore arg and rebuild their call from state alone. Each case's casts must match the
	/// object[] built where that label was created; for example, label 22 expects exp, iseg,
	/// mycframe, env and globals in that order. A label not listed leaves retr null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retr = null;
		
		switch(label) {
			case 23 : 
			{
				// Labels 23, 17, 11 and 5 come from apply's flatmap over all solutions. The frame
				// is read as arg's head, adjoined to the closure's env, and stored in the static
				// InternalFunction.addjoinresult just before the lookup reads it.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ()));
				retr = ApplyPrimaryLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			case 22 : 
			{
				// Resumes the split search one element after the saved exp. state[2] is the frame
				// from before S1 was bound.
				retr = ContinuePrimaryQuery(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			}
			case 21 : 
			{
				// arg is the frame produced by matching the element. state[0] is the list tail
				// after that element, which becomes S2.
				retr = StartPrimaryBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 20 : 
			{
				// state[0] holds the matched compound's items after its head, which become S3.
				retr = StartPrimaryReturn(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 19 : 
			{
				// state[0] is the compound's head item, which is bound as Func2 on the frame in
				// arg.
				retr = AddPrimaryBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 18 : 
			{
				// The deferred ShiftRightOperator test. It uses the frame saved in state[1], not
				// arg.
				retr = CheckPrimaryTrue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			case 17 : 
			{
				// Secondary counterpart of label 23, ending in ApplySecondaryLookup.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ()));
				retr = ApplySecondaryLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			case 16 : 
			{
				// Resumes the Secondary split search at the next element.
				retr = ContinueSecondaryQuery(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			}
			case 15 : 
			{
				// Binds the Secondary S2 tail onto the frame in arg.
				retr = StartSecondaryBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 14 : 
			{
				// Binds the Secondary S3 remainder onto the frame in arg.
				retr = StartSecondaryReturn(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 13 : 
			{
				// Binds the Secondary Func2 head onto the frame in arg.
				retr = AddSecondaryBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 12 : 
			{
				// Deferred Secondary ShiftRightOperator test on the saved frame.
				retr = CheckSecondaryTrue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			case 11 : 
			{
				// Tertiary counterpart of label 23, ending in ApplyTertiaryLookup.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ()));
				retr = ApplyTertiaryLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			case 10 : 
			{
				// Resumes the Tertiary split search at the next element.
				retr = ContinueTertiaryQuery(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			}
			case 9 : 
			{
				// Binds the Tertiary S2 tail onto the frame in arg.
				retr = StartTertiaryBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 8 : 
			{
				// Binds the Tertiary S3 remainder onto the frame in arg.
				retr = StartTertiaryReturn(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 7 : 
			{
				// Binds the Tertiary Func2 head onto the frame in arg.
				retr = AddTertiaryBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 6 : 
			{
				// Deferred Tertiary ShiftRightOperator test on the saved frame.
				retr = CheckTertiaryTrue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			case 5 : 
			{
				// Quaternary counterpart of label 23, ending in ApplyQuaternaryLookup.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ()));
				retr = ApplyQuaternaryLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			case 4 : 
			{
				// Resumes the Quaternary split search at the next element.
				retr = ContinueQuaternaryQuery(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			}
			case 3 : 
			{
				// Binds the Quaternary S2 tail onto the frame in arg.
				retr = StartQuaternaryBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 2 : 
			{
				// Binds the Quaternary S3 remainder onto the frame in arg.
				retr = StartQuaternaryReturn(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 1 : 
			{
				// Binds the Quaternary Func2 head onto the frame in arg.
				retr = AddQuaternaryBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			case 0 : 
			{
				// Deferred Quaternary ShiftRightOperator test on the saved frame.
				retr = CheckQuaternaryTrue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
		}
		return retr;
	}
	/// <summary>
	/// Selects the chain in apply: 3 is Primary, 2 Secondary, 1 Tertiary and 0 Quaternary. Any
	/// other value matches no case.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only cid is stored. env goes to the base ClosureAtom, and the globals argument is not kept.
	/// </summary>
	public QueryClosure11(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Runs the chain chosen by closureid on args. When there are solutions and exp is anything but
	/// CallXOperator, only the first frame is used, and a single rebuilt result is returned. When
	/// exp is CallXOperator, every frame is flatmapped through the chain's label (23, 17, 11 or 5),
	/// so each solution contributes its results.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable retr = null;;
	// This stays null for a closureid outside 0 to 3. The fallback below is then skipped and null
	// is returned.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable prolog_continuations = null;
	switch (closureid) {
		case 3 : {
			prolog_continuations = StartPrimaryQuery(args, env, globals);
			// An empty stream means no split of args matched, so control falls through to the
			// fallback after the switch.
			if (prolog_continuations != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp != Symbols.CallXOperator) {
					 // Adjoins the first solution's frame to the closure's env, so
					 // ApplyPrimaryLookup can read S1, S2, S3 and Func2 from it.
					 return ApplyPrimaryLookup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) prolog_continuations.getHead ())), globals);
				} else {
					// The state holds only globals; each frame reaches call(23) as arg.
					return prolog_continuations.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { globals }));
				}
			}
			break;}
		case 2 : {
			prolog_continuations = StartSecondaryQuery(args, env, globals);
			// Same choice as the Primary case, using Secondary matching and label 17.
			if (prolog_continuations != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp != Symbols.CallXOperator) {
					 return ApplySecondaryLookup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) prolog_continuations.getHead ())), globals);
				} else {
					return prolog_continuations.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { globals }));
				}
			}
			break;}
		case 1 : {
			prolog_continuations = StartTertiaryQuery(args, env, globals);
			// Same choice as the Primary case, using Tertiary matching and label 11.
			if (prolog_continuations != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp != Symbols.CallXOperator) {
					 return ApplyTertiaryLookup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) prolog_continuations.getHead ())), globals);
				} else {
					return prolog_continuations.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
				}
			}
			break;}
		case 0 : {
			prolog_continuations = StartQuaternaryQuery(args, env, globals);
			// Same choice as the Primary case, using Quaternary matching and label 5.
			if (prolog_continuations != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp != Symbols.CallXOperator) {
					 return ApplyQuaternaryLookup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) prolog_continuations.getHead ())), globals);
				} else {
					return prolog_continuations.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
				}
			}
			break;}
		}
		// When nothing matched, exp equal to CallXOperator gives theEmptyStream, and a SymbolAtom
		// exp is returned as it is. Any other exp raises OutOfTheLanguageException carrying exp.
		if (prolog_continuations == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			if (exp == Symbols.CallXOperator) {
				retr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
				retr = exp;
			} else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return retr;
	}

	/// <summary>
	/// Builds a new closure with the same closureid over the given env. Passing default Globals
	/// changes nothing, because the constructor does not store globals.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new QueryClosure11(this.closureid, env, default(Zenletia.Kablok.Runtime.evaluator.Globals));
	}
	
#pragma warning restore 0219
}
}
