/*
 * Implements a closure whose `apply` picks one of four bodies by `closureid`. Each body first
 * matches the argument list into a `Frame` of bindings, or gets `KStream.theEmptyStream` when the
 * shape does not fit. It then adjoins that frame onto the captured environment and evaluates by
 * looking up and applying variables. Matchers are chained with `flatmap` through
 * `GenericInternalFunction` objects carrying a label and a state array, and `call` routes each
 * label back to a binding method. The file also writes two static slots,
 * `WebClassNames.UnsetCompound54` and `InternalFunction.addjoinresult`.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures8
{
	/// <summary>
	/// Bodies are chosen by `closureid`, and continuations by the label passed to
	/// `GenericInternalFunction`; the two number sets are separate.
	/// </summary>
	[Serializable]
	
	public class SolverClosure : ClosureAtom
	{
		
		/// <summary>
		/// Accepts only a list of exactly one element. For example, `(a)` binds `a` to `z1237703`,
		/// while `()` or `(a b)` yield the empty stream.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveGoal(Environment env, Globals globals)
		{
			return SolveRule(env, globals);
		}
		
		/// <summary>
		/// Reads the head of `z1237703`'s value and tries two patterns in order. If neither matches
		/// it returns `Compound.nil`, not the empty stream.
		/// </summary>
		public Flowable SolveRule(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable x = null;
			Frame cframe = PairFrame.nil;
			
			// Only the first frame of a successful match is adjoined, so any further matches are
			// ignored.
			if ((x = TryMatchPairFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) x.getHead());
				Flowable function = env.lookupVariable(SymbolRegistry.m237708);
				Flowable first = env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals);
				Flowable second = env.lookupVariable(SymbolRegistry.m237710);
				// Builds the one-element list `(NameAtom)` once and caches it in the static slot;
				// later calls reuse the same list.
				Compound names = WebClassNames.UnsetCompound54;
				
				if (names == null)
				{
					names = new Compound((Sexp) WebClassNames.NameAtom, Compound.nil);
					WebClassNames.UnsetCompound54 = names;
				}
				// Computes `m237708(z1237709(m237670), m237710((NameAtom)))`, with every name
				// resolved in the adjoined environment.
				return function.apply(first.crossCons(second.apply(names, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((x = SolveSubgoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Applies `m237724` to the two-element list of `NameAtom` and the current value of
				// `z1237703`.
				env = env.adjoin((Frame) x.getHead());
				return env.lookupVariable(SymbolRegistry.m237724).apply(((Sexp) WebClassNames.NameAtom).crossCons(env.lookupVariable(SymbolRegistry.z1237703).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		public Flowable SolveSubgoals(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Label 3 routes each frame from the body match to `BindExpression`, which adds a
			// binding of `exp` to `z1237703`.
			return TryFunctorBody(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237703, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// The expression must be a `z1237719` functor form; its arguments then go to
		/// `SolveConjunction`.
		/// </summary>
		public Flowable TryFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237719)) != null)
			{
				return SolveConjunction(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first element as a `z1237707` pair form, then hands the remaining elements
		/// to `BindSingleResult` through label 2. An empty list gives no solutions.
		/// </summary>
		public Flowable SolveConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return TryMatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same exactly-one-element rule as `MatchSingleArgument`, binding to `m237716`
		/// and extending the incoming frame.
		/// </summary>
		public Flowable BindSingleResult(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237716, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a `z1237707` functor form whose arguments then go to `BindPairArguments`.
		/// </summary>
		public Flowable TryMatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)
			{
				return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments, bound in order to `m237670` and `m237704`; any other length
		/// yields the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the same functor check and two-argument binding as `TryMatchFunctor`.
		/// </summary>
		public Flowable TryMatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)
			{
				return MatchPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument and matches it against the query shape.
		/// </summary>
		public Flowable SolveQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return SolveFirstSubgoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 sends each matching frame to `BindQueryFrame`, which adds the whole expression
		/// under `z1237687`.
		/// </summary>
		public Flowable SolveFirstSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckQueryExpression(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		public Flowable BindQueryFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237687, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// `wfeCheckExpression` returns null when the shape is rejected, which is turned into the
		/// empty stream here.
		/// </summary>
		public Flowable CheckQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindQueryHead((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the head to `m237680` and passes the tail on. For example, `(h x y)` binds `h` and
		/// leaves `(x y)`.
		/// </summary>
		public Flowable BindQueryHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237680, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return SolveQueryBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the remaining list in a `SegmentAtom` under `z1237679` and returns the extended
		/// frame.
		/// </summary>
		public Flowable SolveQueryBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.z1237679, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The first definition must run before the second, which looks up `m237674`.
		/// `forceAllSolutions` evaluates each result fully before the next step.
		/// </summary>
		public Flowable DefineSolutions(Environment env, Globals globals)
		{
			(env.defineVariable(SymbolRegistry.m237674, env.lookupVariable(SymbolRegistry.z1237675).apply(new SolverClosure(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237679).crossCons(Compound.nil)), null,

globals))).forceAllSolutions();
			(env.defineVariable(SymbolRegistry.m237668, env.lookupVariable(SymbolRegistry.z1237669).apply(env.lookupVariable(SymbolRegistry.m237680).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)

.apply(env.lookupVariable(SymbolRegistry.m237674).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			// `m237674` holds `z1237675` applied to a new closure with id 2 and `z1237679`.
			// `m237668` applies `z1237669(m237680, env.optimize())` to `m237674`'s elements.
			return env.lookupVariable(SymbolRegistry.m237668);
		}
		
		/// <summary>
		/// Binds a single argument to `m237670` for closure id 2.
		/// </summary>
		public Flowable FirstArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies `ValueVariable` to the one-element list holding `m237670`.
		/// </summary>
		public Flowable SolveRuleCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ValueVariable).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Like the second step of `DefineSolutions`, but passes `m237670` and applies the result
		/// only once.
		/// </summary>
		public Flowable DefineSingleSolution(Environment env, Globals globals)
		{
			(env.defineVariable(SymbolRegistry.m237668, env.lookupVariable(SymbolRegistry.z1237669).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null,
globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.m237668);
		}
		
		
		/// <summary>
		/// Labels 0, 2 and 3 expect a state array of `[exp, env, globals]` with `arg` as a `Frame`.
		/// Label 1 expects only `[globals]`, and for it `arg` is a stream whose head frame is used.
		/// </summary>
		public override Flowable call(int label, Object [] state, Sexp arg)
		{
			Flowable res = null;
			
			switch (label)
			{
				
				case 3: 
					res = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				case 2: 
					res = BindSingleResult((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				case 1: 
					// The adjoined environment is stored in a static field shared by all instances
					// before `DefineSolutions` receives it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = DefineSolutions(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				
				case 0: 
					res = BindQueryFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			
			return res;
		}
		
		
		/// <summary>
		/// Set once by the constructor and copied by `getcopy`; it selects the body in `apply`.
		/// </summary>
		public int closureid = 0;
		
		public SolverClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A `closureid` outside 0–3 leaves both `x` and `res` null, so `apply` returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			
			Flowable x = null;
			
			switch (closureid)
			{
				
				case 2: 
					x = FirstArgumentFrame(args, env, globals);
					
					if (!(x == KStream.theEmptyStream))
					{
						res = SolveRuleCall(env.adjoin((Frame) x.getHead()), globals);
					}
					break;
				
				
				case 3: 
					x = MatchSingleArgument(args, env, globals);
					
					if (!(x == KStream.theEmptyStream))
					{
						res = SolveGoal(env.adjoin((Frame) x.getHead()), globals);
					}
					break;
				
				
				 
				case 1: 
					x = SolveQuery(args, env, globals);
					
					if (!(x == KStream.theEmptyStream))
					{
						// Unless `exp` is `m237692`, only the first query match is solved. With
						// `m237692`, every match is mapped lazily through label 1.
						if (!(exp == SymbolRegistry.m237692))
						{
							res = DefineSolutions(env.adjoin((Frame) x.getHead()), globals);
						}
						else
						{
							res = x.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				
				
				case 0: 
					x = MatchFirstArgument(args, env, globals);
					
					if (!(x == KStream.theEmptyStream))
					{
						res = DefineSingleSolution(env.adjoin((Frame) x.getHead()), globals);
					}
					break;
				
			}
			
			// A failed match yields the empty stream when `exp` is `m237692`, echoes `exp` when it
			// is a `SymbolAtom`, and otherwise throws.
			if (x == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.m237692)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return res;
		}
		
		
		/// <summary>
		/// Keeps the body selector and rebinds the closure to the given environment. `globals` is
		/// null because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SolverClosure(closureid, env, null);
		}
	}
}
