/*
 * Rewrites an "AfterEdit" event hookup. apply binds the incoming arguments, and MapEvent reads the
 * event sender and tests it against two functor patterns in turn. On the first match, MapEvent
 * calls the function bound under xxxx.z14359 with a quoted argument list that describes the
 * replacement event. A pattern succeeds only when the sender is its functor with no arguments, and
 * a match returns the caller's empty frame rather than new bindings. When neither pattern fits,
 * the result is Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterEdit : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterEdit(
			Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment farg = null;
			// MapEvent reads the sender from the environment returned here, so that environment
			// must bind xxxx.z14353.
			farg = MUtils.mmpat(xxxx.z14353, args, env);
			return
				MapEvent(farg, globals);
		}

		public Flowable MapEvent(Environment env, Globals globals)
		{
			Sexp event_Sender = env.lookupVariable(xxxx.z14353).getHead();
			Flowable highPriorityMatcher = null;
			Frame emptyFrame = PairFrame.nil;
			// Failure is detected by identity with KStream.theEmptyStream. The first pattern
			// therefore takes precedence, and the second is tried only after it fails.
			if (!((highPriorityMatcher = MatchFirstPattern(event_Sender, emptyFrame, env, globals)) == KStream.theEmptyStream))
			{
				// The matched frame is adjoined before the function lookup, so the function is
				// resolved in the scope of whatever the match bound.
				env = env.adjoin((Frame) highPriorityMatcher.getHead());
				// crossCons nests the items right to left, ending in Compound.nil, which gives a
				// proper list of five quoted items: a constant, the event name, the args and
				// handler type names, and a trailing constant.
				return env.lookupVariable(xxxx.z14359).apply(
					(new QuotedAtom(xxxx.m4360)).crossCons(
					(new QuotedAtom(new StringAtom("AfterEdit"))).crossCons(
					(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs"))).crossCons(
					(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventHandler"))).crossCons(
					(new QuotedAtom(xxxx.m4476)).crossCons(Compound.nil))))),
					null,
					globals
					);
			}
			else if (!((highPriorityMatcher = MatchSecondPattern(event_Sender, emptyFrame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) highPriorityMatcher.getHead());
				// Same call with a shorter three-item list: a different leading constant, the
				// event name and another trailing constant.
				return env.lookupVariable(xxxx.z14359).apply(
					(new QuotedAtom(xxxx.z14365)).crossCons(
					(new QuotedAtom(new StringAtom("AfterEdit"))).crossCons(
					(new QuotedAtom(xxxx.z14479)).crossCons(Compound.nil))),
					null,
					globals
					);
			}
			else
			{
				highPriorityMatcher = PairFrame.nil;
				// The empty list is the result whenever neither pattern matched.
				return Compound.nil;
			}
		}

		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp is not headed by xxxx.m4364. Otherwise the result is cast to
			// Compound and only its cdr, the argument list, is passed on.
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,
			                                                 xxxx.m4364)) == null))
			{
				return
					MatchSecondPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe,
		                       Environment env, Globals globals)
		{
			// Only an empty argument list is accepted, so a sender carrying any arguments fails
			// this pattern.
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
			// Same functor check as the second pattern, but against xxxx.m4358.
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,
			                                                 xxxx.m4358)) == null))
			{
				return
					MatchFirstPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe,
		                      Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				// A successful match returns the frame it was given, unchanged.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
