/*
 * Implements a closure whose behaviour is chosen by closureid: each of the four ids pairs a
 * matcher with a body. The matcher checks the argument list and returns either a binding frame or
 * KStream.theEmptyStream, and the body runs in the closure's environment extended by that frame.
 * For ids 0 and 1, when exp is Symbols.CallXOperator, apply instead flat-maps the frame result
 * through a GenericInternalFunction that re-enters call with label 0 or 1. On a failed match the
 * result depends on exp, and some bodies build their argument lists once and keep them in
 * CachedConstants slots.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;


[Serializable]
public class ListMapClosure : ClosureAtom
{
	/// <summary>
	/// Matcher for id 3. It succeeds only for a one-element argument list whose element passes the
	/// RNumberExtended type check, and binds Symbols.Number to that element; for example (7) yields
	/// a frame, while () or (7 8) yield the empty stream.
	/// </summary>
	public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
	{
        Frame frame = PairFrame.nil;
        // flag is true for an empty list or for one that has a second element, so only
        // single-argument lists reach the type check.
        bool flag = exp == Compound.nil || !(exp.cdr == Compound.nil);
        if (!flag)
        {
            flag = !AMHelper.isType(Symbols.RNumberExtended, exp.car, env, globals);
            if (!flag)
            {
                frame = frame.addBinding(new Binding(Symbols.Number, (Flowable)exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return frame;
	}

	/// <summary>
	/// Body for id 3, run after BindSingleArgument succeeds. It applies IdRef to VbRunName and to
	/// MouseButtonConstantsName and passes that pair to TypeDotRef. It then passes (that result,
	/// Number) to ForceType and hands the one-element result list to MapMouseButtonConstant2.
	/// </summary>
	public Flowable BuildCrossedResult(Environment env, Globals globals)
	{
        Flowable a = env.lookupVariable(Symbols.MapMouseButtonConstant2);
        Flowable b = env.lookupVariable(Symbols.ForceType);
        Flowable c = env.lookupVariable(Symbols.TypeDotRef);
        Flowable d = env.lookupVariable(Symbols.IdRef);
        // The argument list is built on first use and taken from the cache on later calls.
        Compound arg = CachedConstants.CompoundSlot105 ?? (CachedConstants.CompoundSlot105 = new Compound(CachedConstants.VbRunName, Compound.nil));
        Flowable a3 = d.apply(arg, null, globals);
        Flowable b3 = env.lookupVariable(Symbols.IdRef);
        Compound arg2 = CachedConstants.CompoundSlot104 ?? (CachedConstants.CompoundSlot104 = new Compound(CachedConstants.MouseButtonConstantsName, Compound.nil));
        return a.apply(b.apply(c.apply(a3.crossCons(b3.apply(arg2, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Number).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
	}

	/// <summary>
	/// Matcher for id 2: any single argument is accepted and bound to Symbols.Expr, with no type
	/// check.
	/// </summary>
	public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals)
	{
        Frame frame = PairFrame.nil;
        if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
        {
            frame = frame.addBinding(new Binding(Symbols.Expr, (Flowable)exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
	}

	/// <summary>
	/// Body for id 2: applies MapMouseButtonConstant2 to the one-element list holding the bound
	/// Expr.
	/// </summary>
	public Flowable ApplyToSingletonList(Environment env, Globals globals)
	{
        return env.lookupVariable(Symbols.MapMouseButtonConstant2).apply(env.lookupVariable(Symbols.Expr).crossCons(Compound.nil), null, globals);
	}

	/// <summary>
	/// Matcher for id 1: requires exactly one argument and leaves the shape test of that argument
	/// to CheckFunctorExpression.
	/// </summary>
	public Flowable ParseFunctorArgument(Compound exp, Environment env, Globals globals)
	{
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
        {
            return CheckFunctorExpression(exp.car, cframe, env, globals);
        }
        return KStream.theEmptyStream;
	}

	public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
        Sexp exp2;
        // A non-null result is treated as a compound, and its cdr is passed on as the list to
        // compare.
        if ((exp2 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
        {
            return MatchFunctorSymbol(((Compound)exp2).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
	}

	/// <summary>
	/// Succeeds only when exactly one element remains and it is equalp to RightButtonConstantText,
	/// returning the incoming frame without adding bindings.
	/// </summary>
	public Flowable MatchFunctorSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
	{
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(CachedConstants.RightButtonConstantText)))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
	}

	/// <summary>
	/// Body for id 1: applies IdSymbol to a cached one-element list holding MouseButtonsRightText.
	/// </summary>
	public Flowable ApplyFunctorArguments(Environment env, Globals globals)
	{
        Flowable a = env.lookupVariable(Symbols.IdSymbol);
        Compound arg = CachedConstants.CompoundSlot106 ?? (CachedConstants.CompoundSlot106 = new Compound(CachedConstants.MouseButtonsRightText, Compound.nil));
        return a.apply(arg, null, globals);
	}

	/// <summary>
	/// Matcher for id 0: the same chain as for id 1, but it compares against
	/// MiddleButtonConstantText.
	/// </summary>
	public Flowable ParseQualifiedArgument(Compound exp, Environment env, Globals globals)
	{
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
        {
            return CheckQualifiedExpression(exp.car, cframe, env, globals);
        }
        return KStream.theEmptyStream;
	}

	public Flowable CheckQualifiedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
        Sexp exp2;
        if ((exp2 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
        {
            return MatchQualifiedSymbol(((Compound)exp2).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
	}

	public Flowable MatchQualifiedSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
	{
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(CachedConstants.MiddleButtonConstantText)))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
	}

	/// <summary>
	/// Body for id 0: applies IdSymbol to a cached one-element list holding MouseButtonsMiddleText.
	/// </summary>
	public Flowable ApplyQualifiedArguments(Environment env, Globals globals)
	{
        Flowable a = env.lookupVariable(Symbols.IdSymbol);
        Compound arg = CachedConstants.CompoundSlot107 ?? (CachedConstants.CompoundSlot107 = new Compound(CachedConstants.MouseButtonsMiddleText, Compound.nil));
        return a.apply(arg, null, globals);
	}

	/// <summary>
	/// Selects which matcher and body apply uses; it is set by the constructor and carried over by
	/// getcopy.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// Callback target for the GenericInternalFunction created in apply. Label 1 runs the id 1 body
	/// and label 0 the id 0 body, each in the environment adjoined with the frame at the head of
	/// arg, with Globals read from state[0]. Any other label returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch(label)
		{
			case 1:
			// The adjoined environment is also stored in InternalFunction.addjoinresult before the
			// body runs.
			result = ApplyFunctorArguments(InternalFunction.addjoinresult = env.adjoin((((Frame)arg.getHead()))), (Globals)state[0]);
			break;
			case 0:
			result = ApplyQualifiedArguments(InternalFunction.addjoinresult = env.adjoin((((Frame)arg.getHead()))), (Globals)state[0]);
			break;
		}
		return result;
	}

	public ListMapClosure(int cid, Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Runs the matcher for closureid and, on success, the matching body in env adjoined with the
	/// frame at the head of the matcher's result. An id outside 0 to 3 leaves f and result null, so
	/// null is returned.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result= null;
		Flowable f = null;
		switch(closureid)
		{
			case 3:
				f = BindSingleArgument(args, env, globals);
				if(f != KStream.theEmptyStream)
				result = BuildCrossedResult(env.adjoin((((Frame)f.getHead()))), globals);
			break;
			case 2:
				f = BindSingleFrame(args, env, globals);
				if(f != KStream.theEmptyStream)
				result = ApplyToSingletonList(env.adjoin((((Frame)f.getHead()))), globals);
			break;
			case 1:
				f = ParseFunctorArgument(args, env, globals);
				if(f != KStream.theEmptyStream)
				{
					// With CallXOperator the frame result is flat-mapped, so the body runs through
					// call with label 1 rather than directly.
					if(exp != Symbols.CallXOperator)
					result = ApplyFunctorArguments(env.adjoin((((Frame)f.getHead()))), globals);
					else
                        result = f.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
				}
			break;
			case 0:
				f = ParseQualifiedArgument(args, env, globals);
				if(f != KStream.theEmptyStream)
				{
					if(exp != Symbols.CallXOperator)
					result = ApplyQualifiedArguments(env.adjoin((((Frame)f.getHead()))), globals);
					else
                        result = f.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
				}
			break;
		}
		// On a failed match, CallXOperator gets the empty stream, a symbol exp is returned
		// unchanged, and any other exp raises OutOfTheLanguageException.
		if(f == KStream.theEmptyStream)
		{
			if(exp == Symbols.CallXOperator)
			result = KStream.theEmptyStream;
			else
			if(exp is SymbolAtom)
			result = exp;
			else
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
		return result;
	}

	/// <summary>
	/// Makes a closure with the same id but bound to the given environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new ListMapClosure(this.closureid, env, null);
	}
}
}
