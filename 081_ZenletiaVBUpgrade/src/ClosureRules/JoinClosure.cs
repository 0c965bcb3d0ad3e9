/*
 * Implements a rule closure whose apply behaviour depends on closureid. Id 0 evaluates its single
 * argument against the optimized environment. Id 1 splits a single well-formed expression into a
 * functor and a rest segment, then joins them. Id 2 evaluates its single argument depth-first.
 * Each branch first turns the argument list into a one-frame stream, adjoins that frame to the
 * captured env, then defines and reads back result variables there. Id 1 creates an id 2 closure
 * so that MapSegment can apply it over the rest segment, and its flatmap callbacks come back
 * through call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.ClosureRules
{
	[Serializable()]
	public class JoinClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch that apply runs (0, 1 or 2); any other value runs no branch, and
		/// apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Accepts only a one-element argument list such as ((f a b)); an empty list or ((f a) b)
		/// yields the empty stream instead.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && ((exp.cdr == Compound.nil)))
			{
				return this.EvaluateAndFlatMap(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateAndFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable final = null;
			final = this.EvaluateExpression(exp, cframe, env, globals);
			// Label 0 sends each frame produced by EvaluateExpression to BindExpression, together
			// with the original expression held in state[0].
			return final.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// The extended frame itself is returned as the Flowable, so each frame now carries
		/// OriginalStructureSymbol alongside the functor and rest bindings.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(EventMigrationSymbols.OriginalStructureSymbol, exp));
			return cframe;
		}

		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeCheckExpression rejects the expression; otherwise its returned value,
			// not necessarily the input, is cast to Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.BindArguments((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For (f a b), FunctorSymbol is bound to f and the remaining list (a b) is passed on; an
		/// empty compound gives the empty stream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(EventMigrationSymbols.FunctorSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// RestSymbol is bound to a segment over the remaining list, (a b) in the example above.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(EventMigrationSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Two forced definitions run in order. NewRestSymbol receives MapSegment applied to (id 2
		/// closure, rest). ResultSymbol then receives Eval applied to (functor, optimized env), and
		/// that result is in turn applied to the NewRest list. The second step reads NewRestSymbol,
		/// so the order cannot be swapped.
		/// </summary>
		public Flowable RunJoin(Environment env, Globals globals)
		{
			(env.defineVariable(EventMigrationSymbols.NewRestSymbol, env.lookupVariable(EventMigrationSymbols.MapSegmentSymbol).apply(new JoinClosure(2, env, globals).crossCons(env.lookupVariable(EventMigrationSymbols.RestSymbol).crossCons(Compound.nil)), null, globals)) as Sexp).forceAllSolutions();
			(env.defineVariable(EventMigrationSymbols.ResultSymbol, env.lookupVariable(EventMigrationSymbols.EvalSymbol).apply(env.lookupVariable(EventMigrationSymbols.FunctorSymbol).crossCons(((env.optimize()) as Sexp).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(EventMigrationSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals)) as Sexp).forceAllSolutions();
			return env.lookupVariable(EventMigrationSymbols.ResultSymbol);
		}

		/// <summary>
		/// Uses the same shape check as EvaluateHead, but binds XSymbol to the sole argument
		/// without evaluating it.
		/// </summary>
		public Flowable TakeFirstBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && ((exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(EventMigrationSymbols.XSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the bound X, as a one-element argument list, to whatever EvalDepthFirstSymbol
		/// holds.
		/// </summary>
		public Flowable ApplyCollected(Environment env, Globals globals)
		{
			return env.lookupVariable(EventMigrationSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(EventMigrationSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}

		public Flowable TakeLeadFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && ((exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(EventMigrationSymbols.XSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Evaluates X against the optimized environment, then reads the result back from the same
		/// env it was defined in.
		/// </summary>
		public Flowable RunSimpleJoin(Environment env, Globals globals)
		{
			(env.defineVariable(EventMigrationSymbols.ResultSymbol, env.lookupVariable(EventMigrationSymbols.EvalSymbol).apply(env.lookupVariable(EventMigrationSymbols.XSymbol).crossCons(((env.optimize()) as Sexp).crossCons(Compound.nil)), null, globals)) as Sexp).forceAllSolutions();
			return env.lookupVariable(EventMigrationSymbols.ResultSymbol);
		}

		/// <summary>
		/// Receives flatmap callbacks: label 0 is scheduled by EvaluateAndFlatMap and label 1 by
		/// apply for id 1.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable final = null;
			switch (label)
			{
			case 1:
				// Each frame is adjoined to the closure's own env field and kept in the static
				// InternalFunction.addjoinresult before the join runs.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				final = RunJoin(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 0:
				final = this.BindExpression((Sexp) state[0], (Frame)(object)arg, (Environment) state[1], (Globals) state[2]);
				break;
			default: break;
			}
			return final;
		}

		/// <summary>
		/// exp is compared by reference with CallXOperatorSymbol to choose between joining only the
		/// first frame and joining every frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable final = null;
			Flowable ffinal = null;

			switch (closureid)
			{
			case 2:
				ffinal = TakeFirstBinding(args, env, globals);
				if (ffinal != KStream.theEmptyStream)
				{
					final = ApplyCollected(env.adjoin((Frame)ffinal.getHead()), globals);
				}
				break;
			case 1:
				ffinal = EvaluateHead(args, env, globals);
				if (ffinal != KStream.theEmptyStream)
				{
					if (exp != EventMigrationSymbols.CallXOperatorSymbol)
					{
						// Only the head frame of the stream is joined here.
						final = RunJoin(env.adjoin((Frame)ffinal.getHead()), globals);
					}
					else
					{
						// Every frame is joined, each one through call with label 1.
						final = ffinal.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;
			case 0:
				ffinal = TakeLeadFrame(args, env, globals);
				if (ffinal != KStream.theEmptyStream)
				{
					final = RunSimpleJoin(env.adjoin((Frame)ffinal.getHead()), globals);
				}
				break;
			default: break;
			}
			// This fallback runs when the branch produced the empty stream. If exp is a
			// SymbolAtom, it is returned as the result. If exp is null, as in RunJoin's internal
			// apply calls, it is not a SymbolAtom, so OutOfTheLanguageException is thrown.
			if (ffinal == KStream.theEmptyStream)
			{
				if (exp == EventMigrationSymbols.CallXOperatorSymbol)
				{
					final = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						final = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return final;
		}

		/// <summary>
		/// The copy keeps closureid but is bound to the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new JoinClosure(closureid, env, null);
		}
	}
}
