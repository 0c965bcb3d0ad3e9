/*
 * Implements a callable closure whose apply picks one of four argument patterns by closureid,
 * matches the call's argument list against it, and on a match applies the closure bound to
 * UpgradeSymbols.AmpDecimal or UpgradeSymbols.AmpSingle with no arguments. Ids 3 and 1 need a
 * two-element list whose second element passes WfeHelper.wfeFunctorCheckExpression for the symbol
 * and carries no further arguments. Ids 2 and 0 need the first element to pass that check and
 * exactly one element to follow it. Each matcher yields either KStream.theEmptyStream or the empty
 * PairFrame.nil frame, which is adjoined to the closure's env before the lookup. When exp is
 * UpgradeSymbols.Callxoperator, the matched stream is flat-mapped through GenericInternalFunction
 * objects whose integer labels route back into call, so each label must stay in step with its case
 * there.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid; the matcher and nullary methods below
	/// are steps that apply and call chain together.
	/// </summary>
	[System.Serializable]
	public class StreamClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closureid 3: the list head is skipped without inspection, and the rest must
		/// hold exactly one element, which is checked against AmpDecimal. For (a b) it checks b;
		/// for (a) or (a b c) the second test fails and the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every path starts and ends with this empty frame, because no step adds bindings, so
			// a match yields this same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return ApplyFunctorFromSexp(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The assignment inside the condition replaces exp with the helper's result, which is then
		/// cast to Compound so that its tail can be tested; a null result ends the match with the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorFromSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDecimal)) != null))
			{
				return ReturnArgsFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the functor form has no arguments: an empty tail returns cframe
		/// itself as the result stream, and any argument gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnArgsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looks up the closure bound to AmpDecimal in env, which here is the closure's environment
		/// extended with the matched frame. It applies that closure with an empty argument list and
		/// a null exp, and its stream becomes the call's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNullaryFunctor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpDecimal).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Matcher for closureid 2: the first element goes through the AmpDecimal check, and each
		/// frame it yields reaches ReturnFrameIfAtEnd together with the rest of the list, through
		/// label 3 of call. For (x y) the rest is (y) and the frame survives; for (x) or (x y z)
		/// the flatmap yields nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil))
			{
				// The state order {rest, env, globals} is what case 3 of call casts back as
				// state[0], state[1] and state[2]; reordering it breaks that case.
				return ApplyFunctorFromSexpChecked(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps cframe only when exactly one element follows the first one that was already
		/// checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp != Compound.nil && exp.cdr == Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same test as ApplyFunctorFromSexp, but applied to the first element on the closureid 2
		/// path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorFromSexpChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDecimal)) != null))
			{
				return ReturnArgsFrameChecked(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty tail means the AmpDecimal form had no arguments and the frame passes; otherwise
		/// the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnArgsFrameChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same lookup and call as ApplyNullaryFunctor; it is reached from closureid 2 directly and
		/// from label 4 in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNullaryFunctorChecked(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpDecimal).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Matcher for closureid 1: the same shape as ApplyFirstArgument, the second of exactly two
		/// elements, but checked against AmpSingle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgumentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return ApplySymbolFunctor(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// AmpSingle counterpart of ApplyFunctorFromSexp; the form the helper returns must have an
		/// empty tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySymbolFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle)) != null))
			{
				return ReturnSymbolArgsFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSymbolArgsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the closure bound to AmpSingle with no arguments; it is reached from closureid 1
		/// and from label 2 in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySymbolNullary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpSingle).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Matcher for closureid 0: the AmpSingle counterpart of ApplyFirstAndContinue, which
		/// checks the first element and then, through label 0 of call, requires exactly one more.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil))
			{
				// Case 0 of call reads this state array in the order rest, env, globals.
				return ApplySymbolFunctorBound(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only if the remaining list is non-empty and has nothing after its first
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp != Compound.nil && exp.cdr == Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the first element against AmpSingle; on success only the form's tail decides the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySymbolFunctorBound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle)) != null))
			{
				return ReturnSymbolBoundFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty tail accepts the frame; any argument rejects the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSymbolBoundFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same call as ApplySymbolNullary, reached from closureid 0 and from label 1 in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySymbolBoundNullary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpSingle).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Callback entry for GenericInternalFunction: label picks the step, state is the array
		/// given at construction, and arg is the stream element. Labels 5, 4, 2 and 1 come from
		/// apply's Callxoperator branches and carry only globals in state[0]. Labels 3 and 0 come
		/// from the matchers' flatmaps and carry {rest, env, globals}.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			// Adjoins the frame at arg's head to the closure's own env field, not to an
			// environment from state, and passes it on through the static
			// InternalFunction.addjoinresult; labels 4, 2 and 1 do the same with their own nullary
			// method.
			case 5:
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = ApplyNullaryFunctor(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			case 4:
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = ApplyNullaryFunctorChecked(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			// Here arg is the frame from the first-element check, cast directly to Frame rather
			// than taken from its head.
			case 3:
			{
				result = ReturnFrameIfAtEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			case 2:
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = ApplySymbolNullary(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			case 1:
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = ApplySymbolBoundNullary(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			// Same as case 3, but for the AmpSingle path started by ApplyFirstThenBind.
			case 0:
			{
				result = ReturnFrameIfSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			}
			return result;
		}
		/// <summary>
		/// Selects which case of apply runs; only the values 0 to 3 are handled, and any other
		/// value skips every case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public StreamClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp selects the mode: when it is UpgradeSymbols.Callxoperator, every matched frame goes
		/// through flatmap; otherwise only the head of the matched stream is adjoined and the
		/// nullary call is made at once.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable matchedExpression = null;
			switch (closureid)
			{
			case 3:
			{
				matchedExpression = ApplyFirstArgument(args, env, globals);
				if ((matchedExpression != KStream.theEmptyStream))
				{
					// Outside Callxoperator mode, frames after the first in the matched stream are
					// ignored.
					if ((exp != UpgradeSymbols.Callxoperator))
					{
						result = ApplyNullaryFunctor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchedExpression.getHead()), globals);
					}
					else
					{
						// Label 5 routes each frame back to call, which repeats the adjoin and
						// ApplyNullaryFunctor for that frame; labels 4, 2 and 1 below pair with
						// their cases the same way.
						result = matchedExpression.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
					}
				}
				break;
			}
			case 2:
			{
				matchedExpression = ApplyFirstAndContinue(args, env, globals);
				if ((matchedExpression != KStream.theEmptyStream))
				{
					if ((exp != UpgradeSymbols.Callxoperator))
					{
						result = ApplyNullaryFunctorChecked(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchedExpression.getHead()), globals);
					}
					else
					{
						result = matchedExpression.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
					}
				}
				break;
			}
			case 1:
			{
				matchedExpression = ApplyFirstArgumentAlt(args, env, globals);
				if ((matchedExpression != KStream.theEmptyStream))
				{
					if ((exp != UpgradeSymbols.Callxoperator))
					{
						result = ApplySymbolNullary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchedExpression.getHead()), globals);
					}
					else
					{
						result = matchedExpression.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
					}
				}
				break;
			}
			case 0:
			{
				matchedExpression = ApplyFirstThenBind(args, env, globals);
				if ((matchedExpression != KStream.theEmptyStream))
				{
					if ((exp != UpgradeSymbols.Callxoperator))
					{
						result = ApplySymbolBoundNullary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchedExpression.getHead()), globals);
					}
					else
					{
						result = matchedExpression.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;
			}
			}
			// Runs after the switch for any id whose matcher failed; result is still null there,
			// so each branch either sets it or throws.
			if ((matchedExpression == KStream.theEmptyStream))
			{
				if ((exp == UpgradeSymbols.Callxoperator))
				{
					result = KStream.theEmptyStream;
				}
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					// A symbol passed as exp becomes the result unchanged when no pattern fits.
					result = exp;
				}
				else
				{
					// Any other exp that fits no pattern is reported by an
					// OutOfTheLanguageException that carries exp.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep the closureid but bind to the supplied env; globals is passed as null, which
		/// the constructor ignores anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamClosure2(closureid, env, null);
		}
	}
}
