/*
 * Turns a matched expression for the ChangeEdit event into a call on a closure found in the
 * environment. apply binds the incoming arguments under xxxx.z14353 through MUtils.mmpat, and
 * Transform takes the head of that binding as the expression to match. Two functor patterns, each
 * allowing no arguments, are checked in order. The first that matches adjoins its frame and calls
 * the closure bound to xxxx.z14359, and otherwise the result is Compound.nil.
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
	///   Zenletia.VBUpgrade.Maps.VSFlexGrid_VSFlexGrid_ChangeEdit
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_ChangeEdit : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_ChangeEdit(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			// The environment returned here shadows the field env inside Transform, so the lookups
			// there see the new binding.
			new_env = MUtils.mmpat(xxxx.z14353, args, env);
			return Transform(new_env, globals);
		}

		public Flowable Transform(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(xxxx.z14353).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// The order of the checks matters, because when both patterns would accept the
			// expression only this first branch runs.
			if ((match = MatchFirstPattern(expression, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// This list differs from the BeforeEdit mapping in its type names,
				// System.EventArgs and System.EventHandler, and in its last element, xxxx.z14361.
				// crossCons nesting keeps the elements in the order written.
				return env.lookupVariable(xxxx.z14359).apply(new QuotedAtom(xxxx.m4360).crossCons(new QuotedAtom(new StringAtom("ChangeEdit")).crossCons(new QuotedAtom(new StringAtom("System.EventArgs")).crossCons(new QuotedAtom(new StringAtom("System.EventHandler")).crossCons(new QuotedAtom(xxxx.z14361).crossCons(Compound.nil))))), null, globals);
			}
			if ((match = MatchSecondPattern(expression, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// The fallback list has three elements, ending with xxxx.m4366 after the event
				// name.
				return env.lookupVariable(xxxx.z14359).apply(new QuotedAtom(xxxx.z14365).crossCons(new QuotedAtom(new StringAtom("ChangeEdit")).crossCons(new QuotedAtom(xxxx.m4366).crossCons(Compound.nil))), null, globals);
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

		/// <summary>
		/// An empty argument list passes the frame from Transform (PairFrame.nil) straight through
		/// as the match. Any argument makes the pattern fail with the empty stream.
		/// </summary>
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
