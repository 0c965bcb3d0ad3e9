/*
 * Implements four closures, chosen by closureid, that each match their argument list against a
 * fixed pattern, bind the matched parts in a new frame, and evaluate a body in the closure's
 * environment extended by that frame. Ids 3, 2 and 0 accept exactly one argument and pass it to a
 * function looked up by symbol; id 0 hands a new id-1 closure and its argument to
 * Symbols.MapSegment. Id 1 takes a list atom apart into a key, a functor-checked tail, a mapping
 * key and a segment of remaining parameters. It then applies the looked-up mapping function and
 * rebuilds the list with ListStar. When a pattern fails, apply falls back on its exp argument.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
/// <summary>
/// A closure whose pattern and body are picked by closureid, with the bound variables resolved
/// through the environment held by the base ClosureAtom.
/// </summary>
[Serializable]
public class JoinClosureAtom : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Matches only a one-element argument list and binds its element to MemberName in a frame
	/// started from PairFrame.nil. For example, (x) yields a frame with MemberName = x, while () or
	/// (x y) yield theEmptyStream, which apply treats as no match. The do/while(false) lets break
	/// jump to that failure return.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
		do
		{
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				break;
			else
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.MemberName, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		while (false);
		return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Runs with env already extended by BindFirstOperand's frame, so MemberName resolves to the
	/// matched element. The function bound to StandardSubOptions is applied to the one-element list
	/// that crossCons builds onto nil.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable ApplyToBoundList(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.StandardSubOptions).apply(env.lookupVariable(Symbols.MemberName).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Same one-element pattern as BindFirstOperand, but binds TypeSlot, which ApplyFromSecond
	/// reads.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
		do
		{
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				break;
			else
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeSlot, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		while (false);
		return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Applies the function bound to StandardTypeOptionsWithInterfaceVerification to the TypeSlot
	/// value as its only argument.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable ApplyFromSecond(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.StandardTypeOptionsWithInterfaceVerification).apply(env.lookupVariable(Symbols.TypeSlot).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Same one-element pattern, binding MarkerSymbol for ApplyJoinResults.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
		do
		{
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				break;
			else
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.MarkerSymbol, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		while (false);
		return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Gives MapSegment two arguments: a new closure with id 1 over the current env, and the
	/// MarkerSymbol value. Id 1 is the branch of apply that runs BindListHead, so the id-0 closure
	/// is what brings the list pattern into use.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable ApplyJoinResults(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.MapSegment).apply(new JoinClosureAtom(1, env, globals).crossCons(env.lookupVariable(Symbols.MarkerSymbol).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// First step of the id-1 pattern. It requires exactly one argument and hands it to
	/// ProcessListAtom with an empty frame; any other arity fails with theEmptyStream.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable BindListHead(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
		do
		{
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				break;
			else
				return ProcessListAtom((Kablok.Runtime.parser.sexpressions.Sexp) exp.car, cframe, env, globals);
		}
		while (false);
		return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Only a ListAtom matches; its expanded content is cast to Compound and taken apart further.
	/// Any other Sexp fails.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable ProcessListAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Kablok.Runtime.parser.sexpressions.atoms.ListAtom)
		{
			return BindListElements((Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Kablok.Runtime.parser.sexpressions.atoms.ListAtom) exp)).getExpandedListContent(), cframe, env, globals);
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first list element to KeySymbol and requires at least one more element, so a list
	/// of zero or one element fails. The tail, after withEndingAtomToKons, goes on to the functor
	/// check.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable BindListElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.KeySymbol, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return ContinueWithEndingAtom(exp.withEndingAtomToKons(), cframe, env, globals);
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pure pass-through to the functor check, with the frame built so far.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable ContinueWithEndingAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return CheckFunctorThenRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Assigns the result of WfeHelper.wfeFunctorCheckExpression back to exp; a null result means
	/// the tail is not accepted for functor Symbols.Bag, and the match fails. On success the result
	/// is cast to Compound, and its cdr, without the first element, is matched next.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenRest(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Symbols.Bag)) != null)
		{
			return BindRestArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the next element to PpinfoMapping and requires it to exist. Everything after it, even
	/// nil, goes to BindSegmentTail, so a short rest does not fail here.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable BindRestArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.PpinfoMapping, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindSegmentTail(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Final step, which cannot fail: wraps the remaining elements in a SegmentAtom bound to Params
	/// and returns the completed frame. For a rest of (m a b), PpinfoMapping = m and Params holds
	/// (a b).
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Kablok.Runtime.evaluator.streams.Flowable) new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Body of the id-1 closure, run in env extended with the frame from BindListHead. The function
	/// bound to Symbols.Gethash is applied to PpinfoMapping and PpinfoMappings, and its result is
	/// applied in turn to the Params segment spread by crossAppend. ListStar is then applied to
	/// KeySymbol followed by that value, so Gethash runs first and ListStar last.
	/// </summary>
	public Kablok.Runtime.evaluator.streams.Flowable JoinBindingsAndApply(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.ListStar).apply(env.lookupVariable(Symbols.KeySymbol).crossCons(env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.PpinfoMapping).crossCons(env.lookupVariable(Symbols.PpinfoMappings).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.Params).crossAppend((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Callback for the flatmap in apply for id 1 when exp is CallxOperator. Here arg is one item
	/// of the match stream, its head is the frame to adjoin, and state[0] carries the Globals
	/// packed into the GenericInternalFunction. Only label 0 is handled; other labels return null.
	/// </summary>
	public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
		switch ( label )
		{
			case 0:
				// The extended environment is stored in the static InternalFunction.addjoinresult
				// before use, so it is shared across callers and overwritten on each call.
				Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				returnValue = JoinBindingsAndApply(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
				break;
		}
		return returnValue;
	}
	/// <summary>
	/// Picks which pattern and body apply runs (0 to 3); getcopy carries it over to copies.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env is kept, through the base class; globals is not stored, so getcopy can pass null.
	/// </summary>
	public JoinClosureAtom(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// Dispatches on closureid. Each case sets matchResult to theEmptyStream on a failed match or
	/// to the frame result on success. On success it evaluates the matching body with env adjoined
	/// by the head frame.
	/// </summary>
	public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
	{
		Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
		Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
		switch ( closureid )
		{
			case 1:
				do
				{
					matchResult = BindListHead(args, env, globals);
					if (matchResult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						break;
					// Unless exp is CallxOperator, only the head frame is used; with
					// CallxOperator, flatmap runs each item of matchResult through call label 0.
					if (exp != Symbols.CallxOperator)
					{
						returnValue = JoinBindingsAndApply(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
					}
					else
					{
						returnValue = matchResult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
					}
				}
				while (false);
				break;
			case 3:
				do
				{
					matchResult = BindFirstOperand(args, env, globals);
					if (matchResult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						break;
					returnValue = ApplyToBoundList(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
				}
				while (false);
				break;
			case 2:
				do
				{
					matchResult = BindSecondOperand(args, env, globals);
					if (matchResult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						break;
					returnValue = ApplyFromSecond(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
				}
				while (false);
				break;
			case 0:
				do
				{
					matchResult = BindThirdOperand(args, env, globals);
					if (matchResult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						break;
					returnValue = ApplyJoinResults(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
				}
				while (false);
				break;
		}
		// Fallback for a failed match, chosen by exp: CallxOperator yields theEmptyStream, a
		// SymbolAtom is returned unchanged, and anything else throws OutOfTheLanguageException.
		// For a closureid outside 0 to 3, matchResult stays null, so this step is skipped and null
		// is returned.
		do
		{
			if (matchResult != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				break;
			else if (exp == Symbols.CallxOperator)
			{
				returnValue = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				returnValue = exp;
			}
			else
			{
				throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		while (false);
		return returnValue;
	}
	/// <summary>
	/// Rebinds the same closure id to the given environment.
	/// </summary>
	public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new JoinClosureAtom(closureid, env, null);
	}
}
}
