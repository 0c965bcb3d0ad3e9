/*
 * Implements a closure that accepts exactly one argument matching a typed keyword form and, on a
 * match, calls a closure bound to a matching symbol in its environment. closureid picks one of
 * four variants: 0 double, 1 decimal, 2 char, 3 boolean. The same number is the label given to
 * GenericInternalFunction, so call routes back to the same variant. apply runs the Match*Pattern,
 * Match*Functor, Match*Rest chain, which yields either the empty frame or theEmptyStream. A match
 * is adjoined to the captured env and handed to the variant's ApplyAmp* method, either directly
 * or, when exp is CallXOperator, through flatmap and call. A failed match returns the empty
 * stream, returns exp unchanged when it is a symbol, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
    using System;

	[Serializable]
	public class JoinClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the variant in both apply and call: 0 double, 1 decimal, 2 char, 3 boolean. Any
		/// other value matches no case, so apply and call both return null.
		/// </summary>
		public System.Int32 closureid = 0 ;

		/// <summary>
		/// Only cid and env are kept; globals is not stored and reaches the work through each apply
		/// call instead.
		/// </summary>
		public JoinClosure2(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Matches args against this variant's keyword form, then runs the variant's bound closure
		/// in the environment extended by the match. exp decides the mode: CallXOperator maps over
		/// every match and yields a stream, while anything else uses only the first match or falls
		/// back to exp on failure.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable args_and_env = null;

			// Each case calls its own Match*Pattern and ApplyAmp* pair and passes its own id as
			// the label, so a case's match, apply and callback always agree on one variant. For an
			// id outside 0 to 3, args_and_env stays null, the failure block below is skipped, and
			// null is returned.
			switch (this.closureid)
			{
				case 3: 
					args_and_env = MatchBooleanPattern(args, base.env, globals);

					// theEmptyStream is the only failure signal the matchers return, and it is
					// compared by reference, so it must be that exact shared instance.
					if (!ReferenceEquals(args_and_env, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Outside CallXOperator mode only getHead() of the match result is
						// adjoined and used, so any further elements are ignored.
						if (!ReferenceEquals(exp, CustomMappingSymbols.CallXOperator))
						{
							result = ApplyAmpBoolean(base.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_and_env.getHead())), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable _f = args_and_env;
							// Label 3 makes flatmap call back into call's case 3, and globals
							// travels in state[0] because call has no globals parameter.
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction _ifun = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{globals});
							// flatmap passes each element of the match result to call, which
							// adjoins that element's head to env and concatenates the resulting
							// streams.
							result = _f.flatmap(_ifun);
						}
					}
				break;
				// Char variant, mirroring case 3 with label 2.
				case 2: 
					args_and_env = MatchCharPattern(args, base.env, globals);

					if (!ReferenceEquals(args_and_env, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, CustomMappingSymbols.CallXOperator))
						{
							result = ApplyAmpChar(base.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_and_env.getHead())), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable _f = args_and_env;
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction _ifun = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{globals});
							result = _f.flatmap(_ifun);
						}
					}
				break;
				// Decimal variant, mirroring case 3 with label 1.
				case 1: 
					args_and_env = MatchDecimalPattern(args, base.env, globals);

					if (!ReferenceEquals(args_and_env, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, CustomMappingSymbols.CallXOperator))
						{
							result = ApplyAmpDecimal(base.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_and_env.getHead())), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable _f = args_and_env;
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction _ifun = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{globals});
							result = _f.flatmap(_ifun);
						}
					}
				break;
				// Double variant, mirroring case 3 with label 0.
				case 0: 
					args_and_env = MatchDoublePattern(args, base.env, globals);

					if (!ReferenceEquals(args_and_env, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, CustomMappingSymbols.CallXOperator))
						{
							result = ApplyAmpDouble(base.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_and_env.getHead())), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable _f = args_and_env;
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction _ifun = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{globals});
							result = _f.flatmap(_ifun);
						}
					}
				break;
			}

			// Runs only after a failed match; result is still null here because none of the cases
			// assigned it.
			if (ReferenceEquals(args_and_env, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// In CallXOperator mode a failed match is an empty result stream rather than an
				// error.
				if (ReferenceEquals(exp, CustomMappingSymbols.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A bare symbol that does not match is returned unevaluated, so an unbound
					// form passes through as itself.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any other non-matching expression, including a null exp, is rejected
						// with this exception.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Callback from GenericInternalFunction during flatmap in apply. label is the closureid
		/// captured there, state[0] is the Globals, and arg is one element of the match result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			switch (label)
			{
				case 3:
					// The adjoined environment is written to a static field on InternalFunction
					// before use, so every closure and every call shares that one slot, and it
					// holds the most recent adjoin.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = base.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					result = ApplyAmpBoolean(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = base.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					result = ApplyAmpChar(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = base.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					result = ApplyAmpDecimal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = base.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					result = ApplyAmpDouble(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}

			return result;
		}

		/// <summary>
		/// The condition passes only when exp is non-nil and its cdr is nil, so there must be
		/// exactly one argument. Example: (x) gives not nil, cdr nil, and goes on to match x; () or
		/// (x y) returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The empty frame is threaded down as cframe and returned unchanged on success, so a
			// match binds no variables.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args =
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				|| !ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchBooleanFunctor(exp.car, args, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when nothing follows the keyword in the checked form. It returns the
		/// incoming frame as the match result, and any trailing element yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// return Frame if rest is nil
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The assignment replaces exp with the checked expression; null means it is not a
		/// BooleanKeyword form. A non-null result is cast to Compound, so the helper must return a
		/// compound whenever it accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// parse expression with common wild cards expansion
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.BooleanKeyword)) != null)
			{
				return MatchBooleanRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resolves AmpBoolean through env, which already includes the adjoined match frame, and
		/// applies it with no arguments and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAmpBoolean(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// lookup closure
			return env.lookupVariable(CustomMappingSymbols.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Same one-argument check as MatchBooleanPattern, continuing into the char chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args =
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				|| !ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchCharFunctor(exp.car, args, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same as MatchBooleanRest: only a nil remainder yields cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// return Frame if rest is nil
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same as MatchBooleanFunctor but checks against CharKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// parse expression with common wild cards expansion
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.CharKeyword)) != null)
			{
				return MatchCharRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the closure bound to AmpChar with no arguments and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAmpChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// lookup closure
			return env.lookupVariable(CustomMappingSymbols.AmpChar).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Same one-argument check, continuing into the decimal chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecimalPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args =
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				|| !ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchDecimalFunctor(exp.car, args, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a nil remainder after DecimalKeyword yields cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecimalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// return Frame if rest is nil
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks the argument against DecimalKeyword; a null result means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecimalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// parse expression with common wild cards expansion
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.DecimalKeyword)) != null)
			{
				return MatchDecimalRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the closure bound to AmpDecimal with no arguments and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAmpDecimal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// lookup closure
			return env.lookupVariable(CustomMappingSymbols.AmpDecimal).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Same one-argument check, continuing into the double chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoublePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame args =
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				|| !ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchDoubleFunctor(exp.car, args, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a nil remainder after DoubleKeyword yields cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// return Frame if rest is nil
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks the argument against DoubleKeyword; a null result means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// parse expression with common wild cards expansion
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.DoubleKeyword)) != null)
			{
				return MatchDoubleRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the closure bound to AmpDouble with no arguments and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAmpDouble(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// lookup closure
			return env.lookupVariable(CustomMappingSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Rebinds the same variant to a new environment. Passing null for globals has no effect,
		/// because the constructor stores only cid and env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new JoinClosure2(this.closureid, env, null);
		}
	}
}
