/*
 * Implements a closure whose `closureid` selects one of four pattern-matching rules, each applied
 * to a one-element argument list. `apply` runs the chosen rule's matcher, which returns a binding
 * frame on success or `KStream.theEmptyStream` on failure. It then runs the rule's body in `env`
 * extended by that frame. When `exp` is `Callxoperator`, the body runs instead through `flatmap`
 * and a `GenericInternalFunction`, which calls back into `call` with a label naming the body.
 * Matchers build their frame by starting from `PairFrame.nil` and adding bindings.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using System;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	#region Closures

	[Serializable]
	public class ApplyClosure : ClosureAtom
	{
		/// <summary>
		/// Picks the rule: 3 completes an expression, 2 yields an empty string, 1 resolves a type
		/// name and 0 yields the current module name.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The `globals` argument is not stored; it only needs to match the signature that
		/// `getcopy` calls.
		/// </summary>
		public ApplyClosure (int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;

			#region Rulebased
			Flowable retVal_1 = null;
			// Each case calls its matcher and, if the match succeeds, adjoins the head of the
			// result to `env` so the body can look up the bound variables.
			switch(closureid)
			{
				case 3:
				{
					retVal_1 = EvalFirstArgument(args, env, globals);
					if (retVal_1 != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.Callxoperator)
							result = ApplyListFunction(env.adjoin((Frame)retVal_1.getHead()), globals);
						else
							result = retVal_1.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
					}
					break;
				}
				case 2:
				{
					retVal_1 = BindFirstArgumentFrame(args, env, globals);
					if (retVal_1 != KStream.theEmptyStream)
						result = ReturnDefaultValue(env.adjoin((Frame)retVal_1.getHead()), globals);
					break;
				}
				case 1:
				{
					retVal_1 = EvalSecondArgument(args, env, globals);
					if (retVal_1 != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.Callxoperator)
							result = ApplyRestLookup(env.adjoin((Frame)retVal_1.getHead()), globals);
						else
							result = retVal_1.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
					}
					break;
				}
				case 0:
				{
					retVal_1 = EvalThirdArgument(args, env, globals);
					if (retVal_1 != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.Callxoperator)
							result = LookupVariableValue(env.adjoin((Frame)retVal_1.getHead()), globals);
						else
							result = retVal_1.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
					}
					break;
				}
				default:
				{
					break;
				}
			}
			#endregion


			// When no rule matched, a `Callxoperator` call yields an empty stream and a bare
			// symbol evaluates to itself. Any other `exp` raises `OutOfTheLanguageException`.
			if (retVal_1 == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.Callxoperator)
					result = KStream.theEmptyStream;
				else
				if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;

		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 2:
				{
					// The extended environment goes into the static
					// `InternalFunction.addjoinresult`, which every label overwrites before
					// evaluating its body.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					// `state[0]` holds the `globals` packed into the object array when `apply`
					// created the `GenericInternalFunction`.
					result = ApplyListFunction(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 1:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyRestLookup(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 0:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = LookupVariableValue(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule number but binds the new environment, so the same rule can
			// run under a different scope.
			return new ApplyClosure(closureid, env, null); 
		}

		#region Rules
		public Flowable EvalFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The argument list must end after its first element before that element is examined.
			if (exp == Compound.nil || exp.cdr == Compound.nil)
				return BindFunctorTail(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		public Flowable BindFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// `wfeFunctorCheckExpression` returns the expression when its functor is
			// `AmpersandWithJoker`, or null otherwise; the cast then takes the part after the
			// functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandWithJoker)) != null)
				return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The part after the functor must hold exactly one element, which is bound to `Exp`.
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;

		}

		public Flowable ApplyListFunction(Environment env, Globals globals)
		{
			// Looks up the function bound to `GetCompleteExp` and calls it on a one-element list
			// holding the value of `Exp`.
			return env.lookupVariable(SymbolAtoms.GetCompleteExp).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil), null, globals);
		}


		public Flowable BindFirstArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;

		}

		public Flowable ReturnDefaultValue(Environment env, Globals globals)
		{
			return KnownNameAtoms.EmptyString;
		}


		public Flowable EvalSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
				return BindSecondFunctorTail(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		public Flowable BindSecondFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFunType)) != null)
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// At least one element must follow the functor. The first is bound to `Type` and the
		/// remainder goes to `Rest`; for a tail `(T a b)`, `Type` is `T` and `Rest` covers `a b`.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegmentArgument(exp, exp, cframe, env, globals);

		}

		public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from `exp` up to `Compound.nil`, so it holds every remaining
			// element, or none.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
		}


		public Flowable ApplyRestLookup(Environment env, Globals globals)
		{
			// Only `Type` is read here; `Rest` is bound but not used by this body.
			return env.lookupVariable(SymbolAtoms.GetDotCompleteName).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil), null, globals);
		}


		public Flowable EvalThirdArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
				return BindThirdFunctorTail(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		public Flowable BindThirdFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandMe)) != null)
				return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// `AmpersandMe` must take no arguments, and a match adds no bindings.
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;

		}


		public Flowable LookupVariableValue(Environment env, Globals globals)
		{
			// The result is whatever `CurrentModuleName` is bound to in the environment, with no
			// call made.
			return env.lookupVariable(SymbolAtoms.CurrentModuleName);
		}
		#endregion
	}
	#endregion
}
