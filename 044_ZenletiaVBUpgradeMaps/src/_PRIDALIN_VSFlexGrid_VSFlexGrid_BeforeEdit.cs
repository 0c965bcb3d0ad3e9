/*
 * Rewrites a matched expression for the BeforeEdit event into a call on a closure taken from the
 * environment. apply binds its arguments under xxxx.z14353 with MUtils.mmpat and passes that
 * environment to Transform. Transform tries two patterns in order on the head of that binding, and
 * each pattern checks a functor and then requires no arguments. The first match extends the
 * environment and calls the closure bound to xxxx.z14359, and no match gives Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
#region CLOSURE
	/// <summary>
	///   Zenletia.VBUpgrade.Maps.VSFlexGrid_VSFlexGrid_BeforeEdit
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeEdit : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeEdit(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			// Transform reads the xxxx.z14353 binding from the environment returned here, not from
			// the closure's own env field.
			new_env = MUtils.mmpat(xxxx.z14353, args, env);
			return Transform(new_env, globals);
		}

		public Flowable Transform(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(xxxx.z14353).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// The first pattern is tried before the second, so an expression that both accept is
			// rewritten by this branch. The empty stream marks a failed match.
			if ((match = MatchFirstPattern(expression, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// The nested crossCons calls build a five-element quoted list in the order
				// written: xxxx.m4360, the event name, the argument type name, the handler type
				// name, then xxxx.z14487.
				return env.lookupVariable(xxxx.z14359).apply(new QuotedAtom(xxxx.m4360).crossCons(new QuotedAtom(new StringAtom("BeforeEdit")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventHandler")).crossCons(new QuotedAtom(xxxx.z14487).crossCons(Compound.nil))))), null, globals);
			}
			if ((match = MatchSecondPattern(expression, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// This branch passes a three-element list instead: xxxx.z14365, the event name,
				// and xxxx.m4490.
				return env.lookupVariable(xxxx.z14359).apply(new QuotedAtom(xxxx.z14365).crossCons(new QuotedAtom(new StringAtom("BeforeEdit")).crossCons(new QuotedAtom(xxxx.m4490).crossCons(Compound.nil))), null, globals);
			}
			return Compound.nil;
		}

		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor;
			if ((functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != null)
			{
				return MatchSecondPatternArgs(((Compound) functor).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor;
			if ((functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != null)
			{
				return MatchFirstPatternArgs(((Compound) functor).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on an empty argument list and returns the incoming frame unchanged as
			// the match. A functor followed by one argument, for example, yields the empty stream.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

	}
#endregion
}
