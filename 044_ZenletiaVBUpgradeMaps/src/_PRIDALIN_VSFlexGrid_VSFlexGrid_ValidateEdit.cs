/*
 * Rewrites a "ValidateEdit" event hookup. apply binds the arguments, and MapEvent takes the event
 * sender from them and tries two functor patterns, first then second. The first pattern to match
 * selects the quoted argument list passed to the function bound under xxxx.z14359. Either pattern
 * matches only its functor applied to no arguments and hands back the unchanged empty frame. An
 * unmatched sender produces Compound.nil.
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
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_ValidateEdit : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_ValidateEdit(
			Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment farg = null;
			// The environment built here has to bind xxxx.z14353, because MapEvent reads the
			// sender from it.
			farg = MUtils.mmpat(xxxx.z14353, args, env);
			return
				MapEvent(farg, globals);
		}

		public Flowable MapEvent(Environment env, Globals globals)
		{
			Sexp event_Sender = env.lookupVariable(xxxx.z14353).getHead();
			Flowable highPriorityMatcher = null;
			Frame emptyFrame = PairFrame.nil;
			// Success is anything other than the identical KStream.theEmptyStream object. This
			// ordering gives the first pattern priority over the second.
			if (!((highPriorityMatcher = MatchFirstPattern(event_Sender, emptyFrame, env, globals)) == KStream.theEmptyStream))
			{
				// The matched frame joins the environment before the function lookup below.
				env = env.adjoin((Frame) highPriorityMatcher.getHead());
				// The five quoted items are chained with crossCons onto Compound.nil. For this
				// event they carry the ValidateEditEventArgs and ValidateEditEventHandler type
				// names.
				return env.lookupVariable(xxxx.z14359).apply(
					(new QuotedAtom(xxxx.m4360)).crossCons(
					(new QuotedAtom(new StringAtom("ValidateEdit"))).crossCons(
					(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.ValidateEditEventArgs"))).crossCons(
					(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.ValidateEditEventHandler"))).crossCons(
					(new QuotedAtom(xxxx.z14465)).crossCons(Compound.nil))))),
					null,
					globals
					);
			}
			else if (!((highPriorityMatcher = MatchSecondPattern(event_Sender, emptyFrame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) highPriorityMatcher.getHead());
				// Second-pattern result: a three-item list made of a leading constant, the event
				// name and xxxx.m4468.
				return env.lookupVariable(xxxx.z14359).apply(
					(new QuotedAtom(xxxx.z14365)).crossCons(
					(new QuotedAtom(new StringAtom("ValidateEdit"))).crossCons(
					(new QuotedAtom(xxxx.m4468)).crossCons(Compound.nil))),
					null,
					globals
					);
			}
			else
			{
				highPriorityMatcher = PairFrame.nil;
				// When neither pattern matched, the empty list is returned.
				return Compound.nil;
			}
		}

		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor is not xxxx.m4364. Otherwise the cast Compound's cdr
			// holds the arguments checked next.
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
			// Only an empty argument list matches, so any extra argument fails the pattern.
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
			// Same functor check, this time against xxxx.m4358.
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
				// A match returns the incoming frame, with no bindings added.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
