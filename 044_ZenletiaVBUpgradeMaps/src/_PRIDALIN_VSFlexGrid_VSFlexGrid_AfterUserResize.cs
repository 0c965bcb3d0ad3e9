/*
 * Rewrites an "AfterUserResize" event hookup into one named "AfterResizeColumn". apply binds the
 * incoming arguments, and MapEvent tests the sender against two functor patterns in order. The
 * first match decides which quoted argument list is passed to the function bound under
 * xxxx.z14359. Each pattern accepts only its functor with an empty argument list and returns the
 * unchanged empty frame on success. If nothing matches, Compound.nil is returned.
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
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterUserResize : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterUserResize(
			Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment farg = null;
			// MapEvent looks up xxxx.z14353 in this environment to get the sender, so the binding
			// must be made here.
			farg = MUtils.mmpat(xxxx.z14353, args, env);
			return
				MapEvent(farg, globals);
		}

		public Flowable MapEvent(Environment env, Globals globals)
		{
			Sexp event_Sender = env.lookupVariable(xxxx.z14353).getHead();
			Flowable highPriorityMatcher = null;
			Frame emptyFrame = PairFrame.nil;
			// The second pattern runs only when this call returns KStream.theEmptyStream, so the
			// first pattern wins whenever it matches.
			if (!((highPriorityMatcher = MatchFirstPattern(event_Sender, emptyFrame, env, globals)) == KStream.theEmptyStream))
			{
				// The matched frame is adjoined before xxxx.z14359 is looked up, so the lookup
				// sees the match's bindings.
				env = env.adjoin((Frame) highPriorityMatcher.getHead());
				// The list is built inside out with crossCons and ends in Compound.nil. It holds
				// five quoted items, with the new name "AfterResizeColumn" in place of the
				// original event name.
				return env.lookupVariable(xxxx.z14359).apply(
					(new QuotedAtom(xxxx.m4360)).crossCons(
					(new QuotedAtom(new StringAtom("AfterResizeColumn"))).crossCons(
					(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs"))).crossCons(
					(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventHandler"))).crossCons(
					(new QuotedAtom(xxxx.m4454)).crossCons(Compound.nil))))),
					null,
					globals
					);
			}
			else if (!((highPriorityMatcher = MatchSecondPattern(event_Sender, emptyFrame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) highPriorityMatcher.getHead());
				// Three-item variant of the call, with its own leading and trailing constants
				// around the same event name.
				return env.lookupVariable(xxxx.z14359).apply(
					(new QuotedAtom(xxxx.z14365)).crossCons(
					(new QuotedAtom(new StringAtom("AfterResizeColumn"))).crossCons(
					(new QuotedAtom(xxxx.z14457)).crossCons(Compound.nil))),
					null,
					globals
					);
			}
			else
			{
				highPriorityMatcher = PairFrame.nil;
				// Compound.nil is returned when the sender fits neither pattern.
				return Compound.nil;
			}
		}

		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not headed by xxxx.m4364. A
			// non-null result is cast to Compound and its cdr is matched.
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
			// Any argument after the functor makes the match fail.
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
			// Same test as the second pattern, but with the functor xxxx.m4358.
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
				// On success, no bindings are added and the caller's frame is returned as is.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
