/*
 * Rewrites a two-element form into its condition or the negated condition, depending on which of
 * four pattern variants the instance was built with. apply runs the matcher for its closureid on
 * the argument list. A matcher returns either a frame that binds ParserSymbols.Condition or the
 * empty stream. On a match, that frame is adjoined to the closure's environment, and a producer
 * method reads Condition back, sometimes passing it through the procedure bound to PercentNot. On
 * no match, apply uses the caller's exp to choose between returning the empty stream, echoing a
 * symbol, or throwing.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	[Serializable]
	public class BindingFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches the shape (condition F), where F must pass the FalseForReplacement type test.
		/// The length check runs first, so car is never read on shorter or longer lists. Condition
		/// is bound before F is tested, so a failed test simply drops that one-binding frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionThenFalse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition, exp.car));
			exp = exp.cdr;
			// AMHelper.isType tests only the second element; the first element is accepted as the
			// condition whatever it is.
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.FalseForReplacement, exp.car, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return frame;
		}
		/// <summary>
		/// Condition resolves only because apply adjoins the matcher's frame to env before calling
		/// this.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Condition);
		}
		/// <summary>
		/// Mirror of the other matchers: the type test applies to the first element and the
		/// condition is the second, so (T c) matches but (c T) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueThenCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Unlike MatchConditionThenFalse, nothing is bound until the test passes.
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.TrueForReplacement, exp.car, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition, exp.car));
			exp = exp.cdr;
			return frame;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateConditionAfterTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up the procedure bound to PercentNot and applies it to a one-element argument
			// list, made by consing the bound condition onto nil. Its exp argument is null, and
			// its result is returned as is.
			return env.lookupVariable(ParserSymbols.PercentNot).apply(env.lookupVariable(ParserSymbols.Condition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Same shape as MatchConditionThenFalse, but the second element must pass the
		/// TrueForReplacement test. For example, (c T) binds Condition to c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionThenTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition, exp.car));
			exp = exp.cdr;
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.TrueForReplacement, exp.car, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return frame;
		}
		/// <summary>
		/// Same body as NegateConditionAfterTrue; variant 1 calls it after the condition-first
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateConditionBeforeTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentNot).apply(env.lookupVariable(ParserSymbols.Condition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Test first, condition second, as in MatchTrueThenCondition, but checked against
		/// FalseForReplacement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseThenCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp.Length() == 2))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.FalseForReplacement, exp.car, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition, exp.car));
			exp = exp.cdr;
			return frame;
		}
		/// <summary>
		/// Same negation again, reached through the (F condition) variant only.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateConditionAfterFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentNot).apply(env.lookupVariable(ParserSymbols.Condition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// closureid picks the variant that apply runs; only 0 to 3 are handled. The constructor
		/// passes env to the base class and does not keep globals.
		/// </summary>
		public int closureid = 0;		public BindingFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// result remains null unless a matcher succeeds or the fallback below assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = null;
			// Each closure instance runs one variant, chosen by closureid: 3 returns the condition
			// from (condition false), 2 negates it from (true condition), 1 from (condition true),
			// 0 returns it from (false condition). Any other id leaves parameters null, so result
			// stays null and no fallback runs.
			switch (closureid)
			{
				// Worked case: with closureid 3 and args (c F), where F passes the
				// FalseForReplacement test, the matcher binds Condition to c. apply casts the head
				// of the returned value to a Frame, adjoins it to env, and returns c.
				case 3: parameters = MatchConditionThenFalse(args, env, globals); if (parameters != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { result = ReturnCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) parameters.getHead()), globals); }; break;
				case 2: parameters = MatchTrueThenCondition(args, env, globals); if (parameters != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { result = NegateConditionAfterTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) parameters.getHead()), globals); }; break;
				case 1: parameters = MatchConditionThenTrue(args, env, globals); if (parameters != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { result = NegateConditionBeforeTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) parameters.getHead()), globals); }; break;
                case 0: parameters = MatchFalseThenCondition(args, env, globals); if (parameters != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { result = ReturnCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) parameters.getHead()), globals); }; break;
			}
			// Only a failed match reaches this branch, and the fallback depends on exp rather than
			// args.
			if (parameters == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reference comparison: only the exact CallXOperator object yields the empty
				// stream.
				if ((object) exp == (object) ParserSymbols.CallXOperator) { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
				else
				{
					// Any other symbol is returned unchanged; for example, exp = foo returns foo.
					// Any non-symbol exp throws below.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) { result = exp; }
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Produces an instance with the same closureid bound to the given environment. globals is
		/// passed as null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq.BindingFormClosure(closureid, env, null);
		}
	}
}
