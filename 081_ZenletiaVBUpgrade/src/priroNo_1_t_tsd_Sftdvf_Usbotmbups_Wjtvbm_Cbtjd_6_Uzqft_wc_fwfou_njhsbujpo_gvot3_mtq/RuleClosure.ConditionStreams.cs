/*
 * These are rule-closure steps for a stream-based evaluator: condition handlers, argument matchers
 * and result builders. The condition handlers throw when a condition is symbolic and return any
 * value other than Globals.FALSE unchanged. On FALSE they either return FALSE or start a further
 * evaluation that is passed to flatmap with a numbered GenericInternalFunction. The matchers check
 * a functor, then walk its argument list and add bindings to a Frame, returning
 * KStream.theEmptyStream on a mismatch. The builders assign environment variables in a fixed
 * order, read them back to build the result, and cache argument lists in static SyntaxConstants
 * fields.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	
	public partial class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Handles an evaluated condition. A non-FALSE constant comes back as is, and FALSE starts
		/// a further evaluation whose stream is passed on through flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1138479(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition must be a constant before it can be tested, so a symbolic value stops
			// evaluation with an exception instead of picking a branch.
			if (arg.symbolicP())
			{
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// This is a reference comparison with the shared Globals.FALSE object, so only that
			// instance takes this branch; every other non-symbolic value is returned in the else
			// branch.
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Applies m137832 to z1137809's value with the empty list appended, wraps the
				// result through z1138103 and then m138110, and flatmaps the stream with a
				// function object that has index 72 and captures env and globals. m138474 builds
				// the same expression but uses index 69.
				return env.lookupVariable(PatternSymbols.m138110).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 72, new object[] {env, globals}));
			}
			else
			{
				// Any non-FALSE constant is handed back unchanged as the condition's result, for
				// example a number 3 returns 3.
				return arg;
			}
		}
		/// <summary>
		/// Rejects symbolic conditions and otherwise returns the argument's value. Both branches
		/// yield the same object, because the FALSE branch returns Globals.FALSE, which is arg
		/// itself. z1138475 has the same body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m138480(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Builds a result term in four dependent steps. It sets m137784 and z1137783, defines
		/// z1138353 and m138356, and tests a condition that reads m138356. It then returns z1137863
		/// applied to a three-element list, and the condition only picks the middle element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m138472(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// m137784 becomes m138102 applied to four items: z1137809's value via m137832,
			// m137824, and z1137799's value via m137832 twice. The return expressions below read
			// m137784 back, so this assignment has to come before them.
			env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
			// z1137783 is set from m138104 applied to z1137809's value via m137832 and to z1138367
			// of m137824. The two defineVariable statements that follow must keep their order:
			// z1138353 is built from m138070 through z1138103, and m138356 is then built from
			// z1138353. Each statement calls forceAllSolutions on its result before the next one
			// runs.
			env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138367).apply(env.lookupVariable(PatternSymbols.m137824).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(PatternSymbols.z1138353, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(PatternSymbols.m138354, env.lookupVariable(PatternSymbols.z1138355)).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m138070).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(PatternSymbols.m138356, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(PatternSymbols.z1138357, env.lookupVariable(PatternSymbols.z1138355)).apply(env.lookupVariable(PatternSymbols.z1138353).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// The one-element argument list for z1138363 is kept in a static field so that it is
			// built only once.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cachedArguments = SyntaxConstants.z1138365;
			// A null field means it has not been built yet. The first call creates the list
			// holding z1138113 and stores it, and every later call reuses that same Compound
			// object.
			if (cachedArguments == null)
			{
				cachedArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SyntaxConstants.z1138113, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				SyntaxConstants.z1138365 = cachedArguments;
			}
			// Applies z1137969 to m138362 of m138356 and to z1138363 of the cached list. It then
			// flatmaps the result with index 71 and compares only the head of the resulting
			// stream, by reference, with Globals.FALSE to choose the branch.
			if (env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.m138362).apply(env.lookupVariable(PatternSymbols.m138356).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138363).apply(cachedArguments, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 71, new object[] {env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// FALSE branch. The first item is z1137899 applied to m137824 and to m137814 of
				// m138114(z1137783, z1138115, m137784). The second item is z1137899 applied to
				// m137824 and to m137814 of z1137809's value via m137832. The third item is
				// m137834.
				return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138115.crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				// Same first and third items as the FALSE branch, so both depend on the variables
				// set at the top. The middle item here is m138358 applied to the empty list
				// instead of the z1137809-based term.
				return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138115.crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m138358).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
		}
		/// <summary>
		/// Handles a condition in the same way as z1138479, but on FALSE it returns the condition
		/// stream that m138472 also builds. Here it uses a different cached argument and flatmaps
		/// with index 70 instead of taking the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1138473(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// This cache is separate from the one in m138472. It is filled with a one-element
				// list holding m138112 on first use and reused after that, so the two methods
				// never share an argument list.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cachedArguments = SyntaxConstants.m138364;
				if (cachedArguments == null)
				{
					cachedArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SyntaxConstants.m138112, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					SyntaxConstants.m138364 = cachedArguments;
				}
				// Same shape as the test in m138472: z1137969 applied to m138362 of m138356 and
				// z1138363 of the cached list. The whole stream is returned, so all its results
				// pass through function 70 rather than only the first one being checked.
				return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.m138362).apply(env.lookupVariable(PatternSymbols.m138356).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138363).apply(cachedArguments, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 70, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Matches z1138479 step for step. Symbolic input throws, a non-FALSE constant is returned
		/// unchanged, and FALSE yields the same m138110 expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m138474(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The only difference from z1138479 is the function index 69 given to flatmap, so
				// the results go on to a different internal step.
				return env.lookupVariable(PatternSymbols.m138110).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 69, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Rejects symbolic conditions and returns the argument. A FALSE argument comes back as the
		/// same Globals.FALSE object, exactly as in m138480.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1138475(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Matches an expression against functor z1138049 and passes its argument list to m138470.
		/// Any other expression yields the empty stream, which means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1138471(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor does not match. A non-null
			// result replaces exp and is cast to Compound, so its cdr is the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != null)
			{
				return m138470(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Walks an argument list: the first element has to match m138468, and the frames it
		/// produces are passed along with the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m138470(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list gives no solutions, so a z1138049 expression with no
			// arguments never matches here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The function object with index 68 captures exp.cdr, env and globals, so later
				// arguments are matched against each frame the first element yields. For a list (p
				// q), p goes to m138468 and (q) is captured.
				return m138468(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 68, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an argument list of exactly one element and binds z1138469 to that element in
		/// the frame. For example, (a) gives the frame with z1138469 bound to a, while () and (a b)
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m138466(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both tests are needed: the first excludes the empty list, and the second rejects
			// lists that have anything after the first element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The extended frame itself is returned as the single result of the match, with
				// the element cast to Flowable as the bound value.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.z1138469, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a single argument against functor m137814 and hands that argument's own argument
		/// list to z1138467. On a mismatch it returns the empty stream, so m138470 then gets no
		/// frames to continue with.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m138468(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null)
			{
				return z1138467(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works like m138466 but binds m138070. m138472 and z1138465 later read this same symbol
		/// from env when they build their terms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1138467(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Exactly one argument gets here, so m137814(v) binds m138070 to v, and m137814()
				// or m137814(v w) gives no match.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.m138070, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds a result term without any condition. It sets m137784 and z1137783 from m138070's
		/// value and then returns z1137863 applied to three items, which read both variables back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1138465(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// m137784 is m138102 applied to m138138, z1138103 of m138070's value via m137832, and
			// z1137799's value via m137832 twice. Only the first two items differ from m138472.
			env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m138138).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
			// z1137783 is m138104 applied to z1137809's value via m137832 and to z1138103 of
			// m138070's value. It must be set before the return below reads it in two places.
			env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The first and third items are the same as in m138472's result. The middle item is
			// z1137899 applied to m137824 and to m137814 of z1137783 alone.
			return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138115.crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Uses the same z1138049 functor check as z1138471, but passes the argument list to
		/// z1138463 and returns the empty stream when there is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m138464(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != null)
			{
				return z1138463(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
