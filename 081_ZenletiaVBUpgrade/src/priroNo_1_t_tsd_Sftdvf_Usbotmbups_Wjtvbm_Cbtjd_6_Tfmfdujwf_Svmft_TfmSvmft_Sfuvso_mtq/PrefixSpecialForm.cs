/*
 * Two rule matchers test an S-expression that applies a given functor to exactly one argument.
 * Each succeeds only when that argument equals the current name held in the environment and
 * `the_sexecuting` checks on the whole expression all return FALSE. `smatch` starts from an empty
 * frame, and `ResolveFunctor` binds `Name` to the argument. A label-0 continuation then adds `Id`
 * for the whole expression, and a label-2 continuation runs `Evaluate` in the environment extended
 * by that frame, yielding the frame or the empty stream. The classes differ in functor symbol,
 * compared name and number of checks.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq
{
	using Zenletia.Kablok.Runtime.utils;

	using Zenletia.Kablok.Runtime.evaluator;

	using Zenletia.Kablok.Runtime.evaluator.streams;

	using Zenletia.Kablok.Runtime.evaluator.environments;

	using Zenletia.Kablok.Runtime.parser.sexpressions;

	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;

	[System.Serializable]
	public class PrefixSpecialForm : Property
	{
		/// <summary>
		/// Stores the same symbol in `type` and defines this instance under it in `env`, so lookups
		/// of that symbol in `env` reach this matcher.
		/// </summary>
		public PrefixSpecialForm(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = CodeRuleSymbols.CurrentTranslatedFunctionRef;
			env.defineVariable(CodeRuleSymbols.CurrentTranslatedFunctionRef, (Flowable)this);
		}

		/// <summary>
		/// Produces a stream of frames holding `Name` and `Id`, each kept only if the label-2 guard
		/// accepts it; the empty stream means no match.
		/// </summary>
		override public Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable flow_0 = Invoke(exp, cframe, env, globals);
			return flow_0.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
		}

		/// <summary>
		/// Dispatches the continuations this class creates: label 0 from `EvaluateAndFlatten`,
		/// label 2 from `smatch` and label 1 from case 2. `state` holds the values captured at
		/// creation.
		/// </summary>
		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable flow_2;
			bool bool_flow;
			switch (label)
			{
				case 0:
					result = BindExpression((Sexp)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					// `state[0]` is the frame captured in case 2. Each guard value other than
					// FALSE yields that frame again, so a guard stream with two non-FALSE values
					// gives the frame twice.
					if ((Globals.FALSE != ((Flowable)arg)))
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;

				case 2:
					flow_2 = (Flowable) null;
					// Adjoining the candidate frame lets `Evaluate` look up `Name` and `Id` as
					// variables.
					flow_2 = Evaluate(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					bool_flow = (flow_2 != KStream.theEmptyStream);
					if (!(bool_flow))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						// A single guard value is tested directly; only longer streams are
						// filtered one value at a time through label 1.
						bool_flow = (flow_2.isSingletonStream());
						if (!(bool_flow))
						{
							return flow_2.flatmap(new GenericInternalFunction(this, 1, new object[] { arg }));
						}
						else
						{
							bool_flow = (Globals.FALSE != ((Flowable)flow_2));
							if (bool_flow)
							{
								return arg;
							}
							else
							{
								result = KStream.theEmptyStream;
							}
						}
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// For an input `(f x)` this binds `Id` to the whole list, while `Name` already holds `x`.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Id, (Flowable)exp));
			return cframe;
		}
		public Flowable Invoke(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateAndFlatten(exp, cframe, env, globals);
		}
		/// <summary>
		/// A null result from the functor check ends the match with the empty stream; otherwise the
		/// argument list after the functor goes on for binding.
		/// </summary>
		public Flowable ResolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)CodeRuleSymbols.IdSymbol);
			if (null != exp)
				return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument. For example, `(a)` binds `Name` to `a`, while `()` or `(a
		/// b)` yield the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Name, (Flowable)exp.car));
			return cframe;
		}
		/// <summary>
		/// Works as a short-circuit AND. It first applies the `EqualPredicate` value to the list
		/// (`Name` `CurrentSubTranslatedName`), built with `crossCons`. It then runs three checks
		/// on `Id`, and any check not returning FALSE turns the result FALSE. TRUE comes back only
		/// when the names compare equal and all three checks return FALSE.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Flowable flow_1;
			Flowable flow_2;
			Flowable result;
			if ((env.lookupVariable(CodeRuleSymbols.EqualPredicate).apply(env.lookupVariable(CodeRuleSymbols.Name).crossCons(env.lookupVariable(CodeRuleSymbols.CurrentSubTranslatedName).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).getHead() == Globals.FALSE))
			{
				flow_1 = Globals.FALSE;
			}
			else
			{
				if ((MUtils.the_sexecuting(CodeRuleSymbols.IsInDot, env.lookupVariable(CodeRuleSymbols.Id)).getHead() != Globals.FALSE))
				{
					flow_2 = Globals.FALSE;
					result = flow_2;
				}
				else
				{
					result = Globals.TRUE;
				}
				if ((result.getHead() != Globals.FALSE))
				{
					if ((MUtils.the_sexecuting(CodeRuleSymbols.IsInsideCall, env.lookupVariable(CodeRuleSymbols.Id)).getHead() != Globals.FALSE))
					{
						flow_2 = Globals.FALSE;
						result = flow_2;
					}
					else
					{
						result = Globals.TRUE;
					}
					if ((result.getHead() != Globals.FALSE))
					{
						if ((MUtils.the_sexecuting(CodeRuleSymbols.IsAlreadyProcessedOnPropMigration, env.lookupVariable(CodeRuleSymbols.Id)).getHead() != Globals.FALSE))
						{
							flow_2 = Globals.FALSE;
							flow_1 = flow_2;
						}
						else
						{
							flow_1 = Globals.TRUE;
						}
					}
					else
					{
						flow_1 = Globals.FALSE;
					}
				}
				else
				{
					flow_1 = Globals.FALSE;
				}
			}
			return flow_1;
		}
		/// <summary>
		/// `Name` is bound before `Id`, so a frame rejected by `ResolveFunctor` never reaches label
		/// 0.
		/// </summary>
		public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flow_0;
			flow_0 = ResolveFunctor(exp, cframe, env, globals);
			GenericInternalFunction function_1;
			function_1 = new GenericInternalFunction(this, 0, new object[] { exp, env, globals }); return flow_0.flatmap(function_1);
		}
	}

	/// <summary>
	/// Follows the same match pipeline as `PrefixSpecialForm`, with the `AddressOfId` functor,
	/// `CurrentSubName` as the compared name and no `IsAlreadyProcessedOnPropMigration` check.
	/// </summary>
	[System.Serializable]
	public class SingleSpecialForm : Property
	{
		/// <summary>
		/// Registers under `CurrentFunctionRef`, so this matcher and `PrefixSpecialForm` can share
		/// one environment without overwriting each other's entry.
		/// </summary>
		public SingleSpecialForm(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = CodeRuleSymbols.CurrentFunctionRef;
			env.defineVariable(CodeRuleSymbols.CurrentFunctionRef, (Flowable)this);
		}

		override public Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable flow_0 = Invoke(exp, cframe, env, globals);
			return flow_0.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
		}

		/// <summary>
		/// Labels and cases here match `PrefixSpecialForm.call` one for one.
		/// </summary>
		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable flow_2;
			bool bool_flow;
			switch (label)
			{
				case 0:
					result = BindExpression((Sexp)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					if ((Globals.FALSE != ((Flowable)arg)))
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;

				case 2:
					flow_2 = (Flowable) null;
					// The guard sees this candidate's `Name` and `Id` through the adjoined frame.
					flow_2 = Evaluate(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					bool_flow = (flow_2 != KStream.theEmptyStream);
					if (!(bool_flow))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						bool_flow = (flow_2.isSingletonStream());
						if (!(bool_flow))
						{
							return flow_2.flatmap(new GenericInternalFunction(this, 1, new object[] { arg }));
						}
						else
						{
							bool_flow = (Globals.FALSE != ((Flowable)flow_2));
							if (bool_flow)
							{
								return arg;
							}
							else
							{
								result = KStream.theEmptyStream;
							}
						}
					}
					break;
			}
			return result;
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Id, (Flowable)exp));
			return cframe;
		}
		public Flowable Invoke(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateAndFlatten(exp, cframe, env, globals);
		}
		public Flowable ResolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only expressions headed by `AddressOfId` go on to argument binding.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)CodeRuleSymbols.AddressOfId);
			if (null != exp)
				return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-argument rule: no arguments or two or more give the empty stream.
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Name, (Flowable)exp.car));
			return cframe;
		}
		/// <summary>
		/// Returns TRUE only when `Name` equals `CurrentSubName` and both the `IsInDot` and
		/// `IsInsideCall` checks on `Id` return FALSE; any other outcome is FALSE.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Flowable flow_1;
			Flowable flow_2;
			Flowable result;
			if ((env.lookupVariable(CodeRuleSymbols.EqualPredicate).apply(env.lookupVariable(CodeRuleSymbols.Name).crossCons(env.lookupVariable(CodeRuleSymbols.CurrentSubName).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).getHead() == Globals.FALSE))
			{
				flow_1 = Globals.FALSE;
			}
			else
			{
				if ((MUtils.the_sexecuting(CodeRuleSymbols.IsInDot, env.lookupVariable(CodeRuleSymbols.Id)).getHead() != Globals.FALSE))
				{
					flow_2 = Globals.FALSE;
					result = flow_2;
				}
				else
				{
					result = Globals.TRUE;
				}
				if ((result.getHead() != Globals.FALSE))
				{
					if ((MUtils.the_sexecuting(CodeRuleSymbols.IsInsideCall, env.lookupVariable(CodeRuleSymbols.Id)).getHead() != Globals.FALSE))
					{
						flow_2 = Globals.FALSE;
						flow_1 = flow_2;
					}
					else
					{
						flow_1 = Globals.TRUE;
					}
				}
				else
				{
					flow_1 = Globals.FALSE;
				}
			}
			return flow_1;
		}
		/// <summary>
		/// Binds `Name` first, then the label-0 continuation adds `Id` to each resulting frame.
		/// </summary>
		public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flow_0;
			flow_0 = ResolveFunctor(exp, cframe, env, globals);
			GenericInternalFunction function_1;
			function_1 = new GenericInternalFunction(this, 0, new object[] { exp, env, globals }); return flow_0.flatmap(function_1);
		}
	}
}
