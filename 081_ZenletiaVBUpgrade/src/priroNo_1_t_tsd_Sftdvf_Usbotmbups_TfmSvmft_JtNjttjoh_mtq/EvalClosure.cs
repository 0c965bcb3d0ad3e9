/*
 * Implements a closure that selects one of four matching pipelines by `closureid`: 3, 2, 1 and 0
 * use the Decimal, Short, Byte and Ulong keyword symbols respectively. `apply` runs the chosen
 * Evaluate method. That method binds the single argument to `XSymbol` in a fresh frame and
 * flatmaps the frame through `call`. `call` routes each label to its Resolve, Expand and Finish
 * chain, which keeps the frame only when `WfeHelper` accepts the keyword form and the result's
 * `cdr` is nil. On a match, the keyword symbol is looked up in the environment extended by the
 * frame and applied with no arguments. Otherwise `apply` falls back according to `exp`.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Flowable  = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Sexp =Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound =Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using BooleanAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom;
using CharacterAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Binding  = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq
{
	/// <summary>
	/// Closure id k pairs with flatmap labels 2k (bind step) and 2k+1 (lookup step), so `apply` and
	/// `call` must keep this mapping in step.
	/// </summary>
	[Serializable]
	public class EvalClosure : ClosureAtom
	{
		/// <summary>
		/// Picks the pipeline in `apply`; only 0 to 3 are handled, and any other value makes
		/// `apply` return null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The `globals` argument is not stored; only the id and the environment passed to the base
		/// constructor are kept.
		/// </summary>
		public EvalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// `exp` serves as a mode flag and a fallback value. When it is `CallXOperatorSymbol`,
		/// every frame of the match stream is applied through a flatmap. Otherwise only the head
		/// frame is used and the result is returned directly. Example: closureid 2 with args (e)
		/// calls `EvaluateSecond`; if e passes the Short keyword check, the Short keyword value is
		/// looked up in `env` extended by the frame and applied.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			switch (closureid)
			{
				// Decimal keyword pipeline: the bind step uses label 6 and the lookup step uses
				// label 7.
				case 3: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = this.EvaluateFirst(args, env, globals);
					// An empty match stream breaks out of the switch to the shared fallback below.
					if (!ReferenceEquals(r, KStream.theEmptyStream))
					{
						// Outside CallX mode only the first matching frame is extended into `env`,
						// so any further frames in `r` are ignored.
						if (!ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol))
						{
							return this.LookupAndApply(env.adjoin((Frame) r.getHead()), globals);
						}
						else
						{
							// In CallX mode each frame of `r` goes through `call` label 7, which
							// performs the same adjoin and lookup per frame and concatenates the
							// results.
							return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					break;
				}
				// Short keyword pipeline, using labels 4 (bind) and 5 (lookup).
				case 2: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = this.EvaluateSecond(args, env, globals);
					if (!ReferenceEquals(r, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol))
						{
							return this.LookupSecondAndApply(env.adjoin((Frame) r.getHead()), globals);
						}
						else
						{
							return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				}
				// Byte keyword pipeline, using labels 2 (bind) and 3 (lookup).
				case 1: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = this.EvaluateThird(args, env, globals);
					if (!ReferenceEquals(r, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol))
						{
							return this.LookupThirdAndApply(env.adjoin((Frame) r.getHead()), globals);
						}
						else
						{
							return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				}
				// Ulong keyword pipeline, using labels 0 (bind) and 1 (lookup).
				case 0: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = this.EvaluateFourth(args, env, globals);
					if (!ReferenceEquals(r, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol))
						{
							return this.LookupFourthAndApply(env.adjoin((Frame) r.getHead()), globals);
						}
						else
						{
							return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				}
				default:
					// Reached only for a `closureid` outside 0 to 3; this returns null rather than
					// a stream.
					return null;
			}
			// Fallback when no frame matched: in CallX mode the result is the empty stream.
			if (ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// A symbol passed as `exp` is returned unchanged as the result.
				if (exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					// Any other non-symbol `exp` reaching this point, including null, raises
					// `OutOfTheLanguageException`.
					throw new OutOfTheLanguageException(exp);
				}
			}
		}

		/// <summary>
		/// Rebinds the same pipeline to another environment; passing null for globals has no effect
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new EvalClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Accepts only a one-element argument list. Nil or two or more arguments give the empty
		/// stream, so `apply` takes its fallback path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				return this.BindFrame(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Frames are also streams: the one-binding frame is flatmapped through `call` label 6,
		/// which carries `exp`, `env` and `globals` in the state array.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res = null;
			// `XSymbol` is bound to the raw argument before the functor check, so an accepted
			// frame already holds that binding.
			cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp));
			res = cframe;
			return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp, env, globals}));
		}

		/// <summary>
		/// Entry point for label 6; it forwards directly to the functor check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ExpandFunctor(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp para;
			// When the helper returns non-null for the Decimal keyword, the result is treated as a
			// `Compound` and its `cdr` is passed on.
			if ((para = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DecimalKeywordSymbol)) != null)
			{
				return this.FinishIfEmpty(((Compound) para).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a nil remainder: the frame is returned as a one-frame stream, and anything
		/// else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Fetches the Decimal keyword value from the environment that includes the matched frame
		/// and applies it with no arguments and a null `exp`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.DecimalKeywordSymbol).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Same one-argument guard as `EvaluateFirst`, leading to the Short keyword chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				return this.BindSecondFrame(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same as `BindFrame` but continues through `call` label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res = null;
			cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp));
			res = cframe;
			return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ExpandSecondFunctor(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp para;
			// Same functor check as `ExpandFunctor`, but against the Short keyword symbol.
			if ((para = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ShortKeywordSymbol)) != null)
			{
				return this.FinishSecondIfEmpty(((Compound) para).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSecondIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the Short keyword value found in the extended environment with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecondAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.ShortKeywordSymbol).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// One-argument guard for the Byte keyword chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				return this.BindThirdFrame(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds `XSymbol` and continues through `call` label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res = null;
			cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp));
			res = cframe;
			return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ExpandThirdFunctor(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp para;
			// The functor check here uses the Byte keyword symbol.
			if ((para = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ByteKeywordSymbol)) != null)
			{
				return this.FinishThirdIfEmpty(((Compound) para).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishThirdIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the Byte keyword value found in the extended environment with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupThirdAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.ByteKeywordSymbol).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// One-argument guard for the Ulong keyword chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				return this.BindFourthFrame(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds `XSymbol` and continues through `call` label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res = null;
			cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp));
			res = cframe;
			return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ExpandFourthFunctor(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp para;
			// The functor check here uses the Ulong keyword symbol.
			if ((para = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.UlongKeywordSymbol)) != null)
			{
				return this.FinishFourthIfEmpty(((Compound) para).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFourthIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the Ulong keyword value found in the extended environment with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFourthAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.UlongKeywordSymbol).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Dispatch target for every `GenericInternalFunction` created here. Even labels read state
		/// as (exp, env, globals) and receive the frame as `arg`. Odd labels read state as
		/// (globals) and take the frame from `arg.getHead()`.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable para = null;
			switch (label)
			{
				case 7: 
					// The extended environment goes through the static
					// `InternalFunction.addjoinresult` field before use, so it is shared with
					// every other writer of that field.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					para = this.LookupAndApply(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6: 
					// The state array order must match the array built in `BindFrame`: index 0 is
					// the expression, 1 the environment and 2 the globals.
					para = this.ResolveExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					para = this.LookupSecondAndApply(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4: 
					para = this.ResolveSecondExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					para = this.LookupThirdAndApply(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2: 
					para = this.ResolveThirdExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					para = this.LookupFourthAndApply(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0: 
					para = this.ResolveFourthExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			// An unknown label leaves `para` null, so null is returned to the flatmap.
			return para;
		}
	}
}
