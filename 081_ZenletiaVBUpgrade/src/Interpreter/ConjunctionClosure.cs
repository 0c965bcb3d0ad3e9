/*
 * Implements the language-level handlers and two type constructors as closure objects that the
 * Kablok evaluator calls through `apply`. Each closure's `closureid` picks a branch. The branch
 * first shapes the argument list into a binding frame, or into `KStream.theEmptyStream` when the
 * shape does not fit. It then adjoins that frame to the closure's environment and evaluates
 * through procedures looked up by `LispSymbols` names. When the arguments do not fit, every
 * `apply` shares the same fallback. `SingleArgConstructor2` and `BinaryArgConstructor` bind the
 * values matched by their `match` methods (`Date`, or `SymbolA` and `SymbolB`). Their `execbody`
 * registers `EmptyQueryClosure` or `PairArgClosure` as methods, and those methods later read the
 * bound names back from the environment.
 */
using System;
namespace Zenletia.VBUpgrade.Interpreter
{
	/// <summary>
	/// Holds three handlers chosen by `closureid`. Id 0 evaluates one operand. Id 1 takes apart one
	/// compound expression and evaluates its functor against its evaluated arguments. Id 2
	/// evaluates one element depth-first, and `RunSolutions` builds an id-2 closure for its own
	/// use.
	/// </summary>
	[Serializable()]
	public class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in `apply`; only 0, 1 and 2 have branches. Any other id leaves
		/// `permres` and `retVal` null, so `apply` returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id and the environment are kept; the `globals` argument is not stored.
		/// </summary>
		public ConjunctionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Every branch follows the same pattern. A match helper returns a frame, or
		/// `theEmptyStream` when the argument count is wrong. The frame's head is then adjoined to
		/// `env`, so that the helper procedures below can look up the bound names.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable permres = null;
			
			
			switch (closureid)
			{
				// Expects exactly one argument, binds it to `SymbolX` and hands it to
				// `EvalDepthFirst`.
				case 2: 
					permres = BindFirstElement(args, env, globals);
					// Reference comparison with the shared empty-stream singleton is how every
					// match helper here signals "arguments did not fit".
					if (!((Object) (permres) == (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						retVal = ApplyToSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) permres.getHead()), globals);
					}
					break;
				// Expects exactly one argument. It must be a compound that `wfeCheckExpression`
				// accepts, and it is split into `Functor`, `Rest` and `OriginalStructure` bindings
				// before being evaluated.
				case 1: 
					permres = EvaluateSingleton(args, env, globals);
					if (!((Object) (permres) == (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// When the caller passes `Callxoperator` as `exp`, every frame in
						// `permres` is evaluated. Otherwise only its head frame is used.
						if ((Object) (exp) != (Object) (LispSymbols.Callxoperator))
						{
							retVal = RunSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) permres.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable __previous276 = permres;
							ConjunctionClosure self = this;
							int label = 1;
							// The `GenericInternalFunction` calls back into `call` with label 1
							// for each frame in `permres`, carrying `globals` as `state[0]`.
							retVal = __previous276.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, new Object[] { globals }));
						}
					}
					break;
				case 0: 
					// Same single-argument shape as case 2, but the bound operand goes through
					// `Eval` with the current environment instead of `EvalDepthFirst`.
					permres = BindOperand(args, env, globals);
					if (!((Object) (permres) == (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						retVal = RunFiltered(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) permres.getHead()), globals);
					}
					break;
				
			}
			// Fallback for arguments of the wrong shape. Under `Callxoperator` it yields an empty
			// stream, so a caller can try something else. For a bare symbol it yields the symbol
			// unchanged. Anything else is rejected.
			if ((Object) (permres) == (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((Object) (exp) == (Object) (LispSymbols.Callxoperator))
				{
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retVal = exp;
					}
					else
					{
						// Reached, for example, when `exp` is a compound and the argument count
						// did not match the branch.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Callback target for the two `flatmap` calls in this class. `label` says which one, and
		/// `state` is the array packed when the `GenericInternalFunction` was created.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			switch (label)
			{
				case 1: 
					// Each frame is adjoined to this closure's environment and stored in the
					// static `InternalFunction.addjoinresult` before `RunSolutions` reads from it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retVal = RunSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0: 
					// The state array was built in `ApplyFlatMap` as `{ exp, env, globals }`, so
					// the indices 0, 1 and 2 must stay in that order.
					retVal = BindFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return retVal;
		}
		
		/// <summary>
		/// Rebinds the same handler to another environment, keeping only `closureid`.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConjunctionClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Starts from an empty frame. With exactly one argument, the whole matching work is done
		/// by `ApplyFlatMap`. For example, `((f a b))` passes `(f a b)` on, while `()` or `(x y)`
		/// yields `theEmptyStream`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The list must be non-nil and its tail nil, which means exactly one element.
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return ApplyFlatMap(exp.car, frame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs the structural match first, then adds `OriginalStructure` to each resulting frame.
		/// That binding is attached outside `CheckAndDispatch`, which means its value is the
		/// expression as given and not the form returned by `wfeCheckExpression`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_2 = null;
			retVal_2 = CheckAndDispatch(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ssres_1 = retVal_2;
			ConjunctionClosure self = this;
			int label = 0;
			// Packs `{ exp, env, globals }` for `call` label 0. `exp` here is still this method's
			// parameter, because `CheckAndDispatch` reassigns only its own copy.
			return ssres_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, new Object[] { exp, env, globals }));
			
		}
		
		/// <summary>
		/// Adds one more binding to a frame that has already matched, and returns the extended
		/// frame as a single-frame `Flowable`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OriginalStructure, exp));
			return cframe;
		}
		
		/// <summary>
		/// A null result from `wfeCheckExpression` rejects the expression. A non-null result is
		/// cast to `Compound`, so whatever that check returns must be a list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first element as `Functor` and hands the remaining elements on. For `(f a b)`,
		/// `Functor` is `f` and the tail `(a b)` goes to `BindSegment`. An empty list yields
		/// `theEmptyStream`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The same tail is passed as both `exp` and `iseg`; `BindSegment` reads only `exp`.
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the whole tail in a `SegmentAtom` ending at `Compound.nil` and binds it as `Rest`.
		/// For `(a b)`, `Rest` holds the segment `a b`. An empty tail still produces a binding, to
		/// an empty segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Works in two steps, and their order matters. First it defines `NewRest` by applying
		/// `MapSegment` to a fresh id-2 closure and the `Rest` segment. Next it defines `Result` by
		/// applying `Eval` to `(Functor env)` and then applying that value to `NewRest`. The second
		/// step looks up `NewRest`, so it must run after the first. Each step is forced with
		/// `forceAllSolutions` before moving on.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbols.NewRest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.MapSegment))).apply(new ConjunctionClosure(2, env, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.Rest))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbols.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.Eval))).apply(env.lookupVariable(LispSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(LispSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Returns whatever was stored under `Result`, reading it back from the environment
			// rather than from the forced expression.
			return env.lookupVariable(LispSymbols.Result);
		}
		
		/// <summary>
		/// Matches exactly one argument and binds it to `SymbolX` in a new frame. Other counts
		/// yield `theEmptyStream`, and `apply` turns that into its fallback.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolX, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the value bound to `SymbolX` to `EvalDepthFirst` as a one-element list, and
		/// returns that call's stream directly without forcing it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.EvalDepthFirst))).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same matching rule as `BindFirstElement`. For example, `(x)` gives the frame `{SymbolX:
		/// x}`, while `()` and `(x y)` give `theEmptyStream`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolX, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Evaluates the `SymbolX` operand with `Eval` against `env.optimize()`, stores the forced
		/// outcome as `Result`, and then looks it up again.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFiltered(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(LispSymbols.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.Eval))).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			return env.lookupVariable(LispSymbols.Result);
		}
	}
	
	/// <summary>
	/// A handler with one branch, registered as the `ResTo` method by `SingleArgConstructor2`. It
	/// reads the `Date` binding that `SingleArgConstructor2.match` produced.
	/// </summary>
	[Serializable()]
	public class EmptyQueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		public EmptyQueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Accepts only an empty argument list, so the handler is called with no arguments and
		/// works only from bindings already in `env`.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable permres = null;
			
			
			switch (closureid)
			{
				case 0: 
					// On success, `permres` is set to `PairFrame.nil` instead of a matched frame,
					// so the later empty-stream check is skipped and `retVal` stands.
					if ((Object) (args) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						permres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retVal = ApplyToEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) permres.getHead()), globals);
					}
					else
					{
						permres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			// Same fallback as in `ConjunctionClosure`. Passing arguments, as in `(x)`, under
			// `Callxoperator` yields an empty stream.
			if ((Object) (permres) == (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((Object) (exp) == (Object) (LispSymbols.Callxoperator))
				{
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retVal = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retVal;
		}
		
		
		
		
		/// <summary>
		/// Copies keep the branch id and take the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EmptyQueryClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Applies `DateValueArrow` to a one-element list holding the value bound to `Date`. That
		/// name must already be bound in `env` or one of its parents.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.DateValueArrow))).apply(env.lookupVariable(LispSymbols.Date).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
	}
	
	/// <summary>
	/// A type constructor tagged `DateValue`, whose instances take exactly one argument. The
	/// argument is bound as `Date` and later used by the `ResTo` method.
	/// </summary>
	[Serializable()]
	public class SingleArgConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds `functor` in `env` to a new constructor and returns whatever `defineVariable`
		/// returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SingleArgConstructor2(env, globals));
		}
		
		/// <summary>
		/// Besides storing `e` and `g`, the constructor binds `RescueVbExpression` to itself in
		/// `e`. `BinaryArgConstructor` does the same, under the same name, in the environment it
		/// receives.
		/// </summary>
		public   SingleArgConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.DateValue)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
		
		/// <summary>
		/// Registers the methods only once per environment, guarded by `IsInitialized`. Here that
		/// is a single `ResTo` method backed by `EmptyQueryClosure` id 0.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ResTo, new EmptyQueryClosure(0, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument is required. For example, `(d)` yields `{Date: d}`, while `()`
			// or `(d e)` yields `theEmptyStream`.
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Date, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Two handlers that take no arguments and are registered by `BinaryArgConstructor`. Id 0 calls
	/// `Unknown`, and id 1 calls `VbLikeArrow` with the `SymbolA` and `SymbolB` values bound by
	/// that constructor's `match`.
	/// </summary>
	[Serializable()]
	public class PairArgClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		public PairArgClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable permres = null;
			
			
			switch (closureid)
			{
				// Id 1 is registered as `ResTo`. It accepts only an empty argument list and
				// forwards the two stored operands.
				case 1: 
					if ((Object) (args) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						permres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retVal = ApplyPairArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) permres.getHead()), globals);
					}
					else
					{
						permres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Id 0 is registered as `ExpressionType`. It also requires no arguments and calls
				// the procedure bound to `Unknown` with an empty list.
				case 0: 
					if ((Object) (args) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						permres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retVal = ApplyNullary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) permres.getHead()), globals);
					}
					else
					{
						permres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			if ((Object) (permres) == (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((Object) (exp) == (Object) (LispSymbols.Callxoperator))
				{
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retVal = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retVal;
		}
		
		
		
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairArgClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Builds the list `(A B)` from the current values of `SymbolA` and `SymbolB` and applies
		/// `VbLikeArrow` to it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.VbLikeArrow))).apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(env.lookupVariable(LispSymbols.SymbolB).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// No environment bindings are read except the procedure itself.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNullary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.Unknown))).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
	}
	
	/// <summary>
	/// A type constructor tagged `VbLike`, whose instances take exactly two arguments, bound as
	/// `SymbolA` and `SymbolB` for the `PairArgClosure` methods.
	/// </summary>
	[Serializable()]
	public class BinaryArgConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBinary(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new BinaryArgConstructor(env, globals));
		}
		
		/// <summary>
		/// As in `SingleArgConstructor2`, the constructor stores the environment and globals, sets
		/// `type` and binds `RescueVbExpression` to itself in `e`.
		/// </summary>
		public   BinaryArgConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.VbLike)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
		
		/// <summary>
		/// Both methods are added only when `env` reports it is not yet initialized.
		/// `ExpressionType` maps to `PairArgClosure` id 0 and `ResTo` to id 1.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new PairArgClosure(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new PairArgClosure(1, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The argument count is checked with `Length()` instead of by walking the cells. For
			// example, `(p q)` yields `{SymbolA: p, SymbolB: q}`, while `(p)` or `(p q r)` yields
			// `theEmptyStream`.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolA, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolB, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Has the same structure as `PairArgClosure`, but id 1 forwards the operands to `VbToArrow`
	/// instead. Like the others, it accepts only empty argument lists.
	/// </summary>
	[Serializable()]
	public class AlternativeClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		public AlternativeClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Both branches require `args` to be `Compound.nil`. Any argument leads into the shared
		/// fallback: an empty stream under `Callxoperator`, the symbol itself, or
		/// `OutOfTheLanguageException`.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable permres = null;
			
			
			switch (closureid)
			{
				case 1: 
					if ((Object) (args) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						permres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retVal = ApplyBothArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) permres.getHead()), globals);
					}
					else
					{
						permres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0: 
					if ((Object) (args) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						permres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retVal = ApplyNullaryBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) permres.getHead()), globals);
					}
					else
					{
						permres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			if ((Object) (permres) == (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((Object) (exp) == (Object) (LispSymbols.Callxoperator))
				{
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retVal = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retVal;
		}
		
		
		
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AlternativeClosure2(closureid, env, null);
		}
		
		/// <summary>
		/// Expects `SymbolA` and `SymbolB` to be bound in `env` or one of its parents before the
		/// method is called.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBothArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.VbToArrow))).apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(env.lookupVariable(LispSymbols.SymbolB).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Calls `Unknown` with an empty list and returns its stream unforced.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNullaryBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(LispSymbols.Unknown))).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
	}
}
