/*
 * Partial RuleClosure methods that carry out one rule's work as a chain of steps over a shared
 * Environment. InitializeBindings computes working variables and hands off to ResolveGoal, which
 * tries three matchers in a fixed order, extends the environment with the first frame that
 * matches, and passes control to the matching step. Later steps rebind variables in that
 * environment and return the result of applying a looked-up procedure to a list they assemble. The
 * Reduce, Expand and Coerce methods are one-argument links that each receive a value already
 * computed, stop on a symbolic value, and either pass a non-FALSE value through or evaluate a
 * further test.
 */
using System;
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
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{

	public partial class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Matcher that succeeds only on the empty compound: it returns the incoming frame
		/// unchanged as the one solution, and any other expression yields the empty stream, which
		/// callers treat as no match.
		/// </summary>
		public
Flowable MatchNilCompound(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		/// <summary>
		/// Matcher for a single fixed constant, compared with equalp, so structurally equal values
		/// match as well. On a match the frame passes through unchanged; otherwise the result is
		/// the empty stream.
		/// </summary>
		public
Flowable MatchConstantSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SyntaxConstants.m137794))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Entry step: each variable is rebuilt by applying a looked-up procedure to an argument
		/// list made with crossCons or crossAppend and forced at once. The first line reads
		/// z1137819 before overwriting it, so it must stay first.
		/// </summary>
		public Flowable InitializeBindings(Environment env, Globals globals)
		{
			env.setVariable(PatternSymbols.z1137819, env.lookupVariable(PatternSymbols.z1138041).apply(env.lookupVariable(PatternSymbols.z1137819).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			return ResolveGoal(env, globals);
		}
		
		/// <summary>
		/// Dispatches on the computed goal: the first matcher to return a non-empty stream wins,
		/// its first frame extends env, and the paired step runs. Reordering the tests changes
		/// which step handles a goal that more than one form matches.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			// The goal is the head of the result stream, so only the first solution of this
			// application is matched.
			Sexp goal = env.lookupVariable(PatternSymbols.z1138049).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead();
			Flowable bindings = null;
			Frame emptyFrame = PairFrame.nil;
			if ((bindings = MatchFunctorArguments2(goal, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) bindings.getHead());
				return RunAssertionQuery(env, globals);
			}
			if ((bindings = ApplyConjunctionForm(goal, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) bindings.getHead());
				return InstallRuleSystem(env, globals);
			}
			if ((bindings = ApplyAndForm(goal, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) bindings.getHead());
				return ExecuteGoalSequence(env, globals);
			}
			{
				bindings = PairFrame.nil;
				env = env.adjoin((Frame) bindings.getHead());
				return ExpandRuleBody(env, globals);
			}
		}
		
		/// <summary>
		/// Rebinds m137784 and z1137783, derives m138010 from them, and returns m137822 applied to
		/// three arguments built from those results.
		/// </summary>
		public Flowable ExpandRuleBody(Environment env, Globals globals)
		{
			env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138367).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138367).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// m138010 first takes a copy of the new z1137783; the FALSE branch below wraps this
			// copy, so this line must run before the test.
			env.setVariable(PatternSymbols.m138010, env.lookupVariable(PatternSymbols.z1137783)).forceAllSolutions();
			// The test applies z1137969 to z1137783 and the constant z1138113, continues through
			// internal function 53, and looks only at the head of that stream.
			if (env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138113.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 53, new object[]{
				env, globals
			})).getHead() == Globals.FALSE)
			{
				env.setVariable(PatternSymbols.m138010, env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138010).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			}
			else
			{
				// Any non-FALSE outcome replaces m138010 with m137824, discarding the copy made
				// above.
				env.setVariable(PatternSymbols.m138010, env.lookupVariable(PatternSymbols.m137824)).forceAllSolutions();
			}
			// The first argument is built from z1137783 and m137784 as rebound at the top of this
			// method, the second is m138010 from whichever branch ran, and the third is m137834.
			return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138115.crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m138010).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// A symbolic value cannot be decided here, so it raises UnknownErrorException. FALSE moves
		/// on to test z1137783 against the constant m138112, continuing through internal function
		/// 52; any other constant is returned as the result.
		/// </summary>
		public Flowable ReduceNegatedCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.m138112.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 52, new object[]{
					env, globals
				}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Same shape as ReduceNegatedCondition, but on FALSE it tests z1137783 against the
		/// constant z1138111 and continues through internal function 51. A non-FALSE constant ends
		/// the chain with that value.
		/// </summary>
		public Flowable ReducePositiveCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138111.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 51, new object[]{
					env, globals
				}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// On FALSE this link applies m138110 to the result of z1138103 on the list built from
		/// z1137809, then continues through internal function 50. A symbolic value throws and any
		/// other constant passes through.
		/// </summary>
		public Flowable ReduceAndBranch(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(PatternSymbols.m138110).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 50, new object[]{
					env, globals
				}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Last link of a chain: it starts no further test, so FALSE comes back as FALSE and any
		/// other constant as itself. A symbolic value still throws.
		/// </summary>
		public Flowable CoerceToBoolean(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Introduces two new bindings, the second computed from the first, so their order is
		/// fixed. The final result depends on a test of m138356.
		/// </summary>
		public Flowable ExecuteGoalSequence(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(PatternSymbols.z1138353, MUtils.the_sexecuting(PatternSymbols.m138354, env.lookupVariable(PatternSymbols.z1138355)).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m138070).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PatternSymbols.m138356, MUtils.the_sexecuting(PatternSymbols.z1138357, env.lookupVariable(PatternSymbols.z1138355)).apply(env.lookupVariable(PatternSymbols.z1138353).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The compound holding z1138113 is built on first use and cached in SyntaxConstants,
			// so later calls reuse the same instance.
			if (env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.m138362).apply(env.lookupVariable(PatternSymbols.m138356).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138363).apply(SyntaxConstants.z1138365 ?? (SyntaxConstants.z1138365 = new Compound(SyntaxConstants.z1138113, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 49, new object[]{
				env, globals
			})).getHead() == Globals.FALSE)
			{
				// When the test's head is FALSE, the second argument is z1137899 over m137824 and
				// the list built from z1137809.
				return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m137890).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				// Otherwise the second argument is the result of calling m138358 with an empty
				// argument list; the first and third arguments are the same in both branches.
				return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m137890).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m138358).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// On FALSE it tests m138356 again through m138362 and z1138363, this time with a cached
		/// compound holding m138112, and continues through internal function 48. A symbolic value
		/// throws and other constants pass through.
		/// </summary>
		public Flowable ExpandAltBranch(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.m138362).apply(env.lookupVariable(PatternSymbols.m138356).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138363).apply(SyntaxConstants.m138364 ?? (SyntaxConstants.m138364 = new Compound(SyntaxConstants.m138112, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 48, new object[]{
					env, globals
				}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Same shape as ReduceAndBranch, continuing through internal function 47 instead of 50 on
		/// FALSE.
		/// </summary>
		public Flowable ExpandFirstBranch(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(PatternSymbols.m138110).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 47, new object[]{
					env, globals
				}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Terminal link like CoerceToBoolean: after the symbolic check it returns the argument as
		/// given, FALSE included.
		/// </summary>
		public Flowable CoerceToFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
	
	}
	
}
