/*
 * Maps a matched expression for the StartEdit event onto a call of the closure bound to
 * xxxx.z14359. apply binds its arguments under xxxx.z14353 using MUtils.mmpat, and Transform reads
 * the head of that binding. Transform then tries a pattern on functor xxxx.m4358 and then one on
 * xxxx.m4364, each accepting only an empty argument list. A match extends the environment with its
 * frame before the call, and when neither matches Transform returns Compound.nil.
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
	///   Zenletia.VBUpgrade.Maps.VSFlexGrid_VSFlexGrid_StartEdit
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_StartEdit : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_StartEdit(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			// Transform receives this new environment as a parameter, so its lookups use this
			// environment rather than the closure's field.
			new_env = MUtils.mmpat(xxxx.z14353, args, env);
			return Transform(new_env, globals);
		}

		public Flowable Transform(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(xxxx.z14353).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// A failed match is detected by comparing against KStream.theEmptyStream by reference.
			// The second pattern is only tried after this one fails.
			if ((match = MatchFirstPattern(expression, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// The five quoted elements, in order, are xxxx.m4360, "StartEdit", the
				// RowColEventArgs and RowColEventHandler type names, and xxxx.m4498.
				return env.lookupVariable(xxxx.z14359).apply(new QuotedAtom(xxxx.m4360).crossCons(new QuotedAtom(new StringAtom("StartEdit")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventHandler")).crossCons(new QuotedAtom(xxxx.m4498).crossCons(Compound.nil))))), null, globals);
			}
			if ((match = MatchSecondPattern(expression, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// The three quoted elements are xxxx.z14365, "StartEdit" and xxxx.z14501.
				return env.lookupVariable(xxxx.z14359).apply(new QuotedAtom(xxxx.z14365).crossCons(new QuotedAtom(new StringAtom("StartEdit")).crossCons(new QuotedAtom(xxxx.z14501).crossCons(Compound.nil))), null, globals);
			}
			// This is reached only when neither pattern matched.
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
			// The cdr of the checked functor must be Compound.nil. With no arguments the unchanged
			// frame is the match, and with one or more the result is the empty stream.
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
