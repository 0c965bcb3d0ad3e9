/*
 * Rewrites matched expressions by running one of four rules, picked by closureid. Each rule first
 * turns the argument list into a binding frame, using the matchers in the other part of this
 * class. The frame is adjoined onto the closure's environment, and the builder then reads the
 * bound names back out of it. When the caller passes Symbols.CallXOperator, rules 1 and 0 are
 * deferred through flatmap, which later reaches call with the same label. When no frame matches,
 * the result depends on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    public partial class JoinClosure : ClosureAtom
    {
	/// <summary>
	/// Callback run by the GenericInternalFunction that apply creates. Label 1 is the paren rule
	/// and label 0 is the Iif rule, matching the closureid cases. state[0] holds the Globals that
	/// apply captured.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			case 1:
				// The adjoined environment is written to the static InternalFunction.addjoinresult
				// before it is used, so every caller sees the latest value.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildSingleCall(InternalFunction.addjoinresult, (Globals)state[0]);
				
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildTripleCall(InternalFunction.addjoinresult, (Globals)state[0]);
				
				break;
		}
		return result;
	}
	/// <summary>
	/// Chooses the rule in apply: 3 is the checked cast, 2 is the forced type, 1 is the paren call
	/// and 0 is the Iif call.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored.
	/// </summary>
	public JoinClosure(int cid, Environment env, Globals globals):base(env)
	{
		this.closureid = cid;
	}
	/// <summary>
	/// Returns the rewritten expression, a deferred stream, the empty stream, exp itself, or an
	/// exception, depending on whether the args matched and what exp is.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable ret = null;
		object[] state;
		switch (this.closureid)
		{
			case 3:
				ret = this.BuildCheckedFrame(args, this.env, globals);
				// Matchers signal no match by returning the shared KStream.theEmptyStream, so a
				// reference comparison is enough.
				if ((object)(ret) != (object)(KStream.theEmptyStream))
				{
					result = this.ApplyCombinedExpression(this.env.adjoin((Frame)ret.getHead()), globals);
				}
				
				break;
			case 2:
				ret = this.BuildFrame(args, this.env, globals);
				if ((object)(ret) != (object)(KStream.theEmptyStream))
				{
					result = this.BuildCrossProduct(this.env.adjoin((Frame)ret.getHead()), globals);
				}
				
				break;
			case 1:
				ret = this.ParseSingleArgument(args, this.env, globals);
				if ((object)(ret) != (object)(KStream.theEmptyStream))
				{
					// Without CallXOperator, the rewrite is built at once from the head of ret.
					if ((object)(exp) != (object)(Symbols.CallXOperator))
					{
						result = this.BuildSingleCall(this.env.adjoin((Frame)ret.getHead()), globals);
					}
					else
					{
						state = new object[]{globals};
						// Label 1 makes call use BuildSingleCall, the same as the branch above.
						result = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
					}
				}
				
				break;
			case 0:
				ret = this.ParseTripleArgument(args, this.env, globals);
				if ((object)(ret) != (object)(KStream.theEmptyStream))
				{
					if ((object)(exp) != (object)(Symbols.CallXOperator))
					{
						result = this.BuildTripleCall(this.env.adjoin((Frame)ret.getHead()), globals);
					}
					else
					{
						state = new object[]{globals};
						result = ret.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
					}
				}
				
				break;
		}
		// If nothing matched, CallXOperator gets an empty stream, a bare symbol is returned
		// unchanged, and any other expression throws.
		if ((object)(ret) == (object)(KStream.theEmptyStream))
		{
			if ((object)(exp) == (object)(Symbols.CallXOperator))
			{
				result = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				result = exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	/// <summary>
	/// The copy keeps the rule but rebinds it to the given environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new JoinClosure(this.closureid, env, null);
	}
}
}
