/*
 * Implements a closure that accepts one argument shaped as a WithoutMapSlot call with no operands,
 * turns that match into an empty frame, adjoins the frame to its environment and evaluates a
 * nested assignment expression there. apply drives the flow: EvalFirstArgument,
 * CheckFunctorThenRest and ReturnFrameIfEmpty each narrow the argument and fall back to the empty
 * stream on a mismatch. When the caller passes CallXOperator, the frame stream is flat-mapped
 * through GenericInternalFunction, which calls back into call with label 0.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	[Serializable]
	public class AdjoinClosure : ClosureAtom
	{
		/// <summary>
		/// Matches only a one-element argument list; on success the result is PairFrame.nil, the
		/// frame that apply later adjoins.
		/// </summary>
		public Flowable EvalFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Flowable calc_result = null;
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				calc_result = CheckFunctorThenRest(exp.car, cframe, env, globals);
				return calc_result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckFunctorThenRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable calc_result = null;
			// A null result means the expression is not headed by WithoutMapSlot, so the match
			// fails with the empty stream.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.WithoutMapSlot);
			if (exp != null)
			{
				calc_result = ReturnFrameIfEmpty(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return calc_result;
		}
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable calc_result = null;
			// A non-empty tail after the checked expression's head rejects the match.
			if (exp == Compound.nil)
			{
				calc_result = cframe;
				return calc_result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildJoinCall(Environment env, Globals globals)
		{
			// Every symbol is looked up in env, so the adjoined frame's bindings are visible.
			// AssignKeyword receives a two-item list: ResWithoutMappingDots applied to Var, and
			// ForceType applied to the GetType-derived function's result on Var together with
			// ValueSymbol.
			return env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.ResWithoutMappingDots).apply(env.lookupVariable(MigrationSymbols.Var).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ForceType).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.Var).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable calc_result = null;
			switch (label)
			{
				case 0:
					// Runs once per frame of the flatmap set up in apply; state[0] holds the
					// Globals stored there, and the adjoined environment is also kept in
					// InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					calc_result = BuildJoinCall(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return calc_result;
		}
		public int closureid = 0;
		/// <summary>
		/// globals is not kept; only the environment goes to the base class.
		/// </summary>
		public AdjoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable calc_result = null;
			Flowable joinResult;
			Flowable solve_0;
			switch (this.closureid)
			{
				case 0:
					joinResult = EvalFirstArgument(args, this.env, globals);
					if (joinResult != KStream.theEmptyStream)
					{
						// Without CallXOperator only the head frame of the stream is used.
						if (exp != MigrationSymbols.CallXOperator)
						{
							calc_result = BuildJoinCall(this.env.adjoin((Frame)joinResult.getHead()), globals);
						}
						else
						{
							solve_0 = joinResult;
							AdjoinClosure that_0 = this;
							int label_0 = 0;
							object[] _state_solve_0 = new Object[1];
							_state_solve_0[0] = globals;
							// With CallXOperator each frame of the stream is routed to call with
							// label 0.
							calc_result = solve_0.flatmap(new GenericInternalFunction(that_0, label_0, _state_solve_0));
						}
					}
					// joinResult is not reassigned, so this branch and the one above cannot both
					// run.
					if (joinResult == KStream.theEmptyStream)
					{
						if (exp == MigrationSymbols.CallXOperator)
						{
							calc_result = KStream.theEmptyStream;
						}
						else
						{
							// On a failed match a symbol is returned as is; any other input that
							// is not CallXOperator is rejected.
							if (exp is SymbolAtom)
							{
								calc_result = exp;
							}
							else
							{
								throw new OutOfTheLanguageException(exp);
							}
						}
					}
					break;
			}
			return calc_result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the id but rebinds to the given environment; passing null globals has no
			// effect because the constructor ignores that argument.
			return new AdjoinClosure(this.closureid, env, null);
		}
	}
}
