/*
 * Holds the matchers and builders for the four rules in JoinClosure.apply. Each matcher walks a
 * Compound argument list and binds its parts to fixed symbols in a fresh PairFrame, or returns
 * KStream.theEmptyStream when the shape is wrong. Each builder looks those symbols up in an
 * environment that already has the frame adjoined. It then applies the functions bound to other
 * symbols to nested lists made with crossCons. So a matcher must succeed, and its frame must be
 * adjoined, before the matching builder runs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using matcher = Zenletia.Kablok.Runtime.matcher;
    [System.Serializable]
    public partial class JoinClosure : ClosureAtom
    {
	/// <summary>
	/// Needs exactly four args, and the first must pass isType against Symbols.VbUserType. For (T O
	/// X E), T must be such a type; it then binds TargetType=T, OtherType=O, OrigExp=X and
	/// ExpandedExp=E.
	/// </summary>
	public Flowable BuildCheckedFrame(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((bool)((int)exp.Length() == 4))
		{
			if ((bool)matcher.AMHelper.isType(Symbols.VbUserType, exp.car, env, globals))
			{
				frame = frame.addBinding(new Binding(Symbols.TargetType, (Flowable)exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Each cdr moves to the next element, and addBinding's result is reassigned, so the
			// four bindings pile up in order.
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.OtherType, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.OrigExp, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.ExpandedExp, (Flowable)exp.car));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Calls CastMarker on the list (ToResult(OrigExp) ToResult(OtherType) ToResult(TargetType)).
	/// Each ToResult call gets a one-element list, and the outer list puts OrigExp first, not
	/// TargetType.
	/// </summary>
	public Flowable ApplyCombinedExpression(Environment env, Globals globals)
	{
		return env.lookupVariable(Symbols.CastMarker).apply(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.OrigExp).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.OtherType).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.TargetType).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
	}
	/// <summary>
	/// Binds the same four names as BuildCheckedFrame, but without the type check on the first
	/// element.
	/// </summary>
	public Flowable BuildFrame(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((int)exp.Length() == 4)
		{
			frame = frame.addBinding(new Binding(Symbols.TargetType, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.OtherType, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.OrigExp, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.ExpandedExp, (Flowable)exp.car));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Calls ForceType with (TargetType OtherType ExpandedExp), taken straight from the frame;
	/// OrigExp is not passed.
	/// </summary>
	public Flowable BuildCrossProduct(Environment env, Globals globals)
	{
		return env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.TargetType).crossCons(env.lookupVariable(Symbols.OtherType).crossCons(env.lookupVariable(Symbols.ExpandedExp).crossCons((Flowable)Compound.nil))), null, globals);
	}
	public Flowable ParseSingleArgument(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		// True only for a one-element list; an empty list or one with two or more elements gives
		// the empty stream.
		if (!(bool)(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			return ResolveSingleFunctor(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ResolveSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The checker returns null unless exp is headed by ParenSymbol; on success, its cdr is the
		// argument list passed on.
		if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenSymbol)) != null)
		{
			return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The paren form must hold exactly one argument, which is bound to Expression.
		if (!(bool)(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(Symbols.Expression, (Flowable)exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rebuilds the form as Paren(GetDefaultPropsToScalar(Expression)), so the inner expression is
	/// wrapped once.
	/// </summary>
	public Flowable BuildSingleCall(Environment env, Globals globals)
	{
		return env.lookupVariable(Symbols.ParenSymbol).apply(env.lookupVariable(Symbols.GetDefaultPropsToScalar).apply(env.lookupVariable(Symbols.Expression).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
	}
	public Flowable ParseTripleArgument(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(bool)(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			return ResolveTripleFunctor(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ResolveTripleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Like the paren case, but it needs an expression headed by IifSymbol.
		if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IifSymbol)) != null)
		{
			return BindTripleArguments(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Needs exactly three arguments. For (c a b), it binds BoolExp=c, TrueExp=a and
		// FalseExp=b, and any other count gives the empty stream.
		if ((int)exp.Length() == 3)
		{
			cframe = cframe.addBinding(new Binding(Symbols.BoolExp, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.TrueExp, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.FalseExp, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BuildTripleCall(Environment env, Globals globals)
	{
		// Rebuilds Iif(BoolExp, GetDefaultPropsToScalar(TrueExp),
		// GetDefaultPropsToScalar(FalseExp)), wrapping only the two branch values and passing the
		// condition unchanged.
		return env.lookupVariable(Symbols.IifSymbol).apply(env.lookupVariable(Symbols.BoolExp).crossCons(env.lookupVariable(Symbols.GetDefaultPropsToScalar).apply(env.lookupVariable(Symbols.TrueExp).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.GetDefaultPropsToScalar).apply(env.lookupVariable(Symbols.FalseExp).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
	}
}
}
