/*
 * Implements one closure type with three behaviours chosen by closureid, all entered through
 * apply. Id 0 evaluates its single argument with Eval. Id 1 checks a single expression with
 * WfeHelper.wfeCheckExpression, splits it into Functor and Rest, runs Rest through MapSegment with
 * a fresh id-2 closure, and applies the evaluated Functor to the mapped list. Id 2 passes its
 * single argument to EvalDepthFirst. Matching builds a Frame that apply adjoins onto the captured
 * env, and the Eval steps then read the bindings back by name; multi-solution steps go through
 * flatmap and come back through call.
 */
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
using System;
namespace Zenletia.VBUpgrade.soltaRix
{
	[Serializable]
	public class SegmentMapClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{


		/// <summary>
		/// Succeeds only for an argument list of exactly one element: (x) goes on to
		/// MatchOriginalStructure with an empty PairFrame, while () and (x y) return
		/// theEmptyStream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchOriginalStructure(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the Functor and Rest bindings from the checked expression, then flatmaps each
		/// resulting frame through call label 0 to add OriginalStructure. The state array captures
		/// the expression as received here, before wfeCheckExpression runs, so OriginalStructure
		/// holds that form while Functor and Rest come from the checked one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = MatchCheckedExpression(exp, cframe, env, globals);
			return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructure, exp as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
			return cframe;
		}
		/// <summary>
		/// A null from wfeCheckExpression rejects the expression and yields theEmptyStream;
		/// otherwise the checked result, not the original, is handed on as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFunctor(exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Example: for a checked form (f a b), Functor is bound to f and BindRest receives (a b);
		/// an empty list has no functor and returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining elements in a SegmentAtom ending at nil and binds it as Rest; iseg
		/// is not read. With no remaining elements, Rest is a segment over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Reads Functor and Rest from env, which in every caller here is the closure's env
		/// adjoined with a matched frame. NewRest is the result of calling MapSegment with a new
		/// id-2 closure and Rest. Eval is then called on Functor with the optimized env, and the
		/// value it returns is applied to NewRest, spread by crossAppend as the argument list. Both
		/// values are stored with defineVariable and forced before EvalResult is read back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalMapped(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new SegmentMapClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.EvalResult, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.EvalResult);
		}
		/// <summary>
		/// Uses the same one-element check as MatchSingleArgument, but binds that element as X in a
		/// fresh frame and returns the frame without matching further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMapArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirstOnX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds X exactly as MatchMapArgument does; id 0 then evaluates X with Eval instead of
		/// passing it to EvalDepthFirst.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEvalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOnX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(SymbolCatalog.EvalResult, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.EvalResult);
		}


		/// <summary>
		/// Selects the behaviour in apply: 0 evaluate, 1 functor application, 2 EvalDepthFirst. Any
		/// other value leaves frame null in apply, so neither the match branch nor the fallback
		/// runs and null is returned.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals on each invocation
		/// instead.
		/// </summary>
		public SegmentMapClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Continuation invoked through GenericInternalFunction. Label 0 comes from
		/// MatchOriginalStructure with state {exp, env, globals}; label 1 comes from apply id 1
		/// with state {globals}. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label)
			{
				case 1:
					{
						// The adjoined environment passes through the static
						// InternalFunction.addjoinresult field, so the value is visible to every
						// user of that field until its next assignment.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
						ret = EvalMapped(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
					}
				case 0:
					{
						ret = BindOriginalStructure(state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
						break;
					}
			}
			return ret;
		}
		/// <summary>
		/// exp decides both how id 1 proceeds and what the no-match fallback below returns; args
		/// holds the argument list matched by each id.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch (this.closureid)
			{
				case 2:
					{
						frame = MatchMapArgument(args, env, globals);
						if (!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							ret = this.EvalDepthFirstOnX(env.adjoin(frame.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
						}
						break;
					}
				case 1:
					{
						frame = MatchSingleArgument(args, env, globals);
						if (!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							// Outside CallxOperator only the first frame, taken with
							// frame.getHead(), is used. With CallxOperator every frame is
							// flatmapped through call label 1, so each match yields its own
							// EvalMapped result.
							if (!(exp == SymbolCatalog.CallxOperator))
							{
								ret = EvalMapped(env.adjoin(frame.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
							}
							else
							{
								ret = frame.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
							}
						}
						break;
					}
				case 0:
					{
						frame = MatchEvalArgument(args, env, globals);
						if (!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							ret = EvalOnX(env.adjoin(frame.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
						}
						break;
					}
			}
			// Reached when the match for the chosen id failed. CallxOperator gets theEmptyStream,
			// and a SymbolAtom exp is returned unchanged as the value. Any other exp, null
			// included, raises OutOfTheLanguageException.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given env; globals is passed as null, which
		/// the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentMapClosure(this.closureid, env, null);
		}
	}
}
